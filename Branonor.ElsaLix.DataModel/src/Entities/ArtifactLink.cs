/*
 * Holds the history entries of one artifact link as a self-tracking entity and keeps each
 * HistoryAssociation's ArtifactLink reference matched to membership in HistoryEntries. The
 * collection is created lazily with FixupHistoryEntries attached. Adding an entry sets its
 * ArtifactLink, and removing one clears it only when it still points here. With tracking on, each
 * change is recorded and added entries start tracking. Deserialization suppresses the handler,
 * tracking starts once it ends, and a move to Deleted empties the collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(HistoryAssociation))]
    public class ArtifactLink : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ArtifactLinkId
        {
            get { return _artifactLinkId; }
            set
            {
                if (_artifactLinkId != value)
                {
                    // Once tracking is enabled, only a row in Added state may take a new id, and
                    // any other key change throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ArtifactLinkId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactLinkId = value;
                    OnPropertyChanged("ArtifactLinkId");
                }
            }
        }
        private int _artifactLinkId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<HistoryAssociation> HistoryEntries
        {
            get
            {
                // Created on first read with its handler attached, so adding to a new link already
                // sets the entry's ArtifactLink.
                if (_historyEntries == null)
                {
                    _historyEntries = new TrackableCollection<HistoryAssociation>();
                    _historyEntries.CollectionChanged += FixupHistoryEntries;
                }
                return _historyEntries;
            }
            set
            {
                if (!ReferenceEquals(_historyEntries, value))
                {
                    // While tracking, the collection instance stays fixed; adds and removes on it
                    // are recorded, but this setter records nothing about a replacement.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Entries already inside an assigned collection raise no CollectionChanged, so
                    // this setter does not set their ArtifactLink.
                    if (_historyEntries != null)
                    {
                        _historyEntries.CollectionChanged -= FixupHistoryEntries;
                    }
                    _historyEntries = value;
                    if (_historyEntries != null)
                    {
                        _historyEntries.CollectionChanged += FixupHistoryEntries;
                    }
                    OnNavigationPropertyChanged("HistoryEntries");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _historyEntries;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified on a key change, while Added and Deleted rows stay as
            // they are.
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
        /// Explicit implementation, so subscribers reach it only through an INotifyPropertyChanged
        /// reference.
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
                // Moving the handler means only the current tracker's Deleted transition empties
                // HistoryEntries.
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
                // A move to Deleted empties HistoryEntries.
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before members are read, so FixupHistoryEntries ignores entries filled in
            // during deserialization.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking begins only after deserialization, so loaded entries are not recorded as
            // additions.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            HistoryEntries.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupHistoryEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    // Each added entry is pointed at this link, and when tracking is on it starts
                    // tracking before its addition is recorded.
                    item.ArtifactLink = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryEntries", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    // Example: an entry moved to link B and then removed from this link keeps
                    // ArtifactLink set to B, because the reference no longer equals this.
                    if (ReferenceEquals(item.ArtifactLink, this))
                    {
                        item.ArtifactLink = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded only while tracking is enabled.
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryEntries", item);
                    }
                }
            }
        }

        #endregion
    }
}
