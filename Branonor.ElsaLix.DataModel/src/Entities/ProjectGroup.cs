/*
 * Tracked entity owning five collections: Documents, Milestones, Requirements, Risk and
 * UsersLastOpened. Each child's opposite side is kept in step with these. Documents is
 * many-to-many, so membership is mirrored into each Attachment's ProjectGroups collection. The
 * other four are one-to-many, and their fixups set or clear a single back reference on the child
 * (ProjectGroup, or LastOpenedProjectGroup for user profiles). Every collection is created lazily
 * with its own CollectionChanged handler. That handler also brings new children under tracking and
 * records additions and removals under the property's name. A lazily created ChangeTracker empties
 * all five collections when the group is deleted, and fixups pause while the serializer fills the
 * object.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Attachment))]
    [KnownType(typeof(ProjectGroupMilestone))]
    [KnownType(typeof(ProjectGroupRequirement))]
    [KnownType(typeof(Risk))]
    [KnownType(typeof(UserProfile))]
    public class ProjectGroup : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: an equal value is ignored; a different one throws once tracking is
        /// enabled, unless the state is Added.
        /// </summary>
        [DataMember]
        public int ProjectGroupId
        {
            get { return _projectGroupId; }
            set
            {
                if (_projectGroupId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectGroupId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
        private int _projectGroupId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Attachment> Documents
        {
            // Created on first read with FixupDocuments attached, so any change to the returned
            // collection reaches the fixup.
            get
            {
                if (_documents == null)
                {
                    _documents = new TrackableCollection<Attachment>();
                    _documents.CollectionChanged += FixupDocuments;
                }
                return _documents;
            }
            set
            {
                if (!ReferenceEquals(_documents, value))
                {
                    // Replacing a collection object is allowed only while tracking is off,
                    // typically during deserialization; afterwards only its contents may change.
                    // The same rule holds for the four other collection setters.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The fixup handler follows the collection: removed from the old instance and
                    // added to the new one, so the old instance no longer affects this group.
                    if (_documents != null)
                    {
                        _documents.CollectionChanged -= FixupDocuments;
                    }
                    _documents = value;
                    if (_documents != null)
                    {
                        _documents.CollectionChanged += FixupDocuments;
                    }
                    OnNavigationPropertyChanged("Documents");
                }
            }
        }
        private TrackableCollection<Attachment> _documents;

        [DataMember]
        public TrackableCollection<ProjectGroupMilestone> Milestones
        {
            // Same lazy creation and handler swap as Documents, wired to FixupMilestones.
            get
            {
                if (_milestones == null)
                {
                    _milestones = new TrackableCollection<ProjectGroupMilestone>();
                    _milestones.CollectionChanged += FixupMilestones;
                }
                return _milestones;
            }
            set
            {
                if (!ReferenceEquals(_milestones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_milestones != null)
                    {
                        _milestones.CollectionChanged -= FixupMilestones;
                    }
                    _milestones = value;
                    if (_milestones != null)
                    {
                        _milestones.CollectionChanged += FixupMilestones;
                    }
                    OnNavigationPropertyChanged("Milestones");
                }
            }
        }
        private TrackableCollection<ProjectGroupMilestone> _milestones;

        [DataMember]
        public TrackableCollection<ProjectGroupRequirement> Requirements
        {
            // Wired to FixupRequirements, which tracks ProjectGroupRequirement children.
            get
            {
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<ProjectGroupRequirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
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
        private TrackableCollection<ProjectGroupRequirement> _requirements;

        /// <summary>
        /// The property is named Risk, and its fixup records changes under the string "Risk".
        /// Renaming either one breaks the match the tracker sees.
        /// </summary>
        [DataMember]
        public TrackableCollection<Risk> Risk
        {
            get
            {
                if (_risk == null)
                {
                    _risk = new TrackableCollection<Risk>();
                    _risk.CollectionChanged += FixupRisk;
                }
                return _risk;
            }
            set
            {
                if (!ReferenceEquals(_risk, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_risk != null)
                    {
                        _risk.CollectionChanged -= FixupRisk;
                    }
                    _risk = value;
                    if (_risk != null)
                    {
                        _risk.CollectionChanged += FixupRisk;
                    }
                    OnNavigationPropertyChanged("Risk");
                }
            }
        }
        private TrackableCollection<Risk> _risk;

        /// <summary>
        /// User profiles whose LastOpenedProjectGroup points here; kept in step by
        /// FixupUsersLastOpened.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserProfile> UsersLastOpened
        {
            get
            {
                if (_usersLastOpened == null)
                {
                    _usersLastOpened = new TrackableCollection<UserProfile>();
                    _usersLastOpened.CollectionChanged += FixupUsersLastOpened;
                }
                return _usersLastOpened;
            }
            set
            {
                if (!ReferenceEquals(_usersLastOpened, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_usersLastOpened != null)
                    {
                        _usersLastOpened.CollectionChanged -= FixupUsersLastOpened;
                    }
                    _usersLastOpened = value;
                    if (_usersLastOpened != null)
                    {
                        _usersLastOpened.CollectionChanged += FixupUsersLastOpened;
                    }
                    OnNavigationPropertyChanged("UsersLastOpened");
                }
            }
        }
        private TrackableCollection<UserProfile> _usersLastOpened;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Scalar changes promote the state to Modified except from Added or Deleted, then notify
        /// listeners.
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
        /// Collection replacement only notifies; membership changes are recorded by the fixup
        /// handlers.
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
            // Lazily created and subscribed immediately, so deletion of the group always reaches
            // HandleObjectStateChanging.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the ObjectStateChanging subscription to the assigned tracker, including one
            // set by the serializer.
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
        /// On deletion all five collections are emptied before the new state is applied, which
        /// detaches children and removes the group from its documents.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; all five fixup
        /// handlers return at once while it is set.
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
            // Tracking starts once every member is deserialized; from then on the collection
            // setters throw and the key is locked except in Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each Clear goes through that collection's fixup handler, so the opposite sides are
        /// updated the same way as for single removals.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Documents.Clear();
            Milestones.Clear();
            Requirements.Clear();
            Risk.Clear();
            UsersLastOpened.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Many-to-many fixup: instead of a single back reference, this group is added to or
        /// removed from each Attachment's ProjectGroups collection.
        /// </summary>
        private void FixupDocuments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Attachment item in e.NewItems)
                {
                    // The Contains check leaves an attachment that already lists this group
                    // unchanged, so no duplicate entry appears.
                    if (!item.ProjectGroups.Contains(this))
                    {
                        item.ProjectGroups.Add(this);
                    }
                    // A tracked group first starts tracking an untracked attachment, then records
                    // the addition under "Documents". Untracked groups only fix the other side.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Documents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Attachment item in e.OldItems)
                {
                    // Removing the document removes this group from the attachment's ProjectGroups
                    // only if it is still listed there.
                    if (item.ProjectGroups.Contains(this))
                    {
                        item.ProjectGroups.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documents", item);
                    }
                }
            }
        }

        /// <summary>
        /// One-to-many fixup: each added milestone's ProjectGroup becomes this group, and a removed
        /// one is detached only if it still points here.
        /// </summary>
        private void FixupMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectGroupMilestone item in e.NewItems)
                {
                    // The back reference is set even when tracking is off, keeping the object
                    // graph consistent.
                    item.ProjectGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Milestones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProjectGroupMilestone item in e.OldItems)
                {
                    // Skips milestones already reassigned to another group, so moving one between
                    // groups is not undone by the old group's removal event.
                    if (ReferenceEquals(item.ProjectGroup, this))
                    {
                        item.ProjectGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Milestones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same one-to-many pattern for ProjectGroupRequirement children, recorded under
        /// "Requirements".
        /// </summary>
        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirement item in e.NewItems)
                {
                    item.ProjectGroup = this;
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
                foreach (ProjectGroupRequirement item in e.OldItems)
                {
                    // Only a requirement still pointing at this group has its ProjectGroup
                    // cleared.
                    if (ReferenceEquals(item.ProjectGroup, this))
                    {
                        item.ProjectGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        /// <summary>
        /// One-to-many fixup for Risk children through Risk.ProjectGroup.
        /// </summary>
        private void FixupRisk(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Risk item in e.NewItems)
                {
                    item.ProjectGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded under "Risk", matching the property name rather than the
                        // entity's plural.
                        ChangeTracker.RecordAdditionToCollectionProperties("Risk", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Risk item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProjectGroup, this))
                    {
                        item.ProjectGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Risk", item);
                    }
                }
            }
        }

        /// <summary>
        /// Fixup for user profiles: adding one sets its LastOpenedProjectGroup to this group, and
        /// removing it clears that reference only if it still points here.
        /// </summary>
        private void FixupUsersLastOpened(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (UserProfile item in e.NewItems)
                {
                    // The back reference is set regardless of tracking. Only a tracked group
                    // starts tracking on the profile and records the addition.
                    item.LastOpenedProjectGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UsersLastOpened", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UserProfile item in e.OldItems)
                {
                    // A profile whose LastOpenedProjectGroup already points at another group is
                    // left alone.
                    if (ReferenceEquals(item.LastOpenedProjectGroup, this))
                    {
                        item.LastOpenedProjectGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UsersLastOpened", item);
                    }
                }
            }
        }

        #endregion
    }
}
