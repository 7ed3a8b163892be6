/*
 * Groups test runs under an optional link to one test set: a many-to-one reference through the
 * nullable TestSetId, plus a one-to-many list of runs. Setting TestSet adds this object to the
 * set's PendingTestRuns and copies or clears TestSetId. Changing TestSetId drops a TestSet whose
 * key no longer matches. Adding a run points its PendingTestRun here, and removing it clears that
 * only if it still points here. The ChangeTracker records scalar edits as Modified, reference
 * edits as original values and list edits as additions or removals, with fixup suspended during
 * deserialization.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestSet))]
    [KnownType(typeof(TestRun))]
    public class TestRunsPending : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestRunsPendingId
        {
            get { return _testRunsPendingId; }
            set
            {
                if (_testRunsPendingId != value)
                {
                    // Key guard: a tracked object may change its key only while Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestRunsPendingId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testRunsPendingId = value;
                    OnPropertyChanged("TestRunsPendingId");
                }
            }
        }
        private int _testRunsPendingId;

        [DataMember]
        public int? TestSetId
        {
            get { return _testSetId; }
            set
            {
                if (_testSetId != value)
                {
                    // The previous value, possibly null, is recorded before the change.
                    ChangeTracker.RecordOriginalValue("TestSetId", _testSetId);
                    if (!IsDeserializing)
                    {
                        // This is a lifted int? comparison: a TestSet with key 4 differs from a
                        // new value of null or 9. The reference is cleared, and FixupTestSet
                        // removes this object from that set's PendingTestRuns. Finding TestSet
                        // null, it sets TestSetId to null before this setter stores the new value.
                        if (TestSet != null && TestSet.TestSetId != value)
                        {
                            TestSet = null;
                        }
                    }
                    _testSetId = value;
                    OnPropertyChanged("TestSetId");
                }
            }
        }
        private int? _testSetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestSet TestSet
        {
            get { return _testSet; }
            set
            {
                // Reassigning the same instance does nothing.
                if (!ReferenceEquals(_testSet, value))
                {
                    var previousValue = _testSet;
                    _testSet = value;
                    // FixupTestSet reads the new value from the field and the old one from its
                    // argument.
                    FixupTestSet(previousValue);
                    OnNavigationPropertyChanged("TestSet");
                }
            }
        }
        private TestSet _testSet;

        [DataMember]
        public TrackableCollection<TestRun> TestRuns
        {
            get
            {
                // The list is created on first read with FixupTestRuns attached, so edits made
                // through it update each run's PendingTestRun.
                if (_testRuns == null)
                {
                    _testRuns = new TrackableCollection<TestRun>();
                    _testRuns.CollectionChanged += FixupTestRuns;
                }
                return _testRuns;
            }
            set
            {
                if (!ReferenceEquals(_testRuns, value))
                {
                    // The collection object can be swapped only while tracking is off; the handler
                    // moves with it.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged -= FixupTestRuns;
                    }
                    _testRuns = value;
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged += FixupTestRuns;
                    }
                    OnNavigationPropertyChanged("TestRuns");
                }
            }
        }
        private TrackableCollection<TestRun> _testRuns;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; other states become Modified.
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
                // The getter never returns null; a fresh tracker is wired to
                // HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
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
            // On deletion the TestSet link is cut, which also nulls TestSetId, and the run list is
            // emptied.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// This is true only between the deserialization callbacks; the TestSetId setter and both
        /// fixups check it.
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
            // Tracking is switched on once the object is read, which arms the key guard and the
            // collection-setter guard.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            TestSet = null;
            TestRuns.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTestSet(TestSet previousValue)
        {
            // During deserialization the link is left exactly as read.
            if (IsDeserializing)
            {
                return;
            }

            // This object is removed from the old set's PendingTestRuns.
            if (previousValue != null && previousValue.PendingTestRuns.Contains(this))
            {
                previousValue.PendingTestRuns.Remove(this);
            }

            if (TestSet != null)
            {
                // The Contains check prevents a duplicate entry in the new set's list.
                if (!TestSet.PendingTestRuns.Contains(this))
                {
                    TestSet.PendingTestRuns.Add(this);
                }
                // The set's key is copied through the TestSetId setter, which sees a matching
                // TestSet and keeps it.
                if (TestSetId != TestSet.TestSetId)
                {
                    TestSetId = TestSet.TestSetId;
                }
            }
            else
            {
                // Because TestSetId can be null, removing the set also clears the foreign key.
                TestSetId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the stored original, that entry is dropped;
                // otherwise the previous set is recorded. Example: S1→S2 records S1, then S2→S1
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TestSet")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestSet"], TestSet))
                {
                    ChangeTracker.OriginalValues.Remove("TestSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSet", previousValue);
                }
                // A newly linked set that is not tracked yet starts tracking, so both ends are
                // tracked.
                if (TestSet != null && !TestSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSet.StartTracking();
                }
            }
        }

        private void FixupTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestRun item in e.NewItems)
                {
                    // Each added run points its PendingTestRun at this object.
                    item.PendingTestRun = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // With tracking on, an untracked run is started and the addition is
                        // recorded under TestRuns.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRuns", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestRun item in e.OldItems)
                {
                    // A run already moved to another TestRunsPending keeps that link.
                    if (ReferenceEquals(item.PendingTestRun, this))
                    {
                        item.PendingTestRun = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is on.
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }

        #endregion
    }
}
