/*
 * Defines the history change-set entity as a self-tracking object that DataContract serialization
 * can carry with its object references. Scalar setters record the old value in ChangeTracker and
 * mark the entity Modified. Reference setters call a Fixup method that keeps both ends of a
 * relationship and the matching id field in step. Each collection calls a handler on add or remove
 * that sets the item's back-reference and records the change. Deserialization callbacks switch all
 * fixups off while the graph is rebuilt and turn tracking on afterwards, and Signed and
 * ChangeAreaFlags are computed views over the stored scalar fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The KnownType list names every related type the serializer may meet in this graph.
    /// IsReference = true makes DataContractSerializer write each instance once and refer to it
    /// after that. Without it the two-way links would recurse during serialization: for example
    /// this entity sits in ArtifactType.HistoryChangesets while pointing back through ArtifactType,
    /// and a change set can point to RevertParent while appearing in that parent's RevertChildren.
    /// </summary>
    [KnownType(typeof(ArtifactType))]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(HistoryDetail))]
    [KnownType(typeof(HistoryChangeSetType))]
    [KnownType(typeof(Project))]
    [KnownType(typeof(User))]
    [KnownType(typeof(HistoryAssociation))]
    [KnownType(typeof(HistoryPosition))]
    [KnownType(typeof(ProjectBaseline))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(AttachmentVersion))]
    [KnownType(typeof(HistoryDiscussion))]
    [KnownType(typeof(HistoryTag))]
    [DataContract(IsReference = true)]
    public class HistoryChangeSet : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key of the entity. Unlike the other scalars it records no original value, because once
        /// the entity is tracked it may change only while the state is Added.
        /// </summary>
        [DataMember]
        public long ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                if (_changeSetId != value)
                {
                    // For example, an entity loaded with tracking on and state Unchanged throws
                    // here if ChangeSetId goes from 10 to 11. A new entity in the Added state, or
                    // one whose tracking is off, accepts the new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ChangeSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
        private long _changeSetId;

        /// <summary>
        /// Foreign key for User. It must agree with User.UserId whenever a User object is attached.
        /// </summary>
        [DataMember]
        public int UserId
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    // The old id is recorded before anything else changes, so the tracker holds
                    // the value as it was before the User reference may be dropped below.
                    ChangeTracker.RecordOriginalValue("UserId", _userId);
                    // During deserialization the User reference may not be filled in yet, so the
                    // key is stored without checking the reference.
                    if (!IsDeserializing)
                    {
                        // A key that no longer matches the attached User detaches it. FixupUser
                        // then removes this entity from that user's HistoryChangeSets. FixupUser
                        // has no branch for a null User, so the new id assigned just after this
                        // survives. For example, with User.UserId 5 and value 7, User becomes null
                        // and UserId ends as 7.
                        if (this.User != null && this.User.UserId != value)
                        {
                            this.User = null;
                        }
                    }
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private int _userId;

        /// <summary>
        /// Foreign key for ArtifactType. It follows the same pattern as UserId: a mismatching
        /// ArtifactType reference is dropped and the new id is kept.
        /// </summary>
        [DataMember]
        public int ArtifactTypeId
        {
            get { return _artifactTypeId; }
            set
            {
                if (_artifactTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
                    if (!IsDeserializing)
                    {
                        if (this.ArtifactType != null && this.ArtifactType.ArtifactTypeId != value)
                        {
                            this.ArtifactType = null;
                        }
                    }
                    _artifactTypeId = value;
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        private int _artifactTypeId;

        /// <summary>
        /// Plain scalar with no navigation reference behind it. It is one of the four fields that
        /// Signed hashes.
        /// </summary>
        [DataMember]
        public int ArtifactId
        {
            get { return _artifactId; }
            set
            {
                if (_artifactId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactId", _artifactId);
                    _artifactId = value;
                    OnPropertyChanged("ArtifactId");
                }
            }
        }
        private int _artifactId;

        /// <summary>
        /// Also part of the Signed hash. Only whole seconds of this value enter that hash.
        /// </summary>
        [DataMember]
        public DateTime ChangeDate
        {
            get { return _changeDate; }
            set
            {
                if (_changeDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeDate", _changeDate);
                    _changeDate = value;
                    OnPropertyChanged("ChangeDate");
                }
            }
        }
        private DateTime _changeDate;

        /// <summary>
        /// Foreign key for the Type reference. A mismatching HistoryChangeSetType is detached in
        /// the same way as in UserId.
        /// </summary>
        [DataMember]
        public int ChangeTypeId
        {
            get { return _changeTypeId; }
            set
            {
                if (_changeTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeTypeId", _changeTypeId);
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.ChangeTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _changeTypeId = value;
                    OnPropertyChanged("ChangeTypeId");
                }
            }
        }
        private int _changeTypeId;

        /// <summary>
        /// Nullable foreign key for Project. Comparisons here use lifted int? semantics.
        /// </summary>
        [DataMember]
        public Nullable<int> ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    if (!IsDeserializing)
                    {
                        // When the attached Project has a non-null id, setting ProjectId to null
                        // counts as a mismatch and detaches Project. Detaching runs FixupProject,
                        // whose null branch writes ProjectId = null again from inside this setter
                        // before the outer assignment finishes, so listeners can see ProjectId
                        // change twice.
                        if (this.Project != null && this.Project.ProjectId != value)
                        {
                            this.Project = null;
                        }
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private Nullable<int> _projectId;

        /// <summary>
        /// Nullable key of the change set this one points to through RevertParent.
        /// </summary>
        [DataMember]
        public Nullable<long> RevertId
        {
            get { return _revertId; }
            set
            {
                if (_revertId != value)
                {
                    ChangeTracker.RecordOriginalValue("RevertId", _revertId);
                    if (!IsDeserializing)
                    {
                        // Trace from RevertId 4 to 9 while RevertParent.ChangeSetId is 4. The
                        // parent is set to null, and FixupRevertParent removes this entity from
                        // the parent's RevertChildren and assigns RevertId = null. That nested
                        // setter records 4 and raises a change. Control then returns here, and
                        // _revertId becomes 9 with a second change notification.
                        if (RevertParent != null && RevertParent.ChangeSetId != value)
                        {
                            RevertParent = null;
                        }
                    }
                    _revertId = value;
                    OnPropertyChanged("RevertId");
                }
            }
        }
        private Nullable<long> _revertId;

        [DataMember]
        public string ArtifactDesc
        {
            get { return _artifactDesc; }
            set
            {
                if (_artifactDesc != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactDesc", _artifactDesc);
                    _artifactDesc = value;
                    OnPropertyChanged("ArtifactDesc");
                }
            }
        }
        private string _artifactDesc;

        /// <summary>
        /// Stored signature that the Signed property compares with a hash of the current field
        /// values.
        /// </summary>
        [DataMember]
        public string SignatureHash
        {
            get { return _signatureHash; }
            set
            {
                if (_signatureHash != value)
                {
                    ChangeTracker.RecordOriginalValue("SignatureHash", _signatureHash);
                    _signatureHash = value;
                    OnPropertyChanged("SignatureHash");
                }
            }
        }
        private string _signatureHash;

        [DataMember]
        public string Meaning
        {
            get { return _meaning; }
            set
            {
                if (_meaning != value)
                {
                    ChangeTracker.RecordOriginalValue("Meaning", _meaning);
                    _meaning = value;
                    OnPropertyChanged("Meaning");
                }
            }
        }
        private string _meaning;

        /// <summary>
        /// Bit field whose bits are defined by ChangeAreaTypeEnum. ChangeAreaFlags reads and writes
        /// it as that enum.
        /// </summary>
        [DataMember]
        public int ChangeAreas
        {
            get { return _changeAreas; }
            set
            {
                if (_changeAreas != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeAreas", _changeAreas);
                    _changeAreas = value;
                    OnPropertyChanged("ChangeAreas");
                }
            }
        }
        private int _changeAreas;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference setters assign the field first and then call the fixup. This order matters:
        /// the fixup writes ArtifactTypeId from the new reference, and that setter then sees
        /// matching ids and leaves the reference alone.
        /// </summary>
        [DataMember]
        public ArtifactType ArtifactType
        {
            get { return _artifactType; }
            set
            {
                if (!ReferenceEquals(_artifactType, value))
                {
                    var previousValue = _artifactType;
                    _artifactType = value;
                    FixupArtifactType(previousValue);
                    OnNavigationPropertyChanged("ArtifactType");
                }
            }
        }
        private ArtifactType _artifactType;

        /// <summary>
        /// One-to-many link to change sets whose RevertParent is this instance. The collection is
        /// created on first read, so the getter never returns null.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryChangeSet> RevertChildren
        {
            get
            {
                if (_revertChildren == null)
                {
                    // The handler is attached together with creation, so every add or remove goes
                    // through FixupRevertChildren.
                    _revertChildren = new TrackableCollection<HistoryChangeSet>();
                    _revertChildren.CollectionChanged += FixupRevertChildren;
                }
                return _revertChildren;
            }
            set
            {
                if (!ReferenceEquals(_revertChildren, value))
                {
                    // Replacing a whole collection is allowed only while tracking is off, for
                    // example before OnDeserializedMethod turns it on. A swapped collection would
                    // bypass the addition and removal records.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so changes to a
                    // discarded collection no longer rewire this entity. If null is assigned, the
                    // next read of the getter creates a fresh empty collection.
                    if (_revertChildren != null)
                    {
                        _revertChildren.CollectionChanged -= FixupRevertChildren;
                    }
                    _revertChildren = value;
                    if (_revertChildren != null)
                    {
                        _revertChildren.CollectionChanged += FixupRevertChildren;
                    }
                    OnNavigationPropertyChanged("RevertChildren");
                }
            }
        }
        private TrackableCollection<HistoryChangeSet> _revertChildren;

        /// <summary>
        /// Reference to the change set this one points to through RevertId. FixupRevertParent keeps
        /// the parent's RevertChildren and RevertId consistent with it.
        /// </summary>
        [DataMember]
        public HistoryChangeSet RevertParent
        {
            get { return _revertParent; }
            set
            {
                if (!ReferenceEquals(_revertParent, value))
                {
                    var previousValue = _revertParent;
                    _revertParent = value;
                    FixupRevertParent(previousValue);
                    OnNavigationPropertyChanged("RevertParent");
                }
            }
        }
        private HistoryChangeSet _revertParent;

        /// <summary>
        /// Child HistoryDetail rows. FixupDetails sets each item's ChangeSet to this instance.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryDetail> Details
        {
            get
            {
                if (_details == null)
                {
                    _details = new TrackableCollection<HistoryDetail>();
                    _details.CollectionChanged += FixupDetails;
                }
                return _details;
            }
            set
            {
                if (!ReferenceEquals(_details, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_details != null)
                    {
                        _details.CollectionChanged -= FixupDetails;
                    }
                    _details = value;
                    if (_details != null)
                    {
                        _details.CollectionChanged += FixupDetails;
                    }
                    OnNavigationPropertyChanged("Details");
                }
            }
        }
        private TrackableCollection<HistoryDetail> _details;

        /// <summary>
        /// Lookup reference for the change type. FixupType copies its ChangeTypeId into this
        /// entity.
        /// </summary>
        [DataMember]
        public HistoryChangeSetType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private HistoryChangeSetType _type;

        /// <summary>
        /// Optional Project reference. Clearing it also clears ProjectId through FixupProject.
        /// </summary>
        [DataMember]
        public Project Project
        {
            get { return _project; }
            set
            {
                if (!ReferenceEquals(_project, value))
                {
                    var previousValue = _project;
                    _project = value;
                    FixupProject(previousValue);
                    OnNavigationPropertyChanged("Project");
                }
            }
        }
        private Project _project;

        /// <summary>
        /// User reference. Clearing it leaves UserId unchanged, because FixupUser has no null
        /// branch.
        /// </summary>
        [DataMember]
        public User User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    var previousValue = _user;
                    _user = value;
                    FixupUser(previousValue);
                    OnNavigationPropertyChanged("User");
                }
            }
        }
        private User _user;

        /// <summary>
        /// Collections from here on follow the RevertChildren pattern: lazy creation, a setter that
        /// only works while tracking is off, and a Fixup handler for adds and removes.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryAssociation> AssociationChanges
        {
            get
            {
                if (_associationChanges == null)
                {
                    _associationChanges = new TrackableCollection<HistoryAssociation>();
                    _associationChanges.CollectionChanged += FixupAssociationChanges;
                }
                return _associationChanges;
            }
            set
            {
                if (!ReferenceEquals(_associationChanges, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_associationChanges != null)
                    {
                        _associationChanges.CollectionChanged -= FixupAssociationChanges;
                    }
                    _associationChanges = value;
                    if (_associationChanges != null)
                    {
                        _associationChanges.CollectionChanged += FixupAssociationChanges;
                    }
                    OnNavigationPropertyChanged("AssociationChanges");
                }
            }
        }
        private TrackableCollection<HistoryAssociation> _associationChanges;

        [DataMember]
        public TrackableCollection<HistoryPosition> PositionChanges
        {
            get
            {
                if (_positionChanges == null)
                {
                    _positionChanges = new TrackableCollection<HistoryPosition>();
                    _positionChanges.CollectionChanged += FixupPositionChanges;
                }
                return _positionChanges;
            }
            set
            {
                if (!ReferenceEquals(_positionChanges, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_positionChanges != null)
                    {
                        _positionChanges.CollectionChanged -= FixupPositionChanges;
                    }
                    _positionChanges = value;
                    if (_positionChanges != null)
                    {
                        _positionChanges.CollectionChanged += FixupPositionChanges;
                    }
                    OnNavigationPropertyChanged("PositionChanges");
                }
            }
        }
        private TrackableCollection<HistoryPosition> _positionChanges;

        [DataMember]
        public TrackableCollection<ProjectBaseline> Baselines
        {
            get
            {
                if (_baselines == null)
                {
                    _baselines = new TrackableCollection<ProjectBaseline>();
                    _baselines.CollectionChanged += FixupBaselines;
                }
                return _baselines;
            }
            set
            {
                if (!ReferenceEquals(_baselines, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_baselines != null)
                    {
                        _baselines.CollectionChanged -= FixupBaselines;
                    }
                    _baselines = value;
                    if (_baselines != null)
                    {
                        _baselines.CollectionChanged += FixupBaselines;
                    }
                    OnNavigationPropertyChanged("Baselines");
                }
            }
        }
        private TrackableCollection<ProjectBaseline> _baselines;

        [DataMember]
        public TrackableCollection<TestRun> TestRuns
        {
            get
            {
                if (_testRuns == null)
                {
                    _testRuns = new TrackableCollection<TestRun>();
                    _testRuns.CollectionChanged += FixupTestRuns;
                }
                return _testRuns;
            }
            set
            {
                if (!ReferenceEquals(_testRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged -= FixupTestRuns;
                    }
                    _testRuns = value;
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged += FixupTestRuns;
                    }
                    OnNavigationPropertyChanged("TestRuns");
                }
            }
        }
        private TrackableCollection<TestRun> _testRuns;

        [DataMember]
        public TrackableCollection<AttachmentVersion> AttachmentVersions
        {
            get
            {
                if (_attachmentVersions == null)
                {
                    _attachmentVersions = new TrackableCollection<AttachmentVersion>();
                    _attachmentVersions.CollectionChanged += FixupAttachmentVersions;
                }
                return _attachmentVersions;
            }
            set
            {
                if (!ReferenceEquals(_attachmentVersions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_attachmentVersions != null)
                    {
                        _attachmentVersions.CollectionChanged -= FixupAttachmentVersions;
                    }
                    _attachmentVersions = value;
                    if (_attachmentVersions != null)
                    {
                        _attachmentVersions.CollectionChanged += FixupAttachmentVersions;
                    }
                    OnNavigationPropertyChanged("AttachmentVersions");
                }
            }
        }
        private TrackableCollection<AttachmentVersion> _attachmentVersions;

        [DataMember]
        public TrackableCollection<HistoryDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    _discussions = new TrackableCollection<HistoryDiscussion>();
                    _discussions.CollectionChanged += FixupDiscussions;
                }
                return _discussions;
            }
            set
            {
                if (!ReferenceEquals(_discussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged -= FixupDiscussions;
                    }
                    _discussions = value;
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }
        private TrackableCollection<HistoryDiscussion> _discussions;

        /// <summary>
        /// Tag children under the name TST_HISTORY_TAGS. FixupTST_HISTORY_TAGS sets each tag's
        /// ChangeSet back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<HistoryTag> TST_HISTORY_TAGS
        {
            get
            {
                if (_tST_HISTORY_TAGS == null)
                {
                    _tST_HISTORY_TAGS = new TrackableCollection<HistoryTag>();
                    _tST_HISTORY_TAGS.CollectionChanged += FixupTST_HISTORY_TAGS;
                }
                return _tST_HISTORY_TAGS;
            }
            set
            {
                if (!ReferenceEquals(_tST_HISTORY_TAGS, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_HISTORY_TAGS != null)
                    {
                        _tST_HISTORY_TAGS.CollectionChanged -= FixupTST_HISTORY_TAGS;
                    }
                    _tST_HISTORY_TAGS = value;
                    if (_tST_HISTORY_TAGS != null)
                    {
                        _tST_HISTORY_TAGS.CollectionChanged += FixupTST_HISTORY_TAGS;
                    }
                    OnNavigationPropertyChanged("TST_HISTORY_TAGS");
                }
            }
        }
        private TrackableCollection<HistoryTag> _tST_HISTORY_TAGS;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Used by scalar setters only. An Added entity stays Added and a Deleted one stays
        /// Deleted. Any other state becomes Modified, so, for example, editing Meaning on an
        /// Unchanged entity marks it Modified.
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
        /// Navigation changes do not touch State. They are recorded instead through OriginalValues
        /// and the collection addition and removal records in the Fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference. Handlers end up in the private _propertyChanged
        /// delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized along with the entity so its state and original values travel with it. The
        /// getter creates one on first use and wires the state-change handler.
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
            // Swapping trackers moves the handler, so only the current tracker can trigger
            // ClearNavigationProperties.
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

        /// <summary>
        /// When the entity is about to become Deleted, its relationships are torn down so related
        /// objects no longer hold it in their collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Every key setter and
        /// Fixup method checks it so that the serializer can fill fields in any order without
        /// relationships being rewired part way through.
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
            // Each deserialized instance ends up with tracking enabled. From then on the
            // collection setters throw and the Fixup methods record changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Setting the references to null runs their fixups. RevertId and ProjectId become null
        /// through the skipKeys-false branches, while ArtifactTypeId, ChangeTypeId and UserId keep
        /// their values. Clearing each collection goes through its handler for any items it reports
        /// as removed.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.ArtifactType = null;
            RevertChildren.Clear();
            RevertParent = null;
            Details.Clear();
            Type = null;
            this.Project = null;
            this.User = null;
            AssociationChanges.Clear();
            PositionChanges.Clear();
            Baselines.Clear();
            TestRuns.Clear();
            AttachmentVersions.Clear();
            Discussions.Clear();
            TST_HISTORY_TAGS.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupArtifactType(ArtifactType previousValue)
        {
            // Returns before touching either side of the relationship while deserializing. The
            // serializer restores both sides itself.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make removal and addition idempotent. If the collection already
            // holds this entity, a repeated fixup still leaves exactly one copy.
            if (previousValue != null && previousValue.HistoryChangesets.Contains(this))
            {
                previousValue.HistoryChangesets.Remove(this);
            }

            if (this.ArtifactType != null)
            {
                if (!this.ArtifactType.HistoryChangesets.Contains(this))
                {
                    this.ArtifactType.HistoryChangesets.Add(this);
                }

                // Writing the id through the setter records the old id and raises its change. The
                // reference was already stored, so the setter's mismatch check does not detach it
                // again.
                ArtifactTypeId = this.ArtifactType.ArtifactTypeId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Undo detection: after a change from A to B records A, a later change back to A
                // finds an entry equal to the current value and removes it, so the relationship no
                // longer reads as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactType")
                    && (ChangeTracker.OriginalValues["ArtifactType"] == this.ArtifactType))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactType", previousValue);
                }
                // A related entity attached to a tracked entity starts tracking too, so edits made
                // through it are recorded.
                if (this.ArtifactType != null && !this.ArtifactType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.ArtifactType);
                }
            }
        }

        /// <summary>
        /// skipKeys decides whether a null parent also nulls RevertId. The RevertParent setter
        /// passes no second argument, so it is false there.
        /// </summary>
        private void FixupRevertParent(HistoryChangeSet previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.RevertChildren.Contains(this))
            {
                previousValue.RevertChildren.Remove(this);
            }

            if (RevertParent != null)
            {
                if (!RevertParent.RevertChildren.Contains(this))
                {
                    RevertParent.RevertChildren.Add(this);
                }

                // The parent's ChangeSetId is copied into RevertId, for example 12 when the parent
                // has key 12. The RevertId setter then sees the ids match and keeps the reference.
                RevertId = RevertParent.ChangeSetId;
            }
            else if (!skipKeys)
            {
                // Clearing the parent also clears the key, so RevertParent = null leaves RevertId
                // null as well.
                RevertId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("RevertParent")
                    && (ChangeTracker.OriginalValues["RevertParent"] == RevertParent))
                {
                    ChangeTracker.OriginalValues.Remove("RevertParent");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RevertParent", previousValue);
                }
                if (RevertParent != null && !RevertParent.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(RevertParent);
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupArtifactType, applied to the HistoryChangeSetType lookup and its
        /// ChangeSets collection. There is no null branch, so ChangeTypeId survives when Type is
        /// cleared.
        /// </summary>
        private void FixupType(HistoryChangeSetType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ChangeSets.Contains(this))
            {
                previousValue.ChangeSets.Remove(this);
            }

            if (Type != null)
            {
                if (!Type.ChangeSets.Contains(this))
                {
                    Type.ChangeSets.Add(this);
                }

                // Copies the type's key so that ChangeTypeId matches the attached
                // HistoryChangeSetType.
                ChangeTypeId = Type.ChangeTypeId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && (ChangeTracker.OriginalValues["Type"] == Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(Type);
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupRevertParent for the nullable Project link: the project's
        /// HistoryChangeSets collection is kept in step, and ProjectId is cleared unless skipKeys
        /// is set.
        /// </summary>
        private void FixupProject(Project previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.HistoryChangeSets.Contains(this))
            {
                previousValue.HistoryChangeSets.Remove(this);
            }

            if (this.Project != null)
            {
                if (!this.Project.HistoryChangeSets.Contains(this))
                {
                    this.Project.HistoryChangeSets.Add(this);
                }

                ProjectId = this.Project.ProjectId;
            }
            else if (!skipKeys)
            {
                ProjectId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Project")
                    && (ChangeTracker.OriginalValues["Project"] == this.Project))
                {
                    ChangeTracker.OriginalValues.Remove("Project");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Project", previousValue);
                }
                if (this.Project != null && !this.Project.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.Project);
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupArtifactType for User and its HistoryChangeSets collection.
        /// </summary>
        private void FixupUser(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.HistoryChangeSets.Contains(this))
            {
                previousValue.HistoryChangeSets.Remove(this);
            }

            if (this.User != null)
            {
                if (!this.User.HistoryChangeSets.Contains(this))
                {
                    this.User.HistoryChangeSets.Add(this);
                }

                UserId = this.User.UserId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("User")
                    && (ChangeTracker.OriginalValues["User"] == this.User))
                {
                    ChangeTracker.OriginalValues.Remove("User");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                }
                if (this.User != null && !this.User.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.User);
                }
            }
        }

        /// <summary>
        /// Runs on each add or remove in RevertChildren and keeps each child's RevertParent
        /// pointing at this entity.
        /// </summary>
        private void FixupRevertChildren(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryChangeSet item in e.NewItems)
                {
                    // Setting the child's parent runs its FixupRevertParent. That removes the
                    // child from any earlier parent's RevertChildren and sets its RevertId to this
                    // ChangeSetId. This collection already contains the child, so it is not added
                    // again.
                    item.RevertParent = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        // The addition is recorded only when this entity is tracked. An untracked
                        // parent still rewires its children but records nothing.
                        ChangeTracker.RecordAdditionToCollectionProperties("RevertChildren", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryChangeSet item in e.OldItems)
                {
                    // The reference check protects a child that has moved on. If item P1 is given
                    // RevertParent Q, FixupRevertParent removes it from P1.RevertChildren. P1's
                    // handler then sees the item pointing to Q and leaves it there instead of
                    // nulling it.
                    if (ReferenceEquals(item.RevertParent, this))
                    {
                        item.RevertParent = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RevertChildren", item);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps each HistoryDetail's ChangeSet in step with membership in Details, in the same way
        /// as FixupRevertChildren.
        /// </summary>
        private void FixupDetails(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryDetail item in e.NewItems)
                {
                    // Assigning the back-reference goes through the item's own ChangeSet setter,
                    // which may do its own fixups on the item's side.
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Details", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryDetail item in e.OldItems)
                {
                    // Only items that still point here are detached, so a detail already moved to
                    // another change set keeps its new owner.
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Details", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for HistoryAssociation items in AssociationChanges.
        /// </summary>
        private void FixupAssociationChanges(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryAssociation item in e.NewItems)
                {
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AssociationChanges", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryAssociation item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AssociationChanges", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for HistoryPosition items in PositionChanges.
        /// </summary>
        private void FixupPositionChanges(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryPosition item in e.NewItems)
                {
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PositionChanges", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryPosition item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PositionChanges", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for ProjectBaseline items in Baselines.
        /// </summary>
        private void FixupBaselines(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectBaseline item in e.NewItems)
                {
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Baselines", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProjectBaseline item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Baselines", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, except that TestRun links back through a property named HistoryChangeSet
        /// instead of ChangeSet.
        /// </summary>
        private void FixupTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestRun item in e.NewItems)
                {
                    item.HistoryChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRuns", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestRun item in e.OldItems)
                {
                    if (ReferenceEquals(item.HistoryChangeSet, this))
                    {
                        item.HistoryChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }

        /// <summary>
        /// AttachmentVersion also links back through HistoryChangeSet. Otherwise it is handled in
        /// the same way as the other collections.
        /// </summary>
        private void FixupAttachmentVersions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (AttachmentVersion item in e.NewItems)
                {
                    item.HistoryChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AttachmentVersions", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AttachmentVersion item in e.OldItems)
                {
                    if (ReferenceEquals(item.HistoryChangeSet, this))
                    {
                        item.HistoryChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AttachmentVersions", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for HistoryDiscussion items in Discussions.
        /// </summary>
        private void FixupDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryDiscussion item in e.NewItems)
                {
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryDiscussion item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for HistoryTag items in TST_HISTORY_TAGS.
        /// </summary>
        private void FixupTST_HISTORY_TAGS(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryTag item in e.NewItems)
                {
                    item.ChangeSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_HISTORY_TAGS", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryTag item in e.OldItems)
                {
                    if (ReferenceEquals(item.ChangeSet, this))
                    {
                        item.ChangeSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_HISTORY_TAGS", item);
                    }
                }
            }
        }

        #endregion

        //Holds the status of whether this changeset is signed or not, and if it passes verification
        //Property is not serialized as is a calculated field
        public int Signed
        {
            get
            {
                // Both null and an empty string count as no signature.
                if (string.IsNullOrEmpty(this.SignatureHash))
                {
                    //If we have nothing in the signature field then is unsigned changeset
                    return 1;
                }
                else
                {
                    //Calculate a hash from the information in the changeset
                    string sourceString = this.UserId.ToString() + ":" + this.ArtifactTypeId.ToString() + ":" + this.ArtifactId.ToString() + ":" + this.ChangeDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                    // The hash input joins UserId, ArtifactTypeId, ArtifactId and ChangeDate with
                    // colons. UserId 5, ArtifactTypeId 1 and ArtifactId 42 give "5:1:42:" followed
                    // by the date as yyyy-MM-ddTHH:mm:ss. Milliseconds and time zone are dropped,
                    // and other fields such as Meaning or ProjectId do not affect the result.
                    string targetHash = HistoryChangeSetView.GetHashSha256(sourceString);

                    // This is an ordinal, case-sensitive string comparison, so a stored hash that
                    // differs only in letter case yields 3.
                    if (targetHash == this.SignatureHash)
                    {
                        //If the hash values are the same then we have a valid signed entry
                        return 2;
                    }
                    else
                    {
                        //Data has been modified since signed so no longer valid
                        return 3;
                    }
                }
            }
        }

        //An enumeration for the various change area types
        [Flags]
        public enum ChangeAreaTypeEnum
        {
            /// <summary>
            /// Each named value is a separate bit so values can be combined. For example,
            /// Artifact_StandardField | Product_StandardField is 5.
            /// </summary>
            None = 0,
            Artifact_StandardField = 1,
            Artifact_CustomField = 2,
            Product_StandardField = 4,
            Product_CustomField = 8,
            Product_Setting = 16,
            Product_Membership = 32
        }

        //Handles the enumeration that subdivides the ChangeArea field
        //Property not serialized since this is handled as the internal flag value not the enum value
        public ChangeAreaTypeEnum ChangeAreaFlags
        {
            // The cast does not validate the value. Bits with no name, such as 64, pass through
            // unchanged.
            get
            {
                return (ChangeAreaTypeEnum)this.ChangeAreas;
            }
            // Writing goes through ChangeAreas, so the tracker records the old value under
            // "ChangeAreas" and PropertyChanged reports "ChangeAreas", not "ChangeAreaFlags".
            set
            {
                this.ChangeAreas = (int)value;
            }
        }
    }
}
