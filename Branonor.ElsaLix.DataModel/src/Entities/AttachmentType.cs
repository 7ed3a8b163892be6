/*
 * Keeps an attachment type and its attachments consistent while recording changes for a change
 * tracker. The lazily created Attachments collection raises CollectionChanged into
 * FixupAttachments. That handler points each added attachment back at this type, clears the link
 * on each removed one, and records both on the tracker when tracking is on. The tracker's
 * ObjectStateChanging event clears the collection when this entity moves to Deleted. The
 * deserialization callbacks suppress fixup while data is being read and switch tracking on
 * afterwards.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Attachment))]
    public class AttachmentType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int AttachmentTypeId
        {
            get { return _attachmentTypeId; }
            set
            {
                if (_attachmentTypeId != value)
                {
                    // The key may change only while untracked or in the Added state; for example,
                    // a tracked Unchanged entity whose id is set from 5 to 6 throws here before
                    // any field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AttachmentTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _attachmentTypeId = value;
                    // Besides raising PropertyChanged, this moves a tracked Unchanged or Modified
                    // entity to Modified.
                    OnPropertyChanged("AttachmentTypeId");
                }
            }
        }
        private int _attachmentTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Attachment> Attachments
        {
            get
            {
                // The collection is created and subscribed on first read, so additions to a fresh
                // collection still get the back-reference fixup.
                if (_attachments == null)
                {
                    _attachments = new TrackableCollection<Attachment>();
                    _attachments.CollectionChanged += FixupAttachments;
                }
                return _attachments;
            }
            set
            {
                if (!ReferenceEquals(_attachments, value))
                {
                    // Swapping in a different collection is possible only while tracking is off;
                    // assigning the same instance is ignored by the check above.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so later edits to
                    // the detached collection no longer touch this entity.
                    if (_attachments != null)
                    {
                        _attachments.CollectionChanged -= FixupAttachments;
                    }
                    _attachments = value;
                    if (_attachments != null)
                    {
                        _attachments.CollectionChanged += FixupAttachments;
                    }
                    // Replacing the collection raises PropertyChanged but does not mark the entity
                    // Modified.
                    OnNavigationPropertyChanged("Attachments");
                }
            }
        }
        private TrackableCollection<Attachment> _attachments;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone, so editing a new entity keeps it Added and a
            // deleted one stays Deleted.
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
        /// Exposed only through the interface, so subscribers must go through
        /// INotifyPropertyChanged to reach the private event.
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
                // Reading ChangeTracker anywhere, including from the key setter, creates and
                // subscribes a tracker if none exists.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The state handler follows the tracker being assigned; assigning null leaves
                // none, and the next read creates a fresh one.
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
            // Only a transition to Deleted clears the navigation collection; other state changes
            // pass through.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Stays true until OnDeserializedMethod runs, and fixups return early throughout that
            // span.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Entities coming out of deserialization are therefore always tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Reading through the property makes an empty collection first if none exists.
            Attachments.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupAttachments(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the graph is partly built, so back-references and change
            // records are not written.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Attachment item in e.NewItems)
                {
                    // Each added attachment is pointed at this type, and untracked attachments
                    // start tracking before the addition is recorded.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Attachments", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Attachment item in e.OldItems)
                {
                    // The link is cleared only if it still points here, so an attachment already
                    // moved to another type keeps its new type.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Attachments", item);
                    }
                }
            }
        }

        #endregion
    }
}
