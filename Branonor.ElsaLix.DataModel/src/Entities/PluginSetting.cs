/*
 * Describes one plugin setting row with three links: its owning Plugin, through PluginId and
 * Plugin, and two PluginLocalizationToken references, through the nullable CAPTION_TOKEN_ID with
 * TST_PLUGIN_LOCALIZATION_TOKEN and the nullable TOOLTIP_TOKEN_ID with
 * TST_PLUGIN_LOCALIZATION_TOKEN1. Each reference setter calls its own fixup method, which moves
 * this row between the matching collection on the related object (Settings, TST_PLUGIN_SETTING or
 * TST_PLUGIN_SETTING1), copies the related id into the key and updates the tracker's originals.
 * Each key setter drops a reference whose id no longer matches. The two token keys are nullable,
 * so clearing a token reference also sets its key to null, unlike PluginId. Fixup is suspended
 * while IsDeserializing is true.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Both KnownType entries let the serializer accept the related types in the reference members;
    /// IsReference writes shared instances once so the back-links through the related collections
    /// can be serialized.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Plugin))]
    [KnownType(typeof(PluginLocalizationToken))]
    public class PluginSetting : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginSettingId
        {
            get { return _pluginSettingId; }
            set
            {
                if (_pluginSettingId != value)
                {
                    // Key column: the throw fires only when tracking is enabled and the state is
                    // not Added; untracked or newly added rows may take any id.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PluginSettingId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginSettingId = value;
                    OnPropertyChanged("PluginSettingId");
                }
            }
        }
        private int _pluginSettingId;

        [DataMember]
        public int PluginId
        {
            get { return _pluginId; }
            set
            {
                if (_pluginId != value)
                {
                    // The tracker is given the old PluginId before the check below may clear
                    // Plugin.
                    ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
                    if (!IsDeserializing)
                    {
                        // Example: Plugin has id 2 and the caller assigns 6, so Plugin becomes
                        // null; FixupPlugin leaves PluginId alone when Plugin is null, and the
                        // assignment then stores 6.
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
                // Lifted comparison of int? values: null equals null, so assigning null to a null
                // key does nothing, while null against a number counts as a change.
                if (_cAPTION_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("CAPTION_TOKEN_ID", _cAPTION_TOKEN_ID);
                    if (!IsDeserializing)
                    {
                        // A nullable value compared with the token's int id counts as different
                        // when it is null. Example: token id 5 and value null clears the token;
                        // value 5 keeps it.
                        if (TST_PLUGIN_LOCALIZATION_TOKEN != null && TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId != value)
                        {
                            // Clearing the token runs FixupTST_PLUGIN_LOCALIZATION_TOKEN, whose
                            // null branch assigns CAPTION_TOKEN_ID = null re-entrantly before this
                            // setter finishes. Example: old key 5, new value 7: the inner call
                            // stores null and raises its notification, then this setter stores 7,
                            // so listeners see null and then 7.
                            TST_PLUGIN_LOCALIZATION_TOKEN = null;
                        }
                    }
                    _cAPTION_TOKEN_ID = value;
                    OnPropertyChanged("CAPTION_TOKEN_ID");
                }
            }
        }
        private int? _cAPTION_TOKEN_ID;

        [DataMember]
        public int? TOOLTIP_TOKEN_ID
        {
            get { return _tOOLTIP_TOKEN_ID; }
            set
            {
                if (_tOOLTIP_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("TOOLTIP_TOKEN_ID", _tOOLTIP_TOKEN_ID);
                    if (!IsDeserializing)
                    {
                        // Same rule as for the caption key, using the second token reference.
                        // Example: tooltip token id 4 and value 9 clears
                        // TST_PLUGIN_LOCALIZATION_TOKEN1, whose fixup first sets TOOLTIP_TOKEN_ID
                        // to null before 9 is stored here.
                        if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null && TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId != value)
                        {
                            TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
                        }
                    }
                    _tOOLTIP_TOKEN_ID = value;
                    OnPropertyChanged("TOOLTIP_TOKEN_ID");
                }
            }
        }
        private int? _tOOLTIP_TOKEN_ID;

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
                // Only a different instance proceeds; the field is stored first because the fixup
                // reads the new value through the property and is passed only the old one.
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
        public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN1
        {
            get { return _tST_PLUGIN_LOCALIZATION_TOKEN1; }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_LOCALIZATION_TOKEN1, value))
                {
                    var previousValue = _tST_PLUGIN_LOCALIZATION_TOKEN1;
                    _tST_PLUGIN_LOCALIZATION_TOKEN1 = value;
                    FixupTST_PLUGIN_LOCALIZATION_TOKEN1(previousValue);
                    OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN1");
                }
            }
        }
        private PluginLocalizationToken _tST_PLUGIN_LOCALIZATION_TOKEN1;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Every scalar change, including the key assignments made during fixup, moves an
            // Unchanged row to Modified; Added and Deleted stay put.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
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
                // Lazily created so the getter never returns null; the new tracker is subscribed
                // so a move to Deleted clears all three references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the Deleted subscription with it; a null value leaves
                // the object without a tracker until the next read creates one.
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
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on once deserialization ends, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup, taking this row out of the related object's
            // collection; the two token assignments also null their keys, while PluginId keeps its
            // value.
            Plugin = null;
            TST_PLUGIN_LOCALIZATION_TOKEN = null;
            TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
        }

        #endregion

        #region Association Fixup

        private void FixupPlugin(Plugin previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The row is removed from the old plugin's Settings only if listed there, and added to
            // the new one's only if missing, so no duplicate entries arise.
            if (previousValue != null && previousValue.Settings.Contains(this))
            {
                previousValue.Settings.Remove(this);
            }

            if (Plugin != null)
            {
                if (!Plugin.Settings.Contains(this))
                {
                    Plugin.Settings.Add(this);
                }
                if (PluginId != Plugin.PluginId)
                {
                    PluginId = Plugin.PluginId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Undo detection: when the original recorded for Plugin is the instance now
                // assigned, the entry is removed; otherwise the previous Plugin is recorded.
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

            // Caption links are kept in the token's TST_PLUGIN_SETTING collection; the tooltip
            // link uses TST_PLUGIN_SETTING1, so one token can hold this row in either or both.
            if (previousValue != null && previousValue.TST_PLUGIN_SETTING.Contains(this))
            {
                previousValue.TST_PLUGIN_SETTING.Remove(this);
            }

            if (TST_PLUGIN_LOCALIZATION_TOKEN != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_SETTING.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_SETTING.Add(this);
                }
                if (CAPTION_TOKEN_ID != TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId)
                {
                    CAPTION_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId;
                }
            }
            else
            {
                CAPTION_TOKEN_ID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: token A replaced by B records A; replacing B with A again finds A
                // recorded and drops the entry, leaving no change for this reference.
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN"], TST_PLUGIN_LOCALIZATION_TOKEN))
                {
                    ChangeTracker.OriginalValues.Remove("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TST_PLUGIN_LOCALIZATION_TOKEN", previousValue);
                }
                // A newly linked token that is not yet tracked starts tracking so its own edits
                // are captured.
                if (TST_PLUGIN_LOCALIZATION_TOKEN != null && !TST_PLUGIN_LOCALIZATION_TOKEN.ChangeTracker.ChangeTrackingEnabled)
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.StartTracking();
                }
            }
        }

        private void FixupTST_PLUGIN_LOCALIZATION_TOKEN1(PluginLocalizationToken previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Mirrors the caption fixup on the second reference: leaves the old token's
            // TST_PLUGIN_SETTING1 and joins the new one's, without duplicates.
            if (previousValue != null && previousValue.TST_PLUGIN_SETTING1.Contains(this))
            {
                previousValue.TST_PLUGIN_SETTING1.Remove(this);
            }

            if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_SETTING1.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_SETTING1.Add(this);
                }
                if (TOOLTIP_TOKEN_ID != TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId)
                {
                    TOOLTIP_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId;
                }
            }
            else
            {
                // Nullable key: detaching the tooltip token sets TOOLTIP_TOKEN_ID to null, which
                // goes through its setter and may mark the row Modified.
                TOOLTIP_TOKEN_ID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Originals are kept under the key "TST_PLUGIN_LOCALIZATION_TOKEN1", separate from
                // the caption entry, so undoing one link does not touch the other.
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN1")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN1"], TST_PLUGIN_LOCALIZATION_TOKEN1))
                {
                    ChangeTracker.OriginalValues.Remove("TST_PLUGIN_LOCALIZATION_TOKEN1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TST_PLUGIN_LOCALIZATION_TOKEN1", previousValue);
                }
                if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null && !TST_PLUGIN_LOCALIZATION_TOKEN1.ChangeTracker.ChangeTrackingEnabled)
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN1.StartTracking();
                }
            }
        }

        #endregion
    }
}
