/*
 * Holds a ProjectGroupRequirementUser row whose ProjectGroupRequirementId key value and
 * ProjectGroupRequirement reference are kept in step with each other and with the requirement's
 * TST_PROJECT_GROUP_REQUIREMENT_USER collection. Setting the reference runs
 * FixupProjectGroupRequirement, which moves this row between collections, copies the requirement's
 * id into ProjectGroupRequirementId and records the old reference with the change tracker. Setting
 * ProjectGroupRequirementId to an id the current reference does not carry drops the reference.
 * Fixup is skipped during deserialization, and a move to the Deleted state clears the reference.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProjectGroupRequirement))]
    public class ProjectGroupRequirementUser : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ProjectGroupRequirementUserId
        {
            get { return _projectGroupRequirementUserId; }
            set
            {
                // Reassigning the same id is a no-op; any other value is checked against the key
                // rule below.
                if (_projectGroupRequirementUserId != value)
                {
                    // A tracked row in any state other than Added rejects a new id; an untracked
                    // row accepts it and reports it through OnPropertyChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectGroupRequirementUserId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectGroupRequirementUserId = value;
                    OnPropertyChanged("ProjectGroupRequirementUserId");
                }
            }
        }
        private int _projectGroupRequirementUserId;

        [DataMember]
        public int ProjectGroupRequirementId
        {
            get { return _projectGroupRequirementId; }
            set
            {
                if (_projectGroupRequirementId != value)
                {
                    // The old id is handed to the tracker before anything changes, so an id set
                    // later by the fixup is recorded the same way.
                    ChangeTracker.RecordOriginalValue("ProjectGroupRequirementId", _projectGroupRequirementId);
                    if (!IsDeserializing)
                    {
                        // Keeps the reference from disagreeing with the id. If the reference
                        // points at requirement 7 and the id is set to 9, the reference is first
                        // set to null, which takes this row out of requirement 7's collection; the
                        // id then becomes 9. This step is skipped while deserializing.
                        if (ProjectGroupRequirement != null && ProjectGroupRequirement.ProjectGroupRequirementId != value)
                        {
                            ProjectGroupRequirement = null;
                        }
                    }
                    _projectGroupRequirementId = value;
                    OnPropertyChanged("ProjectGroupRequirementId");
                }
            }
        }
        private int _projectGroupRequirementId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public ProjectGroupRequirement ProjectGroupRequirement
        {
            get { return _projectGroupRequirement; }
            set
            {
                // Assigning the object already held does nothing, so no fixup or notification
                // runs.
                if (!ReferenceEquals(_projectGroupRequirement, value))
                {
                    // The field is updated before the fixup runs so the fixup sees the new
                    // reference; the previous one is passed along so it can be unlinked.
                    var previousValue = _projectGroupRequirement;
                    _projectGroupRequirement = value;
                    FixupProjectGroupRequirement(previousValue);
                    OnNavigationPropertyChanged("ProjectGroupRequirement");
                }
            }
        }
        private ProjectGroupRequirement _projectGroupRequirement;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Id changes mark the row Modified unless it is Added or Deleted; reference changes only
        /// notify listeners through OnNavigationPropertyChanged.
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
                // Created lazily with HandleObjectStateChanging attached, so a move to Deleted
                // clears the reference even on a fresh tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A tracker assigned from outside takes over the handler from the previous
                // tracker.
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

        /// <summary>
        /// While IsDeserializing is true, both the id setter's consistency check and
        /// FixupProjectGroupRequirement are skipped.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized row comes out tracked, which guards its key from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted cascades; any other state change of the parent leaves this
            // row alone.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Assigning null runs the fixup, which takes this row out of the requirement's
            // collection; ProjectGroupRequirementId keeps its value.
            ProjectGroupRequirement = null;
        }

        #endregion

        #region Association Fixup

        private void FixupProjectGroupRequirement(ProjectGroupRequirement previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the row from being removed or added twice when the
            // collection already reflects the change.
            if (previousValue != null && previousValue.TST_PROJECT_GROUP_REQUIREMENT_USER.Contains(this))
            {
                previousValue.TST_PROJECT_GROUP_REQUIREMENT_USER.Remove(this);
            }

            // Only a non-null reference updates the collection and the id; after setting null,
            // ProjectGroupRequirementId stays as it was.
            if (ProjectGroupRequirement != null)
            {
                if (!ProjectGroupRequirement.TST_PROJECT_GROUP_REQUIREMENT_USER.Contains(this))
                {
                    ProjectGroupRequirement.TST_PROJECT_GROUP_REQUIREMENT_USER.Add(this);
                }
                if (ProjectGroupRequirementId != ProjectGroupRequirement.ProjectGroupRequirementId)
                {
                    // Assigning the id here goes through its setter, whose check finds that the
                    // reference already carries the new id and so keeps it.
                    ProjectGroupRequirementId = ProjectGroupRequirement.ProjectGroupRequirementId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to the recorded original cancels that record instead
                // of adding another: moving from A to B records A, and moving back to A removes
                // the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGroupRequirement")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ProjectGroupRequirement"], ProjectGroupRequirement))
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGroupRequirement");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupRequirement", previousValue);
                }
                // A requirement attached to a tracked row becomes tracked too.
                if (ProjectGroupRequirement != null && !ProjectGroupRequirement.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGroupRequirement.StartTracking();
                }
            }
        }

        #endregion
    }
}
