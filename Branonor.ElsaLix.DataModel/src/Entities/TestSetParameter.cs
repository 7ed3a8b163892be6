/*
 * Parameter value row belonging to a test set, with its own key, a TestSetId and a TestSet
 * navigation kept consistent with each other. Setting TestSetId to an id other than the current
 * set's drops the reference. Setting TestSet moves this row between the sets' ParameterValues
 * lists and copies the set's key. Edits pass old values to the change tracker and mark the row
 * Modified unless it is Added or Deleted. Deletion clears the navigation, and a parent can cascade
 * its own deletion through HandleCascadeDelete.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestSet))]
    public class TestSetParameter : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestSetParameterId
        {
            get { return _testSetParameterId; }
            set
            {
                if (_testSetParameterId != value)
                {
                    // The key changes only while untracked or Added. For example, a tracked
                    // Unchanged row moved from id 3 to 4 throws here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetParameterId = value;
                    OnPropertyChanged("TestSetParameterId");
                }
            }
        }
        private int _testSetParameterId;

        [DataMember]
        public int TestSetId
        {
            get { return _testSetId; }
            set
            {
                if (_testSetId != value)
                {
                    // The old id goes to the tracker before the field changes.
                    ChangeTracker.RecordOriginalValue("TestSetId", _testSetId);
                    if (!IsDeserializing)
                    {
                        // With TestSet id 7 and a new value of 9, the reference is dropped, and
                        // FixupTestSet removes this row from that set's ParameterValues. A
                        // matching id leaves the reference alone.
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
        private int _testSetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestSet TestSet
        {
            get { return _testSet; }
            set
            {
                // The field is assigned before FixupTestSet so that the key copy in the fixup sees
                // a matching set and keeps the reference.
                if (!ReferenceEquals(_testSet, value))
                {
                    var previousValue = _testSet;
                    _testSet = value;
                    FixupTestSet(previousValue);
                    OnNavigationPropertyChanged("TestSet");
                }
            }
        }
        private TestSet _testSet;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved so a pending insert or delete is not turned into an
            // update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Notifies only; the tracker state is not touched by a reference change itself.
        /// </summary>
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
                // Lazily created tracker, so setters never see null; the deletion handler is
                // attached at creation.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the deletion handler from the old tracker to the new one so it is attached
                // once.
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
            // On a move to Deleted the navigation is cleared, which takes this row out of its
            // set's ParameterValues.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// While true, TestSetId changes keep the reference and FixupTestSet returns at once.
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
            // Tracking starts only after the whole row has been read from the stream.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the parent's move to Deleted is passed on; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the TestSet setter so the fixup detaches this row and, while tracking,
            // records the old set.
            TestSet = null;
        }

        #endregion

        #region Association Fixup

        private void FixupTestSet(TestSet previousValue)
        {
            // References are being restored from the stream, so lists and keys are not rewritten.
            if (IsDeserializing)
            {
                return;
            }

            // Contains checks keep ParameterValues free of duplicates and skip a removal or
            // addition already done.
            if (previousValue != null && previousValue.ParameterValues.Contains(this))
            {
                previousValue.ParameterValues.Remove(this);
            }

            if (TestSet != null)
            {
                if (!TestSet.ParameterValues.Contains(this))
                {
                    TestSet.ParameterValues.Add(this);
                }
                // The key copy runs through the TestSetId setter, which records the old id and
                // marks the row Modified.
                if (TestSetId != TestSet.TestSetId)
                {
                    TestSetId = TestSet.TestSetId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the originally recorded set removes the entry; any other change
                // records the previous set.
                if (ChangeTracker.OriginalValues.ContainsKey("TestSet")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestSet"], TestSet))
                {
                    ChangeTracker.OriginalValues.Remove("TestSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSet", previousValue);
                }
                // A newly attached, untracked test set starts tracking along with this row.
                if (TestSet != null && !TestSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSet.StartTracking();
                }
            }
        }

        #endregion
    }
}
