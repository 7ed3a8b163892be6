/*
 * A serializable, self-tracking entity holding a URL, HTTP method, body and credential fields,
 * linked by foreign key to a NotificationEvent and optionally to a GlobalOAuthProvider. Scalar
 * setters pass the old value to the ObjectChangeTracker and raise OnPropertyChanged, which moves
 * an unchanged object to Modified. Navigation setters call a Fixup method that removes this object
 * from the old related object's WebHooks collection, adds it to the new one and copies the key.
 * Foreign-key setters do the reverse and drop a loaded related object whose key no longer matches.
 * While deserializing, these fixups are skipped; tracking is switched on once deserialization
 * finishes, and moving to Deleted clears both navigation properties.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the serializer keep object identity, so this object and the related
    /// objects whose WebHooks collections point back to it are written once as references rather
    /// than looping. The KnownType entries let those two related types be resolved when they appear
    /// in the graph.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(GlobalOAuthProvider))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(NotificationEvent))]
    public class NotificationEventWebHook : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        #region Primitive Properties

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationEventWebHookId
        {
            get
            {
                return _notificationEventWebHookId;
            }
            set
            {
                // The equality check comes first, so assigning the current key again never throws,
                // even on a tracked object.
                if (_notificationEventWebHookId != value)
                {
                    // A key may change only while tracking is off or the object is still Added.
                    // For example, a tracked Unchanged object going from 5 to 6 throws before
                    // anything is assigned.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'NotificationEventWebHookId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _notificationEventWebHookId = value;
                    OnPropertyChanged("NotificationEventWebHookId");
                }
            }
        }
        private int _notificationEventWebHookId;
    
        /// <summary>
        /// This is the foreign key to the NOTIFICATION_EVENT.NOTIFICATION_EVENT_ID artifact
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationEventId
        {
            get
            {
                return _notificationEventId;
            }
            set
            {
                if (_notificationEventId != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker sees the value as it was before this change.
                    ChangeTracker.RecordOriginalValue("NotificationEventId", _notificationEventId);
                    // This is skipped during deserialization, when the key and the related object
                    // are restored separately and may not match yet.
                    if (!IsDeserializing)
                    {
                        // A loaded event with a different key is dropped so that the key and the
                        // navigation property never disagree. Setting it to null runs
                        // FixupNotificationEvent, which removes this object from that event's
                        // WebHooks. When FixupNotificationEvent itself sets this key, the new
                        // event is already assigned and its key equals value, so nothing is
                        // dropped.
                        if (this.NotificationEvent != null && this.NotificationEvent.NotificationEventId != value)
                        {
                            this.NotificationEvent = null;
                        }
                    }
                    _notificationEventId = value;
                    OnPropertyChanged("NotificationEventId");
                }
            }
        }
        private int _notificationEventId;
    
        /// <summary>
        /// The name/title of the webhook being created
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        /// <summary>
        /// An optional description of the webhook
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        private string _description;
    
        /// <summary>
        /// The URL that will be invoked
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                if (_url != value)
                {
                    ChangeTracker.RecordOriginalValue("Url", _url);
                    _url = value;
                    OnPropertyChanged("Url");
                }
            }
        }
        private string _url;
    
        /// <summary>
        /// The optional username to use as part of BASIC authentication
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        private string _login;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != value)
                {
                    ChangeTracker.RecordOriginalValue("Password", _password);
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private string _password;
    
        /// <summary>
        /// The optional OAuth2 access token to use for OAuth2 authentication
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OAuthAcessToken
        {
            get
            {
                return _oAuthAcessToken;
            }
            set
            {
                if (_oAuthAcessToken != value)
                {
                    ChangeTracker.RecordOriginalValue("OAuthAcessToken", _oAuthAcessToken);
                    _oAuthAcessToken = value;
                    OnPropertyChanged("OAuthAcessToken");
                }
            }
        }
        private string _oAuthAcessToken;
    
        /// <summary>
        /// This is the foreign key to the GLOBAL_OAUTH_PROVIDER.OAUTH_PROVIDER_ID artifact
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> OAuthProviderId
        {
            get
            {
                return _oAuthProviderId;
            }
            set
            {
                // Nullable comparison: null against a Guid counts as different, so clearing a set
                // Guid, or setting an empty one, goes through the tracking path.
                if (_oAuthProviderId != value)
                {
                    ChangeTracker.RecordOriginalValue("OAuthProviderId", _oAuthProviderId);
                    if (!IsDeserializing)
                    {
                        // As with NotificationEventId, a loaded provider whose key differs from
                        // the new value, including a new value of null, is detached. This also
                        // removes this object from that provider's WebHooks collection through
                        // FixupOAuthProvider.
                        if (OAuthProvider != null && OAuthProvider.OAuthProviderId != value)
                        {
                            OAuthProvider = null;
                        }
                    }
                    _oAuthProviderId = value;
                    OnPropertyChanged("OAuthProviderId");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _oAuthProviderId;
    
        /// <summary>
        /// The body of the POST/PUT message if specified using artifact tokens
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                if (_body != value)
                {
                    ChangeTracker.RecordOriginalValue("Body", _body);
                    _body = value;
                    OnPropertyChanged("Body");
                }
            }
        }
        private string _body;
    
        /// <summary>
        /// The HTTP method to use
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Method
        {
            get
            {
                return _method;
            }
            set
            {
                if (_method != value)
                {
                    ChangeTracker.RecordOriginalValue("Method", _method);
                    _method = value;
                    OnPropertyChanged("Method");
                }
            }
        }
        private string _method;

        #endregion
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public GlobalOAuthProvider OAuthProvider
        {
            get
            {
                return _oAuthProvider;
            }
            set
            {
                // Reference comparison means assigning the same instance again does no fixup and
                // raises no event.
                if (!ReferenceEquals(_oAuthProvider, value))
                {
                    // The old reference is kept because the fixup needs it to remove this object
                    // from the old provider's WebHooks and to record it as the original value.
                    var previousValue = _oAuthProvider;
                    _oAuthProvider = value;
                    FixupOAuthProvider(previousValue);
                    // This event leaves the tracker state unchanged; the object becomes Modified
                    // only through the key setter that the fixup calls when the key actually
                    // changes.
                    OnNavigationPropertyChanged("OAuthProvider");
                }
            }
        }
        private GlobalOAuthProvider _oAuthProvider;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationEvent NotificationEvent
        {
            get
            {
                return _notificationEvent;
            }
            set
            {
                if (!ReferenceEquals(_notificationEvent, value))
                {
                    // The same capture-then-fixup order as OAuthProvider, so the old event can be
                    // unlinked after the new one is stored.
                    var previousValue = _notificationEvent;
                    _notificationEvent = value;
                    FixupNotificationEvent(previousValue);
                    OnNavigationPropertyChanged("NotificationEvent");
                }
            }
        }
        private NotificationEvent _notificationEvent;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept, because an Added or Deleted object must stay in that
            // state. Any other state becomes Modified on a scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers reach it through the
        /// INotifyPropertyChanged interface; handlers are stored in the private event below.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access and subscribed at once, so a later
                // move to Deleted clears the navigation properties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from a replaced tracker so that it no longer clears this
                // object's references. Null may be assigned, and the next get then creates a fresh
                // tracker.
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
            // Clearing on Deleted runs both fixups, which remove this object from the related
            // WebHooks collections and set OAuthProviderId to null.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Gets a flag indicating whether this object is currently being deserialized
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
		{
            // While this is true, the fixups return early and the key setters keep loaded related
            // objects, so the serializer can fill members in any order.
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
		{
            IsDeserializing = false;
            // Tracking starts only after the whole object has been read, so values set by the
            // serializer are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region ComplexTypes
    
        /// <summary>
        /// Clears the values of any navigation properties at the start of change tracking
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter, so the related collections and
            // OAuthProviderId are updated as well as the fields.
            OAuthProvider = null;
            NotificationEvent = null;
        }

        #endregion
    
        #region Foreign Keys
    
        /// <summary>
        /// skipKeys lets a caller detach the provider without clearing OAuthProviderId; the setter
        /// uses the default, so a null provider clears the key.
        /// </summary>
        private void FixupOAuthProvider(GlobalOAuthProvider previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep removal and addition idempotent, so the back-reference
            // appears at most once even if the other side already made the link.
            if (previousValue != null && previousValue.WebHooks.Contains(this))
            {
                previousValue.WebHooks.Remove(this);
            }
    
            if (OAuthProvider != null)
            {
                if (!OAuthProvider.WebHooks.Contains(this))
                {
                    OAuthProvider.WebHooks.Add(this);
                }
                // This goes through the OAuthProviderId setter, which records the old key and
                // marks the object Modified. Because OAuthProvider is already the new instance
                // with a matching key, that setter does not detach it.
                OAuthProviderId = OAuthProvider.OAuthProviderId;
            }
            else if (!skipKeys)
            {
                OAuthProviderId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the current reference is the recorded original, the change has been undone
                // and the entry is removed. For example, A then B records A; going back to A finds
                // A recorded and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("OAuthProvider")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["OAuthProvider"], OAuthProvider)))
                {
                    ChangeTracker.OriginalValues.Remove("OAuthProvider");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("OAuthProvider", previousValue);
                }
                // A newly attached provider that is not yet tracked is started, so changes to it
                // are tracked along with this object.
                if (OAuthProvider != null && !OAuthProvider.ChangeTracker.ChangeTrackingEnabled)
                {
                    OAuthProvider.StartTracking();
                }
            }
        }
    
        private void FixupNotificationEvent(NotificationEvent previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.WebHooks.Contains(this))
            {
                previousValue.WebHooks.Remove(this);
            }
    
            // Unlike the provider, setting the event to null leaves NotificationEventId unchanged,
            // because the int key has no null value.
            if (NotificationEvent != null)
            {
                if (!NotificationEvent.WebHooks.Contains(this))
                {
                    NotificationEvent.WebHooks.Add(this);
                }
                // The NotificationEventId setter runs with the new event already assigned, so its
                // mismatch check passes and only the key, original value and state are updated.
                NotificationEventId = NotificationEvent.NotificationEventId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The same undo detection as the provider: reassigning the originally recorded
                // event removes the original-value entry instead of recording another change.
                if (ChangeTracker.OriginalValues.ContainsKey("NotificationEvent")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["NotificationEvent"], NotificationEvent)))
                {
                    ChangeTracker.OriginalValues.Remove("NotificationEvent");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("NotificationEvent", previousValue);
                }
                // A newly attached event that is not yet tracked is started so that it joins this
                // object's tracking.
                if (NotificationEvent != null && !NotificationEvent.ChangeTracker.ChangeTrackingEnabled)
                {
                    NotificationEvent.StartTracking();
                }
            }
        }

        #endregion
    }
}
