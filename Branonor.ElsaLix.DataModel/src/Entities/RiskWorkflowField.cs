/*
 * Holds a tracked entity that points to one ArtifactField both by the integer ArtifactFieldId and
 * by the object reference, and keeps those two and the field's RiskWorkflowFields list in
 * agreement. Setting the reference runs FixupArtifactField, which moves this entity from the old
 * field's list to the new one, copies the field's id into ArtifactFieldId and records the previous
 * reference with the tracker. Setting the id to one that differs from the loaded field drops the
 * reference. Edits mark the lazily created ChangeTracker Modified unless the entity is Added or
 * Deleted. Deserialization suspends fixup and enables tracking only at the end.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArtifactField))]
    public class RiskWorkflowField : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int RiskWorkflowFieldId
        {
            get { return _riskWorkflowFieldId; }
            set
            {
                if (_riskWorkflowFieldId != value)
                {
                    // The key can change only while untracked or Added: with tracking on and state
                    // Unchanged, changing 12 to 13 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'RiskWorkflowFieldId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskWorkflowFieldId = value;
                    OnPropertyChanged("RiskWorkflowFieldId");
                }
            }
        }
        private int _riskWorkflowFieldId;

        [DataMember]
        public int ArtifactFieldId
        {
            get { return _artifactFieldId; }
            set
            {
                if (_artifactFieldId != value)
                {
                    // The old id goes to the tracker before the field is overwritten, so the value
                    // being replaced is what gets recorded.
                    ChangeTracker.RecordOriginalValue("ArtifactFieldId", _artifactFieldId);
                    // While reading, the id and the reference arrive separately, so they are not
                    // compared.
                    if (!IsDeserializing)
                    {
                        // A loaded field with another id no longer matches: with ArtifactField id
                        // 3 and ArtifactFieldId set to 8, the reference becomes null, its fixup
                        // takes this entity out of that field's list, and then 8 is stored. With a
                        // matching id or no loaded field, the reference is kept.
                        if (ArtifactField != null && ArtifactField.ArtifactFieldId != value)
                        {
                            ArtifactField = null;
                        }
                    }
                    _artifactFieldId = value;
                    OnPropertyChanged("ArtifactFieldId");
                }
            }
        }
        private int _artifactFieldId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public ArtifactField ArtifactField
        {
            get { return _artifactField; }
            set
            {
                if (!ReferenceEquals(_artifactField, value))
                {
                    // The new reference is stored before fixup, so FixupArtifactField reads the
                    // current value through the property and gets the old one as its argument.
                    var previousValue = _artifactField;
                    _artifactField = value;
                    FixupArtifactField(previousValue);
                    OnNavigationPropertyChanged("ArtifactField");
                }
            }
        }
        private ArtifactField _artifactField;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; an Unchanged entity becomes Modified on any primitive
            // change.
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
        /// A reference change only notifies; its original value is handled in FixupArtifactField
        /// instead.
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
                    // Hooked as soon as the tracker exists so a delete detaches the field.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the delete handler to the newly assigned tracker.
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
            // On a move to Deleted, this entity lets go of its ArtifactField; other transitions
            // are ignored.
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
            // Tracking starts only after reading; from then on, key changes require the Added
            // state.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Any state other than Deleted leaves this entity untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter, so fixup removes this entity from the field's list and
            // records the old reference; ArtifactFieldId keeps its value because the id is copied
            // only when a field is set.
            ArtifactField = null;
        }

        #endregion

        #region Association Fixup

        private void FixupArtifactField(ArtifactField previousValue)
        {
            // During reading, both ends come from the stream, so nothing is rewired.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks stop a removal of an entry that is not there and an add that
            // would duplicate one.
            if (previousValue != null && previousValue.RiskWorkflowFields.Contains(this))
            {
                previousValue.RiskWorkflowFields.Remove(this);
            }

            if (ArtifactField != null)
            {
                if (!ArtifactField.RiskWorkflowFields.Contains(this))
                {
                    ArtifactField.RiskWorkflowFields.Add(this);
                }
                // The id is copied through its property; since it now equals the field's own id,
                // that setter keeps the reference it was just given.
                if (ArtifactFieldId != ArtifactField.ArtifactFieldId)
                {
                    ArtifactFieldId = ArtifactField.ArtifactFieldId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the reference now held, the change has been undone:
                // original A, set to B records A, and setting back to A removes the entry.
                // Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactField")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ArtifactField"], ArtifactField))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactField");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactField", previousValue);
                }
                // A field newly attached to a tracked entity is started tracking as well.
                if (ArtifactField != null && !ArtifactField.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArtifactField.StartTracking();
                }
            }
        }

        #endregion
    }
}
