/*
 * Represents one step of a requirement as a tracked, serializable entity holding its own key and
 * the key of its Requirement. RequirementId and the Requirement reference are kept consistent in
 * both directions. Changing the key detaches a Requirement whose key differs. Setting Requirement
 * copies its key and moves this step between the old and the new Requirement's Steps collections.
 * While IsDeserializing is true these fixups are skipped, tracking switches on when reading ends,
 * and entering Deleted clears Requirement.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Requirement))]
    public class RequirementStep : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int RequirementStepId
        {
            get { return _requirementStepId; }
            set
            {
                if (_requirementStepId != value)
                {
                    // The key may change only while tracking is off or the step is Added;
                    // otherwise the setter throws and the value is kept.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'RequirementStepId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _requirementStepId = value;
                    OnPropertyChanged("RequirementStepId");
                }
            }
        }
        private int _requirementStepId;

        [DataMember]
        public int RequirementId
        {
            get { return _requirementId; }
            set
            {
                if (_requirementId != value)
                {
                    // The old foreign key is recorded before the field changes, so the tracker
                    // receives the value as it was.
                    ChangeTracker.RecordOriginalValue("RequirementId", _requirementId);
                    if (!IsDeserializing)
                    {
                        // A loaded Requirement with a different key is dropped. For example, with
                        // Requirement.RequirementId 4, setting RequirementId to 5 leaves
                        // Requirement null, which removes this step from that Requirement's Steps.
                        // While reading, the check is skipped and Requirement stays as it was
                        // read.
                        if (Requirement != null && Requirement.RequirementId != value)
                        {
                            Requirement = null;
                        }
                    }
                    _requirementId = value;
                    OnPropertyChanged("RequirementId");
                }
            }
        }
        private int _requirementId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Requirement Requirement
        {
            get { return _requirement; }
            set
            {
                if (!ReferenceEquals(_requirement, value))
                {
                    var previousValue = _requirement;
                    // The field is assigned before the fixup, which reads the new value through
                    // the property and receives the old one as its argument.
                    _requirement = value;
                    FixupRequirement(previousValue);
                    // Only the event is raised; the step becomes Modified through any
                    // RequirementId change that the fixup makes.
                    OnNavigationPropertyChanged("Requirement");
                }
            }
        }
        private Requirement _requirement;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept, so an edit never turns a new or deleted step into
            // Modified.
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
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker, so only the current tracker's move to
                // Deleted clears Requirement.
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
            // After reading, IsDeserializing is cleared and tracking starts, so later edits run
            // the fixup and tracking branches.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Requirement = null;
        }

        #endregion

        #region Association Fixup

        private void FixupRequirement(Requirement previousValue)
        {
            // While reading, the link is left as serialized, without touching Steps on either
            // Requirement.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep Steps free of duplicates and avoid removing an entry that
            // is not present.
            if (previousValue != null && previousValue.Steps.Contains(this))
            {
                previousValue.Steps.Remove(this);
            }

            if (Requirement != null)
            {
                if (!Requirement.Steps.Contains(this))
                {
                    Requirement.Steps.Add(this);
                }
                // The key is copied so the two stay equal. The RequirementId setter then sees a
                // matching key and keeps Requirement, so the setters do not loop. For example,
                // attaching a Requirement with RequirementId 8 sets RequirementId to 8.
                if (RequirementId != Requirement.RequirementId)
                {
                    RequirementId = Requirement.RequirementId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting Requirement back to the recorded original drops the entry; any other
                // change records the previous reference. For example, moving from A to B records
                // A, and moving back to A removes the record.
                if (ChangeTracker.OriginalValues.ContainsKey("Requirement")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Requirement"], Requirement))
                {
                    ChangeTracker.OriginalValues.Remove("Requirement");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Requirement", previousValue);
                }
                // A Requirement linked to a tracked step is made to track as well, so both ends of
                // the link record their changes.
                if (Requirement != null && !Requirement.ChangeTracker.ChangeTrackingEnabled)
                {
                    Requirement.StartTracking();
                }
            }
        }

        #endregion
    }
}
