/*
 * Self-tracking discussion entry with an integer key, several tracked scalar fields and one link
 * to its creating User, kept both as CreatorId and as the Creator reference. Each scalar setter
 * ignores equal values. Otherwise it records the old value in the ObjectChangeTracker and marks
 * the object Modified through OnPropertyChanged. Setting Creator runs a fixup that moves this
 * entry between users' TaskDiscussions collections and copies the user's id into CreatorId, while
 * setting a disagreeing CreatorId drops the reference. A move to Deleted clears Creator, and
 * deserialization suspends fixups and then switches tracking on.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(User))]
    public class TaskDiscussion : DiscussionBase, IDiscussion, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: once tracking is enabled, a different id is accepted only in the Added
        /// state; equal values return before the check.
        /// </summary>
        [DataMember]
        public int DiscussionId
        {
            get { return _discussionId; }
            set
            {
                if (_discussionId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DiscussionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _discussionId = value;
                    OnPropertyChanged("DiscussionId");
                }
            }
        }
        private int _discussionId;

        [DataMember]
        public int ArtifactId
        {
            get { return _artifactId; }
            set
            {
                if (_artifactId != value)
                {
                    // ArtifactId has no reference to keep in step here, so only the old value is
                    // recorded before the assignment.
                    ChangeTracker.RecordOriginalValue("ArtifactId", _artifactId);
                    _artifactId = value;
                    OnPropertyChanged("ArtifactId");
                }
            }
        }
        private int _artifactId;

        [DataMember]
        public int CreatorId
        {
            get { return _creatorId; }
            set
            {
                if (_creatorId != value)
                {
                    // Trace: with a Creator of UserId 8 and CreatorId 8, assigning 9 records 8,
                    // sees 8 != 9 and sets Creator to null. FixupCreator then only detaches this
                    // entry from that user's TaskDiscussions and leaves CreatorId alone, so 9 is
                    // stored afterwards.
                    ChangeTracker.RecordOriginalValue("CreatorId", _creatorId);
                    // While deserializing, Creator is left as read regardless of the arriving id.
                    if (!IsDeserializing)
                    {
                        if (Creator != null && Creator.UserId != value)
                        {
                            Creator = null;
                        }
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;

        [DataMember]
        public DateTime CreationDate
        {
            get { return _creationDate; }
            set
            {
                // DateTime != compares ticks only, so two values that differ just in Kind count as
                // equal and nothing is recorded.
                if (_creationDate != value)
                {
                    ChangeTracker.RecordOriginalValue("CreationDate", _creationDate);
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        private DateTime _creationDate;

        [DataMember]
        public string Text
        {
            get { return _text; }
            set
            {
                // String != compares contents, so assigning an equal string in another instance
                // records nothing, while null and an empty string count as different.
                if (_text != value)
                {
                    ChangeTracker.RecordOriginalValue("Text", _text);
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }
        private string _text;

        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    // IsDeleted is an ordinary tracked field. Changing it marks the object
                    // Modified but does not move the tracker to Deleted or clear Creator.
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;

        [DataMember]
        public bool IsPermanent
        {
            get { return _isPermanent; }
            set
            {
                if (_isPermanent != value)
                {
                    ChangeTracker.RecordOriginalValue("IsPermanent", _isPermanent);
                    _isPermanent = value;
                    OnPropertyChanged("IsPermanent");
                }
            }
        }
        private bool _isPermanent;

        #endregion

        #region Navigation Properties

        [DataMember]
        public User Creator
        {
            get { return _creator; }
            set
            {
                // Compared by reference, so a different User object with the same UserId still
                // triggers the fixup.
                if (!ReferenceEquals(_creator, value))
                {
                    var previousValue = _creator;
                    _creator = value;
                    FixupCreator(previousValue);
                    OnNavigationPropertyChanged("Creator");
                }
            }
        }
        private User _creator;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted objects keep their state on edits; all others become Modified,
            // whether or not tracking is enabled.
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
        /// Raises PropertyChanged without touching the tracker state.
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
                // Created on first access and subscribed at once, so the Deleted cleanup is always
                // wired to the current tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Swapping trackers moves the handler, so the old tracker's state changes no longer
            // clear Creator.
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
            // Clearing Creator on delete detaches this entry from the user's TaskDiscussions;
            // CreatorId keeps its value because the fixup does not reset it.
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
            // Every deserialized entry leaves with tracking on, so its key can then change only
            // while Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Creator = null;
        }

        #endregion

        #region Association Fixup

        private void FixupCreator(User previousValue)
        {
            // Skipped during deserialization so that reading members neither moves this entry
            // between collections nor records originals.
            if (IsDeserializing)
            {
                return;
            }

            // Detaches from the previous user first, and only if that user's collection still
            // holds this entry.
            if (previousValue != null && previousValue.TaskDiscussions.Contains(this))
            {
                previousValue.TaskDiscussions.Remove(this);
            }

            // There is no branch for a null Creator, so CreatorId, an int, keeps whatever id it
            // had.
            if (Creator != null)
            {
                if (!Creator.TaskDiscussions.Contains(this))
                {
                    Creator.TaskDiscussions.Add(this);
                }
                // The id is copied only when it differs. The nested CreatorId setter then sees a
                // matching Creator and keeps it.
                if (CreatorId != Creator.UserId)
                {
                    CreatorId = Creator.UserId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A Creator set back to its stored original removes the entry; otherwise the
                // previous user, possibly null, is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Creator")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Creator"], Creator))
                {
                    ChangeTracker.OriginalValues.Remove("Creator");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Creator", previousValue);
                }
                // A newly attached user starts tracking so its changes are recorded alongside this
                // entry's.
                if (Creator != null && !Creator.ChangeTracker.ChangeTrackingEnabled)
                {
                    Creator.StartTracking();
                }
            }
        }

        #endregion
    }
}
