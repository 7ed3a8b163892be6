/*
 * Self-tracking option value tied to one SystemCustomPropertyDefinition through both the
 * CustomProperty reference and the CustomPropertyId foreign key, with the definition's
 * OptionValues collection as the other end. Setting CustomProperty runs FixupCustomProperty, which
 * moves this option between OptionValues collections, copies the definition's id into
 * CustomPropertyId, and records the prior definition. Setting CustomPropertyId to an id that
 * disagrees with the current definition drops the reference instead. Scalar setters record their
 * old value before changing and call OnPropertyChanged to mark the entity Modified. Deletion
 * clears CustomProperty, and deserialization suspends the fixups until tracking is enabled.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(SystemCustomPropertyDefinition))]
    public class SystemCustomPropertyOption : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int SystemCustomPropertyOptionId
        {
            get { return _systemCustomPropertyOptionId; }
            set
            {
                if (_systemCustomPropertyOptionId != value)
                {
                    // Key edits are refused while tracked unless the option is still Added; an
                    // accepted edit still passes through OnPropertyChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'SystemCustomPropertyOptionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _systemCustomPropertyOptionId = value;
                    OnPropertyChanged("SystemCustomPropertyOptionId");
                }
            }
        }
        private int _systemCustomPropertyOptionId;

        [DataMember]
        public int CustomPropertyId
        {
            get { return _customPropertyId; }
            set
            {
                if (_customPropertyId != value)
                {
                    // The old id is recorded before anything else changes, including the
                    // navigation reset below.
                    ChangeTracker.RecordOriginalValue("CustomPropertyId", _customPropertyId);
                    // Reconciliation with CustomProperty is skipped while deserializing, so an id
                    // read from the stream never discards a reference read alongside it.
                    if (!IsDeserializing)
                    {
                        // Worked case: CustomProperty has id 5 and the id is set to 7.
                        // CustomProperty becomes null, whose fixup removes this option from
                        // definition 5's OptionValues, and then the field takes 7.
                        if (CustomProperty != null && CustomProperty.CustomPropertyId != value)
                        {
                            CustomProperty = null;
                        }
                    }
                    _customPropertyId = value;
                    OnPropertyChanged("CustomPropertyId");
                }
            }
        }
        private int _customPropertyId;

        [DataMember]
        public int CustomPropertyOptionId
        {
            get { return _customPropertyOptionId; }
            set
            {
                if (_customPropertyOptionId != value)
                {
                    // No navigation property backs this id, so only the original value and change
                    // notification are handled.
                    ChangeTracker.RecordOriginalValue("CustomPropertyOptionId", _customPropertyOptionId);
                    _customPropertyOptionId = value;
                    OnPropertyChanged("CustomPropertyOptionId");
                }
            }
        }
        private int _customPropertyOptionId;

        [DataMember]
        public string Value
        {
            get { return _value; }
            set
            {
                // String comparison is by value, so assigning equal text records nothing and
                // leaves the state alone.
                if (_value != value)
                {
                    ChangeTracker.RecordOriginalValue("Value", _value);
                    _value = value;
                    OnPropertyChanged("Value");
                }
            }
        }
        private string _value;

        #endregion

        #region Navigation Properties

        [DataMember]
        public SystemCustomPropertyDefinition CustomProperty
        {
            get { return _customProperty; }
            set
            {
                if (!ReferenceEquals(_customProperty, value))
                {
                    // The new definition is stored before fixup so FixupCustomProperty can read it
                    // through CustomProperty, with the displaced one passed in.
                    var previousValue = _customProperty;
                    _customProperty = value;
                    FixupCustomProperty(previousValue);
                    OnNavigationPropertyChanged("CustomProperty");
                }
            }
        }
        private SystemCustomPropertyDefinition _customProperty;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Any state other than Added or Deleted becomes Modified; for example, Unchanged
            // becomes Modified while Added stays Added.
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
        /// Navigation changes raise PropertyChanged without setting Modified themselves; when the
        /// fixup changes CustomPropertyId, that setter's OnPropertyChanged does.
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
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Replacing the tracker moves the deletion handler to the new one; a null tracker
                // is simply left unsubscribed.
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
            CustomProperty = null;
        }

        #endregion

        #region Association Fixup

        private void FixupCustomProperty(SystemCustomPropertyDefinition previousValue)
        {
            // While the serializer is still filling members, neither collection membership nor the
            // foreign key is touched.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains guards keep the move idempotent when the collections are already in the
            // expected state.
            if (previousValue != null && previousValue.OptionValues.Contains(this))
            {
                previousValue.OptionValues.Remove(this);
            }

            if (CustomProperty != null)
            {
                if (!CustomProperty.OptionValues.Contains(this))
                {
                    CustomProperty.OptionValues.Add(this);
                }
                // Worked case: setting CustomProperty to definition 9 while CustomPropertyId is 4
                // calls the id setter. That setter records 4 as the original, keeps the reference
                // because the ids now match, and stores 9. Setting CustomProperty to null leaves
                // the id unchanged.
                if (CustomPropertyId != CustomProperty.CustomPropertyId)
                {
                    CustomPropertyId = CustomProperty.CustomPropertyId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original definition removes the original-value entry
                // instead of recording the intermediate one.
                if (ChangeTracker.OriginalValues.ContainsKey("CustomProperty")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CustomProperty"], CustomProperty))
                {
                    ChangeTracker.OriginalValues.Remove("CustomProperty");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CustomProperty", previousValue);
                }
                // A newly referenced definition that is not yet tracking is passed to
                // StartTracking.
                if (CustomProperty != null && !CustomProperty.ChangeTracker.ChangeTrackingEnabled)
                {
                    CustomProperty.StartTracking();
                }
            }
        }

        #endregion
    }
}
