/*
 * Serializable entity with a two-part key, VersionControlSystemId and ProjectId, that belongs to
 * one VersionControlSystem and owns collections of SourceCodeCommit and VersionControlBranch
 * items. The system id doubles as the foreign key, so setting either the id or the reference
 * brings the other into line and updates the system's VersionControlProjects list. Collection
 * changes set each item's back-reference and report additions and removals to the tracker. Commits
 * also subscribe to this tracker for cascade deletion and are marked deleted when removed;
 * branches do neither. All fixup is skipped while deserializing, and deleting the project clears
 * all three navigation members.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(VersionControlSystem))]
    [KnownType(typeof(SourceCodeCommit))]
    [KnownType(typeof(VersionControlBranch))]
    public class VersionControlProject : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int VersionControlSystemId
        {
            get { return _versionControlSystemId; }
            set
            {
                if (_versionControlSystemId != value)
                {
                    // Both key parts use this guard: with tracking on, a change is accepted only
                    // in state Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'VersionControlSystemId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Example: the reference points at system 3 and the id is set to 4. The
                    // reference is set to null, which removes this project from system 3's list,
                    // before 4 is stored.
                    if (!IsDeserializing)
                    {
                        if (VersionControlSystem != null && VersionControlSystem.VersionControlSystemId != value)
                        {
                            VersionControlSystem = null;
                        }
                    }
                    _versionControlSystemId = value;
                    OnPropertyChanged("VersionControlSystemId");
                }
            }
        }
        private int _versionControlSystemId;

        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public VersionControlSystem VersionControlSystem
        {
            get { return _versionControlSystem; }
            set
            {
                // Assigning the same instance again does nothing. The field is stored before
                // fixup, so FixupVersionControlSystem sees the new system and receives the old
                // one.
                if (!ReferenceEquals(_versionControlSystem, value))
                {
                    var previousValue = _versionControlSystem;
                    _versionControlSystem = value;
                    FixupVersionControlSystem(previousValue);
                    OnNavigationPropertyChanged("VersionControlSystem");
                }
            }
        }
        private VersionControlSystem _versionControlSystem;

        [DataMember]
        public TrackableCollection<SourceCodeCommit> Commits
        {
            get
            {
                // Created on first read and wired to FixupCommits, so additions to the returned
                // collection are fixed up from the start.
                if (_commits == null)
                {
                    _commits = new TrackableCollection<SourceCodeCommit>();
                    _commits.CollectionChanged += FixupCommits;
                }
                return _commits;
            }
            set
            {
                if (!ReferenceEquals(_commits, value))
                {
                    // This setter does not set back-references or record additions for items
                    // already in the new collection. It only moves the CollectionChanged and
                    // cascade-delete subscriptions, and it is refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_commits != null)
                    {
                        _commits.CollectionChanged -= FixupCommits;
                        // The outgoing items lose their cascade handlers, so deleting this project
                        // no longer deletes them.
                        foreach (SourceCodeCommit item in _commits)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _commits = value;
                    if (_commits != null)
                    {
                        _commits.CollectionChanged += FixupCommits;
                        foreach (SourceCodeCommit item in _commits)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Commits");
                }
            }
        }
        private TrackableCollection<SourceCodeCommit> _commits;

        [DataMember]
        public TrackableCollection<VersionControlBranch> Branches
        {
            get
            {
                if (_branches == null)
                {
                    _branches = new TrackableCollection<VersionControlBranch>();
                    _branches.CollectionChanged += FixupBranches;
                }
                return _branches;
            }
            set
            {
                if (!ReferenceEquals(_branches, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unlike Commits, no cascade handlers are moved here, because this class never
                    // subscribes branches to its tracker.
                    if (_branches != null)
                    {
                        _branches.CollectionChanged -= FixupBranches;
                    }
                    _branches = value;
                    if (_branches != null)
                    {
                        _branches.CollectionChanged += FixupBranches;
                    }
                    OnNavigationPropertyChanged("Branches");
                }
            }
        }
        private TrackableCollection<VersionControlBranch> _branches;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified.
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
        /// Navigation changes notify without touching tracker state; the fixup methods record them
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
                    // The deletion handler is attached as soon as the tracker is created, so
                    // ClearNavigationProperties runs when this project moves to Deleted.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the HandleObjectStateChanging subscription from the old
            // instance to the new one.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set by the serializer callbacks. While it is true, the id setter keeps a mismatched
        /// reference and the three fixup methods return at once.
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

        /// <summary>
        /// Each step goes through the normal setter or collection, so the system's list and any
        /// removal notifications from the two collections are handled by the fixup methods.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            VersionControlSystem = null;
            Commits.Clear();
            Branches.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupVersionControlSystem(VersionControlSystem previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Leaves the old system's list before joining the new one, so the project is not
            // listed under a system it no longer points to.
            if (previousValue != null && previousValue.VersionControlProjects.Contains(this))
            {
                previousValue.VersionControlProjects.Remove(this);
            }

            if (VersionControlSystem != null)
            {
                if (!VersionControlSystem.VersionControlProjects.Contains(this))
                {
                    VersionControlSystem.VersionControlProjects.Add(this);
                }
                // The id is copied through its setter, which applies the key guard: for a tracked
                // project not in state Added, linking a system with a different id throws.
                if (VersionControlSystemId != VersionControlSystem.VersionControlSystemId)
                {
                    VersionControlSystemId = VersionControlSystem.VersionControlSystemId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the instance stored as original, that entry is
                // removed so the undone change stops showing; otherwise the previous system is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("VersionControlSystem")
                    && ReferenceEquals(ChangeTracker.OriginalValues["VersionControlSystem"], VersionControlSystem))
                {
                    ChangeTracker.OriginalValues.Remove("VersionControlSystem");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VersionControlSystem", previousValue);
                }
                // A linked system that is not tracking yet is started.
                if (VersionControlSystem != null && !VersionControlSystem.ChangeTracker.ChangeTrackingEnabled)
                {
                    VersionControlSystem.StartTracking();
                }
            }
        }

        private void FixupCommits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // For each added commit: point it at this project, start its tracking and record
                // the addition when this project is tracked, and subscribe it to this tracker so a
                // delete here marks it deleted.
                foreach (SourceCodeCommit item in e.NewItems)
                {
                    item.VersionControlProject = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Commits", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (SourceCodeCommit item in e.OldItems)
                {
                    // Only a commit still pointing at this project loses its back-reference; one
                    // already pointing at another project keeps it.
                    if (ReferenceEquals(item.VersionControlProject, this))
                    {
                        item.VersionControlProject = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Commits", item);
                        // Removal from a tracked project deletes the commit unless it is still
                        // Added; an Added commit only has the removal recorded.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribed whether or not tracking is on, matching the unconditional
                    // subscription for additions.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupBranches(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Same handling as added commits, except that branches get no cascade-delete
                // subscription.
                foreach (VersionControlBranch item in e.NewItems)
                {
                    item.VersionControlProject = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Branches", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (VersionControlBranch item in e.OldItems)
                {
                    // As with commits, the back-reference is cleared only if it still points here.
                    // The removal is recorded when tracked, but the branch is not marked deleted.
                    if (ReferenceEquals(item.VersionControlProject, this))
                    {
                        item.VersionControlProject = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Branches", item);
                    }
                }
            }
        }

        #endregion
    }
}
