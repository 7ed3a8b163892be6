/*
 * Holds one user's profile as a serializable entity that records its own changes and keeps its
 * links to a user, a project, a project group and a project template consistent on both ends. Each
 * scalar setter skips unchanged values, records the old value in ChangeTracker, and raises
 * PropertyChanged through OnPropertyChanged, which also marks the entity Modified. Each navigation
 * setter stores the new reference and calls a Fixup method that updates the other entity's
 * back-reference or collection, copies the foreign key, and records the original reference. While
 * DataContract deserialization runs, IsDeserializing turns off these cascades, and tracking is
 * enabled once deserialization ends. A transition to Deleted clears every navigation property.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the DataContract serializer keep object identity, so the two-way
    /// links (User.Profile pointing back here, a Project's LastOpenedForUser holding this profile)
    /// serialize as references instead of looping. The KnownType list names the related entity
    /// types the serializer may meet in those links.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(User))]
    [KnownType(typeof(Project))]
    [KnownType(typeof(ProjectGroup))]
    [KnownType(typeof(ProjectTemplate))]
    public class UserProfile : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// UserId is the key and also the foreign key to User. Once tracking is on, it can change
        /// only while the entity is in the Added state.
        /// </summary>
        [DataMember]
        public int UserId
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    // A tracked profile that is Unchanged, Modified or Deleted rejects any new key
                    // value. FixupUser assigns UserId = User.UserId, but the User setter has
                    // already required those ids to be equal in that case, so the equality check
                    // above makes that assignment a no-op and it does not throw.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "UserId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // A User whose id no longer matches is dropped so the reference and the key
                    // agree. This is skipped during deserialization because members arrive in no
                    // guaranteed order.
                    if (!IsDeserializing && User != null && User.UserId != value)
                    {
                        User = null;
                    }
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private int _userId;
    
        /// <summary>
        /// LastOpenedProjectId is the foreign key behind the Project navigation property. Example:
        /// Project is P with ProjectId 7 and 9 is assigned here. P.ProjectId differs, so Project =
        /// null runs FixupProject, which removes this profile from P.LastOpenedForUser and
        /// re-enters this setter with null. That inner call records 7 and stores null. Back in the
        /// outer call, 9 is stored, so two change notifications are raised.
        /// </summary>
        [DataMember]
        public Nullable<int> LastOpenedProjectId
        {
            get { return _lastOpenedProjectId; }
            set
            {
                if (_lastOpenedProjectId != value)
                {
                    // The original value is recorded before clearing the navigation, because that
                    // clearing re-enters this setter and overwrites the field.
                    ChangeTracker.RecordOriginalValue("LastOpenedProjectId", _lastOpenedProjectId);
                    if (!IsDeserializing)
                    {
                        // Project.ProjectId is an int and value is nullable, so assigning null
                        // also counts as a mismatch and clears Project.
                        if (Project != null && Project.ProjectId != value)
                        {
                            Project = null;
                        }
                    }
                    _lastOpenedProjectId = value;
                    OnPropertyChanged("LastOpenedProjectId");
                }
            }
        }
        private Nullable<int> _lastOpenedProjectId;
    
        /// <summary>
        /// Scalar properties share this pattern. An equal value does nothing, with no original
        /// recorded, no state change and no event. Strings compare by value. Otherwise the old
        /// value goes to RecordOriginalValue before the field is overwritten, and OnPropertyChanged
        /// then raises the event and may move the state to Modified.
        /// </summary>
        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    ChangeTracker.RecordOriginalValue("FirstName", _firstName);
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }
        private string _firstName;
    
        [DataMember]
        public string MiddleInitial
        {
            get { return _middleInitial; }
            set
            {
                if (_middleInitial != value)
                {
                    ChangeTracker.RecordOriginalValue("MiddleInitial", _middleInitial);
                    _middleInitial = value;
                    OnPropertyChanged("MiddleInitial");
                }
            }
        }
        private string _middleInitial;
    
        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    ChangeTracker.RecordOriginalValue("LastName", _lastName);
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }
        private string _lastName;
    
        [DataMember]
        public bool IsAdmin
        {
            get { return _isAdmin; }
            set
            {
                if (_isAdmin != value)
                {
                    ChangeTracker.RecordOriginalValue("IsAdmin", _isAdmin);
                    _isAdmin = value;
                    OnPropertyChanged("IsAdmin");
                }
            }
        }
        private bool _isAdmin;
    
        [DataMember]
        public bool IsEmailEnabled
        {
            get { return _isEmailEnabled; }
            set
            {
                if (_isEmailEnabled != value)
                {
                    ChangeTracker.RecordOriginalValue("IsEmailEnabled", _isEmailEnabled);
                    _isEmailEnabled = value;
                    OnPropertyChanged("IsEmailEnabled");
                }
            }
        }
        private bool _isEmailEnabled;
    
        [DataMember]
        public string Department
        {
            get { return _department; }
            set
            {
                if (_department != value)
                {
                    ChangeTracker.RecordOriginalValue("Department", _department);
                    _department = value;
                    OnPropertyChanged("Department");
                }
            }
        }
        private string _department;
    
        /// <summary>
        /// LastUpdateDate is stored as given. Nothing in this class sets it automatically when
        /// other properties change.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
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
    
        [DataMember]
        public string Timezone
        {
            get { return _timezone; }
            set
            {
                if (_timezone != value)
                {
                    ChangeTracker.RecordOriginalValue("Timezone", _timezone);
                    _timezone = value;
                    OnPropertyChanged("Timezone");
                }
            }
        }
        private string _timezone;
    
        [DataMember]
        public string AvatarImage
        {
            get { return _avatarImage; }
            set
            {
                if (_avatarImage != value)
                {
                    ChangeTracker.RecordOriginalValue("AvatarImage", _avatarImage);
                    _avatarImage = value;
                    OnPropertyChanged("AvatarImage");
                }
            }
        }
        private string _avatarImage;
    
        [DataMember]
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    ChangeTracker.RecordOriginalValue("IsBusy", _isBusy);
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }
        private bool _isBusy;
    
        [DataMember]
        public bool IsAway
        {
            get { return _isAway; }
            set
            {
                if (_isAway != value)
                {
                    ChangeTracker.RecordOriginalValue("IsAway", _isAway);
                    _isAway = value;
                    OnPropertyChanged("IsAway");
                }
            }
        }
        private bool _isAway;
    
        /// <summary>
        /// UnreadMessages accepts any int, including negative values. No range check is made here.
        /// </summary>
        [DataMember]
        public int UnreadMessages
        {
            get { return _unreadMessages; }
            set
            {
                if (_unreadMessages != value)
                {
                    ChangeTracker.RecordOriginalValue("UnreadMessages", _unreadMessages);
                    _unreadMessages = value;
                    OnPropertyChanged("UnreadMessages");
                }
            }
        }
        private int _unreadMessages;
    
        [DataMember]
        public string AvatarMimeType
        {
            get { return _avatarMimeType; }
            set
            {
                if (_avatarMimeType != value)
                {
                    ChangeTracker.RecordOriginalValue("AvatarMimeType", _avatarMimeType);
                    _avatarMimeType = value;
                    OnPropertyChanged("AvatarMimeType");
                }
            }
        }
        private string _avatarMimeType;
    
        [DataMember]
        public string Organization
        {
            get { return _organization; }
            set
            {
                if (_organization != value)
                {
                    ChangeTracker.RecordOriginalValue("Organization", _organization);
                    _organization = value;
                    OnPropertyChanged("Organization");
                }
            }
        }
        private string _organization;
    
        /// <summary>
        /// LastOpenedProjectGroupId is the foreign key for LastOpenedProjectGroup and follows the
        /// same clear-on-mismatch rule as LastOpenedProjectId. A null or different id drops a group
        /// whose ProjectGroupId no longer matches.
        /// </summary>
        [DataMember]
        public Nullable<int> LastOpenedProjectGroupId
        {
            get { return _lastOpenedProjectGroupId; }
            set
            {
                if (_lastOpenedProjectGroupId != value)
                {
                    ChangeTracker.RecordOriginalValue("LastOpenedProjectGroupId", _lastOpenedProjectGroupId);
                    if (!IsDeserializing)
                    {
                        if (LastOpenedProjectGroup != null && LastOpenedProjectGroup.ProjectGroupId != value)
                        {
                            LastOpenedProjectGroup = null;
                        }
                    }
                    _lastOpenedProjectGroupId = value;
                    OnPropertyChanged("LastOpenedProjectGroupId");
                }
            }
        }
        private Nullable<int> _lastOpenedProjectGroupId;
    
        /// <summary>
        /// LastOpenedProjectTemplateId is the foreign key for LastOpenedProjectTemplate. It clears
        /// a template whose ProjectTemplateId differs from the new value, except during
        /// deserialization.
        /// </summary>
        [DataMember]
        public Nullable<int> LastOpenedProjectTemplateId
        {
            get { return _lastOpenedProjectTemplateId; }
            set
            {
                if (_lastOpenedProjectTemplateId != value)
                {
                    ChangeTracker.RecordOriginalValue("LastOpenedProjectTemplateId", _lastOpenedProjectTemplateId);
                    if (!IsDeserializing)
                    {
                        if (LastOpenedProjectTemplate != null && LastOpenedProjectTemplate.ProjectTemplateId != value)
                        {
                            LastOpenedProjectTemplate = null;
                        }
                    }
                    _lastOpenedProjectTemplateId = value;
                    OnPropertyChanged("LastOpenedProjectTemplateId");
                }
            }
        }
        private Nullable<int> _lastOpenedProjectTemplateId;
    
        [DataMember]
        public bool IsResourceAdmin
        {
            get { return _isResourceAdmin; }
            set
            {
                if (_isResourceAdmin != value)
                {
                    ChangeTracker.RecordOriginalValue("IsResourceAdmin", _isResourceAdmin);
                    _isResourceAdmin = value;
                    OnPropertyChanged("IsResourceAdmin");
                }
            }
        }
        private bool _isResourceAdmin;
    
        [DataMember]
        public bool IsPortfolioAdmin
        {
            get { return _isPortfolioAdmin; }
            set
            {
                if (_isPortfolioAdmin != value)
                {
                    ChangeTracker.RecordOriginalValue("IsPortfolioAdmin", _isPortfolioAdmin);
                    _isPortfolioAdmin = value;
                    OnPropertyChanged("IsPortfolioAdmin");
                }
            }
        }
        private bool _isPortfolioAdmin;
    
        [DataMember]
        public bool IsRestricted
        {
            get { return _isRestricted; }
            set
            {
                if (_isRestricted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsRestricted", _isRestricted);
                    _isRestricted = value;
                    OnPropertyChanged("IsRestricted");
                }
            }
        }
        private bool _isRestricted;
    
        [DataMember]
        public bool IsReportAdmin
        {
            get { return _isReportAdmin; }
            set
            {
                if (_isReportAdmin != value)
                {
                    ChangeTracker.RecordOriginalValue("IsReportAdmin", _isReportAdmin);
                    _isReportAdmin = value;
                    OnPropertyChanged("IsReportAdmin");
                }
            }
        }
        private bool _isReportAdmin;
    
        [DataMember]
        public bool IsTimesheetManager
        {
            get { return _isTimesheetManager; }
            set
            {
                if (_isTimesheetManager != value)
                {
                    ChangeTracker.RecordOriginalValue("IsTimesheetManager", _isTimesheetManager);
                    _isTimesheetManager = value;
                    OnPropertyChanged("IsTimesheetManager");
                }
            }
        }
        private bool _isTimesheetManager;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// User is the principal of an identifying relationship: the profile's key comes from the
        /// user. Its fixup sets User.Profile to this profile and copies the user's id into UserId.
        /// </summary>
        [DataMember]
        public User User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    // Assigning null skips the key check entirely, so a tracked profile can always
                    // be detached from its user, for example by ClearNavigationProperties on
                    // delete.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same as the dependent's foreign key.
                        if (UserId != value.UserId)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The field is set before FixupUser runs because the fixup reads the new value
                    // through the User property and needs the previous one only to unhook it.
                    var previousValue = _user;
                    _user = value;
                    FixupUser(previousValue);
                    // OnNavigationPropertyChanged does not change the entity state. Any state
                    // change comes from the key assignment inside the fixup.
                    OnNavigationPropertyChanged("User");
                }
            }
        }
        private User _user;
    
        /// <summary>
        /// Project is the navigation side of LastOpenedProjectId. This profile appears in the
        /// project's LastOpenedForUser collection while the reference is set.
        /// </summary>
        [DataMember]
        public Project Project
        {
            get { return _project; }
            set
            {
                if (!ReferenceEquals(_project, value))
                {
                    var previousValue = _project;
                    _project = value;
                    FixupProject(previousValue);
                    OnNavigationPropertyChanged("Project");
                }
            }
        }
        private Project _project;
    
        /// <summary>
        /// LastOpenedProjectGroup pairs with LastOpenedProjectGroupId and appears in the group's
        /// UsersLastOpened collection while set.
        /// </summary>
        [DataMember]
        public ProjectGroup LastOpenedProjectGroup
        {
            get { return _lastOpenedProjectGroup; }
            set
            {
                if (!ReferenceEquals(_lastOpenedProjectGroup, value))
                {
                    var previousValue = _lastOpenedProjectGroup;
                    _lastOpenedProjectGroup = value;
                    FixupLastOpenedProjectGroup(previousValue);
                    OnNavigationPropertyChanged("LastOpenedProjectGroup");
                }
            }
        }
        private ProjectGroup _lastOpenedProjectGroup;
    
        /// <summary>
        /// LastOpenedProjectTemplate pairs with LastOpenedProjectTemplateId and appears in the
        /// template's UsersLastOpened collection while set.
        /// </summary>
        [DataMember]
        public ProjectTemplate LastOpenedProjectTemplate
        {
            get { return _lastOpenedProjectTemplate; }
            set
            {
                if (!ReferenceEquals(_lastOpenedProjectTemplate, value))
                {
                    var previousValue = _lastOpenedProjectTemplate;
                    _lastOpenedProjectTemplate = value;
                    FixupLastOpenedProjectTemplate(previousValue);
                    OnNavigationPropertyChanged("LastOpenedProjectTemplate");
                }
            }
        }
        private ProjectTemplate _lastOpenedProjectTemplate;

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// An Unchanged or Modified entity becomes Modified. Added and Deleted are kept, so a new
        /// entity still inserts and a deleted one still deletes. The state is updated before
        /// subscribers are notified, so handlers already see the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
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
    
        /// <summary>
        /// Navigation changes only notify listeners. Their effect on state comes through the
        /// foreign key setters called by the fixups.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so handlers can subscribe only through an
        /// INotifyPropertyChanged reference. The add and remove accessors forward to the private
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// The getter creates a tracker lazily on first access and subscribes
        /// HandleObjectStateChanging to it, so it never returns null. Because the tracker is a
        /// DataMember, deserialization replaces it through the setter.
        /// </summary>
        [DataMember]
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
                // The handler is moved from the old tracker to the new one, so state changes on a
                // discarded tracker no longer reach this entity. Assigning null leaves no
                // subscription, and the next get then creates a fresh tracker.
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
    
        /// <summary>
        /// On a transition to Deleted, every navigation reference is cleared so the deleted profile
        /// drops out of the related entities' collections and back-references.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// FixupUser keeps User and User.Profile in step and records the change. During
        /// deserialization it does nothing, because both ends are restored from the stream.
        /// </summary>
        private void FixupUser(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The old user is unhooked only if it still points at this profile, so a user that was
            // already given another profile keeps it.
            if (previousValue != null && previousValue.Profile == this)
            {
                previousValue.Profile = null;
            }
    
            if (User != null)
            {
                User.Profile = this;
                // Unlike the other fixups, clearing User leaves UserId as it is.
                UserId = User.UserId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the recorded original, the recorded entry is
                // removed, because the relationship no longer differs from its original state.
                // Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("User")
                    && ReferenceEquals(ChangeTracker.OriginalValues["User"], User))
                {
                    ChangeTracker.OriginalValues.Remove("User");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                }
                // A newly linked user that is not yet tracking is started, so its later changes
                // are recorded too.
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled)
                {
                    User.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupProject mirrors the link into Project.LastOpenedForUser and sets
        /// LastOpenedProjectId. With skipKeys true, clearing Project leaves the foreign key value
        /// in place. The default false nulls it.
        /// </summary>
        private void FixupProject(Project previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks before Remove and Add keep the collection free of duplicates and
            // missing entries, even if the other side's collection logic calls back into this
            // property.
            if (previousValue != null && previousValue.LastOpenedForUser.Contains(this))
            {
                previousValue.LastOpenedForUser.Remove(this);
            }
    
            if (Project != null)
            {
                if (!Project.LastOpenedForUser.Contains(this))
                {
                    Project.LastOpenedForUser.Add(this);
                }
                // This re-enters the LastOpenedProjectId setter. Its mismatch check finds
                // Project.ProjectId equal to the new value, so it does not clear Project again.
                LastOpenedProjectId = Project.ProjectId;
            }
            else if (!skipKeys)
            {
                LastOpenedProjectId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // As for User, returning to the recorded original project removes the entry. Any
                // other change records the previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("Project")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Project"], Project))
                {
                    ChangeTracker.OriginalValues.Remove("Project");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Project", previousValue);
                }
                if (Project != null && !Project.ChangeTracker.ChangeTrackingEnabled)
                {
                    Project.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupLastOpenedProjectGroup follows the FixupProject steps for LastOpenedProjectGroup,
        /// its UsersLastOpened collection and LastOpenedProjectGroupId.
        /// </summary>
        private void FixupLastOpenedProjectGroup(ProjectGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.UsersLastOpened.Contains(this))
            {
                previousValue.UsersLastOpened.Remove(this);
            }
    
            if (LastOpenedProjectGroup != null)
            {
                if (!LastOpenedProjectGroup.UsersLastOpened.Contains(this))
                {
                    LastOpenedProjectGroup.UsersLastOpened.Add(this);
                }
                LastOpenedProjectGroupId = LastOpenedProjectGroup.ProjectGroupId;
            }
            else if (!skipKeys)
            {
                LastOpenedProjectGroupId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LastOpenedProjectGroup")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LastOpenedProjectGroup"], LastOpenedProjectGroup))
                {
                    ChangeTracker.OriginalValues.Remove("LastOpenedProjectGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LastOpenedProjectGroup", previousValue);
                }
                if (LastOpenedProjectGroup != null && !LastOpenedProjectGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    LastOpenedProjectGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// FixupLastOpenedProjectTemplate follows the FixupProject steps for
        /// LastOpenedProjectTemplate, its UsersLastOpened collection and
        /// LastOpenedProjectTemplateId.
        /// </summary>
        private void FixupLastOpenedProjectTemplate(ProjectTemplate previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.UsersLastOpened.Contains(this))
            {
                previousValue.UsersLastOpened.Remove(this);
            }
    
            if (LastOpenedProjectTemplate != null)
            {
                if (!LastOpenedProjectTemplate.UsersLastOpened.Contains(this))
                {
                    LastOpenedProjectTemplate.UsersLastOpened.Add(this);
                }
                LastOpenedProjectTemplateId = LastOpenedProjectTemplate.ProjectTemplateId;
            }
            else if (!skipKeys)
            {
                LastOpenedProjectTemplateId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LastOpenedProjectTemplate")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LastOpenedProjectTemplate"], LastOpenedProjectTemplate))
                {
                    ChangeTracker.OriginalValues.Remove("LastOpenedProjectTemplate");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LastOpenedProjectTemplate", previousValue);
                }
                if (LastOpenedProjectTemplate != null && !LastOpenedProjectTemplate.ChangeTracker.ChangeTrackingEnabled)
                {
                    LastOpenedProjectTemplate.StartTracking();
                }
            }
        }

        #endregion
    
        #region Serialization
    
        /// <summary>
        /// Gets the full name of the user profile
        /// </summary>
        public string FullName
        {
            get
            {
                // A null, empty or whitespace-only initial is left out. Example: "Ann", " ", "Lee"
                // gives "Ann Lee", while "Ann", "B", "Lee" gives "Ann B Lee". A null first or last
                // name concatenates as an empty string, leaving a leading or trailing space.
                if (String.IsNullOrWhiteSpace(this.MiddleInitial))
                {
                    return this.FirstName + ' ' + this.LastName;
                }
                else
                {
                    return this.FirstName + ' ' + this.MiddleInitial + ' ' + this.LastName;
                }
            }
        }
        #endregion

        #region Data Serialization
    
        /// <summary>
        /// OnDeserializingMethod runs before any member is read, so every setter and fixup called
        /// by the serializer sees IsDeserializing as true and skips its cascades.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// OnDeserializedMethod runs after all members are set. Tracking is turned on only at this
        /// point, so restoring values from the stream is not recorded as changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// IsDeserializing is true only between the two serialization callbacks. Subclasses can
        /// read it, but only this class can set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Extension Methods
    
        /// <summary>
        /// Clears out references to other entities in the context.  
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup, so the related entities'
            // collections and back-references are updated too. The three optional foreign keys
            // become null, and UserId is kept.
            User = null;
            Project = null;
            LastOpenedProjectGroup = null;
            LastOpenedProjectTemplate = null;
        }
        /// <summary>
        /// HandleCascadeDelete has the ObjectStateChanging handler signature. When subscribed to
        /// another entity's tracker, it calls MarkAsDeleted on this profile once that entity moves
        /// to Deleted, and ignores every other state change.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion    
    }
}
