/*
 * Represents one link between a ProjectGroupRequirement and a Requirement, typed by an
 * ArtifactLinkType, as a serializable self-tracking object whose key is the pair
 * ProjectGroupRequirementId and RequirementId. Each reference has a matching id property, and the
 * two are kept in step from both sides: assigning a reference runs a fixup that copies its id, and
 * assigning an id that differs from the current reference clears that reference. The fixups also
 * keep this object inside the referenced objects' collections and record the previous reference
 * while tracking is on. A Deleted transition on its own tracker clears all three references, and
 * HandleCascadeDelete answers a principal's Deleted transition by calling MarkAsDeleted.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference lets the serializer keep shared objects and back references, such as this object
    /// appearing again in the referenced objects' collections; the three KnownType entries allow
    /// those referenced types in the graph.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	[System.Runtime.Serialization.KnownType(typeof(Branonor.ElsaLix.DataModel.ArtifactLinkType))]
	[System.Runtime.Serialization.KnownType(typeof(Branonor.ElsaLix.DataModel.ProjectGroupRequirement))]
	[System.Runtime.Serialization.KnownType(typeof(Branonor.ElsaLix.DataModel.Requirement))]
    public class ProjectGroupRequirementProjectRequirement : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectGroupRequirementId
        {
            get
            {
                return _projectGroupRequirementId;
            }
            set
            {
                // An equal value returns early, which also ends the round trip when a fixup copies
                // an id that already matches.
                if (_projectGroupRequirementId != value)
                {
                    // Key guard: with tracking on and a state other than Added this throws, so a
                    // tracked Unchanged link cannot be re-keyed from 7 to 9, while an Added or
                    // untracked one can.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectGroupRequirementId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Outside deserialization, an id that no longer matches the current reference
                    // drops that reference. For example, with a ProjectGroupRequirement whose id
                    // is 7, setting 9 nulls the reference, and its fixup removes this object from
                    // the old one's ProjectRequirements. When FixupProjectGroupRequirement copies
                    // 7 itself, the ids match and the reference is kept.
                    if (!IsDeserializing)
                    {
                        if (this.ProjectGroupRequirement != null && this.ProjectGroupRequirement.ProjectGroupRequirementId != value)
                        {
                            this.ProjectGroupRequirement = null;
                        }
                    }
                    _projectGroupRequirementId = value;
                    OnPropertyChanged("ProjectGroupRequirementId");
                }
            }
        }
        private int _projectGroupRequirementId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RequirementId
        {
            get
            {
                return _requirementId;
            }
            set
            {
                if (_requirementId != value)
                {
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'RequirementId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Same rule for the Requirement side: an id differing from
                    // ProjectRequirement.RequirementId nulls ProjectRequirement before the new id
                    // is stored.
                    if (!IsDeserializing)
                    {
                        if (this.ProjectRequirement != null && this.ProjectRequirement.RequirementId != value)
                        {
                            this.ProjectRequirement = null;
                        }
                    }
                    _requirementId = value;
                    OnPropertyChanged("RequirementId");
                }
            }
        }
        private int _requirementId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtifactLinkTypeId
        {
            get
            {
                return _artifactLinkTypeId;
            }
            set
            {
                if (_artifactLinkTypeId != value)
                {
                    // This id is not part of the key, so there is no state guard; its old value is
                    // passed to the tracker, and a mismatching ArtifactLinkType is dropped as with
                    // the key ids.
                    this.ChangeTracker.RecordOriginalValue("ArtifactLinkTypeId", _artifactLinkTypeId);
                    if (!IsDeserializing)
                    {
                        if (this.ArtifactLinkType != null && this.ArtifactLinkType.ArtifactLinkTypeId != value)
                        {
                            this.ArtifactLinkType = null;
                        }
                    }
                    _artifactLinkTypeId = value;
                    OnPropertyChanged("ArtifactLinkTypeId");
                }
            }
        }
        private int _artifactLinkTypeId;

        #endregion

        #region Navigation Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.ArtifactLinkType ArtifactLinkType
        {
            get
            {
                return _artifactLinkType;
            }
            set
            {
                if (!ReferenceEquals(_artifactLinkType, value))
                {
                    // The previous reference is kept so the fixup can take this object out of that
                    // link type's collection after the field holds the new one.
                    var previousValue = _artifactLinkType;
                    _artifactLinkType = value;
                    FixupArtifactLinkType(previousValue);
                    OnNavigationPropertyChanged("ArtifactLinkType");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.ArtifactLinkType _artifactLinkType;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.ProjectGroupRequirement ProjectGroupRequirement
        {
            get
            {
                return _projectGroupRequirement;
            }
            set
            {
                if (!ReferenceEquals(_projectGroupRequirement, value))
                {
                    // Identifying relationship: with tracking on and a state other than Added, a
                    // non-null principal must have the same id as the current key. With
                    // ProjectGroupRequirementId 5 on an Unchanged link, assigning a
                    // ProjectGroupRequirement with id 5 or null passes, and one with id 6 throws.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added && value != null && this.ProjectGroupRequirementId != value.ProjectGroupRequirementId)
                    {
                        throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _projectGroupRequirement;
                    _projectGroupRequirement = value;
                    // The fixup runs after the field is set, because it reads
                    // ProjectGroupRequirement to add this object to the new principal and copy its
                    // id.
                    FixupProjectGroupRequirement(previousValue);
                    OnNavigationPropertyChanged("ProjectGroupRequirement");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.ProjectGroupRequirement _projectGroupRequirement;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.Requirement ProjectRequirement
        {
            get
            {
                return _projectRequirement;
            }
            set
            {
                if (!ReferenceEquals(_projectRequirement, value))
                {
                    // Same identifying check against RequirementId: with RequirementId 5 on a
                    // tracked non-Added link, only a Requirement with RequirementId 5, or null, is
                    // accepted.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added && value != null && this.RequirementId != value.RequirementId)
                    {
                        throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _projectRequirement;
                    _projectRequirement = value;
                    FixupProjectRequirement(previousValue);
                    OnNavigationPropertyChanged("ProjectRequirement");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.Requirement _projectRequirement;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted stay as they are; any other state becomes Modified, so an id
            // copied by a fixup on an Unchanged object marks it Modified.
            if (this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted)
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read and hooked to HandleObjectStateChanging, so the Deleted
                // handling works even when no tracker was assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows whichever tracker is attached; assigning null leaves none
                // until the next read creates one.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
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
                // Entering Deleted detaches this link from all three referenced objects.
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted reacts; any other state change of the principal is
            // ignored. The handler is internal, so other types in the same assembly can subscribe
            // it to a principal's ObjectStateChanging event.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs the matching fixup, which removes this object from the
            // former referenced object's collection and, while tracking, records that object as
            // the original value. A null principal always passes the identifying checks in the
            // setters.
            this.ArtifactLinkType = null;
            this.ProjectGroupRequirement = null;
            this.ProjectRequirement = null;
        }

        #endregion

        #region Association Fixup
    
        private void FixupArtifactLinkType(Branonor.ElsaLix.DataModel.ArtifactLinkType previousValue)
        {
            // During deserialization the serializer restores both sides, so no collection edits or
            // id copies happen.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check means a previous link type that no longer lists this object is
            // left untouched.
            if (previousValue != null && previousValue.ProjectGroupRequirementsToProjectRequirements.Contains(this))
            {
                previousValue.ProjectGroupRequirementsToProjectRequirements.Remove(this);
            }
    
            if (this.ArtifactLinkType != null)
            {
                // Adding only when absent avoids a duplicate entry when the link type's own
                // collection fixup has already added this object.
                if (!this.ArtifactLinkType.ProjectGroupRequirementsToProjectRequirements.Contains(this))
                {
                    this.ArtifactLinkType.ProjectGroupRequirementsToProjectRequirements.Add(this);
                }
                if (this.ArtifactLinkTypeId != this.ArtifactLinkType.ArtifactLinkTypeId)
                {
                    // The copy goes through the ArtifactLinkTypeId setter, which records the old
                    // id, finds ArtifactLinkType's id equal to the new value and so keeps the
                    // reference.
                    this.ArtifactLinkTypeId = this.ArtifactLinkType.ArtifactLinkTypeId;
                }
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original reference is the one now assigned, the change has been
                // undone and the entry is removed; otherwise the previous reference is recorded.
                // For example, after A is replaced by B, A is passed to RecordOriginalValue; if
                // the entry then holds A and A is assigned back, the entry is removed.
                if (this.ChangeTracker.OriginalValues.ContainsKey("ArtifactLinkType")
                    && (ReferenceEquals(this.ChangeTracker.OriginalValues["ArtifactLinkType"], this.ArtifactLinkType)))
                {
                    this.ChangeTracker.OriginalValues.Remove("ArtifactLinkType");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("ArtifactLinkType", previousValue);
                }
                if (this.ArtifactLinkType != null && !this.ArtifactLinkType.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A referenced link type that is not yet tracked is started, so both ends are
                    // tracked together.
                    this.ArtifactLinkType.StartTracking();
                }
            }
        }
    
        private void FixupProjectGroupRequirement(Branonor.ElsaLix.DataModel.ProjectGroupRequirement previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ProjectRequirements.Contains(this))
            {
                // The previous ProjectGroupRequirement loses this object from its
                // ProjectRequirements only if it still lists it.
                previousValue.ProjectRequirements.Remove(this);
            }
    
            if (this.ProjectGroupRequirement != null)
            {
                if (!this.ProjectGroupRequirement.ProjectRequirements.Contains(this))
                {
                    this.ProjectGroupRequirement.ProjectRequirements.Add(this);
                }
                // The id copy runs the key setter. The navigation setter has already rejected a
                // different id on a tracked non-Added object, so the copy reaches the setter only
                // when tracking is off or the state is Added, and the key guard does not throw.
                if (this.ProjectGroupRequirementId != this.ProjectGroupRequirement.ProjectGroupRequirementId)
                {
                    this.ProjectGroupRequirementId = this.ProjectGroupRequirement.ProjectGroupRequirementId;
                }
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value bookkeeping as for ArtifactLinkType, keyed by
                // "ProjectGroupRequirement".
                if (this.ChangeTracker.OriginalValues.ContainsKey("ProjectGroupRequirement")
                    && (ReferenceEquals(this.ChangeTracker.OriginalValues["ProjectGroupRequirement"], this.ProjectGroupRequirement)))
                {
                    this.ChangeTracker.OriginalValues.Remove("ProjectGroupRequirement");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("ProjectGroupRequirement", previousValue);
                }
                if (this.ProjectGroupRequirement != null && !this.ProjectGroupRequirement.ChangeTracker.ChangeTrackingEnabled)
                {
                    // An untracked ProjectGroupRequirement is started so that it is tracked
                    // together with this link.
                    this.ProjectGroupRequirement.StartTracking();
                }
            }
        }
    
        private void FixupProjectRequirement(Branonor.ElsaLix.DataModel.Requirement previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This object is removed from the previous Requirement's ProjectGroupRequirements
            // collection, if present.
            if (previousValue != null && previousValue.ProjectGroupRequirements.Contains(this))
            {
                previousValue.ProjectGroupRequirements.Remove(this);
            }
    
            if (this.ProjectRequirement != null)
            {
                if (!this.ProjectRequirement.ProjectGroupRequirements.Contains(this))
                {
                    this.ProjectRequirement.ProjectGroupRequirements.Add(this);
                }
                // The RequirementId copy is safe from the key guard for the same reason as
                // ProjectGroupRequirementId: the ProjectRequirement setter has already refused a
                // different id on a tracked non-Added link.
                if (this.RequirementId != this.ProjectRequirement.RequirementId)
                {
                    this.RequirementId = this.ProjectRequirement.RequirementId;
                }
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // Assigning back the Requirement recorded as original removes the entry; any other
                // change passes the previous Requirement to RecordOriginalValue.
                if (this.ChangeTracker.OriginalValues.ContainsKey("ProjectRequirement")
                    && (ReferenceEquals(this.ChangeTracker.OriginalValues["ProjectRequirement"], this.ProjectRequirement)))
                {
                    this.ChangeTracker.OriginalValues.Remove("ProjectRequirement");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("ProjectRequirement", previousValue);
                }
                if (this.ProjectRequirement != null && !this.ProjectRequirement.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.ProjectRequirement.StartTracking();
                }
            }
        }

        #endregion
    }
}
