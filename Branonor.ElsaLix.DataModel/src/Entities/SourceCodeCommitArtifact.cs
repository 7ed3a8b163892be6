/*
 * Self-tracking entity linked to one SourceCodeCommit, keeping both ends of that link consistent.
 * Assigning Commit runs FixupCommit, which moves this artifact from the old commit's
 * AssociatedArtifacts into the new one's and records the prior commit in the change tracker. The
 * tracker is created lazily. Whenever it is created or swapped, it is subscribed so that a
 * transition to Deleted clears Commit. During deserialization the fixup is suppressed, and
 * OnDeserialized ends that phase and enables tracking.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(SourceCodeCommit))]
    public class SourceCodeCommitArtifact : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int SourceCodeCommitArtifactId
        {
            get { return _sourceCodeCommitArtifactId; }
            set
            {
                if (_sourceCodeCommitArtifactId != value)
                {
                    // Keys may change only when tracking is off or the entity is still Added;
                    // otherwise the exception is thrown before the field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'SourceCodeCommitArtifactId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sourceCodeCommitArtifactId = value;
                }
            }
        }
        private int _sourceCodeCommitArtifactId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public SourceCodeCommit Commit
        {
            get { return _commit; }
            set
            {
                if (!ReferenceEquals(_commit, value))
                {
                    // The field is updated before FixupCommit runs, so the fixup reads the new
                    // commit through Commit and receives the old one as its argument;
                    // PropertyChanged fires only after the link is repaired.
                    var previousValue = _commit;
                    _commit = value;
                    FixupCommit(previousValue);
                    OnNavigationPropertyChanged("Commit");
                }
            }
        }
        private SourceCodeCommit _commit;

        #endregion

        #region ChangeTracking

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
                // Detaching from the outgoing tracker stops that tracker's deletion from still
                // clearing this entity's navigation. The replacement is then subscribed in its
                // place, and a null replacement leaves nothing attached.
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
            // Goes through the setter, so FixupCommit also drops this artifact from the commit's
            // AssociatedArtifacts.
            Commit = null;
        }

        #endregion

        #region Association Fixup

        private void FixupCommit(SourceCodeCommit previousValue)
        {
            // While the serializer fills members, no collection sync or original-value recording
            // happens.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AssociatedArtifacts.Contains(this))
            {
                previousValue.AssociatedArtifacts.Remove(this);
            }

            if (Commit != null)
            {
                if (!Commit.AssociatedArtifacts.Contains(this))
                {
                    Commit.AssociatedArtifacts.Add(this);
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Worked case: Commit goes from A to B, which records A as the original. A later
                // change from B back to A finds the stored original equal to the current commit
                // and deletes the entry, so the association reads as unchanged.
                if (ChangeTracker.OriginalValues.ContainsKey("Commit")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Commit"], Commit))
                {
                    ChangeTracker.OriginalValues.Remove("Commit");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Commit", previousValue);
                }
                // A newly linked commit that is not yet tracking is handed to StartTracking,
                // matching this artifact's tracked state.
                if (Commit != null && !Commit.ChangeTracker.ChangeTrackingEnabled)
                {
                    Commit.StartTracking();
                }
            }
        }

        #endregion
    }
}
