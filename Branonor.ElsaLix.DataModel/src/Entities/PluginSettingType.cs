/*
 * Defines an entity that owns a one-to-many set of PluginProjectSetting rows and keeps both ends
 * of that link, and its change tracker, in step. Its key property refuses changes once the entity
 * is tracked, and primitive changes move the tracker to Modified. The ProjectSettings collection
 * is created lazily and wired to FixupProjectSettings, which points each added item's Type back
 * here and clears it on removal, recording both when tracking is on. Deserialization suspends that
 * fixup through IsDeserializing and turns tracking on at the end, and a move to Deleted empties
 * the collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference preserves object identity in the serialized graph, so settings that point back
    /// to this type don't form an endless loop.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginProjectSetting))]
    public class PluginSettingType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginSettingTypeId
        {
            get { return _pluginSettingTypeId; }
            set
            {
                // Assigning the current value returns here, so it neither throws nor marks the
                // entity Modified.
                if (_pluginSettingTypeId != value)
                {
                    // Key changes are allowed only while untracked or Added; for example, a
                    // tracked Unchanged row with id 5 set to 6 throws, while an Added row may take
                    // any id.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginSettingTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginSettingTypeId = value;
                    OnPropertyChanged("PluginSettingTypeId");
                }
            }
        }
        private int _pluginSettingTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<PluginProjectSetting> ProjectSettings
        {
            get
            {
                // The getter never returns null: the first read creates an empty collection and
                // hooks the fixup handler to it, so later adds link back automatically.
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
                    // Swapping the whole collection raises no CollectionChanged, so nothing would
                    // be recorded; it is therefore refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves with the collection, so the detached collection no longer
                    // rewrites Type on its items.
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
            // Added and Deleted are kept as they are; any other state, Unchanged included, becomes
            // Modified on a primitive change.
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
        /// Navigation changes only raise the notification; they leave the entity's own state alone.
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
                // Created on first access and hooked to HandleObjectStateChanging, so the Deleted
                // cascade works even if no tracker was ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker first keeps a discarded tracker from clearing this
                // entity's collection when it is later marked Deleted.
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
            // While this is true, the fixup handler returns early, so the serializer filling in
            // members does not cross-link or record partial graphs.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every deserialized instance comes out with tracking on, so edits made after transfer
            // are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // This goes through the getter, so a collection that was never read is created empty
            // before it is cleared.
            ProjectSettings.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupProjectSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Each added item is pointed back at this type; if this side is tracked, an untracked
            // item is started too, so both ends record changes.
            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    item.Type = this;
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
                    // Only items that still point here are detached; an item already moved to
                    // another type keeps its new Type.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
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
