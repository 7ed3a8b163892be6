/*
 * Holds one branch as a self-tracking entity: its scalar values, links to its project, pull
 * requests, commits and releases, and an ObjectChangeTracker that records edits. Every scalar
 * setter goes through OnPropertyChanged, which moves the tracker to Modified and raises
 * PropertyChanged, while navigation setters only raise the event. Each collection is created
 * lazily with a Fixup handler on CollectionChanged. Adding or removing an item therefore also sets
 * or clears the matching link on that item and, while tracking is on, records the change. The
 * project reference and the two foreign-key ids are kept in step in both directions. While
 * IsDeserializing is true all fixups are skipped, and tracking is switched on only once
 * deserialization completes.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Specialized;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// An object representing the VersionControlBranch entity type
    /// </summary>
    [KnownType(typeof(VersionControlPullRequest))]
    [KnownType(typeof(VersionControlProject))]
    [KnownType(typeof(SourceCodeCommit))]
    [KnownType(typeof(Release))]
    [DataContract(IsReference=true)]
    public class VersionControlBranch: Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key value. Once tracking is on, it may change only while the entity is still Added;
        /// otherwise the setter throws before touching the field. Unlike the other scalars, no
        /// original value is recorded for it.
        /// </summary>
        [DataMember()]
        public int BranchId
        {
            get
            {
                return _branchId;
            }
            set
            {
                if (_branchId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "BranchId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _branchId = value;
                    OnPropertyChanged("BranchId");                
                }
            }
        }
        private int _branchId;
    
        /// <summary>
        /// Foreign-key half shared with VersionControlProject. If a linked project carries a
        /// different id, the reference is dropped before the new id is stored. For example, the
        /// project has VersionControlSystemId 3 and the branch is set to 5: VersionControlProject
        /// becomes null, its fixup removes this branch from the project's Branches, and then
        /// _versionControlSystemId becomes 5.
        /// </summary>
        [DataMember()]
        public int VersionControlSystemId
        {
            get
            {
                return _versionControlSystemId;
            }
            set
            {
                if (_versionControlSystemId != value)
                {
                    // The old id is recorded before anything else changes, so the tracker sees the
                    // value the branch held before this assignment.
                    ChangeTracker.RecordOriginalValue("VersionControlSystemId", _versionControlSystemId);
                    // Skipped while deserializing, so that ids and reference read from the stream
                    // are left as they arrive rather than one clearing the other.
                    if (!IsDeserializing && this.VersionControlProject != null)
                    {
                        if (this.VersionControlProject.VersionControlSystemId != value)
                        {
                            this.VersionControlProject = null;
                        }
                    }
                    _versionControlSystemId = value;
                    OnPropertyChanged("VersionControlSystemId");                
                }
            }
        }
        private int _versionControlSystemId;
    
        /// <summary>
        /// Same rule as VersionControlSystemId: a value that differs from the linked project's
        /// ProjectId detaches the project first. When FixupVersionControlProject copies the
        /// project's own ProjectId here, the values match and the reference stays.
        /// </summary>
        [DataMember()]
        public int ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    if (!IsDeserializing && this.VersionControlProject != null)
                    {
                        if (this.VersionControlProject.ProjectId != value)
                        {
                            this.VersionControlProject = null;
                        }
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");                
                }
            }
        }
        private int _projectId;
    
        /// <summary>
        /// The string comparison is by value, so assigning equal text records nothing, leaves the
        /// state alone and raises no event.
        /// </summary>
        [DataMember()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");                
                }
            }
        }
        private string _name;
    
        [DataMember()]
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                if (_path != value)
                {
                    ChangeTracker.RecordOriginalValue("Path", _path);
                    _path = value;
                    OnPropertyChanged("Path");                
                }
            }
        }
        private string _path;
    
        /// <summary>
        /// IsActive and IsHead follow the same pattern: record the original value, set the field,
        /// then mark Modified through OnPropertyChanged. No other member of this class reads either
        /// flag.
        /// </summary>
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive != value)
                {
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");                
                }
            }
        }
        private bool _isActive;
    
        [DataMember()]
        public bool IsHead
        {
            get
            {
                return _isHead;
            }
            set
            {
                if (_isHead != value)
                {
                    ChangeTracker.RecordOriginalValue("IsHead", _isHead);
                    _isHead = value;
                    OnPropertyChanged("IsHead");                
                }
            }
        }
        private bool _isHead;
    
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// Pull requests whose DestBranch is this branch. The getter builds an empty collection on
        /// first use, so callers and ClearNavigationProperties never get null.
        /// </summary>
        [DataMember()]
        public TrackableCollection<VersionControlPullRequest> PullRequestDestinations
        {
            get
            {
                if (_pullRequestDestinations == null)
                {
                    _pullRequestDestinations = new TrackableCollection<VersionControlPullRequest>();
                    _pullRequestDestinations.CollectionChanged += FixupPullRequestDestinations;
                }
                return _pullRequestDestinations;
            }
            set
            {
                // Replacing the collection is allowed only with tracking off. The old collection's
                // handler and each old item's cascade-delete subscription are detached and the new
                // ones attached, so delete notices from this branch reach the items of the current
                // collection rather than the old one.
                if (!ReferenceEquals(_pullRequestDestinations, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pullRequestDestinations != null)
                    {
                        _pullRequestDestinations.CollectionChanged -= FixupPullRequestDestinations;
                        foreach (var item in _pullRequestDestinations)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _pullRequestDestinations = value;
                    if (_pullRequestDestinations != null)
                    {
                        _pullRequestDestinations.CollectionChanged += FixupPullRequestDestinations;
                        foreach (var item in _pullRequestDestinations)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("PullRequestDestinations");
                }
            }
        }
        private TrackableCollection<VersionControlPullRequest> _pullRequestDestinations;
    
        /// <summary>
        /// Mirror of PullRequestDestinations for pull requests that start from this branch; its
        /// fixup sets each item's SourceBranch instead of DestBranch.
        /// </summary>
        [DataMember()]
        public TrackableCollection<VersionControlPullRequest> PullRequestSources
        {
            get
            {
                if (_pullRequestSources == null)
                {
                    _pullRequestSources = new TrackableCollection<VersionControlPullRequest>();
                    _pullRequestSources.CollectionChanged += FixupPullRequestSources;
                }
                return _pullRequestSources;
            }
            set
            {
                if (!ReferenceEquals(_pullRequestSources, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pullRequestSources != null)
                    {
                        _pullRequestSources.CollectionChanged -= FixupPullRequestSources;
                        foreach (var item in _pullRequestSources)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _pullRequestSources = value;
                    if (_pullRequestSources != null)
                    {
                        _pullRequestSources.CollectionChanged += FixupPullRequestSources;
                        foreach (var item in _pullRequestSources)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("PullRequestSources");
                }
            }
        }
        private TrackableCollection<VersionControlPullRequest> _pullRequestSources;
    
        /// <summary>
        /// The field is assigned before FixupVersionControlProject runs. When the fixup then copies
        /// ids into VersionControlSystemId and ProjectId, their setters compare against the new
        /// project, find equal values and leave the reference in place.
        /// </summary>
        [DataMember()]
        public VersionControlProject VersionControlProject
        {
            get
            {
                return _versionControlProject;
            }
            set
            {
                if (!ReferenceEquals(_versionControlProject, value))
                {
                    var previousValue = _versionControlProject;
                    _versionControlProject = value;
                    FixupVersionControlProject(previousValue);
                    OnNavigationPropertyChanged("VersionControlProject");
                }
            }
        }
        private VersionControlProject _versionControlProject;
    
        /// <summary>
        /// Many-to-many link, with FixupCommits keeping each commit's Branches in step. Unlike the
        /// pull-request collections, commits are not subscribed to this branch's cascade-delete
        /// event and are not marked deleted when removed.
        /// </summary>
        [DataMember()]
        public TrackableCollection<SourceCodeCommit> Commits
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_commits != null)
                    {
                        _commits.CollectionChanged -= FixupCommits;
                    }
                    _commits = value;
                    if (_commits != null)
                    {
                        _commits.CollectionChanged += FixupCommits;
                    }
                    OnNavigationPropertyChanged("Commits");
                }
            }
        }
        private TrackableCollection<SourceCodeCommit> _commits;
    
        /// <summary>
        /// Releases whose SourceCodeBranch is set by FixupRelease. Like the commit setter, this
        /// setter rewires only the CollectionChanged handler and touches no per-item subscriptions.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Release> Release
        {
            get
            {
                if (_release == null)
                {
                    _release = new TrackableCollection<Release>();
                    _release.CollectionChanged += FixupRelease;
                }
                return _release;
            }
            set
            {
                if (!ReferenceEquals(_release, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_release != null)
                    {
                        _release.CollectionChanged -= FixupRelease;
                    }
                    _release = value;
                    if (_release != null)
                    {
                        _release.CollectionChanged += FixupRelease;
                    }
                    OnNavigationPropertyChanged("Release");
                }
            }
        }
        private TrackableCollection<Release> _release;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Moves the tracker to Modified from any state but Added and Deleted. An Unchanged branch
        /// whose Name is assigned becomes Modified, while an Added one stays Added and a Deleted
        /// one stays Deleted. It then raises PropertyChanged if anyone subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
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
        /// Used for reference and collection properties. It raises the event but leaves the
        /// tracker's state alone, because those changes are recorded by the fixups through original
        /// values and collection additions or removals.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation: subscribers reach the private _propertyChanged only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created on first read with this entity's delete handler attached. The setter moves that
        /// handler from the old tracker to the new one, so a tracker supplied from outside still
        /// triggers ClearNavigationProperties on deletion.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Runs when the tracker announces a move to Deleted, detaching this branch from its
        /// related entities through ClearNavigationProperties; other state changes are ignored
        /// here.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. The foreign-key setters
        /// and every Fixup method check it, so nothing is rewired while the serializer fills
        /// members.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is enabled only after the members are in place. From then on the collection
        /// setters throw, and further changes are recorded.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The collection getters create empty collections if none exist, so Clear never meets
        /// null. The project is cleared through its setter, so FixupVersionControlProject also
        /// removes this branch from the project's Branches.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PullRequestDestinations.Clear();
            PullRequestSources.Clear();
            this.VersionControlProject = null;
            Commits.Clear();
            this.Release.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the branch-project link and the tracker's original values consistent
        /// after the reference changes.
        /// </summary>
        private void FixupVersionControlProject(VersionControlProject previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detaches from the previous project's Branches first. The Contains checks here and
            // below avoid removing a missing entry or adding a duplicate.
            if (previousValue != null && previousValue.Branches.Contains(this))
            {
                previousValue.Branches.Remove(this);
            }
    
            if (VersionControlProject != null)
            {
                if (!VersionControlProject.Branches.Contains(this))
                {
                    VersionControlProject.Branches.Add(this);
                }
                // Copies the project's ids into the foreign keys. With a null project the ids keep
                // their old values.
                VersionControlSystemId = VersionControlProject.VersionControlSystemId;
                ProjectId = VersionControlProject.ProjectId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has been put back to the recorded original, that entry is
                // dropped so the link no longer counts as changed; otherwise the previous project
                // is recorded. The comparison is by reference.
                if (ChangeTracker.OriginalValues.ContainsKey("VersionControlProject")
                    && ChangeTracker.OriginalValues["VersionControlProject"] == VersionControlProject)
                {
                    ChangeTracker.OriginalValues.Remove("VersionControlProject");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VersionControlProject", previousValue);
                }
                // A newly linked project that is not yet tracked starts tracking, so its own
                // changes are recorded too.
                if (VersionControlProject != null && !VersionControlProject.ChangeTracker.ChangeTrackingEnabled)
                {
                    VersionControlProject.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Handles CollectionChanged on PullRequestDestinations. Added items get DestBranch set to
        /// this branch and a cascade-delete subscription, and removed items lose both.
        /// </summary>
        private void FixupPullRequestDestinations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (VersionControlPullRequest item in e.NewItems)
                {
                    item.DestBranch = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PullRequestDestinations", item);
                    }
                    // Subscribes the item's HandleCascadeDelete to this branch's state changes
                    // whether tracking is on or not; the removal branch below undoes it.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (VersionControlPullRequest item in e.OldItems)
                {
                    // DestBranch is cleared only if it still points here, so an item already moved
                    // to another branch keeps its new link.
                    if (ReferenceEquals(item.DestBranch, this))
                    {
                        item.DestBranch = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PullRequestDestinations", item);
                        // With tracking on, removing a pull request marks it deleted, unless it is
                        // still in the Added state.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupPullRequestDestinations, applied to SourceBranch and recorded under
        /// the PullRequestSources name.
        /// </summary>
        private void FixupPullRequestSources(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (VersionControlPullRequest item in e.NewItems)
                {
                    item.SourceBranch = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PullRequestSources", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (VersionControlPullRequest item in e.OldItems)
                {
                    if (ReferenceEquals(item.SourceBranch, this))
                    {
                        item.SourceBranch = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PullRequestSources", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Adds or removes this branch in each commit's Branches, with Contains checks that avoid
        /// duplicates and removals of absent entries. With tracking on, an untracked new commit
        /// starts tracking, and additions and removals are recorded under Commits.
        /// </summary>
        private void FixupCommits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (SourceCodeCommit item in e.NewItems)
                {
                    if (!item.Branches.Contains(this))
                    {
                        item.Branches.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Commits", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SourceCodeCommit item in e.OldItems)
                {
                    if (item.Branches.Contains(this))
                    {
                        item.Branches.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Commits", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Points each added release at this branch. For removed ones, SourceCodeBranch is cleared
        /// only if it still refers here. Removed releases are recorded but, unlike pull requests,
        /// not marked deleted.
        /// </summary>
        private void FixupRelease(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Release item in e.NewItems)
                {
                    item.SourceCodeBranch = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Release", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Release item in e.OldItems)
                {
                    if (ReferenceEquals(item.SourceCodeBranch, this))
                    {
                        item.SourceCodeBranch = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Release", item);
                    }
                }
            }
        }

        #endregion

    }
}
