/*
 * ReleaseTestSet links one Release to one TestSet, keyed by the pair ReleaseId and TestSetId, and
 * stores the run results for that pair: duration, counts per outcome and execution date. Each
 * scalar setter reports changes to an ObjectChangeTracker and marks the entity Modified. Key and
 * navigation setters reject changes once tracking is on, unless the entity is Added. Setting
 * Release or TestSet runs a fixup that moves this row between the principals' collections, copies
 * the principal's id into the key and records the old reference. The fixups are skipped while the
 * IsDeserializing flag is set, and the end of deserialization switches tracking on.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so this row can
    /// sit both in a Release's collection and in a TestSet's collection, and point back to both,
    /// without being duplicated.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Release))]
    [KnownType(typeof(TestSet))]
    public class ReleaseTestSet : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public int ReleaseId
        {
            get { return _releaseId; }
            set
            {
                // Assigning the current value returns early, with no key check, no state change
                // and no event.
                if (_releaseId != value)
                {
                    // Example: a tracked Unchanged entity with ReleaseId 5 throws when set to 6,
                    // while the same change on an Added entity is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReleaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // While deserializing, members are restored one at a time, so a mismatch with
                    // Release is not yet meaningful and the reference is left alone.
                    if (!IsDeserializing)
                    {
    	                if (Release != null && Release.ReleaseId != value)
    	                {
    	                    // Dropping a Release whose id no longer matches keeps key and
    	                    // navigation consistent; the null assignment runs FixupRelease, which
    	                    // removes this row from that Release's collection.
    	                    Release = null;
    	                }
                    }
                    // Unlike the other scalars, the key records no original value, because it can
                    // only change while untracked or Added.
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private int _releaseId;
    
        [DataMember]
        public int TestSetId
        {
            get { return _testSetId; }
            set
            {
                if (_testSetId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Same rule as ReleaseId: outside deserialization, a TestSet carrying another
                    // id is dropped before the new key is stored.
                    if (!IsDeserializing)
                    {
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
    
        [DataMember]
        public Nullable<int> ActualDuration
        {
            get { return _actualDuration; }
            set
            {
                // On Nullable<int>, != compares HasValue first, so null to null is no change, and
                // null to 0 is a change.
                if (_actualDuration != value)
                {
                    // The old value is handed to the tracker before the field is overwritten; what
                    // the tracker keeps is decided inside ObjectChangeTracker.
                    ChangeTracker.RecordOriginalValue("ActualDuration", _actualDuration);
                    _actualDuration = value;
                    OnPropertyChanged("ActualDuration");
                }
            }
        }
        private Nullable<int> _actualDuration;
    
        [DataMember]
        public int CountPassed
        {
            get { return _countPassed; }
            set
            {
                // The counts accept any int, including negatives; nothing here checks that they
                // add up to a total.
                if (_countPassed != value)
                {
                    ChangeTracker.RecordOriginalValue("CountPassed", _countPassed);
                    _countPassed = value;
                    OnPropertyChanged("CountPassed");
                }
            }
        }
        private int _countPassed;
    
        [DataMember]
        public int CountFailed
        {
            get { return _countFailed; }
            set
            {
                if (_countFailed != value)
                {
                    ChangeTracker.RecordOriginalValue("CountFailed", _countFailed);
                    _countFailed = value;
                    OnPropertyChanged("CountFailed");
                }
            }
        }
        private int _countFailed;
    
        [DataMember]
        public int CountCaution
        {
            get { return _countCaution; }
            set
            {
                if (_countCaution != value)
                {
                    ChangeTracker.RecordOriginalValue("CountCaution", _countCaution);
                    _countCaution = value;
                    OnPropertyChanged("CountCaution");
                }
            }
        }
        private int _countCaution;
    
        [DataMember]
        public int CountBlocked
        {
            get { return _countBlocked; }
            set
            {
                if (_countBlocked != value)
                {
                    ChangeTracker.RecordOriginalValue("CountBlocked", _countBlocked);
                    _countBlocked = value;
                    OnPropertyChanged("CountBlocked");
                }
            }
        }
        private int _countBlocked;
    
        [DataMember]
        public int CountNotRun
        {
            get { return _countNotRun; }
            set
            {
                if (_countNotRun != value)
                {
                    ChangeTracker.RecordOriginalValue("CountNotRun", _countNotRun);
                    _countNotRun = value;
                    OnPropertyChanged("CountNotRun");
                }
            }
        }
        private int _countNotRun;
    
        [DataMember]
        public int CountNotApplicable
        {
            get { return _countNotApplicable; }
            set
            {
                if (_countNotApplicable != value)
                {
                    ChangeTracker.RecordOriginalValue("CountNotApplicable", _countNotApplicable);
                    _countNotApplicable = value;
                    OnPropertyChanged("CountNotApplicable");
                }
            }
        }
        private int _countNotApplicable;
    
        [DataMember]
        public Nullable<System.DateTime> ExecutionDate
        {
            get { return _executionDate; }
            set
            {
                // The lifted != treats null and any date as different and compares two dates by
                // value.
                if (_executionDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ExecutionDate", _executionDate);
                    _executionDate = value;
                    OnPropertyChanged("ExecutionDate");
                }
            }
        }
        private Nullable<System.DateTime> _executionDate;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Release Release
        {
            get { return _release; }
            set
            {
                if (!ReferenceEquals(_release, value))
                {
                    // A null value passes this check, so the reference can always be cleared, for
                    // example by ClearNavigationProperties during delete; a non-null Release must
                    // already carry this row's ReleaseId unless the row is Added or untracked.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null &&
                         ReleaseId != value.ReleaseId)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    // The old reference is saved before the field changes so FixupRelease can
                    // detach this row from it and record it as the original.
                    var previousValue = _release;
                    _release = value;
                    FixupRelease(previousValue);
                    // Only the event is raised here; the state is not set to Modified, because
                    // relationship changes are kept in OriginalValues by the fixup.
                    OnNavigationPropertyChanged("Release");
                }
            }
        }
        private Release _release;
    
        [DataMember]
        public TestSet TestSet
        {
            get { return _testSet; }
            set
            {
                if (!ReferenceEquals(_testSet, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null &&
                         TestSetId != value.TestSetId)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _testSet;
                    _testSet = value;
                    FixupTestSet(previousValue);
                    OnNavigationPropertyChanged("TestSet");
                }
            }
        }
        private TestSet _testSet;

        #endregion

        #region Change Tracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new row leaves it Added and
            // editing a deleted one leaves it Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation: subscribers must go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means the getter never returns null, even after the setter was
                // given null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker stops its state changes from clearing this
                // entity's navigations once it is replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing both navigations on delete runs both fixups, which take this row out of the
            // Release and TestSet collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; the key setters and
        /// both fixups check it.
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
            // From here on, the key setters and navigation setters enforce their rules, because
            // tracking is enabled for every deserialized instance.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Any object whose ObjectStateChanging event is wired to this handler deletes this row
        /// when it moves to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Each null assignment goes through its setter, so both fixups and change events run.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Release = null;
            TestSet = null;
        }
        
        private void FixupRelease(Release previousValue)
        {
            // Fixup is deferred during deserialization because the collections and references are
            // being rebuilt by the serializer.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks here and below keep this row at most once in each Release
            // collection.
            if (ReferenceEquals(previousValue, null) == false && previousValue.TestSetExecutionData.Contains(this))
            {
                previousValue.TestSetExecutionData.Remove(this);
            }
    
            if (Release != null)
            {
                if (!Release.TestSetExecutionData.Contains(this))
                {
                    Release.TestSetExecutionData.Add(this);
                }
                // The key is synced through its setter; the ids already match the principal's
                // whenever tracking is on and the row is not Added, so this assignment cannot
                // throw.
                ReleaseId = Release.ReleaseId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: if the entry holds R1 and Release is set back to R1, the entry is
                // removed, so the association no longer counts as changed; otherwise the previous
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Release")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["Release"], Release)))
                {
                    ChangeTracker.OriginalValues.Remove("Release");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Release", previousValue);
                }
                // A newly attached Release that is not yet tracked is started, so it joins the
                // tracked graph of this row.
                if (Release != null && !Release.ChangeTracker.ChangeTrackingEnabled)
                {
                    Release.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupRelease, applied to TestSet, its ReleasesExecutionData collection and
        /// TestSetId.
        /// </summary>
        private void FixupTestSet(TestSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (ReferenceEquals(previousValue, null) == false && previousValue.ReleasesExecutionData.Contains(this))
            {
                previousValue.ReleasesExecutionData.Remove(this);
            }
    
            if (TestSet != null)
            {
                if (!TestSet.ReleasesExecutionData.Contains(this))
                {
                    TestSet.ReleasesExecutionData.Add(this);
                }
                // As with ReleaseId, the ids already match under tracking, so the key setter
                // neither throws nor clears TestSet.
                TestSetId = TestSet.TestSetId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the original TestSet removes the recorded entry; any other change
                // records the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("TestSet")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["TestSet"], TestSet)))
                {
                    ChangeTracker.OriginalValues.Remove("TestSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSet", previousValue);
                }
                if (TestSet != null && !TestSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSet.StartTracking();
                }
            }
        }

        #endregion
    }
}
