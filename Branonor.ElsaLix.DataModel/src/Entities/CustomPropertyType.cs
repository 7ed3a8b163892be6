/*
 * Holds a custom property type that owns a collection of SystemCustomPropertyDefinition entries,
 * each of which refers back to it through its Type property. The collection is created on first
 * read and wired to a fixup handler, which sets or clears Type and, once tracking is on, reports
 * changes to this entity's tracker. Name changes pass the previous value to the tracker before
 * overwriting it, and both scalar properties mark the entity Modified unless it is Added or
 * Deleted. Deserialization callbacks suspend fixup and then enable tracking, and moving to Deleted
 * clears the collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Reference preservation lets definitions that point back here be serialized once; KnownType
    /// admits SystemCustomPropertyDefinition into the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(SystemCustomPropertyDefinition))]
    public class CustomPropertyType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key value, changeable while untracked or while tracked in the Added state. Assigning the
        /// current value does nothing.
        /// </summary>
        [DataMember]
        public int CustomPropertyTypeId
        {
            get { return _customPropertyTypeId; }
            set
            {
                if (_customPropertyTypeId != value)
                {
                    // Example: a tracked type in Modified state throws when its Id goes from 1 to
                    // 2; in Added state the change goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CustomPropertyTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _customPropertyTypeId = value;
                    OnPropertyChanged("CustomPropertyTypeId");
                }
            }
        }
        private int _customPropertyTypeId;

        /// <summary>
        /// Unlike the key, Name has no tracking restriction. Each change instead hands the tracker
        /// the value being replaced.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String inequality compares contents, so assigning an equal string records
                // nothing.
                if (_name != value)
                {
                    // Must run before the field is overwritten, or the tracker would receive the
                    // new value. Example: "A" to "B" records ("Name", "A"), stores "B", then marks
                    // the entity Modified.
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<SystemCustomPropertyDefinition> GlobalCustomProperties
        {
            // Lazily created and hooked to FixupGlobalCustomProperties, so reads never return null
            // and each added or removed definition gets its Type updated.
            get
            {
                if (_globalCustomProperties == null)
                {
                    _globalCustomProperties = new TrackableCollection<SystemCustomPropertyDefinition>();
                    _globalCustomProperties.CollectionChanged += FixupGlobalCustomProperties;
                }
                return _globalCustomProperties;
            }
            // Replacement is refused while tracking. Otherwise the handler moves to the new
            // collection, whose existing items are not fixed up.
            set
            {
                if (!ReferenceEquals(_globalCustomProperties, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_globalCustomProperties != null)
                    {
                        _globalCustomProperties.CollectionChanged -= FixupGlobalCustomProperties;
                    }
                    _globalCustomProperties = value;
                    if (_globalCustomProperties != null)
                    {
                        _globalCustomProperties.CollectionChanged += FixupGlobalCustomProperties;
                    }
                    OnNavigationPropertyChanged("GlobalCustomProperties");
                }
            }
        }
        private TrackableCollection<SystemCustomPropertyDefinition> _globalCustomProperties;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted states are left as they are; any other state becomes Modified before
        /// listeners hear of the change.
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
        /// Collection replacement notifies but leaves tracker state alone.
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

        /// <summary>
        /// Lazily created and serialized with the entity; the setter moves the delete subscription
        /// so only the current tracker triggers clearing.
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
        /// When the tracker moves to Deleted, every definition is detached from this type by
        /// clearing the collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Guards the fixup handler while the serializer populates the collection.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking begins only after deserialization, so rebuilt state is not recorded as changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            GlobalCustomProperties.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps each definition's Type in line with its membership of GlobalCustomProperties.
        /// </summary>
        private void FixupGlobalCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SystemCustomPropertyDefinition item in e.NewItems)
                {
                    // Set for each added definition whether or not tracking is on.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A definition joining a tracked type starts tracking first, then the
                        // addition is recorded under GlobalCustomProperties.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GlobalCustomProperties", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SystemCustomPropertyDefinition item in e.OldItems)
                {
                    // Left unchanged if the definition already points at a different type.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    // Removal is recorded only while tracking; otherwise only Type is cleared.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GlobalCustomProperties", item);
                    }
                }
            }
        }

        #endregion
    }
}
