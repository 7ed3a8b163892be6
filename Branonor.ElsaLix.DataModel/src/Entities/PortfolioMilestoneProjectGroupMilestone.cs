/*
 * Models a link row between a portfolio milestone and one ProjectGroupMilestone, keeping the
 * ProjectGroupMilestoneId foreign key, the ProjectGroupMilestone reference and that milestone's
 * PortfolioMilestones collection in agreement. Assigning the reference runs
 * FixupProjectGroupMilestone, which moves this row from the old milestone's collection to the new
 * one, copies the new milestone's id into the foreign key and, when tracking is on, records or
 * cancels the original reference. Assigning a foreign key that the loaded milestone doesn't have
 * releases the reference instead. A move to Deleted clears the reference, and a parent can cascade
 * deletion through HandleCascadeDelete. IsDeserializing turns fixup off while the serializer
 * populates the row.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference lets the row and the milestone that lists it appear in one graph without
    /// repeating each other.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProjectGroupMilestone))]
    public class PortfolioMilestoneProjectGroupMilestone : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PortfolioMilestoneProjectGroupMilestoneId
        {
            get { return _portfolioMilestoneProjectGroupMilestoneId; }
            set
            {
                // Writing the current value exits here without throwing or changing state.
                if (_portfolioMilestoneProjectGroupMilestoneId != value)
                {
                    // The key may change only while untracked or Added; for example, a tracked
                    // Modified row with id 12 set to 13 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PortfolioMilestoneProjectGroupMilestoneId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _portfolioMilestoneProjectGroupMilestoneId = value;
                    OnPropertyChanged("PortfolioMilestoneProjectGroupMilestoneId");
                }
            }
        }
        private int _portfolioMilestoneProjectGroupMilestoneId;

        [DataMember]
        public int ProjectGroupMilestoneId
        {
            get { return _projectGroupMilestoneId; }
            set
            {
                if (_projectGroupMilestoneId != value)
                {
                    // The previous foreign key is handed to RecordOriginalValue first, before the
                    // reference may be dropped.
                    ChangeTracker.RecordOriginalValue("ProjectGroupMilestoneId", _projectGroupMilestoneId);
                    if (!IsDeserializing)
                    {
                        // A loaded milestone whose id no longer matches is released. For example,
                        // a milestone with id 20 and a new value of 21 set ProjectGroupMilestone
                        // to null, which takes the row out of PortfolioMilestones, and then the
                        // key becomes 21. The deserialization guard keeps the serializer's order
                        // of assignments from dropping references.
                        if (ProjectGroupMilestone != null && ProjectGroupMilestone.ProjectGroupMilestoneId != value)
                        {
                            ProjectGroupMilestone = null;
                        }
                    }
                    _projectGroupMilestoneId = value;
                    OnPropertyChanged("ProjectGroupMilestoneId");
                }
            }
        }
        private int _projectGroupMilestoneId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public ProjectGroupMilestone ProjectGroupMilestone
        {
            get { return _projectGroupMilestone; }
            set
            {
                // Reassigning the same instance is a no-op.
                if (!ReferenceEquals(_projectGroupMilestone, value))
                {
                    var previousValue = _projectGroupMilestone;
                    // The field is updated before the fixup, which reads the new milestone through
                    // the property and receives the old one as previousValue.
                    _projectGroupMilestone = value;
                    FixupProjectGroupMilestone(previousValue);
                    OnNavigationPropertyChanged("ProjectGroupMilestone");
                }
            }
        }
        private ProjectGroupMilestone _projectGroupMilestone;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted rows keep their state; any other row becomes Modified when a
            // primitive property changes.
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
        /// Navigation changes notify only; they do not alter the tracker's state.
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
                    // The tracker is created on first use and immediately hooked to
                    // HandleObjectStateChanging, so a Deleted transition always clears the
                    // reference.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking first means a replaced tracker can no longer clear this row's
                // reference when it changes state.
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
            // Clearing the flag before enabling tracking restores normal fixup for every change
            // made after deserialization.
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
            // Routed through the setter so that the fixup also removes this row from the
            // milestone's PortfolioMilestones; ProjectGroupMilestoneId keeps its value.
            ProjectGroupMilestone = null;
        }

        #endregion

        #region Association Fixup

        private void FixupProjectGroupMilestone(ProjectGroupMilestone previousValue)
        {
            // During deserialization the serializer sets both ends, so the fixup neither links nor
            // records.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains guards prevent removing a row that is absent and adding the same row to
            // the collection twice.
            if (previousValue != null && previousValue.PortfolioMilestones.Contains(this))
            {
                previousValue.PortfolioMilestones.Remove(this);
            }

            if (ProjectGroupMilestone != null)
            {
                if (!ProjectGroupMilestone.PortfolioMilestones.Contains(this))
                {
                    ProjectGroupMilestone.PortfolioMilestones.Add(this);
                }
                // The foreign key follows the new milestone. Because the ids are equal after this
                // copy, the ProjectGroupMilestoneId setter does not release the reference it was
                // just given.
                if (ProjectGroupMilestoneId != ProjectGroupMilestone.ProjectGroupMilestoneId)
                {
                    ProjectGroupMilestoneId = ProjectGroupMilestone.ProjectGroupMilestoneId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original reference cancels the record. For example,
                // original M1 changed to M2 records M1, and changing back to M1 removes the entry,
                // so no reference change remains.
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGroupMilestone")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ProjectGroupMilestone"], ProjectGroupMilestone))
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGroupMilestone");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupMilestone", previousValue);
                }
                // A newly attached milestone that is not tracked is started, so changes on both
                // ends are recorded from now on.
                if (ProjectGroupMilestone != null && !ProjectGroupMilestone.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGroupMilestone.StartTracking();
                }
            }
        }

        #endregion
    }
}
