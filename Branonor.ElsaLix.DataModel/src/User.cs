/*
 * Defines the User entity as a self-tracking, data-contract object: it keeps user account fields
 * and many links from a user to the other records tied to that user. Every scalar setter does
 * nothing when the value is equal. Otherwise it hands the old value to
 * ChangeTracker.RecordOriginalValue, stores the new one and raises OnPropertyChanged, in that
 * order. The key UserId is the exception: it records nothing and refuses any change while tracking
 * is on, unless the object is in the Added state. Navigation collections are created lazily with a
 * CollectionChanged fixup handler attached, and they can be replaced only while tracking is off.
 * OAuthProviderId and Profile also keep their linked reference consistent when they change.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    #region User
    // IsReference=true makes the DataContractSerializer write each instance once and refer back to
    // it on repeats, so shared or cyclic graphs keep their identity, such as User objects
    // reachable again through User-typed collections. The KnownType list names the related entity
    // types so the serializer can resolve them while reading or writing a User graph.
    [DataContract(IsReference=true)]
    [KnownType(typeof(DashboardUserPersonalization))]
    [KnownType(typeof(UserCollectionEntry))]
    [KnownType(typeof(UserProfile))]
    [KnownType(typeof(ProjectUser))]
    [KnownType(typeof(ProjectCollectionEntry))]
    [KnownType(typeof(ProjectGroupUser))]
    [KnownType(typeof(UserArtifactField))]
    [KnownType(typeof(UserCustomProperty))]
    [KnownType(typeof(SavedReport))]
    [KnownType(typeof(ReportGenerated))]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(RequirementUser))]
    [KnownType(typeof(SavedFilter))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(Message))]
    [KnownType(typeof(User))]
    [KnownType(typeof(TaraVaultUser))]
    [KnownType(typeof(Incident))]
    [KnownType(typeof(IncidentResolution))]
    [KnownType(typeof(ArtifactLink))]
    [KnownType(typeof(Attachment))]
    [KnownType(typeof(AttachmentVersion))]
    [KnownType(typeof(ReleaseDiscussion))]
    [KnownType(typeof(RequirementDiscussion))]
    [KnownType(typeof(TaskDiscussion))]
    [KnownType(typeof(TestCaseDiscussion))]
    [KnownType(typeof(TestSetDiscussion))]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(Release))]
    [KnownType(typeof(ReleaseUser))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(TestRunsPending))]
    [KnownType(typeof(TestSet))]
    [KnownType(typeof(TestSetTestCase))]
    [KnownType(typeof(DataSyncUserMapping))]
    [KnownType(typeof(NotificationUserSubscription))]
    [KnownType(typeof(ArtifactMessage))]
    [KnownType(typeof(DocumentDiscussion))]
    [KnownType(typeof(GlobalOAuthProvider))]
    [KnownType(typeof(AllocationActual))]
    [KnownType(typeof(ProjectBaseline))]
    [KnownType(typeof(Risk))]
    [KnownType(typeof(RiskDiscussion))]
    [KnownType(typeof(TimecardEntry))]
    [KnownType(typeof(UserIdea))]
    [KnownType(typeof(TrackMessage))]
    [KnownType(typeof(UserPageViewed))]
    [KnownType(typeof(ProjectTemplate))]
    [KnownType(typeof(MultiApproverExecuted))]
    [KnownType(typeof(Timecard))]
    [KnownType(typeof(UserRecentArtifact))]
    [KnownType(typeof(UserRecentProject))]
    [KnownType(typeof(SystemHistoryChangeset))]
    [KnownType(typeof(ProjectTeamUser))]
    [KnownType(typeof(BoardSavedView))]
    [KnownType(typeof(PortfolioUser))]
    [KnownType(typeof(SessionHistory))]
    [KnownType(typeof(PortfolioMilestone))]
    [KnownType(typeof(PortfolioRequirement))]
    [KnownType(typeof(ProjectGroupMilestone))]
    [KnownType(typeof(ProjectGroupRequirement))]
    [KnownType(typeof(UserSystemArtifactField))]
    [KnownType(typeof(UserSystemCustomPropertyField))]
    [KnownType(typeof(ProjectGroupRequirementUser))]
    [KnownType(typeof(Team))]
    [KnownType(typeof(PluginStorage))]
    public partial class User : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// As a public const, this value is copied into the compiled code of every caller that
        /// reads it, so changing it needs those callers rebuilt to take effect.
        /// </summary>
        public const string ARTIFACT_PREFIX = "US";

        #region UserType Constants

        /// <summary>
        /// Numeric codes of the user-type group; the two values are distinct so code comparing
        /// against them can tell the kinds apart. Like any const, they are inlined at each use
        /// site.
        /// </summary>
        public const int UserInternal = 0;
        public const int UserSystemAdministrator = 1;

        #endregion

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Int32 UserId
        {
            get
            {
                return _userId;
            }
            // Key property: unlike the other scalar setters it records no original value, because
            // a key change is either refused or made before the object is tracked as existing.
            set
            {
                // An equal assignment skips the key check entirely, so re-setting the same id
                // never throws, even on a tracked Unchanged object.
                if (_userId != value)
                {
                    // Throws only when tracking is on and the state is not Added. Example:
                    // tracking enabled and state Unchanged, setting 5 to 7 throws; state Added, or
                    // tracking disabled, the change goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'UserId\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written only after the key check passes, so a refused change
                    // leaves the old id in place.
                    _userId = value;
                    // Raised after assignment so handlers reading UserId see the new key.
                    OnPropertyChanged("UserId");
                }
            }
        }
        private global::System.Int32 _userId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string held
                // in another instance is a no-op and records nothing.
                if (_userName != value)
                {
                    // The old value has to go to the tracker before the field is overwritten;
                    // after assignment the original would be lost.
                    ChangeTracker.RecordOriginalValue("UserName", _userName);
                    _userName = value;
                    // Notification comes last, so a handler that reads UserName already sees the
                    // stored value.
                    OnPropertyChanged("UserName");
                }
            }
        }
        private global::System.String _userName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String LdapDn
        {
            get
            {
                return _ldapDn;
            }
            set
            {
                // null and "" are unequal under this comparison, so switching between them counts
                // as a change and is recorded.
                if (_ldapDn != value)
                {
                    ChangeTracker.RecordOriginalValue("LdapDn", _ldapDn);
                    _ldapDn = value;
                    OnPropertyChanged("LdapDn");
                }
            }
        }
        private global::System.String _ldapDn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String Password
        {
            get
            {
                return _password;
            }
            set
            {
                // Same guard-record-assign-notify order as the other scalars; the setter stores
                // whatever string it is given and does no processing of its own.
                if (_password != value)
                {
                    ChangeTracker.RecordOriginalValue("Password", _password);
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private global::System.String _password;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            {
                // A change of letter case is a real change here, since string comparison is
                // ordinal and case-sensitive: "A@x" to "a@x" records the old value.
                if (_emailAddress != value)
                {
                    ChangeTracker.RecordOriginalValue("EmailAddress", _emailAddress);
                    _emailAddress = value;
                    OnPropertyChanged("EmailAddress");
                }
            }
        }
        private global::System.String _emailAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> LastLoginDate
        {
            get
            {
                return _lastLoginDate;
            }
            set
            {
                // Lifted Nullable comparison: null versus null is equal (no-op), null versus a
                // date is unequal, and two dates compare by value.
                if (_lastLoginDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastLoginDate", _lastLoginDate);
                    _lastLoginDate = value;
                    OnPropertyChanged("LastLoginDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _lastLoginDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String RssTokenRaw
        {
            get
            {
                return _rssTokenRaw;
            }
            set
            {
                if (_rssTokenRaw != value)
                {
                    // The previous token string, including null, is what gets recorded, so the
                    // tracker can hold a null original.
                    ChangeTracker.RecordOriginalValue("RssTokenRaw", _rssTokenRaw);
                    _rssTokenRaw = value;
                    OnPropertyChanged("RssTokenRaw");
                }
            }
        }
        private global::System.String _rssTokenRaw;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String PasswordSalt
        {
            get
            {
                return _passwordSalt;
            }
            set
            {
                if (_passwordSalt != value)
                {
                    // Follows the common order; the salt is treated as an opaque string with no
                    // validation in the setter.
                    ChangeTracker.RecordOriginalValue("PasswordSalt", _passwordSalt);
                    _passwordSalt = value;
                    OnPropertyChanged("PasswordSalt");
                }
            }
        }
        private global::System.String _passwordSalt;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // Bool comparison means only a real flip (false to true or back) reaches the
                // tracker and the notification.
                if (_isActive != value)
                {
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        private global::System.Boolean _isActive;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind (Local versus Utc) is treated as equal and not
                // stored.
                if (_creationDate != value)
                {
                    // CreationDate is non-nullable, so the recorded original is default(DateTime)
                    // on a new object until a value is first set.
                    ChangeTracker.RecordOriginalValue("CreationDate", _creationDate);
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        private global::System.DateTime _creationDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> LastActivityDate
        {
            get
            {
                return _lastActivityDate;
            }
            set
            {
                if (_lastActivityDate != value)
                {
                    // Nullable dates compare their ticks when both have values; as with
                    // CreationDate, Kind differences alone do not trigger a change.
                    ChangeTracker.RecordOriginalValue("LastActivityDate", _lastActivityDate);
                    _lastActivityDate = value;
                    OnPropertyChanged("LastActivityDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _lastActivityDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> LastLockoutDate
        {
            get
            {
                return _lastLockoutDate;
            }
            set
            {
                if (_lastLockoutDate != value)
                {
                    // Clearing the date back to null is a change and records the earlier date as
                    // the original.
                    ChangeTracker.RecordOriginalValue("LastLockoutDate", _lastLockoutDate);
                    _lastLockoutDate = value;
                    OnPropertyChanged("LastLockoutDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _lastLockoutDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> LastPasswordChangedDate
        {
            get
            {
                return _lastPasswordChangedDate;
            }
            set
            {
                if (_lastPasswordChangedDate != value)
                {
                    // Same nullable rules as the other optional dates; only a differing value or a
                    // null transition records.
                    ChangeTracker.RecordOriginalValue("LastPasswordChangedDate", _lastPasswordChangedDate);
                    _lastPasswordChangedDate = value;
                    OnPropertyChanged("LastPasswordChangedDate");
                }
            }
        }
        private Nullable<global::System.DateTime> _lastPasswordChangedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Boolean IsApproved
        {
            get
            {
                return _isApproved;
            }
            set
            {
                // Plain flag; the setter applies no rule linking it to IsActive or IsLocked, so
                // callers must keep those consistent themselves.
                if (_isApproved != value)
                {
                    ChangeTracker.RecordOriginalValue("IsApproved", _isApproved);
                    _isApproved = value;
                    OnPropertyChanged("IsApproved");
                }
            }
        }
        private global::System.Boolean _isApproved;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Boolean IsLocked
        {
            get
            {
                return _isLocked;
            }
            set
            {
                // Only a real flip is recorded and raised; setting true on an already locked user
                // does nothing.
                if (_isLocked != value)
                {
                    ChangeTracker.RecordOriginalValue("IsLocked", _isLocked);
                    _isLocked = value;
                    OnPropertyChanged("IsLocked");
                }
            }
        }
        private global::System.Boolean _isLocked;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                // Free-text field with no length check in the setter; any string, including null,
                // is accepted.
                if (_comment != value)
                {
                    ChangeTracker.RecordOriginalValue("Comment", _comment);
                    _comment = value;
                    OnPropertyChanged("Comment");
                }
            }
        }
        private global::System.String _comment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String PasswordQuestionRaw
        {
            get
            {
                return _passwordQuestionRaw;
            }
            set
            {
                // Stored as given; the setter neither trims nor transforms the text.
                if (_passwordQuestionRaw != value)
                {
                    ChangeTracker.RecordOriginalValue("PasswordQuestionRaw", _passwordQuestionRaw);
                    _passwordQuestionRaw = value;
                    OnPropertyChanged("PasswordQuestionRaw");
                }
            }
        }
        private global::System.String _passwordQuestionRaw;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String PasswordAnswer
        {
            get
            {
                return _passwordAnswer;
            }
            set
            {
                // Standard scalar pattern; the setter does no comparison or processing of the
                // answer beyond the change check.
                if (_passwordAnswer != value)
                {
                    ChangeTracker.RecordOriginalValue("PasswordAnswer", _passwordAnswer);
                    _passwordAnswer = value;
                    OnPropertyChanged("PasswordAnswer");
                }
            }
        }
        private global::System.String _passwordAnswer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Int32 PasswordFormat
        {
            get
            {
                return _passwordFormat;
            }
            set
            {
                // Int32 comparison: re-setting 3 over 3 is a no-op, 3 to 4 records 3 as the
                // original. No range check, so any int is accepted.
                if (_passwordFormat != value)
                {
                    ChangeTracker.RecordOriginalValue("PasswordFormat", _passwordFormat);
                    _passwordFormat = value;
                    OnPropertyChanged("PasswordFormat");
                }
            }
        }
        private global::System.Int32 _passwordFormat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Int32 FailedPasswordAttemptCount
        {
            get
            {
                return _failedPasswordAttemptCount;
            }
            set
            {
                // No lower bound is enforced, so a negative count is stored if assigned; each
                // distinct new value, such as 0 to 1 then 1 to 2, passes the change check and is
                // recorded.
                if (_failedPasswordAttemptCount != value)
                {
                    ChangeTracker.RecordOriginalValue("FailedPasswordAttemptCount", _failedPasswordAttemptCount);
                    _failedPasswordAttemptCount = value;
                    OnPropertyChanged("FailedPasswordAttemptCount");
                }
            }
        }
        private global::System.Int32 _failedPasswordAttemptCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> FailedPasswordAttemptWindowStart
        {
            get
            {
                return _failedPasswordAttemptWindowStart;
            }
            set
            {
                // Optional date; clearing it to null counts as a change like any other nullable
                // transition here.
                if (_failedPasswordAttemptWindowStart != value)
                {
                    ChangeTracker.RecordOriginalValue("FailedPasswordAttemptWindowStart", _failedPasswordAttemptWindowStart);
                    _failedPasswordAttemptWindowStart = value;
                    OnPropertyChanged("FailedPasswordAttemptWindowStart");
                }
            }
        }
        private Nullable<global::System.DateTime> _failedPasswordAttemptWindowStart;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Int32 FailedPasswordAnswerAttemptCount
        {
            get
            {
                return _failedPasswordAnswerAttemptCount;
            }
            set
            {
                // Kept separate from FailedPasswordAttemptCount; changing one never touches the
                // other.
                if (_failedPasswordAnswerAttemptCount != value)
                {
                    ChangeTracker.RecordOriginalValue("FailedPasswordAnswerAttemptCount", _failedPasswordAnswerAttemptCount);
                    _failedPasswordAnswerAttemptCount = value;
                    OnPropertyChanged("FailedPasswordAnswerAttemptCount");
                }
            }
        }
        private global::System.Int32 _failedPasswordAnswerAttemptCount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.DateTime> FailedPasswordAnswerAttemptWindowStart
        {
            get
            {
                return _failedPasswordAnswerAttemptWindowStart;
            }
            set
            {
                // Paired with FailedPasswordAnswerAttemptCount only by name; the setters do not
                // update each other.
                if (_failedPasswordAnswerAttemptWindowStart != value)
                {
                    ChangeTracker.RecordOriginalValue("FailedPasswordAnswerAttemptWindowStart", _failedPasswordAnswerAttemptWindowStart);
                    _failedPasswordAnswerAttemptWindowStart = value;
                    OnPropertyChanged("FailedPasswordAnswerAttemptWindowStart");
                }
            }
        }
        private Nullable<global::System.DateTime> _failedPasswordAnswerAttemptWindowStart;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Boolean IsLegacyFormat
        {
            get
            {
                return _isLegacyFormat;
            }
            set
            {
                // Flag stored as given; the setter triggers no conversion when it changes.
                if (_isLegacyFormat != value)
                {
                    ChangeTracker.RecordOriginalValue("IsLegacyFormat", _isLegacyFormat);
                    _isLegacyFormat = value;
                    OnPropertyChanged("IsLegacyFormat");
                }
            }
        }
        private global::System.Boolean _isLegacyFormat;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String OAuthAccessToken
        {
            get
            {
                return _oAuthAccessToken;
            }
            set
            {
                // String token stored verbatim; an empty string and null are different values and
                // switching between them records a change.
                if (_oAuthAccessToken != value)
                {
                    ChangeTracker.RecordOriginalValue("OAuthAccessToken", _oAuthAccessToken);
                    _oAuthAccessToken = value;
                    OnPropertyChanged("OAuthAccessToken");
                }
            }
        }
        private global::System.String _oAuthAccessToken;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<global::System.Guid> OAuthProviderId
        {
            get
            {
                return _oAuthProviderId;
            }
            set
            {
                // Nullable<Guid> comparison: null to null is a no-op, null to a Guid or a
                // different Guid goes on.
                if (_oAuthProviderId != value)
                {
                    // The original is recorded before the linked provider may be cleared, so the
                    // tracker keeps the old id even if the reference fix-up below runs.
                    ChangeTracker.RecordOriginalValue("OAuthProviderId", _oAuthProviderId);
                    // Skipped while deserializing because id and reference can arrive in either
                    // order; clearing here would drop a provider that was just read in.
                    if (!IsDeserializing)
                    {
                        // With no provider loaded there is nothing to reconcile, and only the id
                        // is changed.
                        if (OAuthProviders != null)
                        {
                            // Example: provider loaded with id A, id set to B, so the reference no
                            // longer matches and is dropped; if the new id equals the loaded
                            // provider's id, the reference is kept.
                            if (OAuthProviders.OAuthProviderId != value)
                            {
                                // Dropping the mismatched reference keeps the id and the loaded
                                // object from pointing at different providers.
                                OAuthProviders = null;
                            }
                        }
                    }
                    // Assigned only after the reference check, which compares the provider against
                    // the incoming value rather than the stored id.
                    _oAuthProviderId = value;
                    OnPropertyChanged("OAuthProviderId");
                }
            }
        }
        private Nullable<global::System.Guid> _oAuthProviderId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String MFAPhone
        {
            get
            {
                return _mFAPhone;
            }
            set
            {
                // Stored as given; no format check of the number happens in the setter.
                if (_mFAPhone != value)
                {
                    ChangeTracker.RecordOriginalValue("MFAPhone", _mFAPhone);
                    _mFAPhone = value;
                    OnPropertyChanged("MFAPhone");
                }
            }
        }
        private global::System.String _mFAPhone;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String MfaTokenEncrypted
        {
            get
            {
                return _mfaTokenEncrypted;
            }
            set
            {
                // Held and compared as a plain string; the setter does not encrypt or decrypt
                // anything.
                if (_mfaTokenEncrypted != value)
                {
                    ChangeTracker.RecordOriginalValue("MfaTokenEncrypted", _mfaTokenEncrypted);
                    _mfaTokenEncrypted = value;
                    OnPropertyChanged("MfaTokenEncrypted");
                }
            }
        }
        private global::System.String _mfaTokenEncrypted;
        /// <summary>
        /// Backing field for DashboardPersonalization; it stays null until the getter or setter
        /// first fills it.
        /// </summary>
        private TrackableCollection<DashboardUserPersonalization> _dashboardPersonalization;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public TrackableCollection<DashboardUserPersonalization> DashboardPersonalization
        {
            get
            {
                // Lazy creation means reading the property never returns null, even on a freshly
                // deserialized or new object.
                if (_dashboardPersonalization == null)
                {
                    _dashboardPersonalization = new TrackableCollection<DashboardUserPersonalization>();
                    // The handler is attached at creation so every later Add or Remove on this
                    // collection goes through FixupDashboardPersonalization.
                    _dashboardPersonalization.CollectionChanged += FixupDashboardPersonalization;
                }
                return _dashboardPersonalization;
            }
            set
            {
                // Assigning the same instance is ignored, so handlers are not detached and
                // reattached needlessly.
                if (!ReferenceEquals(_dashboardPersonalization, value))
                {
                    // Swapping the whole collection is refused while tracking is on; callers must
                    // change contents through the existing collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_dashboardPersonalization != null)
                    {
                        // Detaching from the old collection stops its later changes from running
                        // fix-up against this user.
                        _dashboardPersonalization.CollectionChanged -= FixupDashboardPersonalization;
                    }
                    // Null is allowed; the next read of the getter then creates a fresh empty
                    // collection.
                    _dashboardPersonalization = value;
                    if (_dashboardPersonalization != null)
                    {
                        // Only the collection's own event is wired here; unlike SettingsEntries,
                        // no per-entity cascade-delete handler is subscribed.
                        _dashboardPersonalization.CollectionChanged += FixupDashboardPersonalization;
                    }
                    // Navigation changes use a separate notification from OnPropertyChanged.
                    OnNavigationPropertyChanged("DashboardPersonalization");
                }
            }
        }
        /// <summary>
        /// Backing field for SettingsEntries; null until first read or assigned.
        /// </summary>
        private TrackableCollection<UserCollectionEntry> _settingsEntries;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public TrackableCollection<UserCollectionEntry> SettingsEntries
        {
            get
            {
                if (_settingsEntries == null)
                {
                    _settingsEntries = new TrackableCollection<UserCollectionEntry>();
                    // Same lazy pattern as DashboardPersonalization: the first read creates an
                    // empty collection and hooks FixupSettingsEntries.
                    _settingsEntries.CollectionChanged += FixupSettingsEntries;
                }
                return _settingsEntries;
            }
            set
            {
                if (!ReferenceEquals(_settingsEntries, value))
                {
                    // Replacing the collection under tracking would bypass the per-item fix-up, so
                    // it throws instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_settingsEntries != null)
                    {
                        _settingsEntries.CollectionChanged -= FixupSettingsEntries;
                        // Each entity in the outgoing collection is unhooked one by one, so those
                        // entities stop reacting to this user's state changes once the collection
                        // is replaced.
                        foreach (UserCollectionEntry entity in _settingsEntries)
                        {
                            // Removing each handler mirrors the subscription made when the
                            // collection was assigned, so repeated swaps do not pile up handlers.
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    // Null is accepted; the loops below then do nothing and the getter later
                    // builds a new collection.
                    _settingsEntries = value;
                    if (_settingsEntries != null)
                    {
                        _settingsEntries.CollectionChanged += FixupSettingsEntries;
                        // Items already present in an assigned collection raise no
                        // CollectionChanged, so their cascade-delete handlers must be subscribed
                        // here directly.
                        foreach (UserCollectionEntry entity in _settingsEntries)
                        {
                            // Every entity in the new collection now receives this user's
                            // ObjectStateChanging events through its HandleCascadeDelete.
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    // Raised after all handlers are rewired, so listeners see a fully connected
                    // collection.
                    OnNavigationPropertyChanged("SettingsEntries");
                }
            }
        }
        /// <summary>
        /// Single reference, not a collection, so there is no lazy creation; it can be null.
        /// </summary>
        private UserProfile _profile;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public UserProfile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                // Reference comparison: assigning the same object does nothing, even if an equal
                // copy exists.
                if (!ReferenceEquals(_profile, value))
                {
                    // The previous value is captured before overwrite so FixupProfile can act on
                    // both the old and the new profile.
                    var previousValue = _profile;
                    // The field is set before FixupProfile runs, so inside the fix-up Profile
                    // already returns the new value.
                    _profile = value;
                    // Runs for every real change, including setting to null, where previousValue
                    // is the profile being detached.
                    FixupProfile(previousValue);
                    // Raised after fix-up so listeners see the reference and its related state
                    // already reconciled.
                    OnNavigationPropertyChanged("Profile");
                }
            }
        }
        /// <summary>
        /// Backing field for ProjectMembership; null until the getter or setter supplies a
        /// collection.
        /// </summary>
        private TrackableCollection<ProjectUser> _projectMembership;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ProjectUser> ProjectMembership
        {
            get
            {
                if (_projectMembership == null)
                {
                    _projectMembership = new TrackableCollection<ProjectUser>();
                    // The first read creates the collection and attaches FixupProjectMembership,
                    // so all later edits pass through fix-up.
                    _projectMembership.CollectionChanged += FixupProjectMembership;
                }
                return _projectMembership;
            }
            set
            {
                if (!ReferenceEquals(_projectMembership, value))
                {
                    // Like the other collection setters, wholesale replacement is blocked while
                    // tracking is enabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_projectMembership != null)
                    {
                        _projectMembership.CollectionChanged -= FixupProjectMembership;
                        // Outgoing members are unsubscribed from this user's ObjectStateChanging
                        // before the reference is swapped; otherwise they would keep handling its
                        // state changes.
                        foreach (ProjectUser entity in _projectMembership)
                        {
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    // Assigned between unhooking the old items and hooking the new, so no entity
                    // is wired to both collections at once.
                    _projectMembership = value;
                    if (_projectMembership != null)
                    {
                        _projectMembership.CollectionChanged += FixupProjectMembership;
                        foreach (ProjectUser entity in _projectMembership)
                        {
                            // Members already in the assigned collection get their cascade-delete
                            // handler here, since adding the collection raises no per-item event.
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    // Notification comes after rewiring, matching the order used by the other
                    // collection setters.
                    OnNavigationPropertyChanged("ProjectMembership");
                }
            }
        }
        /// <summary>
        /// Each remaining field backs one related set or reference of a user; collections use
        /// TrackableCollection so their changes can be observed.
        /// </summary>
        private TrackableCollection<ProjectCollectionEntry> _projectSettingsEntries;
        private TrackableCollection<ProjectGroupUser> _projectGroupMembership;
        private TrackableCollection<UserArtifactField> _artifactFields;
        private TrackableCollection<UserCustomProperty> _artifactCustomProperties;
        private TrackableCollection<SavedReport> _savedReports;
        private TrackableCollection<ReportGenerated> _generatedReports;
        /// <summary>
        /// Two Requirement collections of the same type, so one requirement object can sit in both
        /// when the same user holds both relations.
        /// </summary>
        private TrackableCollection<Requirement> _authoredRequirements;
        private TrackableCollection<Requirement> _ownedRequirements;
        private TrackableCollection<RequirementUser> _requirementViewState;
        private TrackableCollection<SavedFilter> _savedFilters;
        private TrackableCollection<Task> _createdTasks;
        private TrackableCollection<Task> _ownedTasks;
        /// <summary>
        /// Separate Message collections for two relations of the same type; an entry in one is not
        /// implied in the other.
        /// </summary>
        private TrackableCollection<Message> _receivedMessages;
        private TrackableCollection<Message> _sentMessages;
        /// <summary>
        /// Collections whose element type is User itself, so the graph can loop back to users;
        /// IsReference on the contract keeps such loops finite when serialized.
        /// </summary>
        private TrackableCollection<User> _userContactsOf;
        private TrackableCollection<User> _userContacts;
        /// <summary>
        /// Single reference rather than a collection: at most one TaraVaultUser per user object.
        /// </summary>
        private TaraVaultUser _taraVault;
        private TrackableCollection<Incident> _openedIncidents;
        private TrackableCollection<Incident> _ownedIncidents;
        private TrackableCollection<IncidentResolution> _incidentResolutions;
        private TrackableCollection<ArtifactLink> _artifactLinks;
        private TrackableCollection<Attachment> _authoredAttachments;
        private TrackableCollection<Attachment> _editedAttachments;
        private TrackableCollection<AttachmentVersion> _attachmentVersions;
        private TrackableCollection<ReleaseDiscussion> _releaseDiscussions;
        private TrackableCollection<RequirementDiscussion> _requirementDiscussions;
        private TrackableCollection<TaskDiscussion> _taskDiscussions;
        private TrackableCollection<TestCaseDiscussion> _testCaseDiscussions;
        private TrackableCollection<TestSetDiscussion> _testSetDiscussions;
        private TrackableCollection<HistoryChangeSet> _historyChangeSets;
        /// <summary>
        /// Pairs of same-typed collections, as here, hold different relations; keep each pair's
        /// members distinct when changing them.
        /// </summary>
        private TrackableCollection<Release> _createdReleases;
        private TrackableCollection<Release> _ownedReleases;
        private TrackableCollection<ReleaseUser> _releaseViewState;
        private TrackableCollection<TestCase> _authoredTestCases;
        private TrackableCollection<TestCase> _ownedTestCases;
        private TrackableCollection<TestRun> _executedTestRuns;
        private TrackableCollection<TestRunsPending> _ownedPendingTestRuns;
        private TrackableCollection<TestSet> _createdTestSets;
        private TrackableCollection<TestSet> _ownedTestSets;
        private TrackableCollection<TestSetTestCase> _ownedTestSetTestCases;
        private TrackableCollection<DataSyncUserMapping> _dataSyncMappings;
        private TrackableCollection<NotificationUserSubscription> _artifactSubscriptions;
        private TrackableCollection<ArtifactMessage> _artifactMessages;
        private TrackableCollection<DocumentDiscussion> _documentDiscussions;
        /// <summary>
        /// Single GlobalOAuthProvider reference held next to the OAuthProviderId scalar above.
        /// </summary>
        private GlobalOAuthProvider _oAuthProviders;
        private TrackableCollection<AllocationActual> _actualAllocations;
        private TrackableCollection<ProjectBaseline> _createdBaselines;
        private TrackableCollection<Risk> _createdRisks;
        private TrackableCollection<Risk> _ownedRisks;
        private TrackableCollection<RiskDiscussion> _riskDiscussions;
        private TrackableCollection<TimecardEntry> _timecardEntries;
        private TrackableCollection<UserIdea> _ideas;
        private TrackableCollection<TrackMessage> _trackMessages;
        private TrackableCollection<UserPageViewed> _pagesViewed;
        private TrackableCollection<ProjectTemplate> _ownedProjectTemplates;
        private TrackableCollection<MultiApproverExecuted> _multiApprovedExecutedChanges;
        /// <summary>
        /// Two Timecard collections for distinct relations; a timecard may appear in both.
        /// </summary>
        private TrackableCollection<Timecard> _submittedTimecards;
        private TrackableCollection<Timecard> _approvedTimecards;
        /// <summary>
        /// Recent-item sets kept per user as trackable collections like the others.
        /// </summary>
        private TrackableCollection<UserRecentArtifact> _recentArtifacts;
        private TrackableCollection<UserRecentProject> _recentProjects;
        private TrackableCollection<SystemHistoryChangeset> _globalHistoryChangeSets;
        /// <summary>
        /// Instance field, not static, so each User holds its own tracker object rather than
        /// sharing one.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        #endregion

    }
    #endregion
}
