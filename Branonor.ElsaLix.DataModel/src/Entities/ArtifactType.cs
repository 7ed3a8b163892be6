/*
 * Holds an integer-keyed, change-tracked artifact type with eleven collections of dependent
 * records, and keeps each record's pointer back to this type in step with collection membership.
 * Every collection is created on first read and wired to its own fixup handler. On add or remove,
 * that handler sets or clears the item's back-reference and, when tracking is on, starts tracking
 * the item and records the change on ChangeTracker under the collection's name. Serialization
 * callbacks mute the fixups while members are filled, then enable tracking. After that,
 * collections cannot be replaced and the key is frozen unless the entity is Added. A move to
 * Deleted empties every collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The ten known types are the element types of the eleven collections below;
    /// HistoryAssociation serves both association-history collections. IsReference lets the
    /// serializer write shared and cyclic references, which arise because each collected item
    /// points back at this type.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(MultiApproverExecuted))]
    [KnownType(typeof(MultiApproverType))]
    [KnownType(typeof(ArtifactField))]
    [KnownType(typeof(HistoryAssociation))]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(HistoryDiscussion))]
    [KnownType(typeof(HistoryPosition))]
    [KnownType(typeof(PluginProjectSetting))]
    [KnownType(typeof(SystemCustomPropertyDefinition))]
    [KnownType(typeof(TimecardEntry))]
    public class ArtifactType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Identifier and key. Once tracking is on and the state is not Added, a new value throws.
        /// Example: a deserialized type with id 3, whose tracking OnDeserializedMethod has switched
        /// on, throws when set to 4 unless its state is Added.
        /// </summary>
        [DataMember]
        public int ArtifactTypeId
        {
            get { return _artifactTypeId; }
            set
            {
                // Assigning the same value returns early, with no check, no notification and no
                // state change.
                if (_artifactTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ArtifactTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactTypeId = value;
                    // With tracking off, an entity in any state but Added or Deleted becomes
                    // Modified here; an Added one stays Added.
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        private int _artifactTypeId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// FixupMultiApproverExecutedChanges sets each member's ArtifactType to this entity. The
        /// getter never returns null, because the first read creates an empty collection and
        /// subscribes the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<MultiApproverExecuted> MultiApproverExecutedChanges
        {
            get
            {
                if (_multiApproverExecutedChanges == null)
                {
                    _multiApproverExecutedChanges = new TrackableCollection<MultiApproverExecuted>();
                    // Without this subscription, adding to the collection would neither set the
                    // item's ArtifactType nor record anything.
                    _multiApproverExecutedChanges.CollectionChanged += FixupMultiApproverExecutedChanges;
                }
                return _multiApproverExecutedChanges;
            }
            set
            {
                // A reference-equal value skips everything, including the tracking check.
                if (!ReferenceEquals(_multiApproverExecutedChanges, value))
                {
                    // Replacement is allowed only with tracking off. After OnDeserializedMethod
                    // has enabled tracking, change the contents through Add, Remove or Clear
                    // instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_multiApproverExecutedChanges != null)
                    {
                        // Detaching first keeps the replaced collection from still editing the
                        // back-references of its items.
                        _multiApproverExecutedChanges.CollectionChanged -= FixupMultiApproverExecutedChanges;
                    }
                    // Null is accepted, and a later read recreates an empty, subscribed
                    // collection.
                    _multiApproverExecutedChanges = value;
                    if (_multiApproverExecutedChanges != null)
                    {
                        _multiApproverExecutedChanges.CollectionChanged += FixupMultiApproverExecutedChanges;
                    }
                    // Notifies listeners only: unlike a key change, this does not set the entity's
                    // state to Modified.
                    OnNavigationPropertyChanged("MultiApproverExecutedChanges");
                }
            }
        }
        private TrackableCollection<MultiApproverExecuted> _multiApproverExecutedChanges;

        /// <summary>
        /// The back-reference on MultiApproverType is the member named ArtfiactType, and
        /// FixupMultiApproverTypes writes that member.
        /// </summary>
        [DataMember]
        public TrackableCollection<MultiApproverType> MultiApproverTypes
        {
            get
            {
                if (_multiApproverTypes == null)
                {
                    _multiApproverTypes = new TrackableCollection<MultiApproverType>();
                    _multiApproverTypes.CollectionChanged += FixupMultiApproverTypes;
                }
                return _multiApproverTypes;
            }
            set
            {
                if (!ReferenceEquals(_multiApproverTypes, value))
                {
                    // This check runs before any unsubscription, so a rejected assignment leaves
                    // the current collection and its handler in place.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_multiApproverTypes != null)
                    {
                        _multiApproverTypes.CollectionChanged -= FixupMultiApproverTypes;
                    }
                    _multiApproverTypes = value;
                    if (_multiApproverTypes != null)
                    {
                        _multiApproverTypes.CollectionChanged += FixupMultiApproverTypes;
                    }
                    OnNavigationPropertyChanged("MultiApproverTypes");
                }
            }
        }
        private TrackableCollection<MultiApproverType> _multiApproverTypes;

        /// <summary>
        /// FixupFields points each ArtifactField's ArtifactType at this entity. Lazy creation and
        /// the swap rules match the other collections.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArtifactField> Fields
        {
            get
            {
                if (_fields == null)
                {
                    _fields = new TrackableCollection<ArtifactField>();
                    _fields.CollectionChanged += FixupFields;
                }
                return _fields;
            }
            set
            {
                if (!ReferenceEquals(_fields, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old field is null if the getter was never read, so it is checked before
                    // unsubscribing.
                    if (_fields != null)
                    {
                        _fields.CollectionChanged -= FixupFields;
                    }
                    _fields = value;
                    // Only a non-null new collection is subscribed; a null one is left for the
                    // getter to replace.
                    if (_fields != null)
                    {
                        _fields.CollectionChanged += FixupFields;
                    }
                    OnNavigationPropertyChanged("Fields");
                }
            }
        }
        private TrackableCollection<ArtifactField> _fields;

        /// <summary>
        /// HistoryAssociation items for which this type is the destination; the fixup writes
        /// DestArtifactType. The same item type also fills AssociationHistoryEntriesSource through
        /// SourceArtifactType, so one item can be listed by two types, once per role.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryAssociation> AssociationHistoryEntriesDest
        {
            get
            {
                if (_associationHistoryEntriesDest == null)
                {
                    _associationHistoryEntriesDest = new TrackableCollection<HistoryAssociation>();
                    _associationHistoryEntriesDest.CollectionChanged += FixupAssociationHistoryEntriesDest;
                }
                return _associationHistoryEntriesDest;
            }
            set
            {
                if (!ReferenceEquals(_associationHistoryEntriesDest, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_associationHistoryEntriesDest != null)
                    {
                        _associationHistoryEntriesDest.CollectionChanged -= FixupAssociationHistoryEntriesDest;
                    }
                    _associationHistoryEntriesDest = value;
                    if (_associationHistoryEntriesDest != null)
                    {
                        _associationHistoryEntriesDest.CollectionChanged += FixupAssociationHistoryEntriesDest;
                    }
                    OnNavigationPropertyChanged("AssociationHistoryEntriesDest");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _associationHistoryEntriesDest;

        /// <summary>
        /// Source-side counterpart: its fixup writes SourceArtifactType and records under the name
        /// AssociationHistoryEntriesSource.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryAssociation> AssociationHistoryEntriesSource
        {
            get
            {
                if (_associationHistoryEntriesSource == null)
                {
                    _associationHistoryEntriesSource = new TrackableCollection<HistoryAssociation>();
                    _associationHistoryEntriesSource.CollectionChanged += FixupAssociationHistoryEntriesSource;
                }
                return _associationHistoryEntriesSource;
            }
            set
            {
                if (!ReferenceEquals(_associationHistoryEntriesSource, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_associationHistoryEntriesSource != null)
                    {
                        _associationHistoryEntriesSource.CollectionChanged -= FixupAssociationHistoryEntriesSource;
                    }
                    _associationHistoryEntriesSource = value;
                    if (_associationHistoryEntriesSource != null)
                    {
                        _associationHistoryEntriesSource.CollectionChanged += FixupAssociationHistoryEntriesSource;
                    }
                    OnNavigationPropertyChanged("AssociationHistoryEntriesSource");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _associationHistoryEntriesSource;

        /// <summary>
        /// FixupHistoryChangesets keeps each HistoryChangeSet's ArtifactType pointing here.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryChangeSet> HistoryChangesets
        {
            get
            {
                if (_historyChangesets == null)
                {
                    _historyChangesets = new TrackableCollection<HistoryChangeSet>();
                    _historyChangesets.CollectionChanged += FixupHistoryChangesets;
                }
                return _historyChangesets;
            }
            set
            {
                if (!ReferenceEquals(_historyChangesets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_historyChangesets != null)
                    {
                        _historyChangesets.CollectionChanged -= FixupHistoryChangesets;
                    }
                    _historyChangesets = value;
                    if (_historyChangesets != null)
                    {
                        _historyChangesets.CollectionChanged += FixupHistoryChangesets;
                    }
                    OnNavigationPropertyChanged("HistoryChangesets");
                }
            }
        }
        private TrackableCollection<HistoryChangeSet> _historyChangesets;

        /// <summary>
        /// HistoryDiscussion items. The collection name differs from the element type, and
        /// DiscussionHistory is the name the fixup records changes under.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryDiscussion> DiscussionHistory
        {
            get
            {
                if (_discussionHistory == null)
                {
                    _discussionHistory = new TrackableCollection<HistoryDiscussion>();
                    _discussionHistory.CollectionChanged += FixupDiscussionHistory;
                }
                return _discussionHistory;
            }
            set
            {
                if (!ReferenceEquals(_discussionHistory, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_discussionHistory != null)
                    {
                        _discussionHistory.CollectionChanged -= FixupDiscussionHistory;
                    }
                    _discussionHistory = value;
                    if (_discussionHistory != null)
                    {
                        _discussionHistory.CollectionChanged += FixupDiscussionHistory;
                    }
                    OnNavigationPropertyChanged("DiscussionHistory");
                }
            }
        }
        private TrackableCollection<HistoryDiscussion> _discussionHistory;

        /// <summary>
        /// HistoryPosition items that have this type as ChildArtifactType; this collection holds
        /// only the child side.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryPosition> PositionHistoryEntriesChild
        {
            get
            {
                if (_positionHistoryEntriesChild == null)
                {
                    _positionHistoryEntriesChild = new TrackableCollection<HistoryPosition>();
                    _positionHistoryEntriesChild.CollectionChanged += FixupPositionHistoryEntriesChild;
                }
                return _positionHistoryEntriesChild;
            }
            set
            {
                if (!ReferenceEquals(_positionHistoryEntriesChild, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_positionHistoryEntriesChild != null)
                    {
                        _positionHistoryEntriesChild.CollectionChanged -= FixupPositionHistoryEntriesChild;
                    }
                    _positionHistoryEntriesChild = value;
                    if (_positionHistoryEntriesChild != null)
                    {
                        _positionHistoryEntriesChild.CollectionChanged += FixupPositionHistoryEntriesChild;
                    }
                    OnNavigationPropertyChanged("PositionHistoryEntriesChild");
                }
            }
        }
        private TrackableCollection<HistoryPosition> _positionHistoryEntriesChild;

        /// <summary>
        /// PluginProjectSetting items tied to this type through their ArtifactType member.
        /// </summary>
        [DataMember]
        public TrackableCollection<PluginProjectSetting> PluginProjectSettings
        {
            get
            {
                if (_pluginProjectSettings == null)
                {
                    _pluginProjectSettings = new TrackableCollection<PluginProjectSetting>();
                    _pluginProjectSettings.CollectionChanged += FixupPluginProjectSettings;
                }
                return _pluginProjectSettings;
            }
            set
            {
                if (!ReferenceEquals(_pluginProjectSettings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_pluginProjectSettings != null)
                    {
                        _pluginProjectSettings.CollectionChanged -= FixupPluginProjectSettings;
                    }
                    _pluginProjectSettings = value;
                    if (_pluginProjectSettings != null)
                    {
                        _pluginProjectSettings.CollectionChanged += FixupPluginProjectSettings;
                    }
                    OnNavigationPropertyChanged("PluginProjectSettings");
                }
            }
        }
        private TrackableCollection<PluginProjectSetting> _pluginProjectSettings;

        /// <summary>
        /// SystemCustomPropertyDefinition items listed under the name GlobalCustomProperties. The
        /// fixup sets each item's ArtifactType and records changes under that collection name.
        /// </summary>
        [DataMember]
        public TrackableCollection<SystemCustomPropertyDefinition> GlobalCustomProperties
        {
            get
            {
                if (_globalCustomProperties == null)
                {
                    _globalCustomProperties = new TrackableCollection<SystemCustomPropertyDefinition>();
                    _globalCustomProperties.CollectionChanged += FixupGlobalCustomProperties;
                }
                return _globalCustomProperties;
            }
            set
            {
                if (!ReferenceEquals(_globalCustomProperties, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_globalCustomProperties != null)
                    {
                        _globalCustomProperties.CollectionChanged -= FixupGlobalCustomProperties;
                    }
                    _globalCustomProperties = value;
                    if (_globalCustomProperties != null)
                    {
                        _globalCustomProperties.CollectionChanged += FixupGlobalCustomProperties;
                    }
                    OnNavigationPropertyChanged("GlobalCustomProperties");
                }
            }
        }
        private TrackableCollection<SystemCustomPropertyDefinition> _globalCustomProperties;

        /// <summary>
        /// TimecardEntry items bound through ArtifactType. Like every collection here, it is
        /// serialized, created lazily and replaceable only while tracking is off.
        /// </summary>
        [DataMember]
        public TrackableCollection<TimecardEntry> TimecardEntries
        {
            get
            {
                if (_timecardEntries == null)
                {
                    _timecardEntries = new TrackableCollection<TimecardEntry>();
                    _timecardEntries.CollectionChanged += FixupTimecardEntries;
                }
                return _timecardEntries;
            }
            set
            {
                if (!ReferenceEquals(_timecardEntries, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_timecardEntries != null)
                    {
                        _timecardEntries.CollectionChanged -= FixupTimecardEntries;
                    }
                    _timecardEntries = value;
                    if (_timecardEntries != null)
                    {
                        _timecardEntries.CollectionChanged += FixupTimecardEntries;
                    }
                    OnNavigationPropertyChanged("TimecardEntries");
                }
            }
        }
        private TrackableCollection<TimecardEntry> _timecardEntries;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Only the key setter calls this. Added and Deleted are kept so the entity still reads as
        /// an insert or a delete, any other state becomes Modified, and listeners are then notified
        /// with the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // Skipped when no listener is attached through INotifyPropertyChanged.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The collection setters call this. It raises the same event but leaves
        /// ChangeTracker.State as it is, so replacing a collection, which is possible only while
        /// untracked, does not mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicitly implemented, so subscribers need an INotifyPropertyChanged reference. The add
        /// and remove accessors forward to the private delegate that both raise methods invoke.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// A data member, so the tracker is serialized with the entity. The getter creates one on
        /// first read and hooks HandleObjectStateChanging; the key setter and every fixup read this
        /// property, so such a read may be what creates it.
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
            // There is no equality or tracking check, and any assignment moves the state hook from
            // the old tracker to the new one. Reassigning the same instance unhooks then rehooks,
            // keeping the subscription count unchanged; after null, the next read builds a fresh
            // tracker. The serializer's assignment of the received tracker also passes through
            // here, so it gets the hook.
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
        /// Only a new state of Deleted matters: all eleven collections are emptied, so the deleted
        /// type no longer lists related items. Other transitions are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only by the two serialization callbacks. It is protected so derived types can read
        /// it, and it is not a data member, so it is not serialized. Each fixup returns at once
        /// while it is true.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before assigning members. Collection changes made while the
        /// graph is filled therefore skip back-reference assignment, StartTracking and change
        /// recording.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are assigned. Fixups resume and tracking is turned on, which from
        /// then on blocks collection replacement, and key changes unless the state is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Goes through the ChangeTracker getter, so a tracker is created here if none came
            // from the serialized data.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Virtual so derived entities can clear more. Reading each property creates any collection
        /// not yet made, so all eleven exist afterwards. Each collection's handler touches only its
        /// own back-reference member, so the order of these calls does not change the result.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            MultiApproverExecutedChanges.Clear();
            MultiApproverTypes.Clear();
            Fields.Clear();
            AssociationHistoryEntriesDest.Clear();
            AssociationHistoryEntriesSource.Clear();
            HistoryChangesets.Clear();
            DiscussionHistory.Clear();
            PositionHistoryEntriesChild.Clear();
            PluginProjectSettings.Clear();
            GlobalCustomProperties.Clear();
            TimecardEntries.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps MultiApproverExecuted.ArtifactType in step with membership. New items are handled
        /// before old ones, so in a Replace event the incoming item is linked before the outgoing
        /// one is unlinked; both branches run when both lists are present.
        /// </summary>
        private void FixupMultiApproverExecutedChanges(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MultiApproverExecuted item in e.NewItems)
                {
                    // Assigned regardless of tracking, so untracked graphs still get consistent
                    // back-references.
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item gains tracking before its addition is recorded on this
                        // entity's tracker.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The name string must equal the property name, because it labels the
                        // collection the addition is recorded for.
                        ChangeTracker.RecordAdditionToCollectionProperties("MultiApproverExecutedChanges", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MultiApproverExecuted item in e.OldItems)
                {
                    // Cleared only when it still points here. Example: adding item M to type T2
                    // first sets M.ArtifactType to T2, so removing it from T1 afterwards finds T2
                    // and leaves it alone.
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even if the item itself is untracked.
                        ChangeTracker.RecordRemovalFromCollectionProperties("MultiApproverExecutedChanges", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme for MultiApproverType: it writes and clears the ArtfiactType member and
        /// records under MultiApproverTypes.
        /// </summary>
        private void FixupMultiApproverTypes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MultiApproverType item in e.NewItems)
                {
                    // The member written here is ArtfiactType, so a rename on MultiApproverType
                    // has to be matched in all three places in this handler.
                    item.ArtfiactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MultiApproverTypes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MultiApproverType item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtfiactType, this))
                    {
                        item.ArtfiactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MultiApproverTypes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme for ArtifactField.ArtifactType. With tracking off, nothing reaches the
        /// tracker; only the back-reference is set or cleared.
        /// </summary>
        private void FixupFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ArtifactField item in e.NewItems)
                {
                    // The item's previous ArtifactType, if any, is overwritten without removing
                    // the item from that other type's Fields.
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Fields", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ArtifactField item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Fields", item);
                    }
                }
            }
        }

        /// <summary>
        /// Writes only DestArtifactType. An item also held in another type's source collection
        /// keeps its SourceArtifactType, because the two roles use separate members.
        /// </summary>
        private void FixupAssociationHistoryEntriesDest(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    item.DestArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AssociationHistoryEntriesDest", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    // Compares the destination member only, so an item whose source side points
                    // here is left as it is.
                    if (ReferenceEquals(item.DestArtifactType, this))
                    {
                        item.DestArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AssociationHistoryEntriesDest", item);
                    }
                }
            }
        }

        /// <summary>
        /// Source-role counterpart of the destination fixup: it writes SourceArtifactType and
        /// records under AssociationHistoryEntriesSource.
        /// </summary>
        private void FixupAssociationHistoryEntriesSource(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    // The same HistoryAssociation may also sit in a destination collection; only
                    // SourceArtifactType changes here.
                    item.SourceArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AssociationHistoryEntriesSource", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    if (ReferenceEquals(item.SourceArtifactType, this))
                    {
                        item.SourceArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AssociationHistoryEntriesSource", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links HistoryChangeSet.ArtifactType and records under HistoryChangesets.
        /// </summary>
        private void FixupHistoryChangesets(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryChangeSet item in e.NewItems)
                {
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryChangesets", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryChangeSet item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryChangesets", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links HistoryDiscussion.ArtifactType. The recorded name is the collection's name,
        /// DiscussionHistory, not the element type's.
        /// </summary>
        private void FixupDiscussionHistory(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryDiscussion item in e.NewItems)
                {
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DiscussionHistory", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryDiscussion item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DiscussionHistory", item);
                    }
                }
            }
        }

        /// <summary>
        /// Sets and clears only ChildArtifactType and leaves the other members of HistoryPosition
        /// alone.
        /// </summary>
        private void FixupPositionHistoryEntriesChild(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryPosition item in e.NewItems)
                {
                    item.ChildArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PositionHistoryEntriesChild", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryPosition item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChildArtifactType, this))
                    {
                        item.ChildArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PositionHistoryEntriesChild", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links PluginProjectSetting.ArtifactType and records under PluginProjectSettings.
        /// </summary>
        private void FixupPluginProjectSettings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PluginProjectSetting item in e.NewItems)
                {
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PluginProjectSettings", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginProjectSetting item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PluginProjectSettings", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links SystemCustomPropertyDefinition.ArtifactType. The recorded name follows the
        /// collection, GlobalCustomProperties.
        /// </summary>
        private void FixupGlobalCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SystemCustomPropertyDefinition item in e.NewItems)
                {
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GlobalCustomProperties", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SystemCustomPropertyDefinition item in e.OldItems)
                {
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GlobalCustomProperties", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links TimecardEntry.ArtifactType. As in every fixup, the deserialization guard comes
        /// first, so items placed by the serializer keep whatever back-reference they arrived with.
        /// </summary>
        private void FixupTimecardEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TimecardEntry item in e.NewItems)
                {
                    item.ArtifactType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TimecardEntries", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TimecardEntry item in e.OldItems)
                {
                    // An entry already moved to another type keeps that type as its ArtifactType.
                    if (ReferenceEquals(item.ArtifactType, this))
                    {
                        item.ArtifactType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Recorded only while this entity is tracked; with tracking off, the
                        // removal only clears the back-reference.
                        ChangeTracker.RecordRemovalFromCollectionProperties("TimecardEntries", item);
                    }
                }
            }
        }

        #endregion
    }
}
