/*
 * Models a plugin action type that owns a collection of menu entries, each of which points back to
 * its type through Type. The collection is created lazily and watched by FixupMenuEntries. This
 * handler sets or clears each entry's back-reference and, while tracking is on, starts tracking
 * the entry and logs the change in the shared ObjectChangeTracker. Deserialization suspends this
 * fixup until it finishes and then enables tracking, and moving the tracker to Deleted empties the
 * collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps object identity on serialization, so entries that refer back to this type
    /// are written once.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginMenuEntry))]
    public class PluginActionType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginActionTypeId
        {
            get { return _pluginActionTypeId; }
            set
            {
                // Equal values return at once. For example, a tracked, Unchanged type with key 2
                // accepts 2 silently and throws on 3.
                if (_pluginActionTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginActionTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginActionTypeId = value;
                    // The entity is marked Modified unless it is Added or Deleted, even when
                    // tracking is off.
                    OnPropertyChanged("PluginActionTypeId");
                }
            }
        }
        private int _pluginActionTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<PluginMenuEntry> MenuEntries
        {
            get
            {
                // The collection is created on first read and hooked to FixupMenuEntries right
                // away, so the getter never returns null.
                if (_menuEntries == null)
                {
                    _menuEntries = new TrackableCollection<PluginMenuEntry>();
                    _menuEntries.CollectionChanged += FixupMenuEntries;
                }
                return _menuEntries;
            }
            set
            {
                if (!ReferenceEquals(_menuEntries, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off.
                    // Tracked changes must go through Add and Remove so they can be logged.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits to a
                    // detached collection no longer fix up entries. A null value is replaced by a
                    // fresh collection on the next read.
                    if (_menuEntries != null)
                    {
                        _menuEntries.CollectionChanged -= FixupMenuEntries;
                    }
                    _menuEntries = value;
                    if (_menuEntries != null)
                    {
                        _menuEntries.CollectionChanged += FixupMenuEntries;
                    }
                    OnNavigationPropertyChanged("MenuEntries");
                }
            }
        }
        private TrackableCollection<PluginMenuEntry> _menuEntries;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are kept, and any other state becomes Modified.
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
                if (_changeTracker == null)
                {
                    // A new tracker is subscribed at once, so a change to Deleted always reaches
                    // HandleObjectStateChanging.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed before the new one is adopted, so only the
                // current tracker can trigger clearing.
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

        /// <summary>
        /// This is set only while the serializer is filling the object. FixupMenuEntries does
        /// nothing during that time, so loaded entries are not re-linked or logged as new
        /// additions.
        /// </summary>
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
            // Tracking starts only once deserialization is done, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            MenuEntries.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupMenuEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PluginMenuEntry item in e.NewItems)
                {
                    // Adding an entry here makes this type its Type.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked entry is started before the addition is logged, so the
                        // entry and its parent are tracked together.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MenuEntries", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginMenuEntry item in e.OldItems)
                {
                    // Type is cleared only if it still points here, so an entry already reassigned
                    // to another type keeps that link.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MenuEntries", item);
                    }
                }
            }
        }

        #endregion
    }
}
