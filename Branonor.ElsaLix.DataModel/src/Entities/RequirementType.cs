/*
 * Represents a requirement type as a tracked entity with one key and a collection of the
 * Requirements of that type. The collection is created on first read and raises CollectionChanged
 * into FixupRequirements. That handler sets Type on each added Requirement and, for each removed
 * one, clears Type if it still points here. When tracking is on, additions and removals are
 * recorded on the ChangeTracker and the collection cannot be swapped. Entering Deleted empties the
 * collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Requirement))]
    public class RequirementType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int RequirementTypeId
        {
            get { return _requirementTypeId; }
            set
            {
                if (_requirementTypeId != value)
                {
                    // The key may change only while tracking is off or the entity is Added;
                    // otherwise the setter throws before anything changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RequirementTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _requirementTypeId = value;
                    OnPropertyChanged("RequirementTypeId");
                }
            }
        }
        private int _requirementTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Requirement> Requirements
        {
            get
            {
                // Lazy creation attaches FixupRequirements before any item can be added, so no
                // addition skips the fixup.
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<Requirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    // The collection may be replaced only before tracking starts, since per-item
                    // records are taken only through CollectionChanged.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits to the
                    // old collection no longer reach this entity.
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<Requirement> _requirements;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; Unchanged or Modified becomes Modified.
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
                // The tracker is created on first read with HandleObjectStateChanging already
                // attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker, so only the current tracker's move to
                // Deleted empties Requirements.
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
            // A type that moves to Deleted drops its link to its Requirements by emptying the
            // collection.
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
            // Tracking starts only once reading is done, which from then on also blocks replacing
            // Requirements.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Requirements.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While reading, items are added without fixup, leaving each Requirement's Type as it
            // was read.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Requirement item in e.NewItems)
                {
                    // Type is set first; then, if this entity tracks, the item is made to track
                    // and the addition is recorded.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Requirement item in e.OldItems)
                {
                    // Type is cleared only if it still points here. A Requirement already assigned
                    // to another type keeps that type when it leaves this collection.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    // The removal is recorded even when Type was left unchanged.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        #endregion
    }
}
