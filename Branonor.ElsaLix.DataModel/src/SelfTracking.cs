using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Keeps the change state of one self-tracking entity: its ObjectState, the original values of
    /// the properties changed since tracking began, and the items added to or removed from its
    /// collection properties. It travels with the entity as part of the data contract.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ObjectChangeTracker
    {
        private ObjectState _objectState = ObjectState.Added;
        private Dictionary<string, object> _originalValues;
        private Dictionary<string, List<object>> _objectsAddedToCollections;
        private Dictionary<string, List<object>> _objectsRemovedFromCollections;

        /// <summary>
        /// Raised before the state changes, while tracking is enabled
        /// </summary>
        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        /// <summary>
        /// Whether changes are being recorded. Not serialized: the entity turns it on once it is
        /// deserialized, so its key guards do not trip while its members are being filled.
        /// </summary>
        public bool ChangeTrackingEnabled { get; set; }

        /// <summary>
        /// The change state of the entity
        /// </summary>
        [DataMember]
        public ObjectState State
        {
            get { return _objectState; }
            set
            {
                if (ChangeTrackingEnabled)
                {
                    OnObjectStateChanging(value);
                }
                _objectState = value;
            }
        }

        /// <summary>
        /// Original values of the changed properties, by property name
        /// </summary>
        [DataMember]
        public Dictionary<string, object> OriginalValues
        {
            get { return _originalValues ?? (_originalValues = new Dictionary<string, object>()); }
            private set { _originalValues = value; }
        }

        /// <summary>
        /// Items added to each collection property since tracking began
        /// </summary>
        [DataMember]
        public Dictionary<string, List<object>> ObjectsAddedToCollectionProperties
        {
            get { return _objectsAddedToCollections ?? (_objectsAddedToCollections = new Dictionary<string, List<object>>()); }
            private set { _objectsAddedToCollections = value; }
        }

        /// <summary>
        /// Items removed from each collection property since tracking began
        /// </summary>
        [DataMember]
        public Dictionary<string, List<object>> ObjectsRemovedFromCollectionProperties
        {
            get { return _objectsRemovedFromCollections ?? (_objectsRemovedFromCollections = new Dictionary<string, List<object>>()); }
            private set { _objectsRemovedFromCollections = value; }
        }

        /// <summary>
        /// Forgets the recorded changes and makes the entity Unchanged, with tracking on
        /// </summary>
        public void AcceptChanges()
        {
            OnObjectStateChanging(ObjectState.Unchanged);
            OriginalValues.Clear();
            ObjectsAddedToCollectionProperties.Clear();
            ObjectsRemovedFromCollectionProperties.Clear();
            ChangeTrackingEnabled = true;
            _objectState = ObjectState.Unchanged;
        }

        /// <summary>
        /// Records the value a property had before its first change. Nothing is recorded while
        /// untracked or Added, since an added entity has no original values.
        /// </summary>
        public void RecordOriginalValue(string propertyName, object value)
        {
            if (ChangeTrackingEnabled && _objectState != ObjectState.Added && !OriginalValues.ContainsKey(propertyName))
            {
                OriginalValues[propertyName] = value;
            }
        }

        /// <summary>
        /// Records an item added to a collection property; it cancels an earlier removal of the same item
        /// </summary>
        public void RecordAdditionToCollectionProperties(string propertyName, object value)
        {
            if (ChangeTrackingEnabled)
            {
                Record(ObjectsAddedToCollectionProperties, ObjectsRemovedFromCollectionProperties, propertyName, value);
            }
        }

        /// <summary>
        /// Records an item removed from a collection property; it cancels an earlier addition of the same item
        /// </summary>
        public void RecordRemovalFromCollectionProperties(string propertyName, object value)
        {
            if (ChangeTrackingEnabled)
            {
                Record(ObjectsRemovedFromCollectionProperties, ObjectsAddedToCollectionProperties, propertyName, value);
            }
        }

        private static void Record(Dictionary<string, List<object>> into, Dictionary<string, List<object>> opposite, string propertyName, object value)
        {
            List<object> items;
            if (opposite.TryGetValue(propertyName, out items) && items.Remove(value))
            {
                if (items.Count == 0)
                {
                    opposite.Remove(propertyName);
                }
                return;
            }
            if (!into.TryGetValue(propertyName, out items))
            {
                into[propertyName] = items = new List<object>();
            }
            if (!items.Contains(value))
            {
                items.Add(value);
            }
        }

        private void OnObjectStateChanging(ObjectState newState)
        {
            if (ObjectStateChanging != null)
            {
                ObjectStateChanging(this, new ObjectStateChangingEventArgs { NewState = newState });
            }
        }
    }

    /// <summary>
    /// Data of the ObjectChangeTracker.ObjectStateChanging event
    /// </summary>
    public class ObjectStateChangingEventArgs : EventArgs
    {
        /// <summary>
        /// The state the entity is about to take
        /// </summary>
        public ObjectState NewState { get; set; }
    }

    /// <summary>
    /// Collection of related entities. Clear removes the items one at a time so that the owner's
    /// fixup sees each removal, and an item already present is not added twice.
    /// </summary>
    public class TrackableCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            new List<T>(this).ForEach(t => Remove(t));
        }

        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }

    /// <summary>
    /// Tracking operations on any self-tracking entity
    /// </summary>
    public static class ObjectWithChangeTrackerExtensions
    {
        /// <summary>
        /// Turns change tracking on
        /// </summary>
        public static void StartTracking(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Turns tracking on and marks the entity Deleted; related entities hooked to its
        /// ObjectStateChanging event are deleted or detached by their handlers.
        /// </summary>
        public static T MarkAsDeleted<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Deleted;
            return trackingItem;
        }

        /// <summary>
        /// Turns tracking on and marks the entity Unchanged
        /// </summary>
        public static T MarkAsUnchanged<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Unchanged;
            return trackingItem;
        }

        /// <summary>
        /// Forgets the recorded changes; the entity becomes Unchanged
        /// </summary>
        public static void AcceptChanges(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.AcceptChanges();
        }
    }
}
