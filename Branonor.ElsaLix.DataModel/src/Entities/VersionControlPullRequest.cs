/*
 * Self-tracking entity for a pull request that links a destination branch and a source branch,
 * each held both as an integer id and as an object reference. Setting either form runs a fixup
 * that keeps the other form and the branch's PullRequestDestinations or PullRequestSources
 * collection in step, and passes prior values to the shared ChangeTracker. Id changes mark the
 * entity Modified unless it is Added or Deleted, and key changes are refused once tracking is on
 * for a non-Added entity. Serialization callbacks suspend the fixups while a graph is read and
 * switch tracking on when it is done.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the serializer keep object identity, so a branch reached through both
    /// DestBranch and SourceBranch, or through its own collections pointing back here, is written
    /// once and read back as one object.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(VersionControlBranch))]
    public class VersionControlPullRequest : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int VersionControlPullRequestId
        {
            get { return _versionControlPullRequestId; }
            set
            {
                if (_versionControlPullRequestId != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // For example, a tracked Unchanged entity with id 3 set to 4 throws, while the
                    // same entity in the Added state takes 4. Assigning the current value skips
                    // the check entirely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'VersionControlPullRequestId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _versionControlPullRequestId = value;
                    OnPropertyChanged("VersionControlPullRequestId");
                }
            }
        }
        private int _versionControlPullRequestId;

        [DataMember]
        public int DestBranchId
        {
            get { return _destBranchId; }
            set
            {
                if (_destBranchId != value)
                {
                    // The old id is handed to RecordOriginalValue before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("DestBranchId", _destBranchId);
                    if (!IsDeserializing)
                    {
                        // A loaded reference to another branch is dropped so that id and reference
                        // cannot disagree. For example, with DestBranch.BranchId 5 and a new id of
                        // 8, DestBranch is cleared, and its fixup removes this from that branch's
                        // PullRequestDestinations. When the fixup itself assigns the id, the two
                        // values match and the reference is kept.
                        if (DestBranch != null && DestBranch.BranchId != value)
                        {
                            DestBranch = null;
                        }
                    }
                    _destBranchId = value;
                    OnPropertyChanged("DestBranchId");
                }
            }
        }
        private int _destBranchId;

        [DataMember]
        public int SourceBranchId
        {
            get { return _sourceBranchId; }
            set
            {
                if (_sourceBranchId != value)
                {
                    ChangeTracker.RecordOriginalValue("SourceBranchId", _sourceBranchId);
                    if (!IsDeserializing)
                    {
                        // Same rule as the destination id, checked against SourceBranch.
                        if (SourceBranch != null && SourceBranch.BranchId != value)
                        {
                            SourceBranch = null;
                        }
                    }
                    _sourceBranchId = value;
                    OnPropertyChanged("SourceBranchId");
                }
            }
        }
        private int _sourceBranchId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public VersionControlBranch DestBranch
        {
            get { return _destBranch; }
            set
            {
                // Assigning the object already held is a no-op, so no fixup runs and no event is
                // raised; previousValue is captured before the swap so the fixup can detach this
                // from the old branch.
                if (!ReferenceEquals(_destBranch, value))
                {
                    var previousValue = _destBranch;
                    _destBranch = value;
                    FixupDestBranch(previousValue);
                    OnNavigationPropertyChanged("DestBranch");
                }
            }
        }
        private VersionControlBranch _destBranch;

        [DataMember]
        public VersionControlBranch SourceBranch
        {
            get { return _sourceBranch; }
            set
            {
                if (!ReferenceEquals(_sourceBranch, value))
                {
                    var previousValue = _sourceBranch;
                    _sourceBranch = value;
                    FixupSourceBranch(previousValue);
                    OnNavigationPropertyChanged("SourceBranch");
                }
            }
        }
        private VersionControlBranch _sourceBranch;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left unchanged, so a new row stays an insert and a removed one
            // stays a delete; every other state becomes Modified.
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
        /// Only notifies and leaves the state alone; a new reference with a different key still
        /// reaches OnPropertyChanged through the id setter that the fixup calls.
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
                // Created on first read, so setters can use ChangeTracker without a null check;
                // the state handler is hooked when the tracker is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before the new one is hooked, so only the current
                // tracker can trigger the delete handling. Assigning null leaves no tracker until
                // the next read creates a fresh one.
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
            // On a move to Deleted, both branch references are cleared, and their fixups take this
            // out of the branches' collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the two serialization callbacks. The id setters and the fixups check it so
        /// members filled in while the graph is being read do not rewire half-built references or
        /// collections.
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
            // Entities that arrive through deserialization start with tracking on, so later edits
            // are recorded.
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
            DestBranch = null;
            SourceBranch = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs after _destBranch already holds the new value. It removes this from the previous
        /// branch's collection, adds it to the new branch's collection if it is absent, and copies
        /// BranchId into DestBranchId when the two differ.
        /// </summary>
        private void FixupDestBranch(VersionControlBranch previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.PullRequestDestinations.Contains(this))
            {
                previousValue.PullRequestDestinations.Remove(this);
            }

            if (DestBranch != null)
            {
                if (!DestBranch.PullRequestDestinations.Contains(this))
                {
                    DestBranch.PullRequestDestinations.Add(this);
                }
                if (DestBranchId != DestBranch.BranchId)
                {
                    DestBranchId = DestBranch.BranchId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the very object now assigned, the reference is back
                // where it started and the entry is dropped; otherwise the previous branch goes to
                // RecordOriginalValue. For example, loaded with A, a change from A to B passes A;
                // a later change from B back to A finds A stored and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("DestBranch")
                    && ReferenceEquals(ChangeTracker.OriginalValues["DestBranch"], DestBranch))
                {
                    ChangeTracker.OriginalValues.Remove("DestBranch");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DestBranch", previousValue);
                }
                // A branch newly linked to a tracked pull request has StartTracking called on it
                // when its own tracking is off.
                if (DestBranch != null && !DestBranch.ChangeTracker.ChangeTrackingEnabled)
                {
                    DestBranch.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupDestBranch for SourceBranch, PullRequestSources and SourceBranchId. The two
        /// fixups are independent, so one branch can sit in both collections when it is both source
        /// and destination.
        /// </summary>
        private void FixupSourceBranch(VersionControlBranch previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.PullRequestSources.Contains(this))
            {
                previousValue.PullRequestSources.Remove(this);
            }

            if (SourceBranch != null)
            {
                if (!SourceBranch.PullRequestSources.Contains(this))
                {
                    SourceBranch.PullRequestSources.Add(this);
                }
                if (SourceBranchId != SourceBranch.BranchId)
                {
                    SourceBranchId = SourceBranch.BranchId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SourceBranch")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SourceBranch"], SourceBranch))
                {
                    ChangeTracker.OriginalValues.Remove("SourceBranch");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SourceBranch", previousValue);
                }
                if (SourceBranch != null && !SourceBranch.ChangeTracker.ChangeTrackingEnabled)
                {
                    SourceBranch.StartTracking();
                }
            }
        }

        #endregion
    }
}
