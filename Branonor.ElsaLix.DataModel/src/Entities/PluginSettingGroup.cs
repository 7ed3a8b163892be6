/*
 * Models a group of plugin settings with a required Plugin (PluginId), an optional caption token
 * (CAPTION_TOKEN_ID with TST_PLUGIN_LOCALIZATION_TOKEN) and a collection of PluginProjectSetting
 * children in ProjectSettings. Reference setters call fixup methods that keep the related object's
 * collection and this object's keys in step and record originals; ProjectSettings raises
 * CollectionChanged into FixupProjectSettings, which points each added child's Group here, unlinks
 * removed ones and records both in the tracker. Replacing the ProjectSettings collection is
 * allowed only while tracking is off. A move to Deleted clears every link, and IsDeserializing
 * suspends all fixup while the object is rebuilt.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// KnownType entries cover the three related types the serializer may meet in the reference and
    /// collection members; IsReference keeps shared instances and cycles serializable.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Plugin))]
    [KnownType(typeof(PluginLocalizationToken))]
    [KnownType(typeof(PluginProjectSetting))]
    public class PluginSettingGroup : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginSettingGroupId
        {
            get { return _pluginSettingGroupId; }
            set
            {
                if (_pluginSettingGroupId != value)
                {
                    // Throws only for a tracked group outside the Added state; a value equal to
                    // the current key returns earlier without reaching this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginSettingGroupId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginSettingGroupId = value;
                    OnPropertyChanged("PluginSettingGroupId");
                }
            }
        }
        private int _pluginSettingGroupId;

        [DataMember]
        public int PluginId
        {
            get { return _pluginId; }
            set
            {
                if (_pluginId != value)
                {
                    // Old key goes to the tracker first; the Plugin reference is then dropped if
                    // it points at a plugin with another id, except while deserializing.
                    ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
                    if (!IsDeserializing)
                    {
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

        [DataMember]
        public int? CAPTION_TOKEN_ID
        {
            get { return _cAPTION_TOKEN_ID; }
            set
            {
                // Nullable comparison: two nulls count as equal, so assigning null again does
                // nothing.
                if (_cAPTION_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("CAPTION_TOKEN_ID", _cAPTION_TOKEN_ID);
                    if (!IsDeserializing)
                    {
                        // Example: token id 12 and the caller assigns 15: the token is cleared,
                        // its fixup briefly sets CAPTION_TOKEN_ID to null through this setter, and
                        // then 15 is stored here.
                        if (TST_PLUGIN_LOCALIZATION_TOKEN != null && TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId != value)
                        {
                            TST_PLUGIN_LOCALIZATION_TOKEN = null;
                        }
                    }
                    _cAPTION_TOKEN_ID = value;
                    OnPropertyChanged("CAPTION_TOKEN_ID");
                }
            }
        }
        private int? _cAPTION_TOKEN_ID;

        #endregion

        #region Navigation Properties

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

        [DataMember]
        public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN
        {
            get { return _tST_PLUGIN_LOCALIZATION_TOKEN; }
            set
            {
                // The field is updated before the fixup so the fixup sees the new token through
                // the property and the old one through its parameter.
                if (!ReferenceEquals(_tST_PLUGIN_LOCALIZATION_TOKEN, value))
                {
                    var previousValue = _tST_PLUGIN_LOCALIZATION_TOKEN;
                    _tST_PLUGIN_LOCALIZATION_TOKEN = value;
                    FixupTST_PLUGIN_LOCALIZATION_TOKEN(previousValue);
                    OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
            }
        }
        private PluginLocalizationToken _tST_PLUGIN_LOCALIZATION_TOKEN;

        [DataMember]
        public TrackableCollection<PluginProjectSetting> ProjectSettings
        {
            get
            {
                // Created on demand and hooked to FixupProjectSettings, so every add or remove on
                // a fresh collection is fixed up.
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
                    // With tracking on, the whole collection cannot be replaced, because swapping
                    // it would bypass the per-item fixup and the tracker's records; change its
                    // contents instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked so later edits to it no longer affect this
                    // group; a null value is allowed and the next read then creates an empty
                    // collection.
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

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Only scalar edits reach here; Added and Deleted groups keep their state, others
            // become Modified.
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
        /// Reference and collection replacements only notify listeners and leave
        /// ChangeTracker.State unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily creates the tracker and subscribes HandleObjectStateChanging, so a move
                // to Deleted runs ClearNavigationProperties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows the tracker: removed from the old one, added to the new one
                // when it is not null.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is true the fixup methods and the key setters' cross-checks do
            // nothing, so serialized values are stored as they arrive.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts after deserialization so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing Plugin keeps PluginId, clearing the token nulls CAPTION_TOKEN_ID, and
            // emptying ProjectSettings raises CollectionChanged into FixupProjectSettings for any
            // items it reports as removed.
            Plugin = null;
            TST_PLUGIN_LOCALIZATION_TOKEN = null;
            ProjectSettings.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupPlugin(Plugin previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The group is moved from the old plugin's SettingGroups to the new one's; Contains
            // checks stop double entries and needless removals.
            if (previousValue != null && previousValue.SettingGroups.Contains(this))
            {
                previousValue.SettingGroups.Remove(this);
            }

            if (Plugin != null)
            {
                if (!Plugin.SettingGroups.Contains(this))
                {
                    Plugin.SettingGroups.Add(this);
                }
                // PluginId is an int with no else branch, so a null Plugin leaves the key as it
                // was.
                if (PluginId != Plugin.PluginId)
                {
                    PluginId = Plugin.PluginId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: Plugin P replaced by Q records P; putting P back finds P as the
                // original and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Plugin")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Plugin"], Plugin))
                {
                    ChangeTracker.OriginalValues.Remove("Plugin");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Plugin", previousValue);
                }
                if (Plugin != null && !Plugin.ChangeTracker.ChangeTrackingEnabled)
                {
                    Plugin.StartTracking();
                }
            }
        }

        private void FixupTST_PLUGIN_LOCALIZATION_TOKEN(PluginLocalizationToken previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The group's caption link lives in the token's TST_PLUGIN_SETTING_GROUP collection;
            // the group leaves the old token's collection before joining the new one's.
            if (previousValue != null && previousValue.TST_PLUGIN_SETTING_GROUP.Contains(this))
            {
                previousValue.TST_PLUGIN_SETTING_GROUP.Remove(this);
            }

            if (TST_PLUGIN_LOCALIZATION_TOKEN != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_SETTING_GROUP.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_SETTING_GROUP.Add(this);
                }
                if (CAPTION_TOKEN_ID != TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId)
                {
                    CAPTION_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId;
                }
            }
            else
            {
                // Nullable key: detaching the token sets CAPTION_TOKEN_ID to null through its
                // setter, so key and reference agree.
                CAPTION_TOKEN_ID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Originals are stored under the reference name; re-assigning the recorded
                // instance drops the entry, otherwise the previous token, possibly null, is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN"], TST_PLUGIN_LOCALIZATION_TOKEN))
                {
                    ChangeTracker.OriginalValues.Remove("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TST_PLUGIN_LOCALIZATION_TOKEN", previousValue);
                }
                if (TST_PLUGIN_LOCALIZATION_TOKEN != null && !TST_PLUGIN_LOCALIZATION_TOKEN.ChangeTracker.ChangeTrackingEnabled)
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.StartTracking();
                }
            }
        }

        private void FixupProjectSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // For each added child, Group is set to this group; when the group is tracked, an
            // untracked child is started first and the addition is recorded under
            // "ProjectSettings".
            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    // Assigning Group on the child keeps its side of the link pointing here.
                    item.Group = this;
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
                    // A removed child is unlinked only if its Group still points here, so a child
                    // already moved to another group keeps its new owner.
                    if (ReferenceEquals(item.Group, this))
                    {
                        item.Group = null;
                    }
                    // Removals are recorded only while tracking is on; Group is unlinked either
                    // way.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectSettings", item);
                    }
                }
            }
        }

        #endregion
    }
}
