/*
 * Models a serializable, change-tracked entity with an integer key and three collections of
 * related records, and keeps both ends of each association in step. Each collection is created on
 * first read and wired to its own fixup handler. On every add or remove, that handler sets or
 * clears the item's back-reference to this entity and, while tracking is on, starts tracking the
 * item and reports the change to ChangeTracker under the collection's name. Deserialization
 * callbacks mute the fixups while members are filled, then switch tracking on. A state change to
 * Deleted empties all three collections.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the data contract serializer write each instance once and refer back to
    /// it, so the cycle between this entity and items pointing back at it can be serialized. The
    /// two known types are the element types of the collections below.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(HistoryAssociation))]
    [KnownType(typeof(ProjectGroupRequirementProjectRequirement))]
    public class ArtifactLinkType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key value. Once tracking is on, a differing value is refused unless the state is Added.
        /// Example: after OnDeserializedMethod has enabled tracking, changing 5 to 6 throws, while
        /// an Added entity accepts it and stays Added.
        /// </summary>
        [DataMember]
        public int ArtifactLinkTypeId
        {
            get { return _artifactLinkTypeId; }
            set
            {
                // Assigning the current value returns early, so it neither checks the tracker nor
                // raises a notification.
                if (_artifactLinkTypeId != value)
                {
                    // Reading ChangeTracker here creates a tracker if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ArtifactLinkTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactLinkTypeId = value;
                    // OnPropertyChanged moves any state other than Added or Deleted to Modified
                    // and then notifies listeners.
                    OnPropertyChanged("ArtifactLinkTypeId");
                }
            }
        }
        private int _artifactLinkTypeId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// FixupHistoryEntriesNew points each member's LinkTypeNew at this entity. The getter never
        /// returns null, because a missing collection is created and hooked up on first read.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryAssociation> HistoryEntriesNew
        {
            get
            {
                if (_historyEntriesNew == null)
                {
                    _historyEntriesNew = new TrackableCollection<HistoryAssociation>();
                    // Without this subscription, Add and Remove would not update the item's
                    // LinkTypeNew or record anything.
                    _historyEntriesNew.CollectionChanged += FixupHistoryEntriesNew;
                }
                return _historyEntriesNew;
            }
            set
            {
                // Assigning the instance already held is a no-op, even while tracking is on.
                if (!ReferenceEquals(_historyEntriesNew, value))
                {
                    // Whole-collection replacement is allowed only with tracking off, for example
                    // while the serializer assigns it before OnDeserializedMethod runs. Because
                    // this check comes first, a rejected assignment leaves the current collection
                    // and its handler untouched.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_historyEntriesNew != null)
                    {
                        // Unhooking stops the replaced collection from rewriting LinkTypeNew on
                        // its items afterwards.
                        _historyEntriesNew.CollectionChanged -= FixupHistoryEntriesNew;
                    }
                    // Null is stored as is, and the next read of the getter creates an empty,
                    // subscribed collection in its place.
                    _historyEntriesNew = value;
                    if (_historyEntriesNew != null)
                    {
                        _historyEntriesNew.CollectionChanged += FixupHistoryEntriesNew;
                    }
                    // Notifies listeners without changing ChangeTracker.State, unlike a key
                    // change.
                    OnNavigationPropertyChanged("HistoryEntriesNew");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _historyEntriesNew;

        /// <summary>
        /// Follows the same lifecycle as HistoryEntriesNew but is bound to each item's LinkTypeOld.
        /// One HistoryAssociation can therefore be listed as new under one link type and as old
        /// under another.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryAssociation> HistoryEntriesOld
        {
            get
            {
                if (_historyEntriesOld == null)
                {
                    _historyEntriesOld = new TrackableCollection<HistoryAssociation>();
                    _historyEntriesOld.CollectionChanged += FixupHistoryEntriesOld;
                }
                return _historyEntriesOld;
            }
            set
            {
                if (!ReferenceEquals(_historyEntriesOld, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_historyEntriesOld != null)
                    {
                        _historyEntriesOld.CollectionChanged -= FixupHistoryEntriesOld;
                    }
                    _historyEntriesOld = value;
                    if (_historyEntriesOld != null)
                    {
                        _historyEntriesOld.CollectionChanged += FixupHistoryEntriesOld;
                    }
                    OnNavigationPropertyChanged("HistoryEntriesOld");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _historyEntriesOld;

        /// <summary>
        /// FixupProjectGroupRequirementsToProjectRequirements sets each member's ArtifactLinkType
        /// to this entity. The lazy-create and swap rules match the history collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectGroupRequirementProjectRequirement> ProjectGroupRequirementsToProjectRequirements
        {
            get
            {
                if (_projectGroupRequirementsToProjectRequirements == null)
                {
                    _projectGroupRequirementsToProjectRequirements = new TrackableCollection<ProjectGroupRequirementProjectRequirement>();
                    _projectGroupRequirementsToProjectRequirements.CollectionChanged += FixupProjectGroupRequirementsToProjectRequirements;
                }
                return _projectGroupRequirementsToProjectRequirements;
            }
            set
            {
                if (!ReferenceEquals(_projectGroupRequirementsToProjectRequirements, value))
                {
                    // The check throws even when the new value is null, so with tracking on the
                    // contents can change only through Add, Remove or Clear.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_projectGroupRequirementsToProjectRequirements != null)
                    {
                        _projectGroupRequirementsToProjectRequirements.CollectionChanged -= FixupProjectGroupRequirementsToProjectRequirements;
                    }
                    _projectGroupRequirementsToProjectRequirements = value;
                    if (_projectGroupRequirementsToProjectRequirements != null)
                    {
                        _projectGroupRequirementsToProjectRequirements.CollectionChanged += FixupProjectGroupRequirementsToProjectRequirements;
                    }
                    OnNavigationPropertyChanged("ProjectGroupRequirementsToProjectRequirements");
                }
            }
        }
        private TrackableCollection<ProjectGroupRequirementProjectRequirement> _projectGroupRequirementsToProjectRequirements;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept so the entity still reads as an insert or a delete; any other
        /// state becomes Modified before listeners are told.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // Listeners reach this private event only through the INotifyPropertyChanged
            // interface.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used by the collection setters: it raises the event but leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so subscribers need an INotifyPropertyChanged reference. The
        /// accessors forward to the private delegate that both raise methods invoke.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// The tracker is a data member and is serialized with the entity. The getter creates one
        /// on first read and hooks HandleObjectStateChanging.
        /// </summary>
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
            // There is no equality or tracking check here. Any assignment moves the hook from the
            // old tracker to the new one, and reassigning the same instance unhooks then rehooks,
            // leaving the subscription count as it was. After null, the next read builds a fresh
            // tracker.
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

        /// <summary>
        /// Only a move to Deleted matters: all three collections are emptied, so a deleted entity
        /// lists no related items. Other transitions are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks. Every fixup handler checks it first,
        /// and it is not a data member, so it is not serialized.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before filling members, so collection changes made while the
        /// graph is populated neither reassign back-references nor record additions.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// After all members are set, fixups resume and tracking is turned on. From then on,
        /// collection replacement is refused, and so are key changes unless the state is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Reading each property creates any collection not yet made, so all three exist after this
        /// runs.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            HistoryEntriesNew.Clear();
            HistoryEntriesOld.Clear();
            ProjectGroupRequirementsToProjectRequirements.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Handles every CollectionChanged of HistoryEntriesNew. Additions are handled before
        /// removals, so in a Replace event the incoming item is linked before the outgoing one is
        /// unlinked.
        /// </summary>
        private void FixupHistoryEntriesNew(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    // Set even with tracking off, so untracked graphs still get consistent
                    // back-references.
                    item.LinkTypeNew = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item joining a tracked parent has tracking started before
                        // its addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The string must equal the property name, because it labels the
                        // collection the addition is recorded for.
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryEntriesNew", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. Example: adding
                    // item X to link type B first sets X.LinkTypeNew to B, so a later removal from
                    // A finds B and leaves it.
                    if (ReferenceEquals(item.LinkTypeNew, this))
                    {
                        item.LinkTypeNew = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removal is recorded whether or not the item itself is tracked.
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryEntriesNew", item);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors FixupHistoryEntriesNew for the LinkTypeOld member and records under
        /// HistoryEntriesOld.
        /// </summary>
        private void FixupHistoryEntriesOld(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    item.LinkTypeOld = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryEntriesOld", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    if (ReferenceEquals(item.LinkTypeOld, this))
                    {
                        item.LinkTypeOld = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryEntriesOld", item);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same steps to ProjectGroupRequirementProjectRequirement items through their
        /// ArtifactLinkType member.
        /// </summary>
        private void FixupProjectGroupRequirementsToProjectRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.NewItems)
                {
                    item.ArtifactLinkType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectGroupRequirementsToProjectRequirements", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.OldItems)
                {
                    // An item already moved to another link type keeps its new reference.
                    if (ReferenceEquals(item.ArtifactLinkType, this))
                    {
                        item.ArtifactLinkType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectGroupRequirementsToProjectRequirements", item);
                    }
                }
            }
        }

        #endregion
    }
}
