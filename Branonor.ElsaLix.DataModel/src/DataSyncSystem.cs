/*
 * Holds one sync-system record as a self-tracking entity whose changes are recorded as they
 * happen, so the object can be serialized, edited elsewhere and later applied as a set of changes.
 * Each scalar setter skips equal values, records the value it replaces in the ObjectChangeTracker,
 * then calls OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted.
 * Navigation properties stay consistent through fixup methods. Setting Status adds this entity to
 * that status's Systems and copies its id into DataSyncStatusId. Adding to or removing from
 * ProjectMappings or UserMappings sets or clears each item's System and wires its cascade-delete
 * handler. During deserialization all fixup is suspended, and OnDeserializedMethod then turns
 * tracking on.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// An object representation of the DataSyncSystem table
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.DataSyncProject))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.DataSyncStatus))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.DataSyncUserMapping))]
    public class DataSyncSystem : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// The possible values for the time interval to reset the data mapping back to
        /// </summary>
        public enum DataSyncResetTimeInterval
        {
            /// <summary>
            /// Each member's value is a number of hours: OneHour is 1, OneDay is 24 and OneWeek is
            /// 168 (7 × 24). AllTime is 0 rather than an hour count, so a span computed directly
            /// from it would be zero hours.
            /// </summary>
            OneHour = 1,
            OneDay = 24,
            OneWeek = 168,
            AllTime = 0
        }

        /// <summary>
        /// The possible values for the data sync status
        /// </summary>
        public enum DataSyncStatusEnum
        {
            /// <summary>
            /// Every member has an explicit number, so inserting or reordering members keeps the
            /// existing numbers stable. The default value 0 matches no member.
            /// </summary>
            Success = 1,
            Failure = 2,
            Warning = 3,
            NotRun = 4,
            Running = 5,
        }

        #region Primitive Properties
    
        /// <summary>
        /// This is the entity's key, and its setter follows different rules from the other scalar
        /// properties.
        /// </summary>
        [DataMember]
        public int DataSyncSystemId
        {
            get { return _dataSyncSystemId; }
            set
            {
                // Assigning the current value does nothing, so re-setting the same key never
                // throws, even on a tracked and unchanged entity.
                if (_dataSyncSystemId != value)
                {
                    // Once tracking is enabled, a key can only change while the entity is Added.
                    // For example, a loaded row with id 7 throws on being set to 8, but a freshly
                    // added row with id 0 can take 8.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DataSyncSystemId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // No original value is recorded for the key, unlike every non-key setter
                    // below.
                    _dataSyncSystemId = value;
                    OnPropertyChanged("DataSyncSystemId");
                }
            }
        }
        private int _dataSyncSystemId;
    
        [DataMember]
        public int DataSyncStatusId
        {
            get { return _dataSyncStatusId; }
            set
            {
                if (_dataSyncStatusId != value)
                {
                    // The replaced id is handed to the tracker before the field is overwritten, so
                    // it receives the pre-edit value.
                    ChangeTracker.RecordOriginalValue("DataSyncStatusId", _dataSyncStatusId);
                    // While deserializing, Status and this id arrive independently, so the
                    // mismatch check is skipped rather than dropping a Status that has already
                    // been read.
                    if (!IsDeserializing)
                    {
                        // This keeps the foreign key and the navigation from disagreeing. If
                        // Status has id 2 and 3 is assigned, Status becomes null, and through
                        // FixupStatus this entity leaves that status's Systems. If the loaded
                        // Status already has the new id, it is kept.
                        if (Status != null && Status.DataSyncStatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _dataSyncStatusId = value;
                    // This is raised after the field is set, so listeners read the new id and the
                    // entity is marked Modified.
                    OnPropertyChanged("DataSyncStatusId");
                }
            }
        }
        private int _dataSyncStatusId;
    
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // Like every scalar setter below, this uses != so an equal value neither records
                // an original nor changes the state. Strings compare by value, so moving from null
                // to "" still counts as a change.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        [DataMember]
        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (_connectionString != value)
                {
                    ChangeTracker.RecordOriginalValue("ConnectionString", _connectionString);
                    _connectionString = value;
                    OnPropertyChanged("ConnectionString");
                }
            }
        }
        private string _connectionString;
    
        [DataMember]
        public string ExternalLogin
        {
            get { return _externalLogin; }
            set
            {
                if (_externalLogin != value)
                {
                    ChangeTracker.RecordOriginalValue("ExternalLogin", _externalLogin);
                    _externalLogin = value;
                    OnPropertyChanged("ExternalLogin");
                }
            }
        }
        private string _externalLogin;
    
        /// <summary>
        /// The property is internal, so code outside the assembly reads and writes the password
        /// through ExternalPassword. Being a DataMember, the stored form still travels with
        /// serialized copies of the entity.
        /// </summary>
        [DataMember]
        internal string EncryptedPassword
        {
            get { return _encryptedPassword; }
            set
            {
                // Here the comparison is on the stored text, so re-encrypting the same password
                // into a different string would count as a change.
                if (_encryptedPassword != value)
                {
                    ChangeTracker.RecordOriginalValue("EncryptedPassword", _encryptedPassword);
                    _encryptedPassword = value;
                    OnPropertyChanged("EncryptedPassword");
                }
            }
        }
        private string _encryptedPassword;
    
        [DataMember]
        public int TimeOffsetHours
        {
            get { return _timeOffsetHours; }
            set
            {
                if (_timeOffsetHours != value)
                {
                    ChangeTracker.RecordOriginalValue("TimeOffsetHours", _timeOffsetHours);
                    _timeOffsetHours = value;
                    OnPropertyChanged("TimeOffsetHours");
                }
            }
        }
        private int _timeOffsetHours;
    
        [DataMember]
        public Nullable<System.DateTime> LastSyncDate
        {
            get { return _lastSyncDate; }
            set
            {
                // The comparison is lifted for Nullable<DateTime>: null versus null is equal, and
                // null versus a date is different, so clearing a set date records a change.
                if (_lastSyncDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastSyncDate", _lastSyncDate);
                    _lastSyncDate = value;
                    OnPropertyChanged("LastSyncDate");
                }
            }
        }
        private Nullable<System.DateTime> _lastSyncDate;
    
        /// <summary>
        /// Custom01 to Custom25 are free text slots with the same record-then-notify setter.
        /// Custom06 onward are declared after IsActive, so their order in the class is not numeric.
        /// </summary>
        [DataMember]
        public string Custom01
        {
            get { return _custom01; }
            set
            {
                if (_custom01 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom01", _custom01);
                    _custom01 = value;
                    OnPropertyChanged("Custom01");
                }
            }
        }
        private string _custom01;
    
        [DataMember]
        public string Custom02
        {
            get { return _custom02; }
            set
            {
                if (_custom02 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom02", _custom02);
                    _custom02 = value;
                    OnPropertyChanged("Custom02");
                }
            }
        }
        private string _custom02;
    
        [DataMember]
        public string Custom03
        {
            get { return _custom03; }
            set
            {
                if (_custom03 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom03", _custom03);
                    _custom03 = value;
                    OnPropertyChanged("Custom03");
                }
            }
        }
        private string _custom03;
    
        [DataMember]
        public string Custom04
        {
            get { return _custom04; }
            set
            {
                if (_custom04 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom04", _custom04);
                    _custom04 = value;
                    OnPropertyChanged("Custom04");
                }
            }
        }
        private string _custom04;
    
        [DataMember]
        public string Custom05
        {
            get { return _custom05; }
            set
            {
                if (_custom05 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom05", _custom05);
                    _custom05 = value;
                    OnPropertyChanged("Custom05");
                }
            }
        }
        private string _custom05;
    
        /// <summary>
        /// This is kept as a string, not a bool, so unlike IsActive it has no fixed set of values
        /// within this class.
        /// </summary>
        [DataMember]
        public string AutoMapUsersYn
        {
            get { return _autoMapUsersYn; }
            set
            {
                if (_autoMapUsersYn != value)
                {
                    ChangeTracker.RecordOriginalValue("AutoMapUsersYn", _autoMapUsersYn);
                    _autoMapUsersYn = value;
                    OnPropertyChanged("AutoMapUsersYn");
                }
            }
        }
        private string _autoMapUsersYn;
    
        /// <summary>
        /// This is optional: DisplayName falls back to Name when it is null or empty.
        /// </summary>
        [DataMember]
        public string Caption
        {
            get { return _caption; }
            set
            {
                if (_caption != value)
                {
                    ChangeTracker.RecordOriginalValue("Caption", _caption);
                    _caption = value;
                    OnPropertyChanged("Caption");
                }
            }
        }
        private string _caption;
    
        /// <summary>
        /// It tells the ExternalPassword getter whether EncryptedPassword must be decrypted before
        /// it is returned. The ExternalPassword setter always sets it to true.
        /// </summary>
        [DataMember]
        public bool IsEncrypted
        {
            get { return _isEncrypted; }
            set
            {
                if (_isEncrypted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsEncrypted", _isEncrypted);
                    _isEncrypted = value;
                    OnPropertyChanged("IsEncrypted");
                }
            }
        }
        private bool _isEncrypted;
    
        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive != value)
                {
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        private bool _isActive;
    
        [DataMember]
        public string Custom06
        {
            get { return _custom06; }
            set
            {
                if (_custom06 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom06", _custom06);
                    _custom06 = value;
                    OnPropertyChanged("Custom06");
                }
            }
        }
        private string _custom06;
    
        [DataMember]
        public string Custom07
        {
            get { return _custom07; }
            set
            {
                if (_custom07 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom07", _custom07);
                    _custom07 = value;
                    OnPropertyChanged("Custom07");
                }
            }
        }
        private string _custom07;
    
        [DataMember]
        public string Custom08
        {
            get { return _custom08; }
            set
            {
                if (_custom08 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom08", _custom08);
                    _custom08 = value;
                    OnPropertyChanged("Custom08");
                }
            }
        }
        private string _custom08;
    
        [DataMember]
        public string Custom09
        {
            get { return _custom09; }
            set
            {
                if (_custom09 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom09", _custom09);
                    _custom09 = value;
                    OnPropertyChanged("Custom09");
                }
            }
        }
        private string _custom09;
    
        [DataMember]
        public string Custom10
        {
            get { return _custom10; }
            set
            {
                if (_custom10 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom10", _custom10);
                    _custom10 = value;
                    OnPropertyChanged("Custom10");
                }
            }
        }
        private string _custom10;
    
        [DataMember]
        public string Custom11
        {
            get { return _custom11; }
            set
            {
                if (_custom11 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom11", _custom11);
                    _custom11 = value;
                    OnPropertyChanged("Custom11");
                }
            }
        }
        private string _custom11;
    
        [DataMember]
        public string Custom12
        {
            get { return _custom12; }
            set
            {
                if (_custom12 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom12", _custom12);
                    _custom12 = value;
                    OnPropertyChanged("Custom12");
                }
            }
        }
        private string _custom12;
    
        [DataMember]
        public string Custom13
        {
            get { return _custom13; }
            set
            {
                if (_custom13 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom13", _custom13);
                    _custom13 = value;
                    OnPropertyChanged("Custom13");
                }
            }
        }
        private string _custom13;
    
        [DataMember]
        public string Custom14
        {
            get { return _custom14; }
            set
            {
                if (_custom14 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom14", _custom14);
                    _custom14 = value;
                    OnPropertyChanged("Custom14");
                }
            }
        }
        private string _custom14;
    
        [DataMember]
        public string Custom15
        {
            get { return _custom15; }
            set
            {
                if (_custom15 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom15", _custom15);
                    _custom15 = value;
                    OnPropertyChanged("Custom15");
                }
            }
        }
        private string _custom15;
    
        [DataMember]
        public string Custom16
        {
            get { return _custom16; }
            set
            {
                if (_custom16 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom16", _custom16);
                    _custom16 = value;
                    OnPropertyChanged("Custom16");
                }
            }
        }
        private string _custom16;
    
        [DataMember]
        public string Custom17
        {
            get { return _custom17; }
            set
            {
                if (_custom17 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom17", _custom17);
                    _custom17 = value;
                    OnPropertyChanged("Custom17");
                }
            }
        }
        private string _custom17;
    
        [DataMember]
        public string Custom18
        {
            get { return _custom18; }
            set
            {
                if (_custom18 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom18", _custom18);
                    _custom18 = value;
                    OnPropertyChanged("Custom18");
                }
            }
        }
        private string _custom18;
    
        [DataMember]
        public string Custom19
        {
            get { return _custom19; }
            set
            {
                if (_custom19 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom19", _custom19);
                    _custom19 = value;
                    OnPropertyChanged("Custom19");
                }
            }
        }
        private string _custom19;
    
        [DataMember]
        public string Custom20
        {
            get { return _custom20; }
            set
            {
                if (_custom20 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom20", _custom20);
                    _custom20 = value;
                    OnPropertyChanged("Custom20");
                }
            }
        }
        private string _custom20;
    
        [DataMember]
        public string Custom21
        {
            get { return _custom21; }
            set
            {
                if (_custom21 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom21", _custom21);
                    _custom21 = value;
                    OnPropertyChanged("Custom21");
                }
            }
        }
        private string _custom21;
    
        [DataMember]
        public string Custom22
        {
            get { return _custom22; }
            set
            {
                if (_custom22 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom22", _custom22);
                    _custom22 = value;
                    OnPropertyChanged("Custom22");
                }
            }
        }
        private string _custom22;
    
        [DataMember]
        public string Custom23
        {
            get { return _custom23; }
            set
            {
                if (_custom23 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom23", _custom23);
                    _custom23 = value;
                    OnPropertyChanged("Custom23");
                }
            }
        }
        private string _custom23;
    
        [DataMember]
        public string Custom24
        {
            get { return _custom24; }
            set
            {
                if (_custom24 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom24", _custom24);
                    _custom24 = value;
                    OnPropertyChanged("Custom24");
                }
            }
        }
        private string _custom24;
    
        [DataMember]
        public string Custom25
        {
            get { return _custom25; }
            set
            {
                if (_custom25 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom25", _custom25);
                    _custom25 = value;
                    OnPropertyChanged("Custom25");
                }
            }
        }
        private string _custom25;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<DataSyncProject> ProjectMappings
        {
            get
            {
                // The collection is created lazily and subscribed to FixupProjectMappings when
                // created, so the first Add made through this getter already runs fixup.
                if (_projectMappings == null)
                {
                    _projectMappings = new TrackableCollection<DataSyncProject>();
                    _projectMappings.CollectionChanged += FixupProjectMappings;
                }
                return _projectMappings;
            }
            set
            {
                if (!ReferenceEquals(_projectMappings, value))
                {
                    // Replacing the whole collection is refused while tracking is on, because the
                    // swap would skip the per-item add and remove records. It is allowed before
                    // tracking starts, for example when the serializer assigns it before
                    // OnDeserializedMethod enables tracking.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The old collection's event handler and each old item's cascade-delete
                    // handler are detached, so a replaced collection stops reacting to this
                    // entity's deletion.
                    if (_projectMappings != null)
                    {
                        _projectMappings.CollectionChanged -= FixupProjectMappings;
                        foreach (DataSyncProject item in _projectMappings)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // The new items do not pass through FixupProjectMappings here, so their System
                    // is not set by this setter. Only the collection handler and each item's
                    // cascade-delete handler are attached.
                    _projectMappings = value;
                    if (_projectMappings != null)
                    {
                        _projectMappings.CollectionChanged += FixupProjectMappings;
                        foreach (DataSyncProject item in _projectMappings)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes notify listeners but leave the tracker state unchanged.
                    OnNavigationPropertyChanged("ProjectMappings");
                }
            }
        }
        private TrackableCollection<DataSyncProject> _projectMappings;
    
        [DataMember]
        public DataSyncStatus Status
        {
            get { return _status; }
            set
            {
                // The comparison is by reference, so assigning another instance with the same id
                // still runs fixup.
                if (!ReferenceEquals(_status, value))
                {
                    // The old status is captured before the field changes so FixupStatus can
                    // remove this entity from its Systems.
                    var previousValue = _status;
                    _status = value;
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }
        private DataSyncStatus _status;
    
        [DataMember]
        public TrackableCollection<DataSyncUserMapping> UserMappings
        {
            get
            {
                // As with ProjectMappings, lazy creation hooks FixupUserMappings at once, so every
                // item added through the getter is fixed up.
                if (_userMappings == null)
                {
                    _userMappings = new TrackableCollection<DataSyncUserMapping>();
                    _userMappings.CollectionChanged += FixupUserMappings;
                }
                return _userMappings;
            }
            set
            {
                if (!ReferenceEquals(_userMappings, value))
                {
                    // The same rule as ProjectMappings applies: a wholesale swap is refused once
                    // tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Old items lose their cascade-delete subscription on this tracker before the
                    // reference is replaced.
                    if (_userMappings != null)
                    {
                        _userMappings.CollectionChanged -= FixupUserMappings;
                        foreach (DataSyncUserMapping item in _userMappings)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // Items in the new collection keep whatever System they already had. Only the
                    // handlers are attached.
                    _userMappings = value;
                    if (_userMappings != null)
                    {
                        _userMappings.CollectionChanged += FixupUserMappings;
                        foreach (DataSyncUserMapping item in _userMappings)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("UserMappings");
                }
            }
        }
        private TrackableCollection<DataSyncUserMapping> _userMappings;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // A scalar change turns any state other than Added or Deleted into Modified. An added
            // entity stays an insert and a deleted one stays a delete.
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
        /// Unlike OnPropertyChanged, this leaves the tracker state alone. Relationship changes are
        /// recorded by the fixup methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The interface is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference. The backing event is raised only by OnPropertyChanged
        /// and OnNavigationPropertyChanged.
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
                // The tracker is created on first access, so the reads in every setter never see
                // null. The new tracker is hooked to HandleObjectStateChanging at once.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the deletion handler from the old tracker to the new
                // one, so only the current tracker's move to Deleted clears navigation. Assigning
                // null is allowed, and the next read creates a fresh tracker.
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
            // Only a move to Deleted matters here. Then Status and both mapping collections are
            // cleared through ClearNavigationProperties, and other state changes leave
            // relationships untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// This is true from OnDeserializingMethod until OnDeserializedMethod. While it is set,
        /// FixupStatus and both collection fixups return at once and the DataSyncStatusId setter
        /// keeps Status, so objects read from the stream are not rewired or logged as changes.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised by the serializer before any member is assigned, so every DataMember setter
            // afterwards sees the flag.
            IsDeserializing = true;
        }
    
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so the two steps leave no window
            // where fixup is skipped while tracking is on. Deserialized entities then record later
            // edits on the receiving side.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // These go through their properties and collections, so the usual fixup runs. Setting
            // Status to null removes this entity from that status's Systems.
            ProjectMappings.Clear();
            Status = null;
            UserMappings.Clear();
        }
    
        private void FixupStatus(DataSyncStatus previousValue)
        {
            // While deserializing, the graph arrives already linked, so no back-references or
            // originals are touched.
            if (IsDeserializing)
            {
                return;
            }
    
            // The previous status is detached first, so this entity is never listed in two
            // statuses' Systems at once.
            if (previousValue != null && previousValue.Systems.Contains(this))
            {
                previousValue.Systems.Remove(this);
            }
    
            if (Status != null)
            {
                // The Contains check keeps the add idempotent, so when the reverse fixup on the
                // status side runs, this entity is not listed twice.
                if (!Status.Systems.Contains(this))
                {
                    Status.Systems.Add(this);
                }
                // The foreign key follows the navigation. The id setter then finds Status already
                // matching, so it does not null Status back out.
                if (DataSyncStatusId != Status.DataSyncStatusId)
                {
                    DataSyncStatusId = Status.DataSyncStatusId;
                }
            }
            // When the status is set back to the instance stored as its original, the record is
            // dropped; otherwise the previous value is recorded. For example, A→B records A, and a
            // later B→A finds A stored and removes the entry, leaving no pending change.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Status")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Status"], Status))
                {
                    ChangeTracker.OriginalValues.Remove("Status");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Status", previousValue);
                }
                // A newly attached status starts tracking as well, so edits made to it are
                // recorded along with this entity's.
                if (Status != null && !Status.ChangeTracker.ChangeTrackingEnabled)
                {
                    Status.StartTracking();
                }
            }
        }
    
        private void FixupProjectMappings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Each added item takes this entity as its System. With tracking on, the item also
            // starts tracking if needed and is logged as an addition under the name
            // ProjectMappings.
            if (e.NewItems != null)
            {
                foreach (DataSyncProject item in e.NewItems)
                {
                    item.System = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectMappings", item);
                    }
                    // This is subscribed whether or not tracking is on, so the item's
                    // cascade-delete handler follows this tracker's state changes while it stays
                    // in the collection.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (DataSyncProject item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item that
                    // has already moved to another system is not detached from it.
                    if (ReferenceEquals(item.System, this))
                    {
                        item.System = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectMappings", item);
                        // With tracking on, removing an item that was not newly added marks it
                        // Deleted, so the row is deleted rather than orphaned. An Added item is
                        // not marked Deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupUserMappings(object sender, NotifyCollectionChangedEventArgs e)
        {
            // This has the same steps as FixupProjectMappings, applied to user mappings and logged
            // under the name UserMappings.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Added mappings point back to this system and, with tracking on, are started and
                // recorded as additions.
                foreach (DataSyncUserMapping item in e.NewItems)
                {
                    item.System = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UserMappings", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (DataSyncUserMapping item in e.OldItems)
                {
                    // Only a mapping that still names this system has its System cleared.
                    if (ReferenceEquals(item.System, this))
                    {
                        item.System = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UserMappings", item);
                        // A removed mapping that existed before tracking began is marked Deleted.
                        // One added in this session is not.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region Extendable Methods

        /// <summary>
        /// If somebody hasn't given a Caption, just use the name
        /// </summary>
        public string DisplayName
        {
            get
            {
                // IsNullOrEmpty makes an empty Caption fall back too. Caption "" with Name "Main"
                // gives "Main", and if both are null the result is null.
                if (String.IsNullOrEmpty(this.Caption))
                {
                    return this.Name;
                }
                else
                {
                    return this.Caption;
                }
            }
        }

        /// <summary>
        /// Retrieves the name of the DataSync run status
        /// </summary>
        public string DataSyncStatusName
        {
            get
            {
                // When no status object is loaded, this returns an empty string rather than null,
                // even if DataSyncStatusId holds a value.
                if (this.Status != null)
                {
                    return this.Status.Name;
                }
                else
                {
                    return "";
                }
            }
        }

        public string ExternalPassword
        {
            get
            {
                // The value is decrypted only when IsEncrypted is set and a value exists.
                // Otherwise the stored text is returned as it is, and null stays null either way.
                if (this.IsEncrypted && this.EncryptedPassword != null)
                {
                    EncryptionHelper helper = new EncryptionHelper();
                    return helper.DecryptString(this.EncryptedPassword);
                }
                else
                {
                    return this.EncryptedPassword;
                }
            }
            set
            {
                // Every assignment, null included, sets IsEncrypted, so any later non-null value
                // is read through the decrypt branch.
                this.IsEncrypted = true;
                if (value == null)
                {
                    // Null is stored directly without calling the helper, so the getter returns
                    // null afterwards.
                    this.EncryptedPassword = null;
                }
                else
                {
                    //Some logins/password may contain characters that cannot be passed as URL
                    //parameters, such as ?, %, &. So we encrypt to a URL-safe string
                    EncryptionHelper helper = new EncryptionHelper();
                    // Reads use DecryptString, so a value written here is read back correctly only
                    // if that method reverses EncryptToStringForURL. The change reaches the
                    // tracker through the EncryptedPassword setter.
                    this.EncryptedPassword = helper.EncryptToStringForURL(value);
                }
            }
        }
        #endregion
    }
}
