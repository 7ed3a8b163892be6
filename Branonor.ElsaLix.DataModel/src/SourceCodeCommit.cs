/*
 * A change-tracked commit record with scalar fields, three collection navigations (artifacts,
 * files, branches) and one reference navigation to a project, all serialized through data
 * contracts. Scalar setters pass the old value to `ChangeTracker.RecordOriginalValue` and then go
 * through `OnPropertyChanged`, which moves the tracker state to Modified. Each collection's
 * `CollectionChanged` event is routed to a Fixup handler, and the project setter calls
 * `FixupVersionControlProject`; these keep the other end of the relationship in step, start
 * tracking on newly linked objects, record additions, removals and original values, and wire
 * cascade-delete handlers. While `IsDeserializing` is set, both the Fixup handlers and the
 * project-clearing checks in the key setters are skipped. Once deserialization completes, tracking
 * is switched on.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// `IsReference = true` makes `DataContractSerializer` keep object identity, so the cycles here
    /// (commit to project and back to its `Commits`, commit to branches and back) serialize as
    /// references instead of looping. The `KnownType` entries name the related entity types that
    /// appear in the graph.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceCodeCommitArtifact))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceCodeFileEntry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VersionControlProject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VersionControlBranch))]
    public class SourceCodeCommit : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. The exception texts in the setters treat `_versionControlSystemId`,
        /// `_projectId` and `_revisionId` as the object's key. The first two also have to match the
        /// linked `VersionControlProject`.
        /// </summary>
        private int _versionControlSystemId;
        private int _projectId;
        private int _revisionId;
        private string _name;
        private string _revisionkey;
        private string _authorName;
        private string _message;
        private System.DateTime _updateDate;
        private bool _contentChanged;
        private bool _propertiesChanged;
        /// <summary>
        /// These collections stay null until their getter or setter runs. The getter creates an
        /// empty collection and subscribes the matching Fixup handler to it.
        /// </summary>
        private TrackableCollection<SourceCodeCommitArtifact> _associatedArtifacts;
        private TrackableCollection<SourceCodeFileEntry> _files;
        private VersionControlProject _versionControlProject;
        private TrackableCollection<VersionControlBranch> _branches;
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    // Key values may change only while tracking is off or the object is in the
                    // Added state. For example, a tracked Unchanged commit whose id goes from 5 to
                    // 6 throws here, before any field is touched.
                    if ((ChangeTracker.ChangeTrackingEnabled && (ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new System.InvalidOperationException("The property \'VersionControlSystemId\' is part of the object\'s key and cannot" +
                                " be changed. Changes to key properties can only be made when the object is n" +
                                "ot being tracked or is in the Added state.");
                    }
                    // If the linked project no longer has this id, the reference is dropped so the
                    // key and navigation cannot disagree. This is skipped during deserialization,
                    // where members may arrive in any order.
                    if ((!IsDeserializing 
                                && (this.VersionControlProject != null))
                                && (this.VersionControlProject.VersionControlSystemId != value))
                    {
                        // With a null value, `FixupVersionControlProject` only removes this commit
                        // from the old project's `Commits`. It does not write the ids back, so
                        // this setter is not re-entered.
                        this.VersionControlProject = null;
                    }
                    _versionControlSystemId = value;
                    OnPropertyChanged("VersionControlSystemId");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    if ((ChangeTracker.ChangeTrackingEnabled && (ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new System.InvalidOperationException("The property \'ProjectId\' is part of the object\'s key and cannot be changed. " +
                                "Changes to key properties can only be made when the object is not being track" +
                                "ed or is in the Added state.");
                    }
                    // Same reconciliation as for `VersionControlSystemId`, applied to the second
                    // half of the project link.
                    if ((!IsDeserializing 
                                && (this.VersionControlProject != null))
                                && (this.VersionControlProject.ProjectId != value))
                    {
                        this.VersionControlProject = null;
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RevisionId
        {
            get
            {
                return _revisionId;
            }
            set
            {
                if (_revisionId != value)
                {
                    // `RevisionId` is guarded like the other key parts, but no navigation depends
                    // on it, so there is nothing to clear.
                    if ((ChangeTracker.ChangeTrackingEnabled && (ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new System.InvalidOperationException("The property \'RevisionId\' is part of the object\'s key and cannot be changed. C" +
                                "hanges to key properties can only be made when the object is not being trac" +
                                "ked or is in the Added state.");
                    }
                    _revisionId = value;
                    OnPropertyChanged("RevisionId");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String `!=` compares by value, so assigning an equal string records nothing and
                // raises no event. Every scalar setter below follows the same order: compare,
                // record the old value, assign, notify.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Revisionkey
        {
            get
            {
                return _revisionkey;
            }
            set
            {
                if (_revisionkey != value)
                {
                    ChangeTracker.RecordOriginalValue("Revisionkey", _revisionkey);
                    _revisionkey = value;
                    OnPropertyChanged("Revisionkey");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthorName
        {
            get
            {
                return _authorName;
            }
            set
            {
                if (_authorName != value)
                {
                    ChangeTracker.RecordOriginalValue("AuthorName", _authorName);
                    _authorName = value;
                    OnPropertyChanged("AuthorName");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message != value)
                {
                    ChangeTracker.RecordOriginalValue("Message", _message);
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                // `DateTime` inequality compares ticks only, so two values differing only in
                // `Kind` count as equal and leave the tracker untouched.
                if (_updateDate != value)
                {
                    ChangeTracker.RecordOriginalValue("UpdateDate", _updateDate);
                    _updateDate = value;
                    OnPropertyChanged("UpdateDate");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContentChanged
        {
            get
            {
                return _contentChanged;
            }
            set
            {
                if (_contentChanged != value)
                {
                    ChangeTracker.RecordOriginalValue("ContentChanged", _contentChanged);
                    _contentChanged = value;
                    OnPropertyChanged("ContentChanged");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PropertiesChanged
        {
            get
            {
                return _propertiesChanged;
            }
            set
            {
                if (_propertiesChanged != value)
                {
                    ChangeTracker.RecordOriginalValue("PropertiesChanged", _propertiesChanged);
                    _propertiesChanged = value;
                    OnPropertyChanged("PropertiesChanged");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<SourceCodeCommitArtifact> AssociatedArtifacts
        {
            get
            {
                if ((_associatedArtifacts == null))
                {
                    _associatedArtifacts = new TrackableCollection<SourceCodeCommitArtifact>();
                    _associatedArtifacts.CollectionChanged += FixupAssociatedArtifacts;
                }
                return _associatedArtifacts;
            }
            set
            {
                if ((_associatedArtifacts != value))
                {
                    // The whole collection may be swapped only while tracking is off. The
                    // replacement's existing items do not pass through `FixupAssociatedArtifacts`,
                    // so their `Commit` back-reference is not set and no addition is recorded for
                    // them.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_associatedArtifacts != null))
                    {
                        // Unhooks the outgoing collection and its items' cascade handlers, so
                        // deleting this commit no longer deletes those artifacts.
                        _associatedArtifacts.CollectionChanged -= FixupAssociatedArtifacts;
                        foreach (SourceCodeCommitArtifact item in _associatedArtifacts)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _associatedArtifacts = value;
                    if ((_associatedArtifacts != null))
                    {
                        _associatedArtifacts.CollectionChanged += FixupAssociatedArtifacts;
                        foreach (SourceCodeCommitArtifact item in _associatedArtifacts)
                        {
                            // Re-creates the cascade-delete wiring that `FixupAssociatedArtifacts`
                            // would have set up for items added one by one.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // This goes through `OnNavigationPropertyChanged`, so replacing a collection
                    // does not move the state to Modified.
                    OnNavigationPropertyChanged("AssociatedArtifacts");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<SourceCodeFileEntry> Files
        {
            get
            {
                if ((_files == null))
                {
                    _files = new TrackableCollection<SourceCodeFileEntry>();
                    _files.CollectionChanged += FixupFiles;
                }
                return _files;
            }
            set
            {
                if ((_files != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Same rule as for `AssociatedArtifacts`: a replacement is only accepted
                        // while tracking is off, and its items get cascade wiring but no Fixup.
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_files != null))
                    {
                        _files.CollectionChanged -= FixupFiles;
                        foreach (SourceCodeFileEntry item in _files)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _files = value;
                    if ((_files != null))
                    {
                        _files.CollectionChanged += FixupFiles;
                        foreach (SourceCodeFileEntry item in _files)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Files");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VersionControlProject VersionControlProject
        {
            get
            {
                return _versionControlProject;
            }
            set
            {
                if ((_versionControlProject != value))
                {
                    // For a tracked object not in Added, a new project is accepted only if its two
                    // ids equal this commit's key. Setting the reference to null is always
                    // allowed.
                    if ((ChangeTracker.ChangeTrackingEnabled 
                                && (ChangeTracker.State != ObjectState.Added)))
                    {
                        if (((value != null) 
                                    && ((VersionControlSystemId != value.VersionControlSystemId) 
                                    || (ProjectId != value.ProjectId))))
                        {
                            throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the" +
                                    " dependent end is in the Added state.");
                        }
                    }
                    // The previous value must be kept before assigning, because
                    // `FixupVersionControlProject` needs it to detach this commit from the old
                    // project's `Commits`.
                    VersionControlProject previousValue = _versionControlProject;
                    _versionControlProject = value;
                    FixupVersionControlProject(previousValue);
                    OnNavigationPropertyChanged("VersionControlProject");
                }
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<VersionControlBranch> Branches
        {
            get
            {
                if ((_branches == null))
                {
                    _branches = new TrackableCollection<VersionControlBranch>();
                    _branches.CollectionChanged += FixupBranches;
                }
                return _branches;
            }
            set
            {
                if ((_branches != value))
                {
                    // `Branches` has the same replacement rule, but subscribes no cascade-delete
                    // handlers, since deleting a commit does not delete its branches.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_branches != null))
                    {
                        _branches.CollectionChanged -= FixupBranches;
                    }
                    _branches = value;
                    if ((_branches != null))
                    {
                        _branches.CollectionChanged += FixupBranches;
                    }
                    OnNavigationPropertyChanged("Branches");
                }
            }
        }
        /// <summary>
        /// Added and Deleted are preserved so a pending insert or delete is not downgraded to an
        /// update. Any other state becomes Modified, including when the ids are written during
        /// project fixup.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (((ChangeTracker.State != ObjectState.Added) 
                        && (ChangeTracker.State != ObjectState.Deleted)))
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Used for navigation changes: it notifies listeners without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation: subscribers reach the event only through
        /// `INotifyPropertyChanged`, and handlers are stored in the private `_propertyChanged`.
        /// </summary>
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
        private ObjectChangeTracker _changeTracker;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access and subscribed to `HandleObjectStateChanging`, so every path
            // that touches the tracker has one wired to this object.
            get
            {
                if ((_changeTracker == null))
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the state-changing subscription from the old tracker to the new one. If null
            // is assigned, the next get builds a fresh tracker.
            set
            {
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// When this commit moves to Deleted, its links to artifacts, files, project and branches
        /// are cleared.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Set only by the two serialization callbacks below.
        /// </summary>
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
            // After deserialization the object starts with tracking on, so later edits are
            // recorded and the key guards in the setters apply.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Handler meant for another tracker's `ObjectStateChanging` event. When that object goes
        /// to Deleted, this commit is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// Setting `VersionControlProject` to null runs `FixupVersionControlProject`, which removes
        /// this commit from the project's `Commits`. What `Clear` does to each child depends on
        /// `TrackableCollection`.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AssociatedArtifacts.Clear();
            Files.Clear();
            this.VersionControlProject = null;
            Branches.Clear();
        }
        private void FixupVersionControlProject(VersionControlProject previousValue)
        {
            // During deserialization both ends of the link come from the stream, so no fixup is
            // done.
            if (IsDeserializing)
            {
                return;
            }
            // The `Contains` checks on both sides keep the project's `Commits` free of duplicates
            // and avoid removing an entry that is not there.
            if (((previousValue != null) 
                        && previousValue.Commits.Contains(this)))
            {
                previousValue.Commits.Remove(this);
            }
            if ((this.VersionControlProject != null))
            {
                if ((this.VersionControlProject.Commits.Contains(this) != true))
                {
                    this.VersionControlProject.Commits.Add(this);
                }
                // Copies the project's key into this commit. For a project with ids 3 and 17,
                // `VersionControlSystemId` becomes 3 and `ProjectId` 17. Because the values now
                // match, the setters' check does not clear the project again.
                VersionControlSystemId = this.VersionControlProject.VersionControlSystemId;
                ProjectId = this.VersionControlProject.ProjectId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the project is set back to the value held as original, the change is undone
                // and the entry is removed. Otherwise the previous project is recorded as the
                // original. For example, original P1, set P2 records P1; setting P1 again removes
                // it.
                if ((ChangeTracker.OriginalValues.ContainsKey("VersionControlProject") 
                            && (ChangeTracker.OriginalValues["VersionControlProject"] == this.VersionControlProject)))
                {
                    ChangeTracker.OriginalValues.Remove("VersionControlProject");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VersionControlProject", previousValue);
                }
                // A newly linked project that is not yet tracked starts tracking, so the graph is
                // tracked consistently.
                if (((this.VersionControlProject != null) 
                            && (this.VersionControlProject.ChangeTracker.ChangeTrackingEnabled == false)))
                {
                    this.VersionControlProject.StartTracking();
                }
            }
        }
        /// <summary>
        /// Runs on every change to `AssociatedArtifacts`: new items are linked to this commit and
        /// old items are unlinked.
        /// </summary>
        private void FixupAssociatedArtifacts(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (SourceCodeCommitArtifact item in e.NewItems)
                {
                    // Sets the back-reference on each added artifact.
                    item.Commit = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only while this commit is tracked. An untracked
                        // item is switched on first so its own changes are tracked too.
                        ChangeTracker.RecordAdditionToCollectionProperties("AssociatedArtifacts", item);
                    }
                    // Subscribed whether or not tracking is on, so a later Deleted state on this
                    // commit calls `HandleCascadeDelete` on the artifact.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null))
            {
                foreach (SourceCodeCommitArtifact item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, in case the
                    // artifact has already been attached to another commit.
                    if ((item.Commit == this))
                    {
                        item.Commit = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AssociatedArtifacts", item);
                        // While tracked, a removed artifact is marked deleted unless it is in the
                        // Added state, which is left as is.
                        if ((item.ChangeTracker.State != ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Same handling as `FixupAssociatedArtifacts`, applied to file entries: back-reference,
        /// start tracking, record the change, cascade-delete wiring, and deleting removed non-Added
        /// entries.
        /// </summary>
        private void FixupFiles(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (SourceCodeFileEntry item in e.NewItems)
                {
                    item.Commit = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Files", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null))
            {
                foreach (SourceCodeFileEntry item in e.OldItems)
                {
                    if ((item.Commit == this))
                    {
                        item.Commit = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Files", item);
                        if ((item.ChangeTracker.State != ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Branches link to commits in both directions. Each side's collection is kept in step
        /// through `Contains` checks instead of a single back-reference.
        /// </summary>
        private void FixupBranches(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (VersionControlBranch item in e.NewItems)
                {
                    if ((item.Commits.Contains(this) != true))
                    {
                        // Adds this commit to the branch's `Commits` only if it is missing, so
                        // repeated fixup from either side leaves one entry.
                        item.Commits.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Branches", item);
                    }
                }
            }
            if ((e.OldItems != null))
            {
                foreach (VersionControlBranch item in e.OldItems)
                {
                    // Removing a branch only unlinks it. Unlike artifacts and files, the branch is
                    // never marked deleted.
                    if (item.Commits.Contains(this))
                    {
                        item.Commits.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Branches", item);
                    }
                }
            }
        }
    }
}
