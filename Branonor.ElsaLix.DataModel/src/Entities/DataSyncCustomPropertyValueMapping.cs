/*
 * Associates a mapping with one CustomPropertyValue and keeps that association mirrored in the
 * value's DataSyncMappings while recording changes. Writing CustomPropertyValue invokes
 * FixupCustomPropertyValue, which detaches this object from the previous value's collection,
 * attaches it to the new one, aligns CustomPropertyValueId and logs the earlier reference as an
 * original value. Writing a CustomPropertyValueId that differs from the attached value's id nulls
 * the reference through the same fixup. A lazily created ChangeTracker feeds delete events back to
 * clear the reference. Serialization callbacks pause fixup while reading, then turn tracking on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference lets the same object appear on both ends of the association without being
    /// serialized twice; KnownType names CustomPropertyValue for the serializer.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(CustomPropertyValue))]
    public class DataSyncCustomPropertyValueMapping : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int DataSyncCustomPropertyValueMappingId
        {
            get { return _dataSyncCustomPropertyValueMappingId; }
            set
            {
                // Because equality is checked first, setting the current key is harmless. A
                // different key on a tracked, non-Added object throws. Example: an Unchanged row
                // changing from 2 to 6 fails, while an Added row takes 6.
                if (_dataSyncCustomPropertyValueMappingId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DataSyncCustomPropertyValueMappingId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dataSyncCustomPropertyValueMappingId = value;
                    OnPropertyChanged("DataSyncCustomPropertyValueMappingId");
                }
            }
        }
        private int _dataSyncCustomPropertyValueMappingId;

        [DataMember]
        public int CustomPropertyValueId
        {
            get { return _customPropertyValueId; }
            set
            {
                if (_customPropertyValueId != value)
                {
                    // The outgoing id is reported to the tracker ahead of the update.
                    ChangeTracker.RecordOriginalValue("CustomPropertyValueId", _customPropertyValueId);
                    if (!IsDeserializing)
                    {
                        // Example: the attached value has id 30 and 31 is assigned. The reference
                        // is nulled, which removes this object from value 30's DataSyncMappings,
                        // and the stored id becomes 31. While deserializing, the reference is left
                        // as read.
                        if (CustomPropertyValue != null && CustomPropertyValue.CustomPropertyValueId != value)
                        {
                            CustomPropertyValue = null;
                        }
                    }
                    _customPropertyValueId = value;
                    OnPropertyChanged("CustomPropertyValueId");
                }
            }
        }
        private int _customPropertyValueId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public CustomPropertyValue CustomPropertyValue
        {
            get { return _customPropertyValue; }
            set
            {
                // ReferenceEquals means a distinct but equal-looking instance still counts as a
                // new value and goes through fixup.
                if (!ReferenceEquals(_customPropertyValue, value))
                {
                    var previousValue = _customPropertyValue;
                    _customPropertyValue = value;
                    FixupCustomPropertyValue(previousValue);
                    OnNavigationPropertyChanged("CustomPropertyValue");
                }
            }
        }
        private CustomPropertyValue _customPropertyValue;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Marks an Unchanged object Modified, never overriding Added or Deleted, then notifies
            // listeners; tracking being off does not skip the state change.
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
        /// Reference changes only notify listeners; any resulting id change marks the state through
        /// OnPropertyChanged instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: handlers attach only via an INotifyPropertyChanged cast and are
        /// stored in _propertyChanged.
        /// </summary>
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
                // The first read builds the tracker and subscribes HandleObjectStateChanging, so a
                // tracker always exists once ChangeTracker is touched.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the subscription with it; a null assignment simply lets
                // the getter build a new one later.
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
            // Deletion is the only state that triggers clearing; the cleared reference also drops
            // this row from the value's DataSyncMappings.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set to true only between OnDeserializing and OnDeserialized; while true, the setter and
        /// fixup skip collection and key alignment.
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
            // After reading, tracking is enabled, so key changes are guarded and fixups begin
            // recording original references.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only Deleted cascades here; all other parent transitions are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Uses the property setter rather than the field, so the fixup also updates the
            // value's DataSyncMappings.
            CustomPropertyValue = null;
        }

        #endregion

        #region Association Fixup

        private void FixupCustomPropertyValue(CustomPropertyValue previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removal happens only if the old value still lists this object, and the add below is
            // skipped when the object is already present.
            if (previousValue != null && previousValue.DataSyncMappings.Contains(this))
            {
                previousValue.DataSyncMappings.Remove(this);
            }

            if (CustomPropertyValue != null)
            {
                if (!CustomPropertyValue.DataSyncMappings.Contains(this))
                {
                    CustomPropertyValue.DataSyncMappings.Add(this);
                }
                // The id is aligned through the setter without losing the reference, since the ids
                // now agree. Example: value 44 attached with CustomPropertyValueId 3 sets it to
                // 44.
                if (CustomPropertyValueId != CustomPropertyValue.CustomPropertyValueId)
                {
                    CustomPropertyValueId = CustomPropertyValue.CustomPropertyValueId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original is V1. Changing to V2 stores V1, and returning to V1
                // matches the stored instance, so the entry is deleted as if nothing changed.
                if (ChangeTracker.OriginalValues.ContainsKey("CustomPropertyValue")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CustomPropertyValue"], CustomPropertyValue))
                {
                    ChangeTracker.OriginalValues.Remove("CustomPropertyValue");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CustomPropertyValue", previousValue);
                }
                // The new value starts tracking if it was not already, so edits made to it are
                // captured.
                if (CustomPropertyValue != null && !CustomPropertyValue.ChangeTracker.ChangeTrackingEnabled)
                {
                    CustomPropertyValue.StartTracking();
                }
            }
        }

        #endregion
    }
}
