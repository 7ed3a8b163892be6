/*
 * Models a storage row that belongs to one Plugin, keeping the PluginId foreign key, the Plugin
 * reference and the plugin's TST_PLUGIN_STORAGE collection consistent. Setting Plugin runs
 * FixupPlugin, which moves this row between collections, copies the plugin's id into PluginId and
 * records the old reference when tracking is on. Setting PluginId to an id the loaded Plugin lacks
 * drops that reference instead. Primitive changes move the tracker to Modified, a change to
 * Deleted clears Plugin, and HandleCascadeDelete lets a parent take this row down with it.
 * Deserialization suspends fixup and enables tracking at the end.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps identity, so the Plugin that lists this row in its collection is
    /// serialized once.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Plugin))]
    public class PluginStorage : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginStorageId
        {
            get { return _pluginStorageId; }
            set
            {
                if (_pluginStorageId != value)
                {
                    // The key is frozen once tracked unless the row is Added; for example, a
                    // tracked Unchanged row with id 4 set to 9 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PluginStorageId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginStorageId = value;
                    OnPropertyChanged("PluginStorageId");
                }
            }
        }
        private int _pluginStorageId;

        [DataMember]
        public int PluginId
        {
            get { return _pluginId; }
            set
            {
                if (_pluginId != value)
                {
                    // The old id is handed to RecordOriginalValue before anything else changes,
                    // whether or not the Plugin reference is dropped below.
                    ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
                    if (!IsDeserializing)
                    {
                        // A loaded Plugin whose id disagrees with the new key is released. For
                        // example, Plugin.PluginId 3 and value 7 set Plugin to null, which takes
                        // this row out of its collection, and then PluginId becomes 7. When
                        // FixupPlugin copies the id itself, the ids match and nothing is dropped.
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

        #endregion

        #region Navigation Properties

        [DataMember]
        public Plugin Plugin
        {
            get { return _plugin; }
            set
            {
                // Assigning the same instance does nothing, not even a notification.
                if (!ReferenceEquals(_plugin, value))
                {
                    var previousValue = _plugin;
                    // The field is set before FixupPlugin runs, because the fixup reads the new
                    // plugin through Plugin and receives only the old one as an argument.
                    _plugin = value;
                    FixupPlugin(previousValue);
                    OnNavigationPropertyChanged("Plugin");
                }
            }
        }
        private Plugin _plugin;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; other states become Modified when a primitive property
            // changes.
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
        /// Reference changes only notify listeners; the row's state is left alone.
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
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows the tracker, so only the current tracker's Deleted
                // transition clears Plugin.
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
            // Deserialized rows start out tracked, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // This goes through the setter, so FixupPlugin also removes the row from the plugin's
            // TST_PLUGIN_STORAGE; PluginId keeps its last value.
            Plugin = null;
        }

        #endregion

        #region Association Fixup

        private void FixupPlugin(Plugin previousValue)
        {
            // While deserializing, the serializer fills in both ends, so no linking or recording
            // happens.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the row from being removed when absent or added twice to
            // the same collection.
            if (previousValue != null && previousValue.TST_PLUGIN_STORAGE.Contains(this))
            {
                previousValue.TST_PLUGIN_STORAGE.Remove(this);
            }

            if (Plugin != null)
            {
                if (!Plugin.TST_PLUGIN_STORAGE.Contains(this))
                {
                    Plugin.TST_PLUGIN_STORAGE.Add(this);
                }
                // The new plugin's key is copied into PluginId; clearing Plugin to null leaves
                // PluginId unchanged.
                if (PluginId != Plugin.PluginId)
                {
                    PluginId = Plugin.PluginId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is back at its recorded original, the record is dropped rather
                // than overwritten. For example, original A set to B records A, and setting it
                // back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Plugin")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Plugin"], Plugin))
                {
                    ChangeTracker.OriginalValues.Remove("Plugin");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Plugin", previousValue);
                }
                // A newly linked plugin that is not yet tracked is started, so both ends of the
                // link record changes.
                if (Plugin != null && !Plugin.ChangeTracker.ChangeTrackingEnabled)
                {
                    Plugin.StartTracking();
                }
            }
        }

        #endregion
    }
}
