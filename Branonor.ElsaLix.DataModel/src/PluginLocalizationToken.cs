/*
 * Models a localization token that belongs to one Plugin and one PluginLocalizationTokenType and
 * owns collections of values, menus, menu entries, page columns, settings and setting groups, each
 * kept in step with the other end of its association. Scalar setters other than the key pass the
 * old value to the shared ObjectChangeTracker and raise PropertyChanged through OnPropertyChanged,
 * which also marks the entity Modified. Navigation setters and collection events run Fixup methods
 * that patch back-references, copy foreign keys and record original values or collection additions
 * and removals. The tracker is created lazily, and its ObjectStateChanging event clears all
 * navigation properties when the entity moves to Deleted. While IsDeserializing is set by the
 * serialization callbacks, every fixup returns at once, and OnDeserializedMethod switches tracking
 * on once the graph is complete.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    #region Enumerations
    
    #endregion
    
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so the cycles in this
    /// graph serialize as shared references instead of endless nesting, for example a token listed
    /// in its Plugin's LocalizationTokens that also points back to that Plugin. The KnownType list
    /// names the related entity types so they can be read back as members of the same graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Plugin))]
    [KnownType(typeof(PluginLocalizationValue))]
    [KnownType(typeof(PluginLocalizationTokenType))]
    [KnownType(typeof(PluginMenu))]
    [KnownType(typeof(PluginMenuEntry))]
    [KnownType(typeof(PluginPageColumn))]
    [KnownType(typeof(PluginProjectSetting))]
    [KnownType(typeof(PluginSetting))]
    [KnownType(typeof(PluginSettingGroup))]
    public class PluginLocalizationToken: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. Once tracking is on, changing it throws unless the state is Added: a tracked
        /// Unchanged token with id 5 rejects 6, while a new Added token accepts it. Unlike the
        /// other scalars, it passes no original value to the tracker. Assigning the current value
        /// does nothing.
        /// </summary>
        [DataMember]
        public int PluginLocalizationTokenId
        {
            get { return _pluginLocalizationTokenId; }
            set
            {
                if (_pluginLocalizationTokenId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginLocalizationTokenId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginLocalizationTokenId = value;
                    OnPropertyChanged("PluginLocalizationTokenId");
                }
            }
        }
        private int _pluginLocalizationTokenId;
    
        /// <summary>
        /// Foreign key to the owning Plugin, kept consistent with the Plugin navigation property in
        /// both directions.
        /// </summary>
        [DataMember]
        public int PluginId
        {
            get
            { 
                return _pluginId;
            }
            set
            {
                if (_pluginId != value)
                {
                    // The old value is handed to the tracker before anything else changes, so the
                    // tracker sees the key as it was before this assignment.
                    ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
                    // Skipped while deserializing because PluginId and Plugin can be read in
                    // either order, and clearing here would drop a reference that was just read.
                    if (!IsDeserializing)
                    {
                        // A key that disagrees with the attached Plugin detaches it. If
                        // Plugin.PluginId is 3 and the new value is 7, Plugin becomes null, whose
                        // fixup removes this token from that plugin's LocalizationTokens, and then
                        // _pluginId becomes 7. When FixupPlugin copies Plugin.PluginId into this
                        // property, the values match and the reference survives, so this
                        // comparison keeps the two setters from undoing each other.
                        if (Plugin != null && Plugin.PluginId != value)
                        {
                            Plugin = null;
                        }
                    }
                    _pluginId = value;
                    OnPropertyChanged("PluginId");
                }
            }
        }
        private int _pluginId;
    
        /// <summary>
        /// Foreign key to the token type, handled like PluginId. A value that differs from
        /// Type.PluginLocalizationTokenTypeId drops Type. A matching value, as when FixupType
        /// copies the id, keeps it.
        /// </summary>
        [DataMember]
        public int PluginLocalizationTokenTypeId
        {
            get
            { 
                return _pluginLocalizationTokenTypeId;
            }
            set
            {
                if (_pluginLocalizationTokenTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("PluginLocalizationTokenTypeId", _pluginLocalizationTokenTypeId);
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.PluginLocalizationTokenTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _pluginLocalizationTokenTypeId = value;
                    OnPropertyChanged("PluginLocalizationTokenTypeId");
                }
            }
        }
        private int _pluginLocalizationTokenTypeId;
    
        /// <summary>
        /// Token text. The != comparison on strings is by content, so assigning an equal string
        /// records nothing and raises no event. Null and an empty string count as different values.
        /// </summary>
        [DataMember]
        public string Token
        {
            get
            { 
                return _token;
            }
            set
            {
                if (_token != value)
                {
                    ChangeTracker.RecordOriginalValue("Token", _token);
                    _token = value;
                    OnPropertyChanged("Token");
                }
            }
        }
        private string _token;

    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reference to the owning Plugin. The ReferenceEquals guard returns early when the same
        /// instance is assigned again, which also ends the round trip if the plugin's side of the
        /// association sets this property back. The field is written before FixupPlugin runs, so
        /// the fixup reads the new value through Plugin and receives the old one as its argument.
        /// </summary>
        [DataMember]
        public Plugin Plugin
        {
            get { return _plugin; }
            set
            {
                if (!ReferenceEquals(_plugin, value))
                {
                    var previousValue = _plugin;
                    _plugin = value;
                    FixupPlugin(previousValue);
                    OnNavigationPropertyChanged("Plugin");
                }
            }
        }
        private Plugin _plugin;
    
        /// <summary>
        /// Values collection. The getter never returns null: on first read it creates an empty
        /// collection with FixupValues attached, so even a read such as ClearNavigationProperties
        /// allocates one.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginLocalizationValue> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = new TrackableCollection<PluginLocalizationValue>();
                    _values.CollectionChanged += FixupValues;
                }
                return _values;
            }
            set
            {
                if (!ReferenceEquals(_values, value))
                {
                    // Replacing the whole collection is only possible while tracking is off, for
                    // example before OnDeserializedMethod enables it. Once tracking is on, items
                    // must be added or removed one by one so FixupValues sees each change.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Old items lose their cascade-delete subscription and the old collection
                    // loses its handler. The new items gain both, so only members of the current
                    // collection react to this token's state changes. Items arriving this way are
                    // not passed through FixupValues, so their Token is not set here.
                    if (_values != null)
                    {
                        _values.CollectionChanged -= FixupValues;
                        foreach (var item in _values)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _values = value;
                    if (_values != null)
                    {
                        _values.CollectionChanged += FixupValues;
                        foreach (var item in _values)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Values");
                }
            }
        }
        private TrackableCollection<PluginLocalizationValue> _values;
    
        /// <summary>
        /// Reference to the token type. It works like Plugin: the same-instance guard, the field
        /// written before FixupType, and the old value passed in.
        /// </summary>
        [DataMember]
        public PluginLocalizationTokenType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private PluginLocalizationTokenType _type;
    
        /// <summary>
        /// Created on first read with FixupTST_PLUGIN_MENU attached. Unlike Values, its setter
        /// moves only the CollectionChanged handler, and no cascade-delete subscription is made for
        /// its items.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginMenu> TST_PLUGIN_MENU
        {
            get
            {
                if (_tST_PLUGIN_MENU == null)
                {
                    _tST_PLUGIN_MENU = new TrackableCollection<PluginMenu>();
                    _tST_PLUGIN_MENU.CollectionChanged += FixupTST_PLUGIN_MENU;
                }
                return _tST_PLUGIN_MENU;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_MENU, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_MENU != null)
                    {
                        _tST_PLUGIN_MENU.CollectionChanged -= FixupTST_PLUGIN_MENU;
                    }
                    _tST_PLUGIN_MENU = value;
                    if (_tST_PLUGIN_MENU != null)
                    {
                        _tST_PLUGIN_MENU.CollectionChanged += FixupTST_PLUGIN_MENU;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_MENU");
                }
            }
        }
        private TrackableCollection<PluginMenu> _tST_PLUGIN_MENU;
    
        /// <summary>
        /// Same lazy creation and replacement rule as TST_PLUGIN_MENU. Its handler links each
        /// PluginMenuEntry through the item's TST_PLUGIN_LOCALIZATION_TOKEN.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginMenuEntry> TST_PLUGIN_MENU_ENTRY
        {
            get
            {
                if (_tST_PLUGIN_MENU_ENTRY == null)
                {
                    _tST_PLUGIN_MENU_ENTRY = new TrackableCollection<PluginMenuEntry>();
                    _tST_PLUGIN_MENU_ENTRY.CollectionChanged += FixupTST_PLUGIN_MENU_ENTRY;
                }
                return _tST_PLUGIN_MENU_ENTRY;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_MENU_ENTRY, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_MENU_ENTRY != null)
                    {
                        _tST_PLUGIN_MENU_ENTRY.CollectionChanged -= FixupTST_PLUGIN_MENU_ENTRY;
                    }
                    _tST_PLUGIN_MENU_ENTRY = value;
                    if (_tST_PLUGIN_MENU_ENTRY != null)
                    {
                        _tST_PLUGIN_MENU_ENTRY.CollectionChanged += FixupTST_PLUGIN_MENU_ENTRY;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_MENU_ENTRY");
                }
            }
        }
        private TrackableCollection<PluginMenuEntry> _tST_PLUGIN_MENU_ENTRY;
    
        /// <summary>
        /// Holds PluginMenuEntry items like TST_PLUGIN_MENU_ENTRY, but its handler writes the
        /// item's TST_PLUGIN_LOCALIZATION_TOKEN1. A menu entry can therefore point to one token
        /// through each of the two collections independently.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginMenuEntry> TST_PLUGIN_MENU_ENTRY1
        {
            get
            {
                if (_tST_PLUGIN_MENU_ENTRY1 == null)
                {
                    _tST_PLUGIN_MENU_ENTRY1 = new TrackableCollection<PluginMenuEntry>();
                    _tST_PLUGIN_MENU_ENTRY1.CollectionChanged += FixupTST_PLUGIN_MENU_ENTRY1;
                }
                return _tST_PLUGIN_MENU_ENTRY1;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_MENU_ENTRY1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_MENU_ENTRY1 != null)
                    {
                        _tST_PLUGIN_MENU_ENTRY1.CollectionChanged -= FixupTST_PLUGIN_MENU_ENTRY1;
                    }
                    _tST_PLUGIN_MENU_ENTRY1 = value;
                    if (_tST_PLUGIN_MENU_ENTRY1 != null)
                    {
                        _tST_PLUGIN_MENU_ENTRY1.CollectionChanged += FixupTST_PLUGIN_MENU_ENTRY1;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_MENU_ENTRY1");
                }
            }
        }
        private TrackableCollection<PluginMenuEntry> _tST_PLUGIN_MENU_ENTRY1;
    
        /// <summary>
        /// Lazily created collection of page columns. Replacement throws while tracking is on, and
        /// only the FixupTST_PLUGIN_PAGE_COLUMN handler is moved.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginPageColumn> TST_PLUGIN_PAGE_COLUMN
        {
            get
            {
                if (_tST_PLUGIN_PAGE_COLUMN == null)
                {
                    _tST_PLUGIN_PAGE_COLUMN = new TrackableCollection<PluginPageColumn>();
                    _tST_PLUGIN_PAGE_COLUMN.CollectionChanged += FixupTST_PLUGIN_PAGE_COLUMN;
                }
                return _tST_PLUGIN_PAGE_COLUMN;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_PAGE_COLUMN, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_PAGE_COLUMN != null)
                    {
                        _tST_PLUGIN_PAGE_COLUMN.CollectionChanged -= FixupTST_PLUGIN_PAGE_COLUMN;
                    }
                    _tST_PLUGIN_PAGE_COLUMN = value;
                    if (_tST_PLUGIN_PAGE_COLUMN != null)
                    {
                        _tST_PLUGIN_PAGE_COLUMN.CollectionChanged += FixupTST_PLUGIN_PAGE_COLUMN;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_PAGE_COLUMN");
                }
            }
        }
        private TrackableCollection<PluginPageColumn> _tST_PLUGIN_PAGE_COLUMN;
    
        /// <summary>
        /// Project settings linked through the item's TST_PLUGIN_LOCALIZATION_TOKEN. It follows the
        /// same lazy creation and replacement rule as the other collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginProjectSetting> TST_PLUGIN_PROJECT_SETTING
        {
            get
            {
                if (_tST_PLUGIN_PROJECT_SETTING == null)
                {
                    _tST_PLUGIN_PROJECT_SETTING = new TrackableCollection<PluginProjectSetting>();
                    _tST_PLUGIN_PROJECT_SETTING.CollectionChanged += FixupTST_PLUGIN_PROJECT_SETTING;
                }
                return _tST_PLUGIN_PROJECT_SETTING;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_PROJECT_SETTING, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_PROJECT_SETTING != null)
                    {
                        _tST_PLUGIN_PROJECT_SETTING.CollectionChanged -= FixupTST_PLUGIN_PROJECT_SETTING;
                    }
                    _tST_PLUGIN_PROJECT_SETTING = value;
                    if (_tST_PLUGIN_PROJECT_SETTING != null)
                    {
                        _tST_PLUGIN_PROJECT_SETTING.CollectionChanged += FixupTST_PLUGIN_PROJECT_SETTING;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_PROJECT_SETTING");
                }
            }
        }
        private TrackableCollection<PluginProjectSetting> _tST_PLUGIN_PROJECT_SETTING;
    
        /// <summary>
        /// Second association to PluginProjectSetting. Its handler writes
        /// TST_PLUGIN_LOCALIZATION_TOKEN1 instead, so it is tracked under its own name and
        /// separately from TST_PLUGIN_PROJECT_SETTING.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginProjectSetting> TST_PLUGIN_PROJECT_SETTING1
        {
            get
            {
                if (_tST_PLUGIN_PROJECT_SETTING1 == null)
                {
                    _tST_PLUGIN_PROJECT_SETTING1 = new TrackableCollection<PluginProjectSetting>();
                    _tST_PLUGIN_PROJECT_SETTING1.CollectionChanged += FixupTST_PLUGIN_PROJECT_SETTING1;
                }
                return _tST_PLUGIN_PROJECT_SETTING1;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_PROJECT_SETTING1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_PROJECT_SETTING1 != null)
                    {
                        _tST_PLUGIN_PROJECT_SETTING1.CollectionChanged -= FixupTST_PLUGIN_PROJECT_SETTING1;
                    }
                    _tST_PLUGIN_PROJECT_SETTING1 = value;
                    if (_tST_PLUGIN_PROJECT_SETTING1 != null)
                    {
                        _tST_PLUGIN_PROJECT_SETTING1.CollectionChanged += FixupTST_PLUGIN_PROJECT_SETTING1;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_PROJECT_SETTING1");
                }
            }
        }
        private TrackableCollection<PluginProjectSetting> _tST_PLUGIN_PROJECT_SETTING1;
    
        /// <summary>
        /// Settings linked through the item's TST_PLUGIN_LOCALIZATION_TOKEN. It is lazily created,
        /// and replacement throws while tracking is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginSetting> TST_PLUGIN_SETTING
        {
            get
            {
                if (_tST_PLUGIN_SETTING == null)
                {
                    _tST_PLUGIN_SETTING = new TrackableCollection<PluginSetting>();
                    _tST_PLUGIN_SETTING.CollectionChanged += FixupTST_PLUGIN_SETTING;
                }
                return _tST_PLUGIN_SETTING;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_SETTING, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_SETTING != null)
                    {
                        _tST_PLUGIN_SETTING.CollectionChanged -= FixupTST_PLUGIN_SETTING;
                    }
                    _tST_PLUGIN_SETTING = value;
                    if (_tST_PLUGIN_SETTING != null)
                    {
                        _tST_PLUGIN_SETTING.CollectionChanged += FixupTST_PLUGIN_SETTING;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_SETTING");
                }
            }
        }
        private TrackableCollection<PluginSetting> _tST_PLUGIN_SETTING;
    
        /// <summary>
        /// Setting groups linked through the item's TST_PLUGIN_LOCALIZATION_TOKEN, with the same
        /// creation and replacement rules.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginSettingGroup> TST_PLUGIN_SETTING_GROUP
        {
            get
            {
                if (_tST_PLUGIN_SETTING_GROUP == null)
                {
                    _tST_PLUGIN_SETTING_GROUP = new TrackableCollection<PluginSettingGroup>();
                    _tST_PLUGIN_SETTING_GROUP.CollectionChanged += FixupTST_PLUGIN_SETTING_GROUP;
                }
                return _tST_PLUGIN_SETTING_GROUP;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_SETTING_GROUP, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_SETTING_GROUP != null)
                    {
                        _tST_PLUGIN_SETTING_GROUP.CollectionChanged -= FixupTST_PLUGIN_SETTING_GROUP;
                    }
                    _tST_PLUGIN_SETTING_GROUP = value;
                    if (_tST_PLUGIN_SETTING_GROUP != null)
                    {
                        _tST_PLUGIN_SETTING_GROUP.CollectionChanged += FixupTST_PLUGIN_SETTING_GROUP;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_SETTING_GROUP");
                }
            }
        }
        private TrackableCollection<PluginSettingGroup> _tST_PLUGIN_SETTING_GROUP;
    
        /// <summary>
        /// Second association to PluginSetting through TST_PLUGIN_LOCALIZATION_TOKEN1. It is
        /// recorded in the tracker under "TST_PLUGIN_SETTING1", apart from TST_PLUGIN_SETTING.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginSetting> TST_PLUGIN_SETTING1
        {
            get
            {
                if (_tST_PLUGIN_SETTING1 == null)
                {
                    _tST_PLUGIN_SETTING1 = new TrackableCollection<PluginSetting>();
                    _tST_PLUGIN_SETTING1.CollectionChanged += FixupTST_PLUGIN_SETTING1;
                }
                return _tST_PLUGIN_SETTING1;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_SETTING1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PLUGIN_SETTING1 != null)
                    {
                        _tST_PLUGIN_SETTING1.CollectionChanged -= FixupTST_PLUGIN_SETTING1;
                    }
                    _tST_PLUGIN_SETTING1 = value;
                    if (_tST_PLUGIN_SETTING1 != null)
                    {
                        _tST_PLUGIN_SETTING1.CollectionChanged += FixupTST_PLUGIN_SETTING1;
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_SETTING1");
                }
            }
        }
        private TrackableCollection<PluginSetting> _tST_PLUGIN_SETTING1;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Raised for scalar changes, including the foreign keys the fixups copy. It moves the
        /// state to Modified unless the entity is Added or Deleted. An Unchanged token becomes
        /// Modified, while a new Added token stays Added. The check looks at State only, not
        /// ChangeTrackingEnabled, and reading ChangeTracker creates a tracker if none exists.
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
        /// Navigation changes only notify listeners and leave the state alone. Any foreign key that
        /// changes with them goes through OnPropertyChanged and marks the entity Modified that way.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region ComplexTypes
    
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface. Their handlers are stored in the private
        /// _propertyChanged, which both On... methods raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region IObjectWithChangeTracker
    
        /// <summary>
        /// ChangeTracking mechanism
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first read and subscribed to HandleObjectStateChanging, so reading it
            // never yields null.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the subscription from the old tracker to the new one. Assigning null detaches
            // the old tracker, and the next read creates a fresh one.
            set
            {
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
    
        /// <summary>
        /// When the entity is about to become Deleted, every navigation property is cleared. The
        /// token leaves its Plugin's and Type's collections, and its owned collections are emptied.
        /// Transitions to any other state are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #region Serialization Mgmt
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. Every fixup and the
        /// foreign-key setters check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Runs before the serializer fills in members, so fixups are suspended while references
        /// arrive in arbitrary order.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After the graph is rebuilt, fixups resume and tracking is turned on. A deserialized
        /// token therefore arrives tracked, and replacing its collections afterwards throws.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Clears out all navigation properties.  Used when an object is deleted or otherwise detached from the graph.
        /// Any entities that were removed from the graph will be tracked for FK changes in the ObjectContext.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Setting Plugin and Type to null runs their fixups, which take this token out of the
            // plugin's LocalizationTokens and the type's Tokens. Each collection getter creates an
            // empty collection if needed, so Clear never meets null.
            Plugin = null;
            Values.Clear();
            Type = null;
            TST_PLUGIN_MENU.Clear();
            TST_PLUGIN_MENU_ENTRY.Clear();
            TST_PLUGIN_MENU_ENTRY1.Clear();
            TST_PLUGIN_PAGE_COLUMN.Clear();
            TST_PLUGIN_PROJECT_SETTING.Clear();
            TST_PLUGIN_PROJECT_SETTING1.Clear();
            TST_PLUGIN_SETTING.Clear();
            TST_PLUGIN_SETTING_GROUP.Clear();
            TST_PLUGIN_SETTING1.Clear();
        }
    
        /// <summary>
        /// Keeps the Plugin association consistent after the Plugin setter has changed the
        /// reference, with previousValue holding the reference it replaced.
        /// </summary>
        private void FixupPlugin(Plugin previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // Removes this token from the previous plugin's collection. The Contains check skips
            // the removal when that side has already dropped it.
            if (previousValue != null && previousValue.LocalizationTokens.Contains(this))
            {
                previousValue.LocalizationTokens.Remove(this);
            }
            if (Plugin != null)
            {
                // The Contains guard avoids adding a duplicate when the change started from the
                // plugin's collection.
                if (!Plugin.LocalizationTokens.Contains(this))
                {
                    Plugin.LocalizationTokens.Add(this);
                }
                // Copies the key through the PluginId setter, so the old key is handed to the
                // tracker and the entity is marked Modified. Because the ids now match, that
                // setter leaves Plugin attached.
                PluginId = Plugin.PluginId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting cancels the record. Changing from A to B records A; changing back from
                // B to A finds A stored and identical to the current Plugin, so the entry is
                // removed as if nothing had changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Plugin")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Plugin"], Plugin))
                {
                    ChangeTracker.OriginalValues.Remove("Plugin");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Plugin", previousValue);
                }
                // A newly attached plugin that is not yet tracked starts tracking, so its own
                // later changes are recorded along with this token's.
                if (Plugin != null && !Plugin.ChangeTracker.ChangeTrackingEnabled)
                {
                    Plugin.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupPlugin for the Type association. It uses the type's Tokens collection and
        /// the PluginLocalizationTokenTypeId key.
        /// </summary>
        private void FixupType(PluginLocalizationTokenType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Tokens.Contains(this))
            {
                previousValue.Tokens.Remove(this);
            }
            if (Type != null)
            {
                if (!Type.Tokens.Contains(this))
                {
                    Type.Tokens.Add(this);
                }
                // Copying the id through its setter records the old id. Because the values match,
                // that setter does not null Type again.
                PluginLocalizationTokenTypeId = Type.PluginLocalizationTokenTypeId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // As with Plugin, returning Type to the instance stored as its original removes
                // the record; any other change stores previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Type"], Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every change to Values. New items are linked to this token and tracked; removed
        /// items are unlinked and, under tracking, marked deleted.
        /// </summary>
        private void FixupValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginLocalizationValue item in e.NewItems)
                {
                    // Token here is the value's reference back to this entity. It is a different
                    // property from this class's string Token.
                    item.Token = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item starts tracking before the addition is recorded, so
                        // both sides track the new link.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Values", item);
                    }
                    // This subscription is made even when tracking is off, so every value in the
                    // collection reacts to this token's state changes, such as its deletion.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginLocalizationValue item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // moved to another token keeps its new owner.
                    if (ReferenceEquals(item.Token, this))
                    {
                        item.Token = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Values", item);
                        // Removal deletes the value unless it is Added. A value loaded earlier and
                        // then removed is marked deleted; one added in this session and removed
                        // again is only recorded as a removal.
                        if (item.ChangeTracker.State != ObjectState.Added) 
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing means a removed value no longer follows this token's later
                    // state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Links new PluginMenu items through TST_PLUGIN_LOCALIZATION_TOKEN and records additions
        /// when tracking. Removed items only lose the back-reference and have the removal recorded.
        /// They are neither marked deleted nor subscribed to cascade deletes, unlike Values.
        /// </summary>
        private void FixupTST_PLUGIN_MENU(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginMenu item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_MENU", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginMenu item in e.OldItems)
                {
                    // Clearing only when the item still points here keeps a menu that has already
                    // been moved to another token from being unlinked.
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_MENU", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same pattern for menu entries through TST_PLUGIN_LOCALIZATION_TOKEN. A removed entry
        /// keeps its own state and is only unlinked.
        /// </summary>
        private void FixupTST_PLUGIN_MENU_ENTRY(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginMenuEntry item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_MENU_ENTRY", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginMenuEntry item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_MENU_ENTRY", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same pattern through TST_PLUGIN_LOCALIZATION_TOKEN1. Adding an entry here leaves any
        /// link it has through TST_PLUGIN_MENU_ENTRY untouched.
        /// </summary>
        private void FixupTST_PLUGIN_MENU_ENTRY1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginMenuEntry item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_MENU_ENTRY1", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginMenuEntry item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN1, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_MENU_ENTRY1", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Links page columns through TST_PLUGIN_LOCALIZATION_TOKEN. A removed column is unlinked
        /// only if it still points here, and is not deleted.
        /// </summary>
        private void FixupTST_PLUGIN_PAGE_COLUMN(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginPageColumn item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_PAGE_COLUMN", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginPageColumn item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_PAGE_COLUMN", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Links project settings through TST_PLUGIN_LOCALIZATION_TOKEN and records changes under
        /// "TST_PLUGIN_PROJECT_SETTING".
        /// </summary>
        private void FixupTST_PLUGIN_PROJECT_SETTING(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_PROJECT_SETTING", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginProjectSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_PROJECT_SETTING", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same as the previous handler for the second association. It writes
        /// TST_PLUGIN_LOCALIZATION_TOKEN1 and records under "TST_PLUGIN_PROJECT_SETTING1".
        /// </summary>
        private void FixupTST_PLUGIN_PROJECT_SETTING1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_PROJECT_SETTING1", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginProjectSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN1, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_PROJECT_SETTING1", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Links settings through TST_PLUGIN_LOCALIZATION_TOKEN. Items that are not yet tracked
        /// start tracking only while this token is tracked.
        /// </summary>
        private void FixupTST_PLUGIN_SETTING(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginSetting item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_SETTING", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_SETTING", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Links setting groups through TST_PLUGIN_LOCALIZATION_TOKEN. A removed group is unlinked
        /// and the removal recorded, nothing more.
        /// </summary>
        private void FixupTST_PLUGIN_SETTING_GROUP(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginSettingGroup item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_SETTING_GROUP", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginSettingGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_SETTING_GROUP", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Second association to PluginSetting. It writes TST_PLUGIN_LOCALIZATION_TOKEN1 and
        /// records under "TST_PLUGIN_SETTING1", leaving any link through TST_PLUGIN_SETTING as it
        /// is.
        /// </summary>
        private void FixupTST_PLUGIN_SETTING1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (PluginSetting item in e.NewItems)
                {
                    item.TST_PLUGIN_LOCALIZATION_TOKEN1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_SETTING1", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (PluginSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.TST_PLUGIN_LOCALIZATION_TOKEN1, this))
                    {
                        item.TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_SETTING1", item);
                    }
                }
            }
        }
        #endregion
    
    }
}
