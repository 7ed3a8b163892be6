/*
 * Holds a history record of one association between a source and a destination artifact, with its
 * old and new comment and link type, as an entity that tracks its own changes and can be
 * serialized with data contracts. Scalar setters hand the previous value to the change tracker and
 * mark the entity Modified. Foreign-key setters drop a navigation reference whose key no longer
 * matches. Navigation setters run a Fixup method that keeps the related entity's inverse
 * collection and this entity's key in step. Fixup is skipped while deserializing, tracking is
 * switched on once deserialization ends, and all references are cleared when the tracker moves to
 * Deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the serializer keep object identity, so the cycle between this entity and
    /// the collections of its related entities is written once per object instead of recursing
    /// without end; the KnownType entries name the related types that travel in the same graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArtifactLink))]
    [KnownType(typeof(ArtifactLinkType))]
    [KnownType(typeof(ArtifactType))]
    [KnownType(typeof(HistoryChangeSet))]
    public class HistoryAssociation : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Simple Properties
    
        /// <summary>
        /// Key field; unlike the other scalars, its setter never records an original value.
        /// </summary>
        private long _associationHistoryId;
        [DataMember]
        public long AssociationHistoryId
        {
            get { return _associationHistoryId; }
            set
            {
                if (_associationHistoryId != value)
                {
                    // A key may change only while tracking is off or the entity is still Added; a
                    // tracked Unchanged, Modified or Deleted entity throws here and keeps its old
                    // key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AssociationHistoryId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _associationHistoryId = value;
                    OnPropertyChanged("AssociationHistoryId");
                }
            }
        }
    
        private long _changeSetId;
        [DataMember]
        public long ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                if (_changeSetId != value)
                {
                    // The old value is handed over before the field is overwritten, so the tracker
                    // receives the value that was there before this assignment.
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);             
                    // During deserialization the serializer sets members in its own order, so a
                    // reference restored earlier must not be dropped just because its key arrives
                    // later.
                    if (!IsDeserializing)
                    {
                        // Keeps key and reference consistent. For example, with a ChangeSet whose
                        // id is 5 attached, assigning 7 nulls ChangeSet, whose fixup removes this
                        // entity from the old set's AssociationChanges; the field then becomes 7.
                        if (ChangeSet != null && ChangeSet.ChangeSetId != value)
                        {
                            ChangeSet = null;
                        }
                    }
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
    
        private int _sourceArtifactTypeId;
        [DataMember]
        public int SourceArtifactTypeId
        {
            get { return _sourceArtifactTypeId; }
            set
            {
                if (_sourceArtifactTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("SourceArtifactTypeId", _sourceArtifactTypeId);             
                    if (!IsDeserializing)
                    {
                        // Same rule as ChangeSetId: a SourceArtifactType whose ArtifactTypeId
                        // differs from the new key is detached, and that detaching leaves this key
                        // alone because FixupSourceArtifactType only writes the key when a
                        // reference is present.
                        if (SourceArtifactType != null && SourceArtifactType.ArtifactTypeId != value)
                        {
                            SourceArtifactType = null;
                        }
                    }
                    _sourceArtifactTypeId = value;
                    OnPropertyChanged("SourceArtifactTypeId");
                }
            }
        }
    
        private int _sourceArtifactId;
        [DataMember]
        public int SourceArtifactId
        {
            get { return _sourceArtifactId; }
            set
            {
                if (_sourceArtifactId != value)
                {
                    // SourceArtifactId has no navigation property here, so the setter only records
                    // the old value and raises the change.
                    ChangeTracker.RecordOriginalValue("SourceArtifactId", _sourceArtifactId);
                    _sourceArtifactId = value;
                    OnPropertyChanged("SourceArtifactId");
                }
            }
        }
    
        private int _destArtifactTypeId;
        [DataMember]
        public int DestArtifactTypeId
        {
            get { return _destArtifactTypeId; }
            set
            {
                if (_destArtifactTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("DestArtifactTypeId", _destArtifactTypeId);             
                    if (!IsDeserializing)
                    {
                        // A DestArtifactType with a different ArtifactTypeId is detached; outside
                        // deserialization a matching one stays attached.
                        if (DestArtifactType != null && DestArtifactType.ArtifactTypeId != value)
                        {
                            DestArtifactType = null;
                        }
                    }
                    _destArtifactTypeId = value;
                    OnPropertyChanged("DestArtifactTypeId");
                }
            }
        }
    
        private int _destArtifactId;
        [DataMember]
        public int DestArtifactId
        {
            get { return _destArtifactId; }
            set
            {
                if (_destArtifactId != value)
                {
                    // Like SourceArtifactId, DestArtifactId has no reference to reconcile.
                    ChangeTracker.RecordOriginalValue("DestArtifactId", _destArtifactId);
                    _destArtifactId = value;
                    OnPropertyChanged("DestArtifactId");
                }
            }
        }
    
        private Nullable<int> _artifactLinkId;
        [DataMember]
        public Nullable<int> ArtifactLinkId
        {
            get { return _artifactLinkId; }
            set
            {
                // Lifted comparison on Nullable<int>: null against 3 counts as a change, null
                // against null does not.
                if (_artifactLinkId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactLinkId", _artifactLinkId);             
                    if (!IsDeserializing)
                    {
                        // Nulling ArtifactLink re-enters this setter through FixupArtifactLink,
                        // which sets the key to null. Setting 8 while linked with 3: the inner
                        // call records 3, stores null and raises the event, then this call stores
                        // 8 and raises it again.
                        if (ArtifactLink != null && ArtifactLink.ArtifactLinkId != value)
                        {
                            ArtifactLink = null;
                        }
                    }
                    _artifactLinkId = value;
                    OnPropertyChanged("ArtifactLinkId");
                }
            }
        }
    
        private string _oldComment;
        [DataMember]
        public string OldComment
        {
            get { return _oldComment; }
            set
            {
                // String inequality compares by value, so null and an empty string count as
                // different.
                if (_oldComment != value)
                {
                    ChangeTracker.RecordOriginalValue("OldComment", _oldComment);
                    _oldComment = value;
                    OnPropertyChanged("OldComment");
                }
            }
        }
    
        private Nullable<int> _oldArtifactLinkTypeId;
        [DataMember]
        public Nullable<int> OldArtifactLinkTypeId
        {
            get { return _oldArtifactLinkTypeId; }
            set
            {
                if (_oldArtifactLinkTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("OldArtifactLinkTypeId", _oldArtifactLinkTypeId);             
                    if (!IsDeserializing)
                    {
                        // The old and new link types each have their own key and reference, so
                        // detaching LinkTypeOld never touches LinkTypeNew.
                        if (LinkTypeOld != null && LinkTypeOld.ArtifactLinkTypeId != value)
                        {
                            LinkTypeOld = null;
                        }
                    }
                    _oldArtifactLinkTypeId = value;
                    OnPropertyChanged("OldArtifactLinkTypeId");
                }
            }
        }
    
        private string _newComment;
        [DataMember]
        public string NewComment
        {
            get { return _newComment; }
            set
            {
                if (_newComment != value)
                {
                    ChangeTracker.RecordOriginalValue("NewComment", _newComment);
                    _newComment = value;
                    OnPropertyChanged("NewComment");
                }
            }
        }
    
        private Nullable<int> _newArtifactLinkTypeId;
        [DataMember]
        public Nullable<int> NewArtifactLinkTypeId
        {
            get { return _newArtifactLinkTypeId; }
            set
            {
                if (_newArtifactLinkTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("NewArtifactLinkTypeId", _newArtifactLinkTypeId);             
                    if (!IsDeserializing)
                    {
                        // Detaching LinkTypeNew clears NewArtifactLinkTypeId through the fixup
                        // before this setter writes the new key, as with ArtifactLinkId.
                        if (LinkTypeNew != null && LinkTypeNew.ArtifactLinkTypeId != value)
                        {
                            LinkTypeNew = null;
                        }
                    }
                    _newArtifactLinkTypeId = value;
                    OnPropertyChanged("NewArtifactLinkTypeId");
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        private ArtifactLink _artifactLink;
        [DataMember]
        public ArtifactLink ArtifactLink
        {
            get { return _artifactLink; }
            set
            {
                // ReferenceEquals means a distinct instance with the same values still counts as a
                // change and runs fixup.
                if (!ReferenceEquals(_artifactLink, value))
                {
                    var previousValue = _artifactLink;
                    // The field must be set before fixup, because FixupArtifactLink reads the
                    // property for the new value and gets the old one only as its argument.
                    _artifactLink = value;
                    FixupArtifactLink(previousValue);
                    // Navigation changes raise PropertyChanged without marking the entity
                    // Modified; the key setter called from fixup does that when the key actually
                    // changes.
                    OnNavigationPropertyChanged("ArtifactLink");
                }
            }
        }
    
        private ArtifactLinkType _linkTypeNew;
        [DataMember]
        public ArtifactLinkType LinkTypeNew
        {
            get { return _linkTypeNew; }
            set
            {
                if (!ReferenceEquals(_linkTypeNew, value))
                {
                    var previousValue = _linkTypeNew;
                    _linkTypeNew = value;
                    // Fixup moves this entity from the previous link type's HistoryEntriesNew to
                    // the new one's.
                    FixupLinkTypeNew(previousValue);
                    OnNavigationPropertyChanged("LinkTypeNew");
                }
            }
        }
    
        private ArtifactLinkType _linkTypeOld;
        [DataMember]
        public ArtifactLinkType LinkTypeOld
        {
            get { return _linkTypeOld; }
            set
            {
                if (!ReferenceEquals(_linkTypeOld, value))
                {
                    var previousValue = _linkTypeOld;
                    _linkTypeOld = value;
                    // Fixup uses HistoryEntriesOld, keeping old-type and new-type memberships
                    // apart even when both references are the same ArtifactLinkType.
                    FixupLinkTypeOld(previousValue);
                    OnNavigationPropertyChanged("LinkTypeOld");
                }
            }
        }
    
        private ArtifactType _destArtifactType;
        [DataMember]
        public ArtifactType DestArtifactType
        {
            get { return _destArtifactType; }
            set
            {
                if (!ReferenceEquals(_destArtifactType, value))
                {
                    var previousValue = _destArtifactType;
                    _destArtifactType = value;
                    // Fixup maintains AssociationHistoryEntriesDest on the ArtifactType and copies
                    // its ArtifactTypeId into DestArtifactTypeId.
                    FixupDestArtifactType(previousValue);
                    OnNavigationPropertyChanged("DestArtifactType");
                }
            }
        }
    
        private ArtifactType _sourceArtifactType;
        [DataMember]
        public ArtifactType SourceArtifactType
        {
            get { return _sourceArtifactType; }
            set
            {
                if (!ReferenceEquals(_sourceArtifactType, value))
                {
                    var previousValue = _sourceArtifactType;
                    _sourceArtifactType = value;
                    // Fixup maintains AssociationHistoryEntriesSource, so one ArtifactType can be
                    // the source and the destination type of the same entry.
                    FixupSourceArtifactType(previousValue);
                    OnNavigationPropertyChanged("SourceArtifactType");
                }
            }
        }
    
        private HistoryChangeSet _changeSet;
        [DataMember]
        public HistoryChangeSet ChangeSet
        {
            get { return _changeSet; }
            set
            {
                if (!ReferenceEquals(_changeSet, value))
                {
                    var previousValue = _changeSet;
                    _changeSet = value;
                    // Fixup adds this entity to the set's AssociationChanges and copies
                    // ChangeSetId.
                    FixupChangeSet(previousValue);
                    OnNavigationPropertyChanged("ChangeSet");
                }
            }
        }

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Used only by scalar setters. Added and Deleted are kept so an inserted entity stays an
        /// insert and a removed one stays a delete; any other state becomes Modified. The method
        /// itself does not check ChangeTrackingEnabled.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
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
        /// Only notifies listeners; the tracker state is left as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region Notification Event
        /// <summary>
        /// Explicit implementation, so subscribers must go through the INotifyPropertyChanged
        /// interface; handlers are stored on the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } } private event PropertyChangedEventHandler _propertyChanged;
        #endregion
        #region Change Tracking
        
        /// <summary>
        /// Created on first read, so reading it never yields null; it is a DataMember, so state and
        /// recorded values travel with the entity.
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
            set
            {
                // The handler moves from the old tracker to the new one, so only the current
                // tracker's state changes reach HandleObjectStateChanging. Assigning null is
                // allowed; the next read creates a fresh tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing references on delete takes this entity out of every related collection
            // through the fixups. The nullable keys become null, while ChangeSetId and both
            // artifact type ids keep their values, since those fixups never clear a key.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Association Fixup
        
        /// <summary>
        /// True only between the two serialization callbacks below; the foreign-key setters and
        /// every Fixup method test it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is written, so keys and references arrive without detaching
            // each other or editing inverse collections.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // An entity that has just been deserialized starts tracking immediately, so later
            // edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Each assignment goes through its setter, so each fixup runs and the related collections
        /// and tracker see the removal.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ArtifactLink = null;
            LinkTypeNew = null;
            LinkTypeOld = null;
            DestArtifactType = null;
            SourceArtifactType = null;
            ChangeSet = null;
        }
            
        /// <summary>
        /// With skipKeys true, a cleared reference leaves ArtifactLinkId unchanged; the
        /// ArtifactLink setter passes the default, so its key is cleared.
        /// </summary>
        private void FixupArtifactLink(ArtifactLink previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks make the removal and the add idempotent, so a related side that
            // calls back into this entity cannot remove or add it twice.
            if (previousValue != null && previousValue.HistoryEntries.Contains(this))
            {
                previousValue.HistoryEntries.Remove(this);
            }
    
            if (ArtifactLink != null)
            {
                if (!ArtifactLink.HistoryEntries.Contains(this))
                {
                    ArtifactLink.HistoryEntries.Add(this);
                }
                // The key setter finds the reference already matching and leaves it attached.
                ArtifactLinkId = ArtifactLink.ArtifactLinkId;
            }
            else if (!skipKeys)
            {
                ArtifactLinkId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting a reference back to its recorded original drops the entry, which undoes
                // the change. A to B records A; B back to A finds A equal under == and removes the
                // record.
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactLink") 
                    && (ChangeTracker.OriginalValues["ArtifactLink"] == ArtifactLink))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactLink");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactLink", previousValue);
                }
                // A related entity that is not tracking is switched on via StartTracking, so edits
                // made through this reference are recorded too.
                if (ArtifactLink != null && !ArtifactLink.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArtifactLink.StartTracking();
                }
            }
        }
            
        /// <summary>
        /// Same steps as FixupArtifactLink, applied to LinkTypeNew, HistoryEntriesNew and
        /// NewArtifactLinkTypeId.
        /// </summary>
        private void FixupLinkTypeNew(ArtifactLinkType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.HistoryEntriesNew.Contains(this))
            {
                previousValue.HistoryEntriesNew.Remove(this);
            }
    
            if (LinkTypeNew != null)
            {
                if (!LinkTypeNew.HistoryEntriesNew.Contains(this))
                {
                    LinkTypeNew.HistoryEntriesNew.Add(this);
                }
                // ArtifactLinkTypeId is copied so the nullable key matches the attached type.
                NewArtifactLinkTypeId = LinkTypeNew.ArtifactLinkTypeId;
            }
            else if (!skipKeys)
            {
                NewArtifactLinkTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LinkTypeNew") 
                    && (ChangeTracker.OriginalValues["LinkTypeNew"] == LinkTypeNew))
                {
                    ChangeTracker.OriginalValues.Remove("LinkTypeNew");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LinkTypeNew", previousValue);
                }
                if (LinkTypeNew != null && !LinkTypeNew.ChangeTracker.ChangeTrackingEnabled)
                {
                    LinkTypeNew.StartTracking();
                }
            }
        }
            
        /// <summary>
        /// Mirror of FixupLinkTypeNew for the old link type, using HistoryEntriesOld and
        /// OldArtifactLinkTypeId.
        /// </summary>
        private void FixupLinkTypeOld(ArtifactLinkType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.HistoryEntriesOld.Contains(this))
            {
                previousValue.HistoryEntriesOld.Remove(this);
            }
    
            if (LinkTypeOld != null)
            {
                if (!LinkTypeOld.HistoryEntriesOld.Contains(this))
                {
                    LinkTypeOld.HistoryEntriesOld.Add(this);
                }
                OldArtifactLinkTypeId = LinkTypeOld.ArtifactLinkTypeId;
            }
            else if (!skipKeys)
            {
                OldArtifactLinkTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original values are kept under separate names for LinkTypeOld and LinkTypeNew,
                // so each reverts on its own.
                if (ChangeTracker.OriginalValues.ContainsKey("LinkTypeOld") 
                    && (ChangeTracker.OriginalValues["LinkTypeOld"] == LinkTypeOld))
                {
                    ChangeTracker.OriginalValues.Remove("LinkTypeOld");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LinkTypeOld", previousValue);
                }
                if (LinkTypeOld != null && !LinkTypeOld.ChangeTracker.ChangeTrackingEnabled)
                {
                    LinkTypeOld.StartTracking();
                }
            }
        }
            
        /// <summary>
        /// With no skipKeys branch, a null reference leaves DestArtifactTypeId as it is, since the
        /// int key has no empty value.
        /// </summary>
        private void FixupDestArtifactType(ArtifactType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AssociationHistoryEntriesDest.Contains(this))
            {
                previousValue.AssociationHistoryEntriesDest.Remove(this);
            }
    
            if (DestArtifactType != null)
            {
                if (!DestArtifactType.AssociationHistoryEntriesDest.Contains(this))
                {
                    DestArtifactType.AssociationHistoryEntriesDest.Add(this);
                }
                // Copying the key re-enters the DestArtifactTypeId setter, which sees equal ids
                // and keeps the reference.
                DestArtifactTypeId = DestArtifactType.ArtifactTypeId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DestArtifactType") 
                    && (ChangeTracker.OriginalValues["DestArtifactType"] == DestArtifactType))
                {
                    ChangeTracker.OriginalValues.Remove("DestArtifactType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DestArtifactType", previousValue);
                }
                if (DestArtifactType != null && !DestArtifactType.ChangeTracker.ChangeTrackingEnabled)
                {
                    DestArtifactType.StartTracking();
                }
            }
        }
            
        /// <summary>
        /// Mirror of FixupDestArtifactType for the source side and AssociationHistoryEntriesSource.
        /// </summary>
        private void FixupSourceArtifactType(ArtifactType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AssociationHistoryEntriesSource.Contains(this))
            {
                previousValue.AssociationHistoryEntriesSource.Remove(this);
            }
    
            if (SourceArtifactType != null)
            {
                if (!SourceArtifactType.AssociationHistoryEntriesSource.Contains(this))
                {
                    SourceArtifactType.AssociationHistoryEntriesSource.Add(this);
                }
                SourceArtifactTypeId = SourceArtifactType.ArtifactTypeId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SourceArtifactType") 
                    && (ChangeTracker.OriginalValues["SourceArtifactType"] == SourceArtifactType))
                {
                    ChangeTracker.OriginalValues.Remove("SourceArtifactType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SourceArtifactType", previousValue);
                }
                // Tracking starts on the source type only when it is attached and not tracking
                // already.
                if (SourceArtifactType != null && !SourceArtifactType.ChangeTracker.ChangeTrackingEnabled)
                {
                    SourceArtifactType.StartTracking();
                }
            }
        }
            
        /// <summary>
        /// Like the artifact type fixups, it writes ChangeSetId only when a set is attached and
        /// never resets it to zero.
        /// </summary>
        private void FixupChangeSet(HistoryChangeSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AssociationChanges.Contains(this))
            {
                previousValue.AssociationChanges.Remove(this);
            }
    
            if (ChangeSet != null)
            {
                if (!ChangeSet.AssociationChanges.Contains(this))
                {
                    ChangeSet.AssociationChanges.Add(this);
                }
                // The ChangeSetId setter compares the set's id with the value it has just been
                // given, finds them equal and keeps the reference.
                ChangeSetId = ChangeSet.ChangeSetId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChangeSet") 
                    && (ChangeTracker.OriginalValues["ChangeSet"] == ChangeSet))
                {
                    ChangeTracker.OriginalValues.Remove("ChangeSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ChangeSet", previousValue);
                }
                // An attached change set not yet tracking gets StartTracking, so edits made
                // through the graph are recorded.
                if (ChangeSet != null && !ChangeSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    ChangeSet.StartTracking();
                }
            }
        }

        #endregion
    }
}
