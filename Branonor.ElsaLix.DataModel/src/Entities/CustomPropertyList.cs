/*
 * Holds a list entity whose CustomPropertyValue children can be attached in two separate roles: as
 * its values, or as values it depends upon. Each role has its own lazily created collection and
 * fixup handler. The handler for Values sets or clears a child's List reference, and the one for
 * DependentUponValues sets or clears its DependentList reference. Once tracking is on, each
 * handler also reports changes to this entity's tracker under its own collection name.
 * Deserialization callbacks pause fixup and then enable tracking, and a tracker move to Deleted
 * clears both collections.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Reference preservation lets values that point back to this list be serialized without
    /// duplication. KnownType admits CustomPropertyValue into the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(CustomPropertyValue))]
    public class CustomPropertyList : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key value. It is changeable while untracked, or while tracked in the Added state.
        /// Setting the same number is ignored.
        /// </summary>
        [DataMember]
        public int CustomPropertyListId
        {
            get { return _customPropertyListId; }
            set
            {
                if (_customPropertyListId != value)
                {
                    // Example: a deserialized list with Id 3 is tracked, so assigning 4 throws
                    // unless its state is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CustomPropertyListId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _customPropertyListId = value;
                    OnPropertyChanged("CustomPropertyListId");
                }
            }
        }
        private int _customPropertyListId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<CustomPropertyValue> Values
        {
            // First access builds an empty collection and hooks FixupValues, so Values is never
            // null and every membership change updates the item's List reference.
            get
            {
                if (_values == null)
                {
                    _values = new TrackableCollection<CustomPropertyValue>();
                    _values.CollectionChanged += FixupValues;
                }
                return _values;
            }
            // Allowed only with tracking off. The FixupValues subscription moves from the previous
            // collection to the assigned one, and a null assignment leaves no collection until the
            // next read recreates one. Items already in the assigned collection are not fixed up
            // by this setter.
            set
            {
                if (!ReferenceEquals(_values, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_values != null)
                    {
                        _values.CollectionChanged -= FixupValues;
                    }
                    _values = value;
                    if (_values != null)
                    {
                        _values.CollectionChanged += FixupValues;
                    }
                    // Raises notification only; the entity is not marked Modified for a collection
                    // swap.
                    OnNavigationPropertyChanged("Values");
                }
            }
        }
        private TrackableCollection<CustomPropertyValue> _values;

        [DataMember]
        public TrackableCollection<CustomPropertyValue> DependentUponValues
        {
            // Second collection of the same value type. It uses a separate handler so that
            // membership here drives DependentList, not List.
            get
            {
                if (_dependentUponValues == null)
                {
                    _dependentUponValues = new TrackableCollection<CustomPropertyValue>();
                    _dependentUponValues.CollectionChanged += FixupDependentUponValues;
                }
                return _dependentUponValues;
            }
            // Same replacement rules as Values: rejected while tracking, handler moved from the
            // old instance to the new one.
            set
            {
                if (!ReferenceEquals(_dependentUponValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_dependentUponValues != null)
                    {
                        _dependentUponValues.CollectionChanged -= FixupDependentUponValues;
                    }
                    _dependentUponValues = value;
                    if (_dependentUponValues != null)
                    {
                        _dependentUponValues.CollectionChanged += FixupDependentUponValues;
                    }
                    OnNavigationPropertyChanged("DependentUponValues");
                }
            }
        }
        private TrackableCollection<CustomPropertyValue> _dependentUponValues;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Scalar changes move the tracker to Modified unless it is Added or Deleted, so a new list
        /// stays new and a deleted one stays deleted. This does not depend on tracking being
        /// enabled.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Notifies without altering tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscription is exposed only through the interface; the backing private event is null
        /// when nobody listens.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Lazily created so an entity always has a tracker. Being a data member, it is serialized
        /// with the entity.
        /// </summary>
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
            // Rewires the delete handler to whichever tracker is current; null is accepted, and a
            // new tracker appears on the next read.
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
        /// On a move to Deleted, both collections are cleared, which detaches the values in both
        /// roles through their change events.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only between the two serialization callbacks; both fixup handlers return immediately
        /// while it is true.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after this list is fully read. Enabling tracking only now keeps the serializer's
        /// assignments from being recorded or rejected.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Both getters create collections if missing, so clearing is safe to call on a fresh
        /// instance.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Values.Clear();
            DependentUponValues.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps CustomPropertyValue.List in step with membership of Values.
        /// </summary>
        private void FixupValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CustomPropertyValue item in e.NewItems)
                {
                    // Every added value gets this list as its List, whether or not tracking is on.
                    item.List = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked value added to a tracked list starts tracking before the
                        // list records the addition under the name Values.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Values", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CustomPropertyValue item in e.OldItems)
                {
                    // Cleared only if it still points here, so a value already moved to another
                    // list keeps that link.
                    if (ReferenceEquals(item.List, this))
                    {
                        item.List = null;
                    }
                    // Without tracking, removal only clears the back reference.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Values", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupValues but for the DependentUponValues role. A value in both
        /// collections of one list has each reference handled independently.
        /// </summary>
        private void FixupDependentUponValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CustomPropertyValue item in e.NewItems)
                {
                    // Sets DependentList, leaving the item's List reference untouched.
                    item.DependentList = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded under the name DependentUponValues, separately from Values.
                        ChangeTracker.RecordAdditionToCollectionProperties("DependentUponValues", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (CustomPropertyValue item in e.OldItems)
                {
                    // Only a DependentList that still refers to this list is cleared.
                    if (ReferenceEquals(item.DependentList, this))
                    {
                        item.DependentList = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DependentUponValues", item);
                    }
                }
            }
        }

        #endregion
    }
}
