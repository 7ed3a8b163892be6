/*
 * Defines a serializable plugin entity that tracks its own changes. Scalar setters hand the old
 * value to the tracker and mark the entity Modified. The eleven child collections keep each
 * child's Plugin reference in step with membership. Each collection is created on first read and
 * wired to its own Fixup handler, which sets or clears item.Plugin and, while tracking is enabled,
 * starts tracking the item and records the addition or removal on this entity's ChangeTracker.
 * Dashboards, Projects and TST_PLUGIN_STORAGE also hook each child's HandleCascadeDelete to that
 * tracker, and a move of the plugin itself to Deleted empties every collection.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Collections.Specialized;
    
    /// <summary>
    /// IsReference makes the data contract serializer write each instance once and refer back to it
    /// afterwards, so object cycles in the graph can round-trip without endless recursion. The
    /// KnownType list names the types the serializer must accept when it meets them in this graph.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(PluginMenu))]
    [KnownType(typeof(PluginPageColumn))]
    [KnownType(typeof(PluginPageContent))]
    [KnownType(typeof(PluginProjectSetting))]
    [KnownType(typeof(PluginSetting))]
    [KnownType(typeof(DashboardCustom))]
    [KnownType(typeof(PluginProject))]
    [KnownType(typeof(PluginSettingGroup))]
    [KnownType(typeof(PluginLocalizationCulture))]
    [KnownType(typeof(PluginLocalizationToken))]
    [KnownType(typeof(PluginStorage))]
    public class Plugin: Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Enumerations

        /// <summary>
        /// Defines the types of dashboards that can support plugins
        /// </summary>
        public enum DashboardCustomTypeEnum
        {
            /// <summary>
            /// Values are given explicitly, so each member keeps its integer if members are
            /// reordered. No member is zero, so default(DashboardCustomTypeEnum) is not a named
            /// value; the same holds for every enum in this class.
            /// </summary>
            ProductHome = 1,
            ProductReports = 2,
            MyPage = 3,
            ProgramHome = 4,
            PortfolioHome = 5,
            EnterpriseHome = 6,
            ProgramReports = 7
        }

        /// <summary>
        /// Defines the type of action for the plugin
        /// </summary>
        public enum PluginActionType
        {
            /// <summary>
            /// Only two action kinds exist; a cast from any integer other than 1 or 2 still
            /// compiles but matches neither member.
            /// </summary>
            URL = 1,
            Function = 2
        }

        /// <summary>
        /// Defines the type of plugin setting
        /// </summary>
        public enum PluginSettingType
        {
            /// <summary>
            /// Members run from 1 to 12 with no gaps, so a value read as an integer can be
            /// range-checked against 1..12 before casting.
            /// </summary>
            PlainText = 1,
            Html = 2,
            ArtifactCustomProperty = 3,
            Integer = 4,
            ArtifactStatusSingleSelect = 5,
            ArtifactStatusMultiSelect = 6,
            ArtifactStandardField = 7,
            ArtifactFlexibleCustomProperty = 8,
            MultiLinePlainText = 9,
            Boolean = 10,
            ArtifactTypeSingleSelect = 11,
            ArtifactTypeMultiSelect = 12
        }

        /// <summary>
        /// List of different custom pages a plugin can support
        /// </summary>
        public enum PluginPage
        {
            /// <summary>
            /// Members run from 1 to 21 with no gaps; list and details pages of one artifact sit on
            /// consecutive numbers, for example 1 and 2, or 19 and 20.
            /// </summary>
            TestCaseList = 1,
            TestCaseDetails = 2,
            TestRunList = 3,
            TestRunDetails = 4,
            ReleaseDetails = 5,
            RiskList = 6,
            RiskDetails = 7,
            RequirementList = 8,
            RequirementDetails = 9,
            ReleaseList = 10,
            TestSetList = 11,
            TestSetDetails = 12,
            TaskList = 13,
            TaskDetails = 14,
            DocumentList = 15,
            DocumentDetails = 16,
            AutomationHostList = 17,
            AutomationHostDetails = 18,
            IncidentList = 19,
            IncidentDetails = 20,
            SpiraAppProductAdmin = 21
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Unlike the other scalar properties, it records no original value and may
        /// only change while the entity is untracked or newly added.
        /// </summary>
        [DataMember]
        public int PluginId
        {
            get { return _pluginId; }
            set
            {
                // The equality check comes first, so assigning the current value is a no-op and
                // never throws, even on a tracked, unchanged entity.
                if (_pluginId != value)
                {
                    // Example: with tracking enabled and State Unchanged, setting PluginId from 5
                    // to 6 throws; with State Added, or with tracking disabled, the same
                    // assignment succeeds and marks the property changed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // No RecordOriginalValue call precedes the write, so the tracker keeps no
                    // earlier key to compare against.
                    _pluginId = value;
                    OnPropertyChanged("PluginId");
                }
            }
        }
        private int _pluginId;
    
        /// <summary>
        /// Every scalar property below follows one pattern: skip equal values, hand the old value
        /// to the tracker, store the new one, then raise change notification.
        /// </summary>
        [DataMember]
        public System.Guid Guid
        {
            get { return _guid; }
            set
            {
                if (_guid != value)
                {
                    // The old value must be recorded before the field is overwritten; reversing
                    // these two lines would pass the new value as the original.
                    ChangeTracker.RecordOriginalValue("Guid", _guid);
                    _guid = value;
                    // OnPropertyChanged also moves an Unchanged entity to Modified, so this call
                    // is what flags the edit for saving.
                    OnPropertyChanged("Guid");
                }
            }
        }
        private System.Guid _guid;
    
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String inequality here compares contents, so assigning an equal string from
                // another instance does nothing; null and the empty string count as different
                // values and do trigger a change.
                if (_name != value)
                {
                    // Each changed assignment calls RecordOriginalValue again, even if the
                    // property was already edited since tracking began.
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
        public string Icon
        {
            get { return _icon; }
            set
            {
                if (_icon != value)
                {
                    ChangeTracker.RecordOriginalValue("Icon", _icon);
                    _icon = value;
                    OnPropertyChanged("Icon");
                }
            }
        }
        private string _icon;
    
        [DataMember]
        public string Author
        {
            get { return _author; }
            set
            {
                if (_author != value)
                {
                    ChangeTracker.RecordOriginalValue("Author", _author);
                    _author = value;
                    OnPropertyChanged("Author");
                }
            }
        }
        private string _author;
    
        [DataMember]
        public string License
        {
            get { return _license; }
            set
            {
                if (_license != value)
                {
                    ChangeTracker.RecordOriginalValue("License", _license);
                    _license = value;
                    OnPropertyChanged("License");
                }
            }
        }
        private string _license;
    
        [DataMember]
        public string Copyright
        {
            get { return _copyright; }
            set
            {
                if (_copyright != value)
                {
                    ChangeTracker.RecordOriginalValue("Copyright", _copyright);
                    _copyright = value;
                    OnPropertyChanged("Copyright");
                }
            }
        }
        private string _copyright;
    
        [DataMember]
        public string Url
        {
            get { return _url; }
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
    
        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // Flipping IsActive from false to true and back leaves the entity Modified,
                // because OnPropertyChanged never returns the state to Unchanged.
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
        public string Summary
        {
            get { return _summary; }
            set
            {
                // Summary, ProductSummary, ProductDescription and Caption each keep their own
                // field; setting one never touches the others.
                if (_summary != value)
                {
                    ChangeTracker.RecordOriginalValue("Summary", _summary);
                    _summary = value;
                    OnPropertyChanged("Summary");
                }
            }
        }
        private string _summary;
    
        [DataMember]
        public string ProductSummary
        {
            get { return _productSummary; }
            set
            {
                if (_productSummary != value)
                {
                    ChangeTracker.RecordOriginalValue("ProductSummary", _productSummary);
                    _productSummary = value;
                    OnPropertyChanged("ProductSummary");
                }
            }
        }
        private string _productSummary;
    
        [DataMember]
        public string ProductDescription
        {
            get { return _productDescription; }
            set
            {
                if (_productDescription != value)
                {
                    ChangeTracker.RecordOriginalValue("ProductDescription", _productDescription);
                    _productDescription = value;
                    OnPropertyChanged("ProductDescription");
                }
            }
        }
        private string _productDescription;
    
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
    
        [DataMember]
        public decimal VersionNumber
        {
            get { return _versionNumber; }
            set
            {
                // Decimal equality ignores trailing zeros, so changing 1.0m to 1.00m counts as no
                // change: nothing is recorded and no event fires.
                if (_versionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("VersionNumber", _versionNumber);
                    _versionNumber = value;
                    OnPropertyChanged("VersionNumber");
                }
            }
        }
        private decimal _versionNumber;
    
        [DataMember]
        public bool IsLocalized
        {
            get { return _isLocalized; }
            set
            {
                // IsLocalized is a plain stored flag here; setting it does not add or remove any
                // LocalizationCultures or LocalizationTokens entries.
                if (_isLocalized != value)
                {
                    ChangeTracker.RecordOriginalValue("IsLocalized", _isLocalized);
                    _isLocalized = value;
                    OnPropertyChanged("IsLocalized");
                }
            }
        }
        private bool _isLocalized;
    
        [DataMember]
        public bool IsSecureInstalled
        {
            get { return _isSecureInstalled; }
            set
            {
                // Same bool pattern as IsActive: a changed assignment records the previous flag
                // and marks the entity Modified.
                if (_isSecureInstalled != value)
                {
                    ChangeTracker.RecordOriginalValue("IsSecureInstalled", _isSecureInstalled);
                    _isSecureInstalled = value;
                    OnPropertyChanged("IsSecureInstalled");
                }
            }
        }
        private bool _isSecureInstalled;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Child menus. The getter never returns null: the first read creates an empty collection
        /// and attaches FixupMenus, so items added through it get their Plugin set.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginMenu> Menus
        {
            get
            {
                // Lazy creation also happens when ClearNavigationProperties or the serializer
                // reads this property, so an untouched collection can appear as empty rather than
                // null.
                if (_menus == null)
                {
                    _menus = new TrackableCollection<PluginMenu>();
                    _menus.CollectionChanged += FixupMenus;
                }
                return _menus;
            }
            set
            {
                // Assigning the same instance is a no-op and never throws, even while tracking is
                // enabled.
                if (!ReferenceEquals(_menus, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because the
                    // swap raises no CollectionChanged event and the tracker would see no
                    // additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The handler is detached from the outgoing collection first; otherwise later
                    // edits to the old collection would still rewrite item.Plugin on this entity.
                    if (_menus != null)
                    {
                        _menus.CollectionChanged -= FixupMenus;
                    }
                    // Items already in the assigned collection raise no CollectionChanged event,
                    // so FixupMenus does not run for them and their Plugin is left as it was.
                    _menus = value;
                    if (_menus != null)
                    {
                        _menus.CollectionChanged += FixupMenus;
                    }
                    // Navigation changes raise the event without touching the entity state, unlike
                    // scalar setters.
                    OnNavigationPropertyChanged("Menus");
                }
            }
        }
        private TrackableCollection<PluginMenu> _menus;
    
        /// <summary>
        /// Columns, PageContents, ProjectSettings, Settings, SettingGroups, LocalizationCultures
        /// and LocalizationTokens use the same lazy-getter and guarded-setter pattern as Menus,
        /// each with its own Fixup handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginPageColumn> Columns
        {
            get
            {
                if (_columns == null)
                {
                    _columns = new TrackableCollection<PluginPageColumn>();
                    _columns.CollectionChanged += FixupColumns;
                }
                return _columns;
            }
            set
            {
                // Reference comparison, not content comparison: a different collection holding the
                // same items still counts as a change and is refused while tracking.
                if (!ReferenceEquals(_columns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_columns != null)
                    {
                        _columns.CollectionChanged -= FixupColumns;
                    }
                    _columns = value;
                    if (_columns != null)
                    {
                        _columns.CollectionChanged += FixupColumns;
                    }
                    OnNavigationPropertyChanged("Columns");
                }
            }
        }
        private TrackableCollection<PluginPageColumn> _columns;
    
        [DataMember]
        public TrackableCollection<PluginPageContent> PageContents
        {
            get
            {
                if (_pageContents == null)
                {
                    _pageContents = new TrackableCollection<PluginPageContent>();
                    _pageContents.CollectionChanged += FixupPageContents;
                }
                return _pageContents;
            }
            set
            {
                if (!ReferenceEquals(_pageContents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_pageContents != null)
                    {
                        _pageContents.CollectionChanged -= FixupPageContents;
                    }
                    _pageContents = value;
                    if (_pageContents != null)
                    {
                        _pageContents.CollectionChanged += FixupPageContents;
                    }
                    OnNavigationPropertyChanged("PageContents");
                }
            }
        }
        private TrackableCollection<PluginPageContent> _pageContents;
    
        [DataMember]
        public TrackableCollection<PluginProjectSetting> ProjectSettings
        {
            get
            {
                if (_projectSettings == null)
                {
                    _projectSettings = new TrackableCollection<PluginProjectSetting>();
                    _projectSettings.CollectionChanged += FixupProjectSettings;
                }
                return _projectSettings;
            }
            set
            {
                if (!ReferenceEquals(_projectSettings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_projectSettings != null)
                    {
                        _projectSettings.CollectionChanged -= FixupProjectSettings;
                    }
                    _projectSettings = value;
                    if (_projectSettings != null)
                    {
                        _projectSettings.CollectionChanged += FixupProjectSettings;
                    }
                    OnNavigationPropertyChanged("ProjectSettings");
                }
            }
        }
        private TrackableCollection<PluginProjectSetting> _projectSettings;
    
        [DataMember]
        public TrackableCollection<PluginSetting> Settings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = new TrackableCollection<PluginSetting>();
                    _settings.CollectionChanged += FixupSettings;
                }
                return _settings;
            }
            set
            {
                if (!ReferenceEquals(_settings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_settings != null)
                    {
                        _settings.CollectionChanged -= FixupSettings;
                    }
                    _settings = value;
                    if (_settings != null)
                    {
                        _settings.CollectionChanged += FixupSettings;
                    }
                    OnNavigationPropertyChanged("Settings");
                }
            }
        }
        private TrackableCollection<PluginSetting> _settings;
    
        /// <summary>
        /// Dashboards differ from the plain collections: every member is also subscribed to this
        /// entity's ObjectStateChanging event through its HandleCascadeDelete handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<DashboardCustom> Dashboards
        {
            get
            {
                if (_dashboards == null)
                {
                    _dashboards = new TrackableCollection<DashboardCustom>();
                    _dashboards.CollectionChanged += FixupDashboards;
                }
                return _dashboards;
            }
            set
            {
                if (!ReferenceEquals(_dashboards, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_dashboards != null)
                    {
                        _dashboards.CollectionChanged -= FixupDashboards;
                        // Each outgoing dashboard's cascade handler is detached, so a later state
                        // change on this plugin no longer reaches dashboards that left with the
                        // old collection.
                        foreach (var item in _dashboards)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _dashboards = value;
                    if (_dashboards != null)
                    {
                        _dashboards.CollectionChanged += FixupDashboards;
                        // Items already present in the new collection never pass through
                        // FixupDashboards, so their cascade handlers are wired here instead.
                        foreach (var item in _dashboards)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // As with Menus, no item.Plugin assignment happens for the items of the newly
                    // assigned collection.
                    OnNavigationPropertyChanged("Dashboards");
                }
            }
        }
        private TrackableCollection<DashboardCustom> _dashboards;
    
        /// <summary>
        /// Projects use the same cascade wiring as Dashboards; in addition, FixupProjects marks
        /// removed projects as deleted while tracking is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginProject> Projects
        {
            get
            {
                if (_projects == null)
                {
                    _projects = new TrackableCollection<PluginProject>();
                    _projects.CollectionChanged += FixupProjects;
                }
                return _projects;
            }
            set
            {
                if (!ReferenceEquals(_projects, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_projects != null)
                    {
                        _projects.CollectionChanged -= FixupProjects;
                        // Detaching by iterating the current contents assumes every member was
                        // hooked when it joined; hooks added through FixupProjects are removed
                        // here the same way.
                        foreach (var item in _projects)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projects = value;
                    if (_projects != null)
                    {
                        _projects.CollectionChanged += FixupProjects;
                        foreach (var item in _projects)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Projects");
                }
            }
        }
        private TrackableCollection<PluginProject> _projects;
    
        [DataMember]
        public TrackableCollection<PluginSettingGroup> SettingGroups
        {
            get
            {
                if (_settingGroups == null)
                {
                    _settingGroups = new TrackableCollection<PluginSettingGroup>();
                    _settingGroups.CollectionChanged += FixupSettingGroups;
                }
                return _settingGroups;
            }
            set
            {
                if (!ReferenceEquals(_settingGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_settingGroups != null)
                    {
                        _settingGroups.CollectionChanged -= FixupSettingGroups;
                    }
                    _settingGroups = value;
                    if (_settingGroups != null)
                    {
                        _settingGroups.CollectionChanged += FixupSettingGroups;
                    }
                    OnNavigationPropertyChanged("SettingGroups");
                }
            }
        }
        private TrackableCollection<PluginSettingGroup> _settingGroups;
    
        [DataMember]
        public TrackableCollection<PluginLocalizationCulture> LocalizationCultures
        {
            get
            {
                if (_localizationCultures == null)
                {
                    _localizationCultures = new TrackableCollection<PluginLocalizationCulture>();
                    _localizationCultures.CollectionChanged += FixupLocalizationCultures;
                }
                return _localizationCultures;
            }
            set
            {
                if (!ReferenceEquals(_localizationCultures, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_localizationCultures != null)
                    {
                        _localizationCultures.CollectionChanged -= FixupLocalizationCultures;
                    }
                    _localizationCultures = value;
                    if (_localizationCultures != null)
                    {
                        _localizationCultures.CollectionChanged += FixupLocalizationCultures;
                    }
                    OnNavigationPropertyChanged("LocalizationCultures");
                }
            }
        }
        private TrackableCollection<PluginLocalizationCulture> _localizationCultures;
    
        [DataMember]
        public TrackableCollection<PluginLocalizationToken> LocalizationTokens
        {
            get
            {
                if (_localizationTokens == null)
                {
                    _localizationTokens = new TrackableCollection<PluginLocalizationToken>();
                    _localizationTokens.CollectionChanged += FixupLocalizationTokens;
                }
                return _localizationTokens;
            }
            set
            {
                if (!ReferenceEquals(_localizationTokens, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_localizationTokens != null)
                    {
                        _localizationTokens.CollectionChanged -= FixupLocalizationTokens;
                    }
                    _localizationTokens = value;
                    if (_localizationTokens != null)
                    {
                        _localizationTokens.CollectionChanged += FixupLocalizationTokens;
                    }
                    OnNavigationPropertyChanged("LocalizationTokens");
                }
            }
        }
        private TrackableCollection<PluginLocalizationToken> _localizationTokens;
    
        /// <summary>
        /// Storage entries use the Projects behaviour: cascade handlers are hooked for every
        /// member, and removal while tracking marks the entry deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginStorage> TST_PLUGIN_STORAGE
        {
            get
            {
                if (_tST_PLUGIN_STORAGE == null)
                {
                    _tST_PLUGIN_STORAGE = new TrackableCollection<PluginStorage>();
                    _tST_PLUGIN_STORAGE.CollectionChanged += FixupTST_PLUGIN_STORAGE;
                }
                return _tST_PLUGIN_STORAGE;
            }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_STORAGE, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_tST_PLUGIN_STORAGE != null)
                    {
                        _tST_PLUGIN_STORAGE.CollectionChanged -= FixupTST_PLUGIN_STORAGE;
                        // Outgoing storage entries lose their cascade subscription before the
                        // field is replaced.
                        foreach (var item in _tST_PLUGIN_STORAGE)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _tST_PLUGIN_STORAGE = value;
                    if (_tST_PLUGIN_STORAGE != null)
                    {
                        _tST_PLUGIN_STORAGE.CollectionChanged += FixupTST_PLUGIN_STORAGE;
                        // Entries already in the assigned collection are hooked here, since no
                        // CollectionChanged event is raised for them.
                        foreach (var item in _tST_PLUGIN_STORAGE)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TST_PLUGIN_STORAGE");
                }
            }
        }
        private TrackableCollection<PluginStorage> _tST_PLUGIN_STORAGE;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter after the field is written. Example: an Unchanged entity
        /// becomes Modified, while an Added entity stays Added and a Deleted one stays Deleted, so
        /// a new entity is not turned into an update.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The null check avoids invoking a delegate with no subscribers; the event then
            // carries the property name given by the setter.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Used only by collection setters: listeners are notified, but the entity state is left
        /// alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so callers must go through INotifyPropertyChanged
        /// to subscribe; it does not appear on the public surface of Plugin.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        /// <summary>
        /// Private backing event raised by OnPropertyChanged and OnNavigationPropertyChanged.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Marked as a data member, so the tracker's state travels with the entity when it is
        /// serialized.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates a tracker and subscribes HandleObjectStateChanging; many
                // members reach the tracker only through this getter, so it always exists when
                // they need it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the deletion subscription from the old tracker to the
            // new one. A null value is accepted, and the next get then creates a fresh tracker.
            set
            {
                if (_changeTracker != null)
                {
                    // Without this detach, a discarded tracker going to Deleted would still clear
                    // this entity's collections.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Reacts to every state change of this entity's tracker, but acts only when the new state
        /// is Deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Deletion of the plugin empties all of its child collections, which detaches the
                // children through the Fixup handlers.
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every Fixup handler
        /// returns early while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so collections filled by the serializer do not
            // reassign item.Plugin or record additions mid-graph.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)

        {
            // The flag is cleared before tracking is switched on, so a later collection edit is
            // both fixed up and recorded.
            IsDeserializing = false;
            // After deserialization tracking is always enabled, so from then on key changes throw
            // unless the entity is Added, and whole-collection replacement throws.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clears the eleven collections in a fixed order. Each is read through its getter, so a
        /// null field first becomes an empty collection and Clear then has nothing to remove.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
    
            // Each Clear raises whatever CollectionChanged event the collection reports; the Fixup
            // handlers act only on the NewItems and OldItems that event carries.
            Menus.Clear();
            Columns.Clear();
            PageContents.Clear();
            ProjectSettings.Clear();
            Settings.Clear();
            // Dashboards, Projects and TST_PLUGIN_STORAGE are cleared while this entity's state is
            // changing to Deleted, the same event their members' cascade handlers are subscribed
            // to.
            Dashboards.Clear();
            Projects.Clear();
            SettingGroups.Clear();
            LocalizationCultures.Clear();
            LocalizationTokens.Clear();
            TST_PLUGIN_STORAGE.Clear();
        }

        /// <summary>
        /// Keeps menu membership and item.Plugin consistent. Added items are pointed at this plugin
        /// and, if tracking is on, start tracking and are recorded. Removed items are detached and
        /// their removal is recorded.
        /// </summary>
        private void FixupMenus(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, when the serializer restores both sides of the link
            // itself.
            if (IsDeserializing)
            {
                return;
            }
    
            // NewItems and OldItems can each be null, depending on the kind of change, so each is
            // checked before use.
            if (e.NewItems != null)
            {
                foreach (PluginMenu item in e.NewItems)
                {
                    // Set even when tracking is off, so the back-reference is right for untracked
                    // object graphs as well.
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child joining a tracked parent starts tracking first, so that the
                        // child's own later edits are recorded too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The collection property name given here matches the property name, so
                        // the tracker's record can be tied back to Menus.
                        ChangeTracker.RecordAdditionToCollectionProperties("Menus", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginMenu item in e.OldItems)
                {
                    // The reference check handles a move between plugins. Example: a menu added to
                    // plugin B already has Plugin set to B, so its later removal from plugin A
                    // must not set it back to null.
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even when item.Plugin already points elsewhere,
                        // because membership in this collection still changed.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Menus", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to Columns.
        /// </summary>
        private void FixupColumns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginPageColumn item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Columns", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginPageColumn item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Columns", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to PageContents.
        /// </summary>
        private void FixupPageContents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginPageContent item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PageContents", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginPageContent item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PageContents", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to ProjectSettings.
        /// </summary>
        private void FixupProjectSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectSettings", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginProjectSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectSettings", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to Settings.
        /// </summary>
        private void FixupSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginSetting item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Settings", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Settings", item);
                    }
                }
            }
        }

        /// <summary>
        /// Like FixupMenus, but also wires each dashboard's cascade handler to this plugin's
        /// tracker on entry and unwires it on exit.
        /// </summary>
        private void FixupDashboards(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DashboardCustom item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Dashboards", item);
                    }

                    // Subscribed whether or not tracking is enabled, so an untracked plugin still
                    // forwards its state changes to its dashboards.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DashboardCustom item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Dashboards", item);
                    }

                    // Unsubscribed on removal, so a dashboard that left the collection no longer
                    // reacts when this plugin changes state.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Like FixupDashboards, but a project removed while tracking is on is also marked deleted,
        /// not merely detached.
        /// </summary>
        private void FixupProjects(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginProject item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Projects", item);
                    }

                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginProject item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Projects", item);
                        // Example: a project loaded earlier, in state Unchanged, is marked deleted
                        // when removed; a project added in this session, in state Added, is not
                        // marked, and only its removal from the collection is recorded.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }

                    // The cascade handler is detached last, after any MarkAsDeleted call, so it is
                    // still attached while the removed project is being marked.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to SettingGroups.
        /// </summary>
        private void FixupSettingGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginSettingGroup item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SettingGroups", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginSettingGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SettingGroups", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to LocalizationCultures.
        /// </summary>
        private void FixupLocalizationCultures(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginLocalizationCulture item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LocalizationCultures", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginLocalizationCulture item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LocalizationCultures", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupMenus, applied to LocalizationTokens.
        /// </summary>
        private void FixupLocalizationTokens(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginLocalizationToken item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LocalizationTokens", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginLocalizationToken item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LocalizationTokens", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same fixup as FixupProjects, applied to storage entries: cascade wiring on entry and
        /// exit, and MarkAsDeleted for removed entries that are not Added.
        /// </summary>
        private void FixupTST_PLUGIN_STORAGE(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PluginStorage item in e.NewItems)
                {
                    item.Plugin = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PLUGIN_STORAGE", item);
                    }

                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PluginStorage item in e.OldItems)
                {
                    if (ReferenceEquals(item.Plugin, this))
                    {
                        item.Plugin = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PLUGIN_STORAGE", item);
                        // An entry created in this session is only dropped from the collection
                        // record; an entry loaded earlier is marked for deletion.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }

                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Derived from Name on every read and not a data member, so it is never serialized or
        /// tracked. Example: "Sprint Burndown Chart" becomes "Sprint_Burndown_Chart".
        /// </summary>
        public string PluginControlName
        {
            get
            {
                // Only the space character is replaced; tabs and other characters are kept.
                // Replace is called on Name directly, so Name must be non-null or the getter
                // throws NullReferenceException.
                return (Name.Replace(" ", "_"));
            }
        }
        #endregion

    }
}
