/*
 * Test set folder owning two collections, release folder links and test sets, kept in step with
 * the items' back-references and the change tracker. Each collection is created lazily with a
 * CollectionChanged handler. That handler sets or clears each item's reference to this folder and,
 * while tracking, starts tracking new items and records additions and removals. Release folder
 * links are also subscribed, through their HandleCascadeDelete, to this folder's state changes,
 * and a link removed while tracking is passed to MarkAsDeleted. Test sets get neither treatment.
 * Fixups are skipped during deserialization, after which tracking is enabled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReleaseTestSetFolder))]
    [KnownType(typeof(TestSet))]
    public class TestSetFolder : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestSetFolderId
        {
            get { return _testSetFolderId; }
            set
            {
                if (_testSetFolderId != value)
                {
                    // Same key rule as the other entities: a change is allowed only while
                    // untracked or Added, and otherwise throws before the field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestSetFolderId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetFolderId = value;
                    OnPropertyChanged("TestSetFolderId");
                }
            }
        }
        private int _testSetFolderId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReleaseTestSetFolder> ReleaseTestSetFolders
        {
            get
            {
                // Lazy creation wires FixupReleaseTestSetFolders, so every later Add or Remove on
                // the collection runs the back-reference and tracking logic.
                if (_releaseTestSetFolders == null)
                {
                    _releaseTestSetFolders = new TrackableCollection<ReleaseTestSetFolder>();
                    _releaseTestSetFolders.CollectionChanged += FixupReleaseTestSetFolders;
                }
                return _releaseTestSetFolders;
            }
            set
            {
                if (!ReferenceEquals(_releaseTestSetFolders, value))
                {
                    // Replacing the whole collection is refused while tracking, because a swap
                    // bypasses the per-item fixup and recording. Only an untracked folder may be
                    // given a new collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaches the old collection: its change handler is removed, and each of its
                    // items is unsubscribed from this folder's state changes.
                    if (_releaseTestSetFolders != null)
                    {
                        _releaseTestSetFolders.CollectionChanged -= FixupReleaseTestSetFolders;
                        foreach (ReleaseTestSetFolder item in _releaseTestSetFolders)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _releaseTestSetFolders = value;
                    // Attaches the new collection the same way. Its existing items are subscribed
                    // but get no back-reference fixup, since assigning a collection raises no
                    // CollectionChanged for items already in it.
                    if (_releaseTestSetFolders != null)
                    {
                        _releaseTestSetFolders.CollectionChanged += FixupReleaseTestSetFolders;
                        foreach (ReleaseTestSetFolder item in _releaseTestSetFolders)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ReleaseTestSetFolders");
                }
            }
        }
        private TrackableCollection<ReleaseTestSetFolder> _releaseTestSetFolders;

        [DataMember]
        public TrackableCollection<TestSet> TestSets
        {
            get
            {
                if (_testSets == null)
                {
                    _testSets = new TrackableCollection<TestSet>();
                    _testSets.CollectionChanged += FixupTestSets;
                }
                return _testSets;
            }
            set
            {
                if (!ReferenceEquals(_testSets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Same swap rule as ReleaseTestSetFolders, except that test sets carry no
                    // state-change subscription to detach or attach.
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged -= FixupTestSets;
                    }
                    _testSets = value;
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged += FixupTestSets;
                    }
                    OnNavigationPropertyChanged("TestSets");
                }
            }
        }
        private TrackableCollection<TestSet> _testSets;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted stay as they are; any other state becomes Modified when the key
            // changes.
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
        /// Collection replacement only notifies and does not change the tracker state.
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
                // Lazily created on first use, with the deletion handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Keeps the deletion handler attached to the current tracker only.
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
            // When the folder is about to become Deleted, both collections are emptied.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only between OnDeserializing and OnDeserialized, while the collection fixups return
        /// at once.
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
            // Tracking begins after loading, so restored items are not recorded as additions.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Empties both collections through Clear; the items are unlinked by the fixup handlers
            // as far as the collection reports them as removed.
            ReleaseTestSetFolders.Clear();
            TestSets.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupReleaseTestSetFolders(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items and their references come from the stream, so no back-reference is set and
            // nothing is recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseTestSetFolder item in e.NewItems)
                {
                    // Points each added link back to this folder.
                    item.TestSetFolder = this;
                    // While tracking, an untracked new item is made tracked first, then the
                    // addition is recorded under the collection's name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReleaseTestSetFolders", item);
                    }
                    // Subscribed whether or not tracking is on, so the item hears this folder's
                    // later state changes.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseTestSetFolder item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another folder keeps its new owner.
                    if (ReferenceEquals(item.TestSetFolder, this))
                    {
                        item.TestSetFolder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReleaseTestSetFolders", item);
                        // A link removed while tracking goes to MarkAsDeleted unless it is still
                        // Added.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribes the removed item so it no longer follows this folder's state
                    // changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupTestSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestSet item in e.NewItems)
                {
                    // Points each added test set back to this folder through its Folder property.
                    item.Folder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSets", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestSet item in e.OldItems)
                {
                    // Only a test set whose Folder is still this one loses it, so a set moved
                    // elsewhere is left alone.
                    if (ReferenceEquals(item.Folder, this))
                    {
                        item.Folder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removed test sets are only recorded as removals; unlike release folder
                        // links they are not marked deleted.
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSets", item);
                    }
                }
            }
        }

        #endregion
    }
}
