/*
 * Models a document status that owns a collection of Attachment items and keeps the back reference
 * on each attachment aligned in a self-tracking entity. The key setter refuses changes on a
 * tracked entity outside the Added state. Adding to or removing from Documents runs
 * FixupDocuments, which sets or clears each attachment's Status and, when tracking is on, records
 * the collection edit. Fixups pause during deserialization, and tracking is enabled when it
 * finishes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Attachment))]
    public class DocumentStatus : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int DocumentStatusId
        {
            get { return _documentStatusId; }
            set
            {
                if (_documentStatusId != value)
                {
                    // For example, a tracked Unchanged status with id 2 accepts 2 silently but
                    // throws when set to 3. An untracked or Added one accepts any id.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DocumentStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _documentStatusId = value;
                    OnPropertyChanged("DocumentStatusId");
                }
            }
        }
        private int _documentStatusId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Attachment> Documents
        {
            get
            {
                // The collection is created on first read and wired to FixupDocuments, so every
                // later Add or Remove updates the attachment's Status.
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
                    // Replacing the collection instance is allowed only while tracking is off, and
                    // any different instance throws otherwise.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_documents != null)
                    {
                        // The fixup handler is moved to the new collection so the old one stops
                        // affecting this status.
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

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved, and any other state becomes Modified.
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
        /// Only notifies listeners. Reference changes do not set Modified.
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
                    // The tracker is built on first access and hooked to ObjectStateChanging so
                    // deletion clears Documents.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The previous tracker is unhooked before the swap.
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
            // Tracking begins only after all members are restored.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Reached only through HandleObjectStateChanging when the new state is Deleted.
            Documents.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupDocuments(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization both ends of the link come from the stream, so nothing is
            // fixed up.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Attachment item in e.NewItems)
                {
                    // Each added attachment is pointed back at this status. With tracking on, an
                    // untracked attachment is started before the addition is recorded under
                    // "Documents".
                    item.Status = this;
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
                    // Status is cleared only if it still refers to this status, so an attachment
                    // already moved elsewhere keeps its new owner.
                    if (ReferenceEquals(item.Status, this))
                    {
                        item.Status = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Documents", item);
                    }
                }
            }
        }

        #endregion
    }
}
