/*
 * Holds one row that ties a test step, a test case and a test run together, plus a many-to-many
 * set of incidents, and keeps both ends of these links in step while they change. The foreign-key
 * setters drop a navigation reference whose key no longer matches. The navigation setters call a
 * Fixup method that moves this row between the parents' TestRunSteps collections and copies the
 * parent's key back. A lazily created ChangeTracker records changes: scalar edits can mark the row
 * Modified, reference edits are recorded as original values, and incident edits as collection
 * additions or removals. Deserialization callbacks hold off fixup until the row is read, then
 * switch tracking on.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestStep))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(Incident))]
    public class TestRunStep : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestRunStepId
        {
            get { return _testRunStepId; }
            set
            {
                if (_testRunStepId != value)
                {
                    // A row that is not tracked, for example during deserialization before
                    // OnDeserializedMethod enables tracking, or one in the Added state may take a
                    // new key; any other tracked row throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestRunStepId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testRunStepId = value;
                    // This goes through OnPropertyChanged, so an Unchanged or Modified row becomes
                    // Modified.
                    OnPropertyChanged("TestRunStepId");
                }
            }
        }
        private int _testRunStepId;

        [DataMember]
        public int TestStepId
        {
            get { return _testStepId; }
            set
            {
                if (_testStepId != value)
                {
                    // The old key is handed to the tracker before anything changes, so it sees the
                    // value held before this assignment.
                    ChangeTracker.RecordOriginalValue("TestStepId", _testStepId);
                    // While deserializing, the key and the reference are filled in separately, so
                    // they are not reconciled here.
                    if (!IsDeserializing)
                    {
                        // A reference to a step with a different key is stale. Clearing it runs
                        // FixupTestStep, which takes this row out of that step's TestRunSteps.
                        // Example: TestStep has id 5 and TestStepId is set to 7, so TestStep
                        // becomes null and the stored id becomes 7.
                        if (TestStep != null && TestStep.TestStepId != value)
                        {
                            TestStep = null;
                        }
                    }
                    _testStepId = value;
                    OnPropertyChanged("TestStepId");
                }
            }
        }
        private int _testStepId;

        [DataMember]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                if (_testCaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCaseId", _testCaseId);
                    if (!IsDeserializing)
                    {
                        // This follows the TestStepId pattern: a TestCase whose key differs from
                        // the new value is dropped before the id is stored.
                        if (TestCase != null && TestCase.TestCaseId != value)
                        {
                            TestCase = null;
                        }
                    }
                    _testCaseId = value;
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        private int _testCaseId;

        [DataMember]
        public int TestRunId
        {
            get { return _testRunId; }
            set
            {
                if (_testRunId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunId", _testRunId);
                    if (!IsDeserializing)
                    {
                        // A mismatched TestRun reference is cleared, which detaches this row from
                        // that run's TestRunSteps.
                        if (TestRun != null && TestRun.TestRunId != value)
                        {
                            TestRun = null;
                        }
                    }
                    _testRunId = value;
                    OnPropertyChanged("TestRunId");
                }
            }
        }
        private int _testRunId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestStep TestStep
        {
            get { return _testStep; }
            set
            {
                // Reference comparison, not Equals, decides whether the link changes; assigning
                // the same instance again runs no fixup and raises no event.
                if (!ReferenceEquals(_testStep, value))
                {
                    var previousValue = _testStep;
                    // The field is set before fixup, so FixupTestStep reads the new value through
                    // TestStep and gets the old one as its argument.
                    _testStep = value;
                    FixupTestStep(previousValue);
                    // Navigation changes raise PropertyChanged but leave the state alone; a state
                    // change comes only from the key copy inside the fixup.
                    OnNavigationPropertyChanged("TestStep");
                }
            }
        }
        private TestStep _testStep;

        [DataMember]
        public TestCase TestCase
        {
            get { return _testCase; }
            set
            {
                if (!ReferenceEquals(_testCase, value))
                {
                    var previousValue = _testCase;
                    _testCase = value;
                    // FixupTestCase moves this row between test cases' TestRunSteps and copies the
                    // new case's key into TestCaseId.
                    FixupTestCase(previousValue);
                    OnNavigationPropertyChanged("TestCase");
                }
            }
        }
        private TestCase _testCase;

        [DataMember]
        public TestRun TestRun
        {
            get { return _testRun; }
            set
            {
                if (!ReferenceEquals(_testRun, value))
                {
                    var previousValue = _testRun;
                    _testRun = value;
                    FixupTestRun(previousValue);
                    OnNavigationPropertyChanged("TestRun");
                }
            }
        }
        private TestRun _testRun;

        [DataMember]
        public TrackableCollection<Incident> Incidents
        {
            get
            {
                // The collection is created on first read and subscribed to FixupIncidents, so
                // adds and removes made through it update the incident side.
                if (_incidents == null)
                {
                    _incidents = new TrackableCollection<Incident>();
                    _incidents.CollectionChanged += FixupIncidents;
                }
                return _incidents;
            }
            set
            {
                if (!ReferenceEquals(_incidents, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off, as
                    // during deserialization; once tracking is on, the existing collection must be
                    // edited instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_incidents != null)
                    {
                        // The handler moves from the old collection to the new one, so only the
                        // current collection drives fixup.
                        _incidents.CollectionChanged -= FixupIncidents;
                    }
                    _incidents = value;
                    if (_incidents != null)
                    {
                        _incidents.CollectionChanged += FixupIncidents;
                    }
                    OnNavigationPropertyChanged("Incidents");
                }
            }
        }
        private TrackableCollection<Incident> _incidents;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted take precedence over Modified: a new row stays Added and a deleted
            // one stays Deleted when a property changes.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is an explicit interface implementation: handlers are reached only through
        /// INotifyPropertyChanged and are stored in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The getter never returns null. A missing tracker, even after the setter stored
                // null, is replaced by a new one wired to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The setter is called when the tracker is deserialized or swapped; it moves the
                // ObjectStateChanging subscription, so deletion still clears the links.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the tracker moves to Deleted, all links are cut so no parent or incident keeps
            // this row through them.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// This is true only between the OnDeserializing and OnDeserialized callbacks; all four
        /// Fixup methods and the three foreign-key setters check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after the row is read, so incoming keys and collections are set
            // without tripping the key guard or the collection-setter guard.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Other state changes of the parent are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Each assignment goes through its setter, so the Fixup methods remove this row from the
        /// old parents' TestRunSteps and record the old references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TestStep = null;
            TestCase = null;
            TestRun = null;
            Incidents.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTestStep(TestStep previousValue)
        {
            // While deserializing, the incoming graph is left as read and no collections or keys
            // are adjusted.
            if (IsDeserializing)
            {
                return;
            }

            // The previous step is detached first, so it no longer lists this row.
            if (previousValue != null && previousValue.TestRunSteps.Contains(this))
            {
                previousValue.TestRunSteps.Remove(this);
            }

            if (TestStep != null)
            {
                // The Contains check guards against a duplicate entry in the new step's list.
                if (!TestStep.TestRunSteps.Contains(this))
                {
                    TestStep.TestRunSteps.Add(this);
                }
                // The key copy goes through the TestStepId setter. Because the reference now
                // matches, that setter keeps TestStep and only records the old id and marks the
                // row Modified.
                if (TestStepId != TestStep.TestStepId)
                {
                    TestStepId = TestStep.TestStepId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference is the one stored as original, the link is back to its
                // first value and the entry is dropped; otherwise previousValue goes to
                // RecordOriginalValue. Example: A→B records A, then B→A finds A stored and removes
                // the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TestStep")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestStep"], TestStep))
                {
                    ChangeTracker.OriginalValues.Remove("TestStep");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestStep", previousValue);
                }
                // A newly linked step that is not tracked yet is switched on with StartTracking,
                // so both ends of the link are tracked.
                if (TestStep != null && !TestStep.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestStep.StartTracking();
                }
            }
        }

        private void FixupTestCase(TestCase previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // These are the same steps as FixupTestStep, applied to TestCase.TestRunSteps and
            // TestCaseId.
            if (previousValue != null && previousValue.TestRunSteps.Contains(this))
            {
                previousValue.TestRunSteps.Remove(this);
            }

            if (TestCase != null)
            {
                if (!TestCase.TestRunSteps.Contains(this))
                {
                    TestCase.TestRunSteps.Add(this);
                }
                if (TestCaseId != TestCase.TestCaseId)
                {
                    TestCaseId = TestCase.TestCaseId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestCase")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestCase"], TestCase))
                {
                    ChangeTracker.OriginalValues.Remove("TestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestCase", previousValue);
                }
                if (TestCase != null && !TestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestCase.StartTracking();
                }
            }
        }

        private void FixupTestRun(TestRun previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // These are the same steps again, this time for the run's TestRunSteps.
            if (previousValue != null && previousValue.TestRunSteps.Contains(this))
            {
                previousValue.TestRunSteps.Remove(this);
            }

            if (TestRun != null)
            {
                if (!TestRun.TestRunSteps.Contains(this))
                {
                    TestRun.TestRunSteps.Add(this);
                }
                if (TestRunId != TestRun.TestRunId)
                {
                    // The TestRunId setter sees a matching TestRun, so the reference survives the
                    // key copy.
                    TestRunId = TestRun.TestRunId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestRun")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestRun"], TestRun))
                {
                    ChangeTracker.OriginalValues.Remove("TestRun");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestRun", previousValue);
                }
                if (TestRun != null && !TestRun.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestRun.StartTracking();
                }
            }
        }

        private void FixupIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // NewItems lists the incidents just added; each one gets this row in its own
            // TestRunSteps, so the many-to-many link shows on both sides.
            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    if (!item.TestRunSteps.Contains(this))
                    {
                        item.TestRunSteps.Add(this);
                    }
                    // With tracking on, the incident is made tracked if needed and the addition is
                    // recorded under the name Incidents.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Incidents", item);
                    }
                }
            }

            // OldItems lists removed incidents; this row is taken out of each one's TestRunSteps,
            // and the removal is recorded while tracking is on.
            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    if (item.TestRunSteps.Contains(this))
                    {
                        item.TestRunSteps.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Incidents", item);
                    }
                }
            }
        }

        #endregion
    }
}
