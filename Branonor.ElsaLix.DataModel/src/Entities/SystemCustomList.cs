/*
 * Self-tracking custom list that owns a collection of SystemCustomPropertyDefinition items and
 * keeps each item's List back-reference in step with membership. The CustomProperties collection
 * is built lazily with FixupCustomProperties attached, and any replacement collection gets the
 * handler moved to it. Changes reported by the collection set or clear item.List, start tracking
 * new items, and record additions and removals. Primitive edits go through OnPropertyChanged,
 * which marks the list Modified, while navigation edits only raise PropertyChanged. A state change
 * to Deleted empties the collection, and the deserialization callbacks suspend fixup until
 * tracking is enabled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(SystemCustomPropertyDefinition))]
    public class SystemCustomList : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int CustomPropertyListId
        {
            get { return _customPropertyListId; }
            set
            {
                if (_customPropertyListId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CustomPropertyListId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _customPropertyListId = value;
                    // The guard allows a key change only when untracked or Added, so
                    // OnPropertyChanged then leaves an Added list Added and moves any other state
                    // to Modified.
                    OnPropertyChanged("CustomPropertyListId");
                }
            }
        }
        private int _customPropertyListId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<SystemCustomPropertyDefinition> CustomProperties
        {
            get
            {
                if (_customProperties == null)
                {
                    _customProperties = new TrackableCollection<SystemCustomPropertyDefinition>();
                    _customProperties.CollectionChanged += FixupCustomProperties;
                }
                return _customProperties;
            }
            set
            {
                if (!ReferenceEquals(_customProperties, value))
                {
                    // The whole collection can be swapped only while tracking is off, for instance
                    // before OnDeserialized enables it; with tracking on, callers must edit the
                    // existing collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves with the collection, so edits to a discarded collection no
                    // longer rewrite item.List.
                    if (_customProperties != null)
                    {
                        _customProperties.CollectionChanged -= FixupCustomProperties;
                    }
                    _customProperties = value;
                    if (_customProperties != null)
                    {
                        _customProperties.CollectionChanged += FixupCustomProperties;
                    }
                    OnNavigationPropertyChanged("CustomProperties");
                }
            }
        }
        private TrackableCollection<SystemCustomPropertyDefinition> _customProperties;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are left as they are; for example, an Unchanged list
            // becomes Modified while an Added one stays Added.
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
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing at creation means deletion clears CustomProperties even for a
                    // tracker created on demand.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Runs on deletion; whatever removal the collection reports reaches
            // FixupCustomProperties, which detaches each reported item.
            CustomProperties.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so populating the collection from the stream touches
            // neither the items nor the tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Worked case: adding definition D with tracking on sets D.List to this list,
                // starts D tracking if it was not already, and records D under CustomProperties as
                // an addition.
                foreach (SystemCustomPropertyDefinition item in e.NewItems)
                {
                    item.List = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CustomProperties", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SystemCustomPropertyDefinition item in e.OldItems)
                {
                    // The back-reference is cleared only if it still names this list; an item
                    // already reassigned to another list keeps its new owner.
                    if (ReferenceEquals(item.List, this))
                    {
                        item.List = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is on, mirroring the addition
                        // branch.
                        ChangeTracker.RecordRemovalFromCollectionProperties("CustomProperties", item);
                    }
                }
            }
        }

        #endregion
    }
}
