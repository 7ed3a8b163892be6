/*
 * Implements a timecard entity that tracks its own changes and is serialized by data contract. It
 * records each scalar edit in an ObjectChangeTracker and raises PropertyChanged. Scalar setters
 * pass the old value to RecordOriginalValue before they assign, and OnPropertyChanged then moves
 * the tracker to Modified. The Status, Submitter and Approver setters call a fixup method that
 * keeps the related object's back-collection and the matching foreign-key property in step.
 * Changes to the Entries collection reach FixupEntries through its CollectionChanged event. While
 * IsDeserializing is set, fixups and key-reference reconciliation are skipped, and
 * OnDeserializedMethod then switches tracking on.
 */
using System;

namespace Branonor.ElsaLix.DataModel {

    /// <summary>
    /// Represents a timecard
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TimecardEntry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TimecardStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    public class Timecard : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Enumerations
        /// <summary>
        /// Identifies the various timecard statuses
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "See REQ-1509.")]
        public enum TimecardStatusEnum
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// Draft
            /// </summary>
            Draft = 1,

            /// <summary>
            /// Submitted
            /// </summary>
            Submitted = 2,

            /// <summary>
            /// Approved
            /// </summary>
            Approved = 3,

            /// <summary>
            /// Rejected
            /// </summary>
            Rejected = 4
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Primary key of the timecard. Unlike the other scalar setters, it never records an
        /// original value. Assigning the current value returns before the key check, so it never
        /// throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimecardId
        {
            get
            {
                return _timecardId;
            }
            set
            {
                if (_timecardId != value)
                {
                    // A key may only be changed while tracking is off or the object is still
                    // Added. For example, changing TimecardId from 10 to 11 on a tracked Unchanged
                    // or Modified timecard throws before the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property '" + "TimecardId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _timecardId = value;
                    // OnPropertyChanged also sets the tracker state to Modified unless the state
                    // is Added or Deleted, so every real key change on an untracked object still
                    // marks it Modified.
                    OnPropertyChanged("TimecardId");
                }
            }
        }
        private int _timecardId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            { 
                return _isDeleted; 
            }
            set
            {
                if (_isDeleted != value)
                {
                    // The old value goes to the tracker before the field is overwritten, so the
                    // tracker sees the value being replaced and not the new one.
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);	
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate
        {
            get
            { 
                return _creationDate; 
            }
            set
            {
                if (_creationDate != value)
                {
                    // The DateTime comparison uses the struct's equality, so assigning an
                    // identical timestamp is a no-op and records nothing.
                    ChangeTracker.RecordOriginalValue("CreationDate", _creationDate);	
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        private System.DateTime _creationDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> ApprovalDate
        {
            get
            { 
                return _approvalDate; 
            }
            set
            {
                // For Nullable<DateTime>, the lifted != operator is true when exactly one side is
                // null or when both have different values. Setting null over null does nothing.
                if (_approvalDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ApprovalDate", _approvalDate);	
                    _approvalDate = value;
                    OnPropertyChanged("ApprovalDate");
                }
            }
        }
        private Nullable<System.DateTime> _approvalDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdateDate
        {
            get
            { 
                return _lastUpdateDate; 
            }
            set
            {
                if (_lastUpdateDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastUpdateDate", _lastUpdateDate);	
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private System.DateTime _lastUpdateDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> StartDate
        {
            get
            { 
                return _startDate; 
            }
            set
            {
                if (_startDate != value)
                {
                    // StartDate and EndDate are independent nullable values; these setters do not
                    // check that one comes before the other.
                    ChangeTracker.RecordOriginalValue("StartDate", _startDate);	
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }
        private Nullable<System.DateTime> _startDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> EndDate
        {
            get
            { 
                return _endDate; 
            }
            set
            {
                if (_endDate != value)
                {
                    ChangeTracker.RecordOriginalValue("EndDate", _endDate);	
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }
        private Nullable<System.DateTime> _endDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubmitterComments
        {
            get
            { 
                return _submitterComments; 
            }
            set
            {
                // String != compares contents, so assigning equal text held in a different string
                // instance is not treated as a change.
                if (_submitterComments != value)
                {
                    ChangeTracker.RecordOriginalValue("SubmitterComments", _submitterComments);	
                    _submitterComments = value;
                    OnPropertyChanged("SubmitterComments");
                }
            }
        }
        private string _submitterComments;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubmitterUserId
        {
            get
            { 
                return _submitterUserId; 
            }
            set
            {
                if (_submitterUserId != value)
                {
                    ChangeTracker.RecordOriginalValue("SubmitterUserId", _submitterUserId);	
                    // When the key no longer matches the attached Submitter, the reference is
                    // dropped so key and reference do not disagree. Clearing Submitter runs
                    // FixupSubmitter, which removes this timecard from the old user's
                    // SubmittedTimecards. For example, if Submitter.UserId is 7 and
                    // SubmitterUserId is set to 9, Submitter becomes null and the key ends up 9.
                    // During deserialization the reference is left alone.
                    if (!IsDeserializing && Submitter != null && Submitter.UserId != value)
                    {
                        Submitter = null;
                    }
                    _submitterUserId = value;
                    OnPropertyChanged("SubmitterUserId");
                }
            }
        }
        private int _submitterUserId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ApproverUserId
        {
            get
            { 
                return _approverUserId; 
            }
            set
            {
                if (_approverUserId != value)
                {
                    ChangeTracker.RecordOriginalValue("ApproverUserId", _approverUserId);	
                    // Here value is an int?, so a null value also differs from Approver.UserId and
                    // clears Approver. Clearing it runs FixupApprover, which sets ApproverUserId
                    // to null through this same setter before the outer call stores value. For
                    // example, with key 5, Approver.UserId 5 and a new value of 8, the key passes
                    // through null and ends at 8. Both steps record and notify.
                    if (!IsDeserializing && Approver != null && Approver.UserId != value)
                    {
                        Approver = null;
                    }
                    _approverUserId = value;
                    OnPropertyChanged("ApproverUserId");
                }
            }
        }
        private Nullable<int> _approverUserId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimecardStatusId
        {
            get
            { 
                return _timecardStatusId; 
            }
            set
            {
                if (_timecardStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("TimecardStatusId", _timecardStatusId);	
                    // Same reconciliation as for the submitter: a differing status id drops the
                    // attached Status. FixupStatus leaves TimecardStatusId alone when Status is
                    // null, so the new id survives.
                    if (!IsDeserializing && Status != null && Status.TimecardStatusId != value)
                    {
                        Status = null;
                    }
                    _timecardStatusId = value;
                    OnPropertyChanged("TimecardStatusId");
                }
            }
        }
        private int _timecardStatusId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApproverComments
        {
            get
            { 
                return _approverComments; 
            }
            set
            {
                if (_approverComments != value)
                {
                    // ApproverComments and SubmitterComments are tracked separately; nothing here
                    // ties either one to the status value.
                    ChangeTracker.RecordOriginalValue("ApproverComments", _approverComments);	
                    _approverComments = value;
                    OnPropertyChanged("ApproverComments");
                }
            }
        }
        private string _approverComments;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Child entries of this timecard. The getter creates the collection on first read and
        /// hooks FixupEntries, so adding through Entries always links the child back to this
        /// timecard.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<TimecardEntry> Entries
        {
            get
            {
                if (_entries == null)
                {
                    _entries = new TrackableCollection<TimecardEntry>();
                    _entries.CollectionChanged += FixupEntries;
                }
                return _entries;
            }
            set
            {
                if (!ReferenceEquals(_entries, value))
                {
                    // The whole collection may only be replaced while tracking is off. Items
                    // already in the assigned collection do not pass through FixupEntries, which
                    // reacts only to later CollectionChanged events.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_entries != null)
                    {
                        // The handler is unhooked from the outgoing collection so edits to it no
                        // longer affect this timecard.
                        _entries.CollectionChanged -= FixupEntries;
                    }
                    _entries = value;
                    if (_entries != null)
                    {
                        _entries.CollectionChanged += FixupEntries;
                    }
                    // Navigation changes only notify listeners; unlike OnPropertyChanged, they do
                    // not set the state to Modified.
                    OnNavigationPropertyChanged("Entries");
                }
            }
        }
        private TrackableCollection<TimecardEntry> _entries;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimecardStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // ReferenceEquals means reassigning the same instance skips the fixup, while any
                // other instance triggers it even if its data matches.
                if (!ReferenceEquals(_status, value))
                {
                    // The previous reference is kept so FixupStatus can detach this timecard from
                    // it after the field already holds the new status.
                    var previousValue = _status;
                    _status = value;
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }
        private TimecardStatus _status;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User Submitter
        {
            get
            {
                return _submitter;
            }
            set
            {
                if (!ReferenceEquals(_submitter, value))
                {
                    var previousValue = _submitter;
                    // The field is assigned before the fixup so FixupSubmitter reads the new
                    // Submitter through the property.
                    _submitter = value;
                    FixupSubmitter(previousValue);
                    OnNavigationPropertyChanged("Submitter");
                }
            }
        }
        private User _submitter;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User Approver
        {
            get
            {
                return _approver;
            }
            set
            {
                if (!ReferenceEquals(_approver, value))
                {
                    var previousValue = _approver;
                    // Approver is optional; a null assignment reaches FixupApprover, which then
                    // also clears ApproverUserId.
                    _approver = value;
                    FixupApprover(previousValue);
                    OnNavigationPropertyChanged("Approver");
                }
            }
        }
        private User _approver;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted states are kept as they are, and any other state becomes Modified.
        /// This happens whether or not ChangeTrackingEnabled is set, and then listeners receive the
        /// property name.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises only the notification; reference changes are recorded through OriginalValues
        /// inside the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface to reach it.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// The tracker is a data member, so its state and original values travel with the
        /// serialized entity. It is created on first read, so reading after a null assignment
        /// yields a fresh tracker.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // HandleObjectStateChanging is moved from the old tracker to the new one, so only
                // the current tracker's transition to Deleted clears navigation properties.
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
        private ObjectChangeTracker _changeTracker;

        #endregion
        #region ChangeTracking Methods
        
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering the Deleted state detaches the timecard from its entries, status and users
            // before the state change completes.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Setters and fixups
        /// read it to avoid reconciling half-populated references.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // The serializer calls this before it populates members, so the flag is already set
            // when the data-member setters run.
            IsDeserializing = true;
        }
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after the whole object graph has been read, so edits made from
            // here on are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Each null assignment runs its fixup and removes this timecard from the related object's
        /// collection. Only Approver also resets its key (ApproverUserId becomes null), while
        /// TimecardStatusId and SubmitterUserId keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Entries.Clear();
            Status = null;
            Submitter = null;
            Approver = null;
        }

        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Keeps both sides of the status link consistent. It leaves the old status's Timecards,
        /// joins the new one's, copies the new status's key, and updates the tracker's record of
        /// the original reference.
        /// </summary>
        private void FixupStatus(TimecardStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check makes the removal harmless when the old status's collection no
            // longer holds this timecard.
            if (previousValue != null && previousValue.Timecards.Contains(this))
            {
                previousValue.Timecards.Remove(this);
            }
    
            if (Status != null)
            {
                if (!Status.Timecards.Contains(this))
                {
                    Status.Timecards.Add(this);
                }
                // Setting the key here goes through the TimecardStatusId setter. That setter does
                // not clear Status because the ids now match.
                if (TimecardStatusId != Status.TimecardStatusId)
                {
                    TimecardStatusId = Status.TimecardStatusId;
                }
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original removes the entry, so it no
                // longer counts as changed. For example, going from status A to B records A; going
                // back from B to A finds A and deletes the record.
                if (ChangeTracker.OriginalValues.ContainsKey("Status")
                    && (ChangeTracker.OriginalValues["Status"] == Status))
                {
                    ChangeTracker.OriginalValues.Remove("Status");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Status", previousValue);
                }
            
                // A newly attached status that is not yet tracked is put under tracking, so its
                // own later edits are recorded too.
                if (Status != null && !Status.ChangeTracker.ChangeTrackingEnabled)
                {
                    Status.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupStatus, for the Submitter reference and the user's SubmittedTimecards
        /// collection.
        /// </summary>
        private void FixupSubmitter(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.SubmittedTimecards.Contains(this))
            {
                previousValue.SubmittedTimecards.Remove(this);
            }
    
            if (Submitter != null)
            {
                if (!Submitter.SubmittedTimecards.Contains(this))
                {
                    Submitter.SubmittedTimecards.Add(this);
                }
                if (SubmitterUserId != Submitter.UserId)
                {
                    // The copied key makes SubmitterUserId agree with the attached user. When
                    // Submitter is null, the key is left as it was.
                    SubmitterUserId = Submitter.UserId;
                }
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Submitter")
                    && (ChangeTracker.OriginalValues["Submitter"] == Submitter))
                {
                    ChangeTracker.OriginalValues.Remove("Submitter");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Submitter", previousValue);
                }
            
                if (Submitter != null && !Submitter.ChangeTracker.ChangeTrackingEnabled)
                {
                    Submitter.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupStatus, for the Approver reference and ApprovedTimecards. The
        /// difference is that a null Approver also clears the nullable key.
        /// </summary>
        private void FixupApprover(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ApprovedTimecards.Contains(this))
            {
                previousValue.ApprovedTimecards.Remove(this);
            }
    
            if (Approver != null)
            {
                if (!Approver.ApprovedTimecards.Contains(this))
                {
                    Approver.ApprovedTimecards.Add(this);
                }
                if (ApproverUserId != Approver.UserId)
                {
                    ApproverUserId = Approver.UserId;
                }
            }
            else if (!skipKeys)
            {
                // Every call in this class passes the default skipKeys, so clearing Approver
                // always clears ApproverUserId as well.
                ApproverUserId = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Approver")
                    && (ChangeTracker.OriginalValues["Approver"] == Approver))
                {
                    ChangeTracker.OriginalValues.Remove("Approver");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Approver", previousValue);
                }
            
                // The approving user begins tracking if it was not already, matching the handling
                // of Status and Submitter.
                if (Approver != null && !Approver.ChangeTracker.ChangeTrackingEnabled)
                {
                    Approver.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Runs on each change to Entries. A replace event carries both NewItems and OldItems, so
        /// one event can both link and unlink entries.
        /// </summary>
        private void FixupEntries(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TimecardEntry item in e.NewItems)
                {
                    // Every added entry is pointed at this timecard, whatever Timecard it referred
                    // to before.
                    item.Timecard = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded after the entry starts tracking, so both sides
                        // hold tracked state for the link.
                        ChangeTracker.RecordAdditionToCollectionProperties("Entries", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TimecardEntry item in e.OldItems)
                {
                    // An entry is unlinked only if it still points here. An entry already
                    // reassigned to another timecard keeps its new owner.
                    if (ReferenceEquals(item.Timecard, this))
                    {
                        item.Timecard = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded under the same "Entries" name as additions.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Entries", item);
                    }
                }
            }
        }

        #endregion

    }
}
