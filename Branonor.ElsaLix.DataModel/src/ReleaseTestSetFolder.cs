/*
 * Holds the execution results of one test set folder within one release: six result counts, an
 * optional duration and an optional execution date. It is keyed by the pair ReleaseId and
 * TestSetFolderId and carries references to both the Release and the TestSetFolder. Every setter
 * reports to an ObjectChangeTracker. Scalar setters record the replaced value and mark the object
 * Modified, while key setters refuse changes once the object is tracked, unless it is Added.
 * Navigation setters call fixup methods that keep the other side's collection, the key field and
 * the recorded original reference in step. During data contract deserialization that fixup is
 * suppressed, and tracking is switched on once reading ends.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes the serializer keep object identity, so the cycle between this object
    /// and the collections on Release and TestSetFolder is written as references rather than
    /// repeated copies.
    /// </summary>
    [KnownType(typeof (Release))]
    [KnownType(typeof (TestSetFolder))]
    [DataContract(IsReference=true)]
    public class ReleaseTestSetFolder : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public int ReleaseId
        {
            get { return _releaseId; }
            set
            {
                if (_releaseId != value)
                {
                    // A tracked object that is not Added cannot change its key; for example,
                    // setting ReleaseId from 3 to 4 on a tracked Unchanged object throws.
                    // Untracked and Added objects may change it freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReleaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Skipped while deserializing, so the order in which the serializer reads the
                    // key and the reference cannot drop a reference that belongs with the key.
                    if (!IsDeserializing)
                    {
                        if (this.Release != null && this.Release.ReleaseId != value)
                        {
                            // Assigning null runs FixupRelease, which takes this object out of the
                            // old release's TestSetFolderExecutionData, so the key and the
                            // reference never disagree.
                            this.Release = null;
                        }
                    }
                    _releaseId = value;
                    // The key setters pass no original value to the tracker; they only raise the
                    // change and update the state.
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private int _releaseId;
    
        [DataMember]
        public int TestSetFolderId
        {
            get { return _testSetFolderId; }
            set
            {
                if (_testSetFolderId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestSetFolderId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same rule as for ReleaseId: a folder reference whose id differs from the
                        // new key is dropped outside deserialization.
                        if (this.TestSetFolder != null && this.TestSetFolder.TestSetFolderId != value)
                        {
                            this.TestSetFolder = null;
                        }
                    }
                    _testSetFolderId = value;
                    OnPropertyChanged("TestSetFolderId");
                }
            }
        }
        private int _testSetFolderId;
    
        [DataMember]
        public Nullable<int> ActualDuration
        {
            get { return _actualDuration; }
            set
            {
                // Nullable comparison is lifted, so assigning null over null, or the same number
                // again, records nothing and raises no event.
                if (_actualDuration != value)
                {
                    // The value being replaced is handed to the tracker before the field is
                    // overwritten.
                    ChangeTracker.RecordOriginalValue("ActualDuration", _actualDuration);
                    _actualDuration = value;
                    OnPropertyChanged("ActualDuration");
                }
            }
        }
        private Nullable<int> _actualDuration;
    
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
        public int CountPassed
        {
            get { return _countPassed; }
            set
            {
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
        public Nullable<System.DateTime> ExecutionDate
        {
            get { return _executionDate; }
            set
            {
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
                // Comparison is by reference, so assigning a different Release instance with the
                // same ReleaseId still counts as a change and runs the fixup.
                if (!ReferenceEquals(_release, value))
                {
                    // While tracked and not Added, only a release with the same ReleaseId may be
                    // assigned. Null is always allowed, which ClearNavigationProperties relies on.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && ReleaseId != value.ReleaseId)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    // The previous reference is kept so the fixup can remove this object from the
                    // old release's collection.
                    var previousValue = _release;
                    _release = value;
                    FixupRelease(previousValue);
                    // Unlike OnPropertyChanged, this does not move the object to Modified;
                    // reference changes are recorded by the fixup instead.
                    OnNavigationPropertyChanged("Release");
                }
            }
        }
        private Release _release;
    
        [DataMember]
        public TestSetFolder TestSetFolder
        {
            get { return _testSetFolder; }
            set
            {
                if (!ReferenceEquals(_testSetFolder, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && TestSetFolderId != value.TestSetFolderId)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _testSetFolder;
                    _testSetFolder = value;
                    FixupTestSetFolder(previousValue);
                    OnNavigationPropertyChanged("TestSetFolder");
                }
            }
        }
        private TestSetFolder _testSetFolder;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept as they are, so a new or deleted object is never
            // downgraded to Modified by a later property change.
            if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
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
        /// Explicit implementation: subscribers attach through INotifyPropertyChanged, and handlers
        /// are stored in the private _propertyChanged event.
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
                // Created lazily on first read, so the getter never returns null. Each new tracker
                // is wired to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker, as deserialization of this DataMember does, unhooks the
                // old one so its state changes no longer clear this object's references. Setting
                // null leaves the field empty until the next get creates a fresh tracker.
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

        #endregion

        #region ChangeTrackingMethods
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted detaches both references, which also removes this object from both
            // parent collections through the fixups.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Foreign Keys
    
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so the key setters and the fixups leave references and
            // collections as the serializer rebuilds them.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized object starts out tracked, so later edits are recorded and the key
            // rules apply at once.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Handler meant for a principal's ObjectStateChanging event: when that principal goes to
        /// Deleted, this dependent calls MarkAsDeleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // Both assignments pass the identifying-relationship check because the value is null,
            // even on a tracked Unchanged object.
            this.Release = null;
            this.TestSetFolder = null;
        }
    
        private void FixupRelease(Release previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // Checked with Contains before removing, so an old release that no longer lists this
            // object is left alone.
            if (previousValue != null && previousValue.TestSetFolderExecutionData.Contains(this))
            {
                previousValue.TestSetFolderExecutionData.Remove(this);
            }
            if (Release != null)
            {
                // The Contains guard stops this object from being added twice when the release's
                // collection already holds it.
                if (!Release.TestSetFolderExecutionData.Contains(this))
                {
                    Release.TestSetFolderExecutionData.Add(this);
                }
                // Copies the key from the new release. Because the ids now match, the ReleaseId
                // setter does not clear Release; for example, with Release.ReleaseId 7 and
                // ReleaseId 5, the setter sees 7 equal to the new value and keeps the reference.
                ReleaseId = Release.ReleaseId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the originally recorded reference cancels the change. For example,
                // A to B records A, and a later B to A finds A stored as the original and equal to
                // the current value, so the entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("Release")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Release"], Release))
                {
                    ChangeTracker.OriginalValues.Remove("Release");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Release", previousValue);
                }
                // A newly attached release that is not yet tracked starts tracking, so both ends
                // of the relationship record their changes.
                if (Release != null && !Release.ChangeTracker.ChangeTrackingEnabled)
                {
                    Release.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupRelease for the folder side, keeping TestSetFolder.ReleaseTestSetFolders,
        /// TestSetFolderId and the recorded original TestSetFolder in step.
        /// </summary>
        private void FixupTestSetFolder(TestSetFolder previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ReleaseTestSetFolders.Contains(this))
            {
                previousValue.ReleaseTestSetFolders.Remove(this);
            }
            if (TestSetFolder != null)
            {
                if (!TestSetFolder.ReleaseTestSetFolders.Contains(this))
                {
                    TestSetFolder.ReleaseTestSetFolders.Add(this);
                }
                // Ids match after this copy, so the TestSetFolderId setter keeps the reference
                // just assigned.
                TestSetFolderId = TestSetFolder.TestSetFolderId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the recorded original folder removes the original entry; any other
                // change records the previous folder, which may be null.
                if (ChangeTracker.OriginalValues.ContainsKey("TestSetFolder")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestSetFolder"], TestSetFolder))
                {
                    ChangeTracker.OriginalValues.Remove("TestSetFolder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSetFolder", previousValue);
                }
                if (TestSetFolder != null && !TestSetFolder.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSetFolder.StartTracking();
                }
            }
        }

        #endregion
    }
}
