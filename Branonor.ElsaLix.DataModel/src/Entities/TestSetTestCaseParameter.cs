/*
 * Ties a parameter row to its owning TestSetTestCase by both a foreign key and an object
 * reference, and keeps those in step with the parent's ParameterValues collection. Assigning the
 * reference runs FixupTestSetTestCase, which moves this row between the parents' collections,
 * copies the new parent's key and hands the prior reference to the ObjectChangeTracker. Assigning
 * a key that disagrees with the attached parent drops the reference instead. All of this
 * cross-linking pauses while IsDeserializing is set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps object identity during serialization, so this row and a parent that lists
    /// it can share one graph; KnownType admits TestSetTestCase as the navigation member's type.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestSetTestCase))]
    public class TestSetTestCaseParameter : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestSetTestCaseParameterId
        {
            get { return _testSetTestCaseParameterId; }
            set
            {
                if (_testSetTestCaseParameterId != value)
                {
                    // The key can change only while tracking is off or the row is still Added;
                    // with tracking on and state Unchanged, setting 5 to 6 throws and the field
                    // keeps 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetTestCaseParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetTestCaseParameterId = value;
                    OnPropertyChanged("TestSetTestCaseParameterId");
                }
            }
        }
        private int _testSetTestCaseParameterId;

        [DataMember]
        public int TestSetTestCaseId
        {
            get { return _testSetTestCaseId; }
            set
            {
                if (_testSetTestCaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetTestCaseId", _testSetTestCaseId);
                    if (!IsDeserializing)
                    {
                        // A key that no longer matches the attached parent detaches it: with
                        // parent id 7 and a new key 9, the reference is nulled, whose fixup
                        // removes this row from that parent's ParameterValues, and then the key
                        // becomes 9.
                        if (TestSetTestCase != null && TestSetTestCase.TestSetTestCaseId != value)
                        {
                            TestSetTestCase = null;
                        }
                    }
                    _testSetTestCaseId = value;
                    OnPropertyChanged("TestSetTestCaseId");
                }
            }
        }
        private int _testSetTestCaseId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestSetTestCase TestSetTestCase
        {
            get { return _testSetTestCase; }
            set
            {
                if (!ReferenceEquals(_testSetTestCase, value))
                {
                    var previousValue = _testSetTestCase;
                    _testSetTestCase = value;
                    FixupTestSetTestCase(previousValue);
                    // Reported through OnNavigationPropertyChanged, so the reference change alone
                    // leaves the state as it was; only the key copy made in the fixup can mark the
                    // row Modified.
                    OnNavigationPropertyChanged("TestSetTestCase");
                }
            }
        }
        private TestSetTestCase _testSetTestCase;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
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
                // Created lazily and hooked to HandleObjectStateChanging, so a read never returns
                // null and the new tracker already reacts to deletion.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The deletion handler follows the tracker: it is unhooked from the old one and
                // hooked to the new one, so a replaced tracker no longer clears this row's
                // reference.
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True from the OnDeserializing to the OnDeserialized callback; while set, the fixup and
        /// the key setter's detach step are skipped, because reference and key arrive separately.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter rather than the field, so the fixup runs and the parent's
            // collection loses this row.
            TestSetTestCase = null;
        }

        #endregion

        #region Association Fixup

        private void FixupTestSetTestCase(TestSetTestCase previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ParameterValues.Contains(this))
            {
                previousValue.ParameterValues.Remove(this);
            }

            if (TestSetTestCase != null)
            {
                if (!TestSetTestCase.ParameterValues.Contains(this))
                {
                    TestSetTestCase.ParameterValues.Add(this);
                }
                // Copies the parent's key through the setter: parent id 7 over key 3 gives key 7,
                // and because the attached parent now matches, that setter keeps the reference.
                if (TestSetTestCaseId != TestSetTestCase.TestSetTestCaseId)
                {
                    TestSetTestCaseId = TestSetTestCase.TestSetTestCaseId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the reference held as original removes the entry: A to B passes A
                // on as original, and if A is what is held, B back to A deletes it, so the round
                // trip leaves no recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("TestSetTestCase")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestSetTestCase"], TestSetTestCase))
                {
                    ChangeTracker.OriginalValues.Remove("TestSetTestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSetTestCase", previousValue);
                }
                if (TestSetTestCase != null && !TestSetTestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSetTestCase.StartTracking();
                }
            }
        }

        #endregion
    }
}
