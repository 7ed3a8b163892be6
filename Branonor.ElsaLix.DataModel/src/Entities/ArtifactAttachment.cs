/*
 * Links an artifact to one Attachment as a self-tracking entity and keeps both sides of that link
 * consistent. Setting AttachmentId to a different id drops a mismatched Attachment. Setting
 * Attachment runs FixupAttachment, which moves this object between the Artifacts collections of
 * the old and new attachment, copies the attachment's id into AttachmentId and records the
 * previous reference with the tracker. This linking is skipped while IsDeserializing is set,
 * tracking starts once deserialization ends, and a move to Deleted clears Attachment.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Attachment))]
    public class ArtifactAttachment : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ArtifactAttachmentId
        {
            get { return _artifactAttachmentId; }
            set
            {
                if (_artifactAttachmentId != value)
                {
                    // Once tracking is on, only an Added row may take a new id; for example, a
                    // loaded and tracked row throws InvalidOperationException here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ArtifactAttachmentId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactAttachmentId = value;
                    OnPropertyChanged("ArtifactAttachmentId");
                }
            }
        }
        private int _artifactAttachmentId;

        [DataMember]
        public int AttachmentId
        {
            get { return _attachmentId; }
            set
            {
                if (_attachmentId != value)
                {
                    // The old id is handed to the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("AttachmentId", _attachmentId);
                    if (!IsDeserializing)
                    {
                        // Keeps key and reference in step: with Attachment.AttachmentId 5, setting
                        // AttachmentId to 8 sets Attachment to null, which runs FixupAttachment
                        // and removes this object from that attachment's Artifacts, and then the
                        // field becomes 8. During deserialization the check is skipped because
                        // Attachment may not be filled in yet.
                        if (Attachment != null && Attachment.AttachmentId != value)
                        {
                            Attachment = null;
                        }
                    }
                    _attachmentId = value;
                    OnPropertyChanged("AttachmentId");
                }
            }
        }
        private int _attachmentId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Attachment Attachment
        {
            get { return _attachment; }
            set
            {
                if (!ReferenceEquals(_attachment, value))
                {
                    // The field is assigned before fixup so FixupAttachment reads the new
                    // Attachment, while the previous one is passed in so it can be unlinked.
                    var previousValue = _attachment;
                    _attachment = value;
                    FixupAttachment(previousValue);
                    // Only a notification is raised here. The row becomes Modified through the
                    // AttachmentId change that fixup makes, so linking an attachment whose id
                    // already matches leaves the state as it was.
                    OnNavigationPropertyChanged("Attachment");
                }
            }
        }
        private Attachment _attachment;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted rows keep their state, and any other state becomes Modified on a
            // scalar change; for example, Unchanged becomes Modified.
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

        /// <summary>
        /// Implemented explicitly, so subscribers must reach the event through an
        /// INotifyPropertyChanged reference.
        /// </summary>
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
                // Moving the handler from the old tracker to the new one means only the current
                // tracker's Deleted transition clears Attachment.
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
                // Clearing goes through the Attachment setter, so fixup also removes this object
                // from the attachment's Artifacts.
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
            // Tracking starts only after all members are in place, so values set during
            // deserialization are not recorded as changes.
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
            Attachment = null;
        }

        #endregion

        #region Association Fixup

        private void FixupAttachment(Attachment previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Artifacts.Contains(this))
            {
                previousValue.Artifacts.Remove(this);
            }

            if (Attachment != null)
            {
                if (!Attachment.Artifacts.Contains(this))
                {
                    Attachment.Artifacts.Add(this);
                }
                // Going through the AttachmentId setter records the old id and marks the row
                // Modified.
                if (AttachmentId != Attachment.AttachmentId)
                {
                    AttachmentId = Attachment.AttachmentId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded value, the record is dropped. For
                // example, with A recorded under "Attachment", setting B and then A again finds A
                // there on the second pass and removes the entry. In every other case the previous
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Attachment")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Attachment"], Attachment))
                {
                    ChangeTracker.OriginalValues.Remove("Attachment");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Attachment", previousValue);
                }
                // A newly linked attachment that is not yet tracked starts tracking, so its later
                // changes are recorded too.
                if (Attachment != null && !Attachment.ChangeTracker.ChangeTrackingEnabled)
                {
                    Attachment.StartTracking();
                }
            }
        }

        #endregion
    }
}
