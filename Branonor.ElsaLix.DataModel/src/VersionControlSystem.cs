/*
 * Holds one version-control connection record as a serializable entity that records its own
 * changes. Each scalar setter compares the new value with the current one, passes the old value to
 * ChangeTracker.RecordOriginalValue, stores the new value and calls OnPropertyChanged, which marks
 * the object Modified unless it is Added or Deleted. The VersionControlProjects collection is kept
 * in step with each project's VersionControlSystem back-reference by FixupVersionControlProjects,
 * and each project subscribes to this object's ObjectStateChanging event so that a delete here
 * reaches it. The deserialization callbacks set IsDeserializing for the length of the load and
 * switch tracking on at the end. Password wraps EncryptedPassword, encrypting on write and
 * decrypting on read.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    /// <summary>
    /// IsReference makes the data-contract serializer write shared objects once and refer back to
    /// them, so the two-way link between this system and its projects can be serialized; KnownType
    /// lets project instances appear in the serialized graph.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(VersionControlProject))]
    public class VersionControlSystem : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private int _versionControlSystemId;
        private string _name;
        private string _description;
        private bool _isActive;
        private string _connectionString;
        private string _login;
        private string _encryptedPassword;
        private string _domain;
        private string _custom01;
        private string _custom02;
        private string _custom03;
        private string _custom04;
        private string _custom05;
        private bool _isEncrypted;
        private TrackableCollection<VersionControlProject> _versionControlProjects;
        [DataMemberAttribute()]
        public int VersionControlSystemId
        {
            get
            {
                return _versionControlSystemId;
            }
            set
            {
                // The inequality test makes a repeated assignment of the same id a no-op, so it
                // neither throws nor marks the object Modified.
                if (_versionControlSystemId != value)
                {
                    // Key changes are allowed only while tracking is off or the object is still
                    // Added; for example, a tracked Unchanged object with id 5 throws when set to
                    // 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'VersionControlSystemId\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _versionControlSystemId = value;
                    OnPropertyChanged("VersionControlSystemId");
                }
            }
        }
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Assigning an equal string records nothing and leaves the state untouched; the
                // same guard is used by every scalar setter below.
                if (_name != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker receives the value as it was before this change.
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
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
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive != value)
                {
                    // The same pattern applies to bool fields: only a real flip from true to
                    // false, or back, is recorded and raised.
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        [DataMemberAttribute()]
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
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
        [DataMemberAttribute()]
        public string Login
        {
            get
            {
                return _login;
            }
            set
            {
                if (_login != value)
                {
                    ChangeTracker.RecordOriginalValue("Login", _login);
                    _login = value;
                    OnPropertyChanged("Login");
                }
            }
        }
        [DataMemberAttribute()]
        public string EncryptedPassword
        {
            get
            {
                return _encryptedPassword;
            }
            set
            {
                // Writes here bypass Password, so whatever is stored is kept as given and
                // IsEncrypted is not changed by this setter.
                if (_encryptedPassword != value)
                {
                    ChangeTracker.RecordOriginalValue("EncryptedPassword", _encryptedPassword);
                    _encryptedPassword = value;
                    OnPropertyChanged("EncryptedPassword");
                }
            }
        }
        [DataMemberAttribute()]
        public string Domain
        {
            get
            {
                return _domain;
            }
            set
            {
                if (_domain != value)
                {
                    ChangeTracker.RecordOriginalValue("Domain", _domain);
                    _domain = value;
                    OnPropertyChanged("Domain");
                }
            }
        }
        [DataMemberAttribute()]
        public string Custom01
        {
            get
            {
                return _custom01;
            }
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
        [DataMemberAttribute()]
        public string Custom02
        {
            get
            {
                return _custom02;
            }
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
        [DataMemberAttribute()]
        public string Custom03
        {
            get
            {
                return _custom03;
            }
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
        [DataMemberAttribute()]
        public string Custom04
        {
            get
            {
                return _custom04;
            }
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
        [DataMemberAttribute()]
        public string Custom05
        {
            get
            {
                return _custom05;
            }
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
        [DataMemberAttribute()]
        public bool IsEncrypted
        {
            get
            {
                return _isEncrypted;
            }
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
        [DataMemberAttribute()]
        public TrackableCollection<VersionControlProject> VersionControlProjects
        {
            get
            {
                // The collection is created on first read and hooked to its fixup handler, so
                // callers never see null and every later add or remove passes through
                // FixupVersionControlProjects.
                if ((_versionControlProjects == null))
                {
                    _versionControlProjects = new TrackableCollection<VersionControlProject>();
                    _versionControlProjects.CollectionChanged += FixupVersionControlProjects;
                }
                return _versionControlProjects;
            }
            set
            {
                if ((_versionControlProjects != value))
                {
                    // The whole collection may be swapped only while tracking is off, because a
                    // swap would bypass the per-item addition and removal records.
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection and its items are unhooked first, so they stop fixing up
                    // this object and stop receiving its cascade delete.
                    if ((_versionControlProjects != null))
                    {
                        _versionControlProjects.CollectionChanged -= FixupVersionControlProjects;
                        foreach (VersionControlProject item in _versionControlProjects)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _versionControlProjects = value;
                    // Items already in the new collection get the cascade-delete subscription, but
                    // their VersionControlSystem back-reference is not set here; only later adds
                    // and removes go through the fixup handler.
                    if ((_versionControlProjects != null))
                    {
                        _versionControlProjects.CollectionChanged += FixupVersionControlProjects;
                        foreach (VersionControlProject item in _versionControlProjects)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("VersionControlProjects");
                }
            }
        }
        /// <summary>
        /// Raised by scalar setters: an Added object stays Added and a Deleted one stays Deleted,
        /// while Unchanged or Modified becomes Modified; listeners are then notified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if ((ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted))
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Navigation changes only notify listeners and leave the state alone; collection changes
        /// are recorded separately through RecordAdditionToCollectionProperties and
        /// RecordRemovalFromCollectionProperties.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface; handlers are stored in the private _propertyChanged event.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        /// <summary>
        /// The tracker is a data member, so its state travels with the object; it is created lazily
        /// and subscribed to HandleObjectStateChanging whenever it is first read or replaced.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if ((_changeTracker == null))
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the old tracker before switching stops a discarded tracker
                // from still clearing this object's navigation properties.
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// On a move to Deleted, the project collection is cleared; each removal then runs
        /// FixupVersionControlProjects, which clears the back-reference and, with tracking on,
        /// marks projects that are not Added as deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks; fixup handlers return
        /// early during that time, so filling the collection from the stream records no additions
        /// and rewrites no back-references.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after loading finishes, so the loaded values are not
            // recorded as changes while later edits are.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
            VersionControlProjects.Clear();
        }
        /// <summary>
        /// For each added project, sets its back-reference to this object, starts its tracking if
        /// needed, records the addition and subscribes it to cascade delete. For each removed
        /// project, the reverse is done, and with tracking on it is marked deleted unless it was
        /// Added.
        /// </summary>
        private void FixupVersionControlProjects(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (VersionControlProject item in e.NewItems)
                {
                    item.VersionControlSystem = this;
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VersionControlProjects", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null))
            {
                foreach (VersionControlProject item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a project
                    // already moved to another system keeps its new parent.
                    if (ReferenceEquals(item.VersionControlSystem, this))
                    {
                        item.VersionControlSystem = null;
                    }
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VersionControlProjects", item);
                        // A project added since tracking began is just dropped from the
                        // collection; one that existed before is marked for deletion.
                        if ((item.ChangeTracker.State != ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing means a later delete of this system no longer cascades to a
                    // project that was removed.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        #pragma warning restore 1591
        public string Password
        {
            get
            {
                // Decryption runs only when IsEncrypted is true and a value is stored; otherwise
                // EncryptedPassword is returned as is, so null stays null and an unflagged value
                // comes back unchanged.
                if ((this.IsEncrypted && (this.EncryptedPassword != null)))
                {
                    EncryptionHelper encryptionHelper = new EncryptionHelper();
                    return encryptionHelper.DecryptString(this.EncryptedPassword);
                }
                return this.EncryptedPassword;
            }
            set
            {
                // The flag is set before the value even for null, so both IsEncrypted and
                // EncryptedPassword go through their tracking setters and the getter will decrypt
                // any non-null value written here.
                this.IsEncrypted = true;
                if ((value == null))
                {
                    this.EncryptedPassword = null;
                }
                else
                {
                    EncryptionHelper encryptionHelper = new EncryptionHelper();
                    this.EncryptedPassword = encryptionHelper.EncryptToStringForURL(value);
                }
            }
        }
    }
}
#pragma warning restore 1591
