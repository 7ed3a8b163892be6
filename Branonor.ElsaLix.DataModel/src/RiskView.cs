/*
 * Holds one risk as a flat object that can be serialized as a data contract. The risk's own ids,
 * text and dates sit beside the names, colors and scores of its impact, probability, status and
 * type, its creator, owner, release, component, goal and project, plus ninety-nine free-form
 * custom string slots. Each data-member setter other than ChangeTracker's first ignores a value
 * equal to the current one. Setters for properties treated as key throw while tracking is enabled
 * and the object is not Added; the rest hand the old value to ChangeTracker.RecordOriginalValue
 * before storing the new one. Every accepted change ends in OnPropertyChanged, which sets the
 * lazily created tracker to Modified unless the object is Added or Deleted, then raises
 * PropertyChanged. Deserialization callbacks switch tracking on, and the Artifact overrides turn
 * RiskId into the artifact id and token, so RiskId 5 yields "RK:5".
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The data object class for the 'RiskView' entity type
    /// </summary>
    [DataContract(IsReference = true)]
    public class RiskView : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// Backing value for RiskId, which also feeds ArtifactId and ArtifactToken. Changing it
        /// therefore changes the token this object reports as well.
        /// </summary>
        private int _riskId;

        /// <summary>
        /// Nullable because a risk may have no impact set. The setter compares with
        /// Nullable&lt;int&gt; semantics, so null to null counts as no change, while null to a
        /// number counts as a change and is recorded.
        /// </summary>
        private Nullable<int> _riskImpactId;

        /// <summary>
        /// Unlike the nullable impact and probability ids, the status id is a plain int and its
        /// setter is key-guarded. Until assigned it is 0.
        /// </summary>
        private int _riskStatusId;

        private Nullable<int> _riskProbabilityId;

        private int _riskTypeId;

        private int _projectId;

        private int _creatorId;

        private Nullable<int> _ownerId;

        private Nullable<int> _projectGroupId;

        private Nullable<int> _releaseId;

        private Nullable<int> _componentId;

        /// <summary>
        /// Key-guarded like the ids above. Once tracking is on and the object is not Added, the
        /// name cannot be changed through the property.
        /// </summary>
        private string _name;

        private string _description;

        /// <summary>
        /// This flag is independent of the tracker's ObjectState.Deleted. Setting it never moves
        /// the tracker to Deleted.
        /// </summary>
        private bool _isDeleted;

        /// <summary>
        /// The three DateTime fields start at DateTime.MinValue until assigned. All three have
        /// key-guarded setters.
        /// </summary>
        private DateTime _creationDate;

        private DateTime _lastUpdateDate;

        private DateTime _concurrencyDate;

        /// <summary>
        /// Nullable, so a risk with no review holds null rather than DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _reviewDate;

        private Nullable<int> _goalId;

        private Nullable<DateTime> _closedDate;

        /// <summary>
        /// The lookup-display strings from here down to _riskTypeName are stored exactly as
        /// supplied. Nothing in this class derives them from the matching id fields.
        /// </summary>
        private string _riskProbabilityName;

        private string _riskProbabilityColor;

        private Nullable<int> _riskProbabilityScore;

        private string _riskImpactName;

        private string _riskImpactColor;

        private Nullable<int> _riskImpactScore;

        /// <summary>
        /// Held exactly as supplied. No code here computes it from _riskProbabilityScore or
        /// _riskImpactScore, so changing either score leaves this value as it was.
        /// </summary>
        private Nullable<int> _riskExposure;

        private string _riskStatusName;

        private string _riskTypeName;

        private string _creatorName;

        private string _ownerName;

        private string _releaseVersionNumber;

        private string _releaseName;

        private string _componentName;

        private string _goalName;

        /// <summary>
        /// These three project fields and _projectName have key-guarded setters. The separate
        /// nullable _projectGroupId does not.
        /// </summary>
        private bool _projectIsActive;

        private int _projectProjectGroupId;

        private string _projectName;

        /// <summary>
        /// First of the custom string slots _custom_01 to _custom_30. A second block, _custom_31 to
        /// _custom_99, is declared after _riskDetectabilityId, so declaration order does not follow
        /// the numbering.
        /// </summary>
        private string _custom_01;

        private string _custom_02;

        private string _custom_03;

        private string _custom_04;

        private string _custom_05;

        private string _custom_06;

        private string _custom_07;

        private string _custom_08;

        private string _custom_09;

        private string _custom_10;

        private string _custom_11;

        private string _custom_12;

        private string _custom_13;

        private string _custom_14;

        private string _custom_15;

        private string _custom_16;

        private string _custom_17;

        private string _custom_18;

        private string _custom_19;

        private string _custom_20;

        private string _custom_21;

        private string _custom_22;

        private string _custom_23;

        private string _custom_24;

        private string _custom_25;

        private string _custom_26;

        private string _custom_27;

        private string _custom_28;

        private string _custom_29;

        private string _custom_30;

        /// <summary>
        /// Defaults to false. Its setter is key-guarded, so on a tracked object that is not Added,
        /// this flag can only be set while the object is not being tracked.
        /// </summary>
        private bool _isAttachments;

        private bool _riskStatusIsOpen;

        /// <summary>
        /// Unlike impact and probability, detectability has only an id here, with no name, color or
        /// score fields beside it.
        /// </summary>
        private Nullable<int> _riskDetectabilityId;

        /// <summary>
        /// Start of the second custom block, running to _custom_99. Its setters follow the same
        /// record-then-assign shape as the first block.
        /// </summary>
        private string _custom_31;

        private string _custom_32;

        private string _custom_33;

        private string _custom_34;

        private string _custom_35;

        private string _custom_36;

        private string _custom_37;

        private string _custom_38;

        private string _custom_39;

        private string _custom_40;

        private string _custom_41;

        private string _custom_42;

        private string _custom_43;

        private string _custom_44;

        private string _custom_45;

        private string _custom_46;

        private string _custom_47;

        private string _custom_48;

        private string _custom_49;

        private string _custom_50;

        private string _custom_51;

        private string _custom_52;

        private string _custom_53;

        private string _custom_54;

        private string _custom_55;

        private string _custom_56;

        private string _custom_57;

        private string _custom_58;

        private string _custom_59;

        private string _custom_60;

        private string _custom_61;

        private string _custom_62;

        private string _custom_63;

        private string _custom_64;

        private string _custom_65;

        private string _custom_66;

        private string _custom_67;

        private string _custom_68;

        private string _custom_69;

        private string _custom_70;

        private string _custom_71;

        private string _custom_72;

        private string _custom_73;

        private string _custom_74;

        private string _custom_75;

        private string _custom_76;

        private string _custom_77;

        private string _custom_78;

        private string _custom_79;

        private string _custom_80;

        private string _custom_81;

        private string _custom_82;

        private string _custom_83;

        private string _custom_84;

        private string _custom_85;

        private string _custom_86;

        private string _custom_87;

        private string _custom_88;

        private string _custom_89;

        private string _custom_90;

        private string _custom_91;

        private string _custom_92;

        private string _custom_93;

        private string _custom_94;

        private string _custom_95;

        private string _custom_96;

        private string _custom_97;

        private string _custom_98;

        private string _custom_99;

        /// <summary>
        /// Nullable, so an unranked risk holds null rather than 0.
        /// </summary>
        private Nullable<int> _rank;

        /// <summary>
        /// Held as a single string. This class does no splitting, trimming or duplicate removal, so
        /// callers that need individual tags must parse it themselves.
        /// </summary>
        private string _tags;

        /// <summary>
        /// Stays null until ChangeTracker is first read or assigned. Setters and OnPropertyChanged
        /// always go through the property, never this field, so the lazy creation in the getter
        /// runs before any use.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The prefix used in artifact tokens for risks
        /// </summary>
        public const string ARTIFACT_PREFIX = "RK";

        #endregion

        #region Primitive Properties

        /// <summary>
        /// The local numeric id of the risk
        /// Max Length: 4
        /// </summary>
        [DataMember]
        public int RiskId
        {
            // The getter returns the stored value with no tracker access, so reads never create a
            // tracker or change state.
            get { return _riskId; }
            // Key-guarded setter pattern, shared by every property that throws on change: compare,
            // reject if tracked and not Added, assign, then notify. No original value is recorded,
            // so the tracker learns of the change only through the state set in OnPropertyChanged.
            set
            {
                // The equality test comes first, so assigning the current value (5 to 5) neither
                // throws, nor marks the object Modified, nor raises PropertyChanged.
                if (_riskId != value)
                {
                    // Both conditions must hold to reject. A deserialized, Unchanged object with
                    // RiskId 5 set to 6 throws and keeps 5. The same change on an Added object, or
                    // one with tracking disabled, goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Assign before notifying, so handlers that read RiskId inside PropertyChanged
                    // see the new value rather than the old one.
                    _riskId = value;
                    OnPropertyChanged("RiskId");
                }
            }
        }

        /// <summary>
        /// The id of the risk impact
        /// </summary>
        [DataMember]
        public Nullable<int> RiskImpactId
        {
            get { return _riskImpactId; }
            // Recording setter pattern, shared by every unguarded property: compare, pass the old
            // value to the tracker, assign, notify. These setters work regardless of
            // ChangeTrackingEnabled or state.
            set
            {
                // Nullable comparison: null versus 3 differs, 3 versus 3 does not. Clearing an
                // already null id is therefore a no-op with no event.
                if (_riskImpactId != value)
                {
                    // Must precede the assignment, because the old value is lost once the field is
                    // overwritten. Going from null to 3 passes null under the name "RiskImpactId".
                    ChangeTracker.RecordOriginalValue("RiskImpactId", _riskImpactId);
                    _riskImpactId = value;
                    OnPropertyChanged("RiskImpactId");
                }
            }
        }

        /// <summary>
        /// The id of the risk status
        /// </summary>
        [DataMember]
        public int RiskStatusId
        {
            get { return _riskStatusId; }
            // Same guard as RiskId. On an Unchanged, tracked object, a new status id throws even
            // though the matching RiskStatusName and RiskStatusIsOpen are guarded too, so all
            // three can only be changed together before tracking or while Added.
            set
            {
                if (_riskStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskStatusId = value;
                    OnPropertyChanged("RiskStatusId");
                }
            }
        }

        /// <summary>
        /// The id of the risk probability
        /// </summary>
        [DataMember]
        public Nullable<int> RiskProbabilityId
        {
            get { return _riskProbabilityId; }
            // Setting this id leaves RiskProbabilityName, RiskProbabilityColor and
            // RiskProbabilityScore untouched. Each of those has its own setter and records its own
            // original value.
            set
            {
                if (_riskProbabilityId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskProbabilityId", _riskProbabilityId);
                    _riskProbabilityId = value;
                    OnPropertyChanged("RiskProbabilityId");
                }
            }
        }

        /// <summary>
        /// The id of the risk type
        /// </summary>
        [DataMember]
        public int RiskTypeId
        {
            get { return _riskTypeId; }
            // Guarded like RiskStatusId, and RiskTypeName is guarded as well, so a type change on
            // a tracked object that is not Added is rejected.
            set
            {
                if (_riskTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskTypeId = value;
                    OnPropertyChanged("RiskTypeId");
                }
            }
        }

        /// <summary>
        /// The local numeric id field for the project
        /// Max Length: 4
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            // Guarded. ProjectName, ProjectIsActive and ProjectProjectGroupId are guarded as well,
            // so all project fields on a tracked, non-Added object are fixed while the nullable
            // ProjectGroupId can still change.
            set
            {
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }

        /// <summary>
        /// The id of the person who created this risk
        /// </summary>
        [DataMember]
        public int CreatorId
        {
            get { return _creatorId; }
            // Guarded, while CreatorName uses the recording pattern. On a tracked object the name
            // can change even though the id cannot.
            set
            {
                if (_creatorId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CreatorId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }

        /// <summary>
        /// The id of the owner of this risk
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId
        {
            get { return _ownerId; }
            // Unguarded. Setting it to null does not clear OwnerName; that string keeps whatever
            // it held until set separately.
            set
            {
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }

        /// <summary>
        /// The Group that the project belongs to, if null then belongs to no group
        /// </summary>
        [DataMember]
        public Nullable<int> ProjectGroupId
        {
            get { return _projectGroupId; }
            // Nullable and recorded, independent of the guarded int ProjectProjectGroupId. The two
            // are never synchronised by this class.
            set
            {
                if (_projectGroupId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupId", _projectGroupId);
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }

        /// <summary>
        /// The release that the risk is detected in
        /// </summary>
        [DataMember]
        public Nullable<int> ReleaseId
        {
            get { return _releaseId; }
            // Changing the release id does not update ReleaseVersionNumber or ReleaseName; they
            // change only through their own setters.
            set
            {
                if (_releaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("ReleaseId", _releaseId);
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }

        /// <summary>
        /// The component that this risk is associated with
        /// </summary>
        [DataMember]
        public Nullable<int> ComponentId
        {
            get { return _componentId; }
            // As with the other lookup ids, ComponentName is not touched here.
            set
            {
                if (_componentId != value)
                {
                    ChangeTracker.RecordOriginalValue("ComponentId", _componentId);
                    _componentId = value;
                    OnPropertyChanged("ComponentId");
                }
            }
        }

        /// <summary>
        /// The name of the risk
        /// Max Length: 255
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            // String inequality is ordinal and case-sensitive, so "Risk" to "risk" counts as a
            // change and is rejected on a tracked object that is not Added. A null to "" change
            // counts as a change too.
            set
            {
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Name' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// A detailed description of the risk in HTML
        /// Max Length: 21474836
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _description; }
            // Unguarded and stored verbatim. No HTML parsing, encoding or length check happens
            // here, and a null is accepted and recorded like any other value.
            set
            {
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Has the risk been deleted?
        /// Max Length: 1
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            // Guarded. Flipping this flag on an Unchanged, tracked object throws. Where it is
            // allowed, OnPropertyChanged moves the tracker to Modified, not Deleted.
            set
            {
                if (_isDeleted != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsDeleted' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// When was the risk created
        /// Max Length: 8
        /// </summary>
        [DataMember]
        public DateTime CreationDate
        {
            get { return _creationDate; }
            // DateTime inequality compares tick counts only, so two values with equal ticks but
            // different DateTimeKind count as the same and the setter does nothing.
            set
            {
                if (_creationDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CreationDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        /// <summary>
        /// When was the risk last updated
        /// Max Length: 8
        /// </summary>
        [DataMember]
        public DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            // Guarded. No code in this class sets it automatically when another property changes;
            // it moves only when assigned.
            set
            {
                if (_lastUpdateDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'LastUpdateDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }

        /// <summary>
        /// Optimistic concurrency control
        /// Max Length: 8
        /// </summary>
        [DataMember]
        public DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            // Guarded. Beyond storing and serializing it, this class does not compare or update
            // this value anywhere.
            set
            {
                if (_concurrencyDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ConcurrencyDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }

        /// <summary>
        /// The date a review of the impact/mitigation was performed
        /// </summary>
        [DataMember]
        public Nullable<DateTime> ReviewDate
        {
            get { return _reviewDate; }
            // Nullable DateTime comparison: null to a date and a date to null both count as
            // changes and are recorded.
            set
            {
                if (_reviewDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ReviewDate", _reviewDate);
                    _reviewDate = value;
                    OnPropertyChanged("ReviewDate");
                }
            }
        }

        /// <summary>
        /// The goal that the risk is associated with, if any
        /// </summary>
        [DataMember]
        public Nullable<int> GoalId
        {
            get { return _goalId; }
            // Recorded like the other optional ids. GoalName is updated only through its own
            // setter.
            set
            {
                if (_goalId != value)
                {
                    ChangeTracker.RecordOriginalValue("GoalId", _goalId);
                    _goalId = value;
                    OnPropertyChanged("GoalId");
                }
            }
        }

        /// <summary>
        /// When a risk is closed, the date it was closed
        /// </summary>
        [DataMember]
        public Nullable<DateTime> ClosedDate
        {
            get { return _closedDate; }
            // Nothing here ties this date to RiskStatusIsOpen. Setting or clearing it leaves the
            // status flag as it was.
            set
            {
                if (_closedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ClosedDate", _closedDate);
                    _closedDate = value;
                    OnPropertyChanged("ClosedDate");
                }
            }
        }

        /// <summary>
        /// The name of the risk probability
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskProbabilityName
        {
            get { return _riskProbabilityName; }
            // Recorded setter. The earlier name is passed to the tracker before it is replaced.
            set
            {
                if (_riskProbabilityName != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskProbabilityName", _riskProbabilityName);
                    _riskProbabilityName = value;
                    OnPropertyChanged("RiskProbabilityName");
                }
            }
        }

        /// <summary>
        /// The name of the risk probability color to visualize it
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskProbabilityColor
        {
            get { return _riskProbabilityColor; }
            // Stored as a plain string. No color parsing or validation happens here.
            set
            {
                if (_riskProbabilityColor != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskProbabilityColor", _riskProbabilityColor);
                    _riskProbabilityColor = value;
                    OnPropertyChanged("RiskProbabilityColor");
                }
            }
        }

        /// <summary>
        /// The score for the selected risk probability
        /// </summary>
        [DataMember]
        public Nullable<int> RiskProbabilityScore
        {
            get { return _riskProbabilityScore; }
            // Nullable score. Changing it does not recompute RiskExposure.
            set
            {
                if (_riskProbabilityScore != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskProbabilityScore", _riskProbabilityScore);
                    _riskProbabilityScore = value;
                    OnPropertyChanged("RiskProbabilityScore");
                }
            }
        }

        /// <summary>
        /// The name of the risk impact
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskImpactName
        {
            get { return _riskImpactName; }
            // Recorded setter, like the probability name, and independent of RiskImpactId.
            set
            {
                if (_riskImpactName != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskImpactName", _riskImpactName);
                    _riskImpactName = value;
                    OnPropertyChanged("RiskImpactName");
                }
            }
        }

        /// <summary>
        /// The name of the risk impact color to visualize it
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskImpactColor
        {
            get { return _riskImpactColor; }
            // Stored as an unparsed string, as with RiskProbabilityColor.
            set
            {
                if (_riskImpactColor != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskImpactColor", _riskImpactColor);
                    _riskImpactColor = value;
                    OnPropertyChanged("RiskImpactColor");
                }
            }
        }

        /// <summary>
        /// The score for the selected risk impact
        /// </summary>
        [DataMember]
        public Nullable<int> RiskImpactScore
        {
            get { return _riskImpactScore; }
            // Changing this score leaves RiskExposure unchanged; the two are only linked by
            // whatever assigns them.
            set
            {
                if (_riskImpactScore != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskImpactScore", _riskImpactScore);
                    _riskImpactScore = value;
                    OnPropertyChanged("RiskImpactScore");
                }
            }
        }

        /// <summary>
        /// The calculated risk exposure
        /// </summary>
        [DataMember]
        public Nullable<int> RiskExposure
        {
            get { return _riskExposure; }
            // Set from outside like any other value. Going from 6 to 9 records 6 under
            // "RiskExposure" and then stores 9.
            set
            {
                if (_riskExposure != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskExposure", _riskExposure);
                    _riskExposure = value;
                    OnPropertyChanged("RiskExposure");
                }
            }
        }

        /// <summary>
        /// The name of the risk status:
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskStatusName
        {
            get { return _riskStatusName; }
            // Guarded, unlike the other display names such as RiskImpactName or OwnerName. Status
            // and type names cannot change on a tracked object that is not Added.
            set
            {
                if (_riskStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskStatusName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskStatusName = value;
                    OnPropertyChanged("RiskStatusName");
                }
            }
        }

        /// <summary>
        /// The name of the risk type
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string RiskTypeName
        {
            get { return _riskTypeName; }
            // Guarded, matching RiskTypeId.
            set
            {
                if (_riskTypeName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskTypeName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskTypeName = value;
                    OnPropertyChanged("RiskTypeName");
                }
            }
        }

        /// <summary>
        /// The full name of the person who created the risk
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string CreatorName
        {
            get { return _creatorName; }
            // Recording setter, so a display name can be corrected on a tracked object even though
            // CreatorId is locked.
            set
            {
                if (_creatorName != value)
                {
                    ChangeTracker.RecordOriginalValue("CreatorName", _creatorName);
                    _creatorName = value;
                    OnPropertyChanged("CreatorName");
                }
            }
        }

        /// <summary>
        /// The full name of the owner of this risk (if any)
        /// Max Length: 510
        /// </summary>
        [DataMember]
        public string OwnerName
        {
            get { return _ownerName; }
            // Recorded, and independent of OwnerId. It can hold a name while OwnerId is null, and
            // the reverse.
            set
            {
                if (_ownerName != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerName", _ownerName);
                    _ownerName = value;
                    OnPropertyChanged("OwnerName");
                }
            }
        }

        /// <summary>
        /// The version number of the release that it is associated with
        /// Max Length: 100
        /// </summary>
        [DataMember]
        public string ReleaseVersionNumber
        {
            get { return _releaseVersionNumber; }
            // Stored as supplied. Neither this nor ReleaseName changes when ReleaseId does.
            set
            {
                if (_releaseVersionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("ReleaseVersionNumber", _releaseVersionNumber);
                    _releaseVersionNumber = value;
                    OnPropertyChanged("ReleaseVersionNumber");
                }
            }
        }

        /// <summary>
        /// The name of the release that it is associated with
        /// Max Length: 100
        /// </summary>
        [DataMember]
        public string ReleaseName
        {
            get { return _releaseName; }
            // Recorded setter, following the shared shape.
            set
            {
                if (_releaseName != value)
                {
                    ChangeTracker.RecordOriginalValue("ReleaseName", _releaseName);
                    _releaseName = value;
                    OnPropertyChanged("ReleaseName");
                }
            }
        }

        /// <summary>
        /// The name of the component that it is associated with
        /// Max Length: 255
        /// </summary>
        [DataMember]
        public string ComponentName
        {
            get { return _componentName; }
            // Recorded setter, independent of ComponentId.
            set
            {
                if (_componentName != value)
                {
                    ChangeTracker.RecordOriginalValue("ComponentName", _componentName);
                    _componentName = value;
                    OnPropertyChanged("ComponentName");
                }
            }
        }

        /// <summary>
        /// The name of the goal that the risk is associated with, if any
        /// </summary>
        [DataMember]
        public string GoalName
        {
            get { return _goalName; }
            // Recorded setter, independent of GoalId.
            set
            {
                if (_goalName != value)
                {
                    ChangeTracker.RecordOriginalValue("GoalName", _goalName);
                    _goalName = value;
                    OnPropertyChanged("GoalName");
                }
            }
        }

        /// <summary>
        /// Is the project active?
        /// Max Length: 1
        /// </summary>
        [DataMember]
        public bool ProjectIsActive
        {
            get { return _projectIsActive; }
            // Guarded bool. It starts false, and on a tracked object that is not Added it can no
            // longer be flipped.
            set
            {
                if (_projectIsActive != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectIsActive' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectIsActive = value;
                    OnPropertyChanged("ProjectIsActive");
                }
            }
        }

        /// <summary>
        /// The ID of the project group that the project belongs to
        /// Max Length: 4
        /// </summary>
        [DataMember]
        public int ProjectProjectGroupId
        {
            get { return _projectProjectGroupId; }
            // Guarded non-nullable int, so "no group" cannot be expressed here as null, unlike
            // ProjectGroupId.
            set
            {
                if (_projectProjectGroupId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectProjectGroupId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectProjectGroupId = value;
                    OnPropertyChanged("ProjectProjectGroupId");
                }
            }
        }

        /// <summary>
        /// The name of the project
        /// Max Length: 255
        /// </summary>
        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            // Guarded, along with the other project fields.
            set
            {
                if (_projectName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectName = value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }
        /// <summary>
        /// Every Custom_NN property repeats the recording shape. The string literal passed to
        /// RecordOriginalValue and OnPropertyChanged must match the property's own name, because
        /// the tracker and PropertyChanged listeners identify the property only by that text.
        /// </summary>
        [DataMember]
        public string Custom_01
        {
            get { return _custom_01; }
            // A null or empty value is stored as given. Going from null to "" counts as a change
            // and is recorded.
            set
            {
                if (_custom_01 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
        [DataMember]
        public string Custom_02
        {
            get { return _custom_02; }
            set
            {
                if (_custom_02 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_02", _custom_02);
                    _custom_02 = value;
                    OnPropertyChanged("Custom_02");
                }
            }
        }
        [DataMember]
        public string Custom_03
        {
            get { return _custom_03; }
            set
            {
                if (_custom_03 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_03", _custom_03);
                    _custom_03 = value;
                    OnPropertyChanged("Custom_03");
                }
            }
        }
        [DataMember]
        public string Custom_04
        {
            get { return _custom_04; }
            set
            {
                if (_custom_04 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_04", _custom_04);
                    _custom_04 = value;
                    OnPropertyChanged("Custom_04");
                }
            }
        }
        [DataMember]
        public string Custom_05
        {
            get { return _custom_05; }
            set
            {
                if (_custom_05 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_05", _custom_05);
                    _custom_05 = value;
                    OnPropertyChanged("Custom_05");
                }
            }
        }
        [DataMember]
        public string Custom_06
        {
            get { return _custom_06; }
            set
            {
                if (_custom_06 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_06", _custom_06);
                    _custom_06 = value;
                    OnPropertyChanged("Custom_06");
                }
            }
        }
        [DataMember]
        public string Custom_07
        {
            get { return _custom_07; }
            set
            {
                if (_custom_07 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_07", _custom_07);
                    _custom_07 = value;
                    OnPropertyChanged("Custom_07");
                }
            }
        }
        [DataMember]
        public string Custom_08
        {
            get { return _custom_08; }
            set
            {
                if (_custom_08 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_08", _custom_08);
                    _custom_08 = value;
                    OnPropertyChanged("Custom_08");
                }
            }
        }
        [DataMember]
        public string Custom_09
        {
            get { return _custom_09; }
            set
            {
                if (_custom_09 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_09", _custom_09);
                    _custom_09 = value;
                    OnPropertyChanged("Custom_09");
                }
            }
        }
        [DataMember]
        public string Custom_10
        {
            get { return _custom_10; }
            set
            {
                if (_custom_10 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_10", _custom_10);
                    _custom_10 = value;
                    OnPropertyChanged("Custom_10");
                }
            }
        }
        [DataMember]
        public string Custom_11
        {
            get { return _custom_11; }
            set
            {
                if (_custom_11 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_11", _custom_11);
                    _custom_11 = value;
                    OnPropertyChanged("Custom_11");
                }
            }
        }
        [DataMember]
        public string Custom_12
        {
            get { return _custom_12; }
            set
            {
                if (_custom_12 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_12", _custom_12);
                    _custom_12 = value;
                    OnPropertyChanged("Custom_12");
                }
            }
        }
        [DataMember]
        public string Custom_13
        {
            get { return _custom_13; }
            set
            {
                if (_custom_13 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_13", _custom_13);
                    _custom_13 = value;
                    OnPropertyChanged("Custom_13");
                }
            }
        }
        [DataMember]
        public string Custom_14
        {
            get { return _custom_14; }
            set
            {
                if (_custom_14 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_14", _custom_14);
                    _custom_14 = value;
                    OnPropertyChanged("Custom_14");
                }
            }
        }
        [DataMember]
        public string Custom_15
        {
            get { return _custom_15; }
            set
            {
                if (_custom_15 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_15", _custom_15);
                    _custom_15 = value;
                    OnPropertyChanged("Custom_15");
                }
            }
        }
        [DataMember]
        public string Custom_16
        {
            get { return _custom_16; }
            set
            {
                if (_custom_16 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_16", _custom_16);
                    _custom_16 = value;
                    OnPropertyChanged("Custom_16");
                }
            }
        }
        [DataMember]
        public string Custom_17
        {
            get { return _custom_17; }
            set
            {
                if (_custom_17 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_17", _custom_17);
                    _custom_17 = value;
                    OnPropertyChanged("Custom_17");
                }
            }
        }
        [DataMember]
        public string Custom_18
        {
            get { return _custom_18; }
            set
            {
                if (_custom_18 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_18", _custom_18);
                    _custom_18 = value;
                    OnPropertyChanged("Custom_18");
                }
            }
        }
        [DataMember]
        public string Custom_19
        {
            get { return _custom_19; }
            set
            {
                if (_custom_19 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_19", _custom_19);
                    _custom_19 = value;
                    OnPropertyChanged("Custom_19");
                }
            }
        }
        [DataMember]
        public string Custom_20
        {
            get { return _custom_20; }
            set
            {
                if (_custom_20 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_20", _custom_20);
                    _custom_20 = value;
                    OnPropertyChanged("Custom_20");
                }
            }
        }
        [DataMember]
        public string Custom_21
        {
            get { return _custom_21; }
            set
            {
                if (_custom_21 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_21", _custom_21);
                    _custom_21 = value;
                    OnPropertyChanged("Custom_21");
                }
            }
        }
        [DataMember]
        public string Custom_22
        {
            get { return _custom_22; }
            set
            {
                if (_custom_22 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_22", _custom_22);
                    _custom_22 = value;
                    OnPropertyChanged("Custom_22");
                }
            }
        }
        [DataMember]
        public string Custom_23
        {
            get { return _custom_23; }
            set
            {
                if (_custom_23 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_23", _custom_23);
                    _custom_23 = value;
                    OnPropertyChanged("Custom_23");
                }
            }
        }
        [DataMember]
        public string Custom_24
        {
            get { return _custom_24; }
            set
            {
                if (_custom_24 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_24", _custom_24);
                    _custom_24 = value;
                    OnPropertyChanged("Custom_24");
                }
            }
        }
        [DataMember]
        public string Custom_25
        {
            get { return _custom_25; }
            set
            {
                if (_custom_25 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_25", _custom_25);
                    _custom_25 = value;
                    OnPropertyChanged("Custom_25");
                }
            }
        }
        [DataMember]
        public string Custom_26
        {
            get { return _custom_26; }
            set
            {
                if (_custom_26 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_26", _custom_26);
                    _custom_26 = value;
                    OnPropertyChanged("Custom_26");
                }
            }
        }
        [DataMember]
        public string Custom_27
        {
            get { return _custom_27; }
            set
            {
                if (_custom_27 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_27", _custom_27);
                    _custom_27 = value;
                    OnPropertyChanged("Custom_27");
                }
            }
        }
        [DataMember]
        public string Custom_28
        {
            get { return _custom_28; }
            set
            {
                if (_custom_28 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_28", _custom_28);
                    _custom_28 = value;
                    OnPropertyChanged("Custom_28");
                }
            }
        }
        [DataMember]
        public string Custom_29
        {
            get { return _custom_29; }
            set
            {
                if (_custom_29 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_29", _custom_29);
                    _custom_29 = value;
                    OnPropertyChanged("Custom_29");
                }
            }
        }
        /// <summary>
        /// Last of the first custom block. The numbering resumes at Custom_31 after
        /// RiskDetectabilityId.
        /// </summary>
        [DataMember]
        public string Custom_30
        {
            get { return _custom_30; }
            set
            {
                if (_custom_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_30", _custom_30);
                    _custom_30 = value;
                    OnPropertyChanged("Custom_30");
                }
            }
        }

        /// <summary>
        /// Does this risk have any attachments?
        /// Max Length: 1
        /// </summary>
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            // Guarded bool. Setting it on a tracked object that is not Added throws, and this
            // class never computes it from any attachment data.
            set
            {
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsAttachments' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }

        /// <summary>
        /// Is the status open?
        /// Max Length: 1
        /// </summary>
        [DataMember]
        public bool RiskStatusIsOpen
        {
            get { return _riskStatusIsOpen; }
            // Guarded, and unrelated in code to ClosedDate or RiskStatusId. Each must be set on
            // its own.
            set
            {
                if (_riskStatusIsOpen != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskStatusIsOpen' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskStatusIsOpen = value;
                    OnPropertyChanged("RiskStatusIsOpen");
                }
            }
        }

        /// <summary>
        /// The id of the risk detectability
        /// </summary>
        [DataMember]
        public Nullable<int> RiskDetectabilityId
        {
            get { return _riskDetectabilityId; }
            // Recorded nullable id, with no name or score companion in this class.
            set
            {
                if (_riskDetectabilityId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskDetectabilityId", _riskDetectabilityId);
                    _riskDetectabilityId = value;
                    OnPropertyChanged("RiskDetectabilityId");
                }
            }
        }
        /// <summary>
        /// First of the second custom block. Its behaviour matches Custom_01 through Custom_30.
        /// </summary>
        [DataMember]
        public string Custom_31
        {
            get { return _custom_31; }
            set
            {
                if (_custom_31 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_31", _custom_31);
                    _custom_31 = value;
                    OnPropertyChanged("Custom_31");
                }
            }
        }
        [DataMember]
        public string Custom_32
        {
            get { return _custom_32; }
            set
            {
                if (_custom_32 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_32", _custom_32);
                    _custom_32 = value;
                    OnPropertyChanged("Custom_32");
                }
            }
        }
        [DataMember]
        public string Custom_33
        {
            get { return _custom_33; }
            set
            {
                if (_custom_33 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_33", _custom_33);
                    _custom_33 = value;
                    OnPropertyChanged("Custom_33");
                }
            }
        }
        [DataMember]
        public string Custom_34
        {
            get { return _custom_34; }
            set
            {
                if (_custom_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_34", _custom_34);
                    _custom_34 = value;
                    OnPropertyChanged("Custom_34");
                }
            }
        }
        [DataMember]
        public string Custom_35
        {
            get { return _custom_35; }
            set
            {
                if (_custom_35 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_35", _custom_35);
                    _custom_35 = value;
                    OnPropertyChanged("Custom_35");
                }
            }
        }
        [DataMember]
        public string Custom_36
        {
            get { return _custom_36; }
            set
            {
                if (_custom_36 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_36", _custom_36);
                    _custom_36 = value;
                    OnPropertyChanged("Custom_36");
                }
            }
        }
        [DataMember]
        public string Custom_37
        {
            get { return _custom_37; }
            set
            {
                if (_custom_37 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_37", _custom_37);
                    _custom_37 = value;
                    OnPropertyChanged("Custom_37");
                }
            }
        }
        [DataMember]
        public string Custom_38
        {
            get { return _custom_38; }
            set
            {
                if (_custom_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_38", _custom_38);
                    _custom_38 = value;
                    OnPropertyChanged("Custom_38");
                }
            }
        }
        [DataMember]
        public string Custom_39
        {
            get { return _custom_39; }
            set
            {
                if (_custom_39 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_39", _custom_39);
                    _custom_39 = value;
                    OnPropertyChanged("Custom_39");
                }
            }
        }
        [DataMember]
        public string Custom_40
        {
            get { return _custom_40; }
            set
            {
                if (_custom_40 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_40", _custom_40);
                    _custom_40 = value;
                    OnPropertyChanged("Custom_40");
                }
            }
        }
        [DataMember]
        public string Custom_41
        {
            get { return _custom_41; }
            set
            {
                if (_custom_41 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_41", _custom_41);
                    _custom_41 = value;
                    OnPropertyChanged("Custom_41");
                }
            }
        }
        [DataMember]
        public string Custom_42
        {
            get { return _custom_42; }
            set
            {
                if (_custom_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_42", _custom_42);
                    _custom_42 = value;
                    OnPropertyChanged("Custom_42");
                }
            }
        }
        [DataMember]
        public string Custom_43
        {
            get { return _custom_43; }
            set
            {
                if (_custom_43 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_43", _custom_43);
                    _custom_43 = value;
                    OnPropertyChanged("Custom_43");
                }
            }
        }
        [DataMember]
        public string Custom_44
        {
            get { return _custom_44; }
            set
            {
                if (_custom_44 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_44", _custom_44);
                    _custom_44 = value;
                    OnPropertyChanged("Custom_44");
                }
            }
        }
        [DataMember]
        public string Custom_45
        {
            get { return _custom_45; }
            set
            {
                if (_custom_45 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_45", _custom_45);
                    _custom_45 = value;
                    OnPropertyChanged("Custom_45");
                }
            }
        }
        [DataMember]
        public string Custom_46
        {
            get { return _custom_46; }
            set
            {
                if (_custom_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_46", _custom_46);
                    _custom_46 = value;
                    OnPropertyChanged("Custom_46");
                }
            }
        }
        [DataMember]
        public string Custom_47
        {
            get { return _custom_47; }
            set
            {
                if (_custom_47 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_47", _custom_47);
                    _custom_47 = value;
                    OnPropertyChanged("Custom_47");
                }
            }
        }
        [DataMember]
        public string Custom_48
        {
            get { return _custom_48; }
            set
            {
                if (_custom_48 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_48", _custom_48);
                    _custom_48 = value;
                    OnPropertyChanged("Custom_48");
                }
            }
        }
        [DataMember]
        public string Custom_49
        {
            get { return _custom_49; }
            set
            {
                if (_custom_49 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_49", _custom_49);
                    _custom_49 = value;
                    OnPropertyChanged("Custom_49");
                }
            }
        }
        [DataMember]
        public string Custom_50
        {
            get { return _custom_50; }
            set
            {
                if (_custom_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_50", _custom_50);
                    _custom_50 = value;
                    OnPropertyChanged("Custom_50");
                }
            }
        }
        [DataMember]
        public string Custom_51
        {
            get { return _custom_51; }
            set
            {
                if (_custom_51 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_51", _custom_51);
                    _custom_51 = value;
                    OnPropertyChanged("Custom_51");
                }
            }
        }
        [DataMember]
        public string Custom_52
        {
            get { return _custom_52; }
            set
            {
                if (_custom_52 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_52", _custom_52);
                    _custom_52 = value;
                    OnPropertyChanged("Custom_52");
                }
            }
        }
        [DataMember]
        public string Custom_53
        {
            get { return _custom_53; }
            set
            {
                if (_custom_53 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_53", _custom_53);
                    _custom_53 = value;
                    OnPropertyChanged("Custom_53");
                }
            }
        }
        [DataMember]
        public string Custom_54
        {
            get { return _custom_54; }
            set
            {
                if (_custom_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_54", _custom_54);
                    _custom_54 = value;
                    OnPropertyChanged("Custom_54");
                }
            }
        }
        [DataMember]
        public string Custom_55
        {
            get { return _custom_55; }
            set
            {
                if (_custom_55 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_55", _custom_55);
                    _custom_55 = value;
                    OnPropertyChanged("Custom_55");
                }
            }
        }
        [DataMember]
        public string Custom_56
        {
            get { return _custom_56; }
            set
            {
                if (_custom_56 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_56", _custom_56);
                    _custom_56 = value;
                    OnPropertyChanged("Custom_56");
                }
            }
        }
        [DataMember]
        public string Custom_57
        {
            get { return _custom_57; }
            set
            {
                if (_custom_57 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_57", _custom_57);
                    _custom_57 = value;
                    OnPropertyChanged("Custom_57");
                }
            }
        }
        [DataMember]
        public string Custom_58
        {
            get { return _custom_58; }
            set
            {
                if (_custom_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_58", _custom_58);
                    _custom_58 = value;
                    OnPropertyChanged("Custom_58");
                }
            }
        }
        [DataMember]
        public string Custom_59
        {
            get { return _custom_59; }
            set
            {
                if (_custom_59 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_59", _custom_59);
                    _custom_59 = value;
                    OnPropertyChanged("Custom_59");
                }
            }
        }
        [DataMember]
        public string Custom_60
        {
            get { return _custom_60; }
            set
            {
                if (_custom_60 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_60", _custom_60);
                    _custom_60 = value;
                    OnPropertyChanged("Custom_60");
                }
            }
        }
        [DataMember]
        public string Custom_61
        {
            get { return _custom_61; }
            set
            {
                if (_custom_61 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_61", _custom_61);
                    _custom_61 = value;
                    OnPropertyChanged("Custom_61");
                }
            }
        }
        [DataMember]
        public string Custom_62
        {
            get { return _custom_62; }
            set
            {
                if (_custom_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_62", _custom_62);
                    _custom_62 = value;
                    OnPropertyChanged("Custom_62");
                }
            }
        }
        [DataMember]
        public string Custom_63
        {
            get { return _custom_63; }
            set
            {
                if (_custom_63 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_63", _custom_63);
                    _custom_63 = value;
                    OnPropertyChanged("Custom_63");
                }
            }
        }
        [DataMember]
        public string Custom_64
        {
            get { return _custom_64; }
            set
            {
                if (_custom_64 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_64", _custom_64);
                    _custom_64 = value;
                    OnPropertyChanged("Custom_64");
                }
            }
        }
        [DataMember]
        public string Custom_65
        {
            get { return _custom_65; }
            set
            {
                if (_custom_65 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_65", _custom_65);
                    _custom_65 = value;
                    OnPropertyChanged("Custom_65");
                }
            }
        }
        [DataMember]
        public string Custom_66
        {
            get { return _custom_66; }
            set
            {
                if (_custom_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_66", _custom_66);
                    _custom_66 = value;
                    OnPropertyChanged("Custom_66");
                }
            }
        }
        [DataMember]
        public string Custom_67
        {
            get { return _custom_67; }
            set
            {
                if (_custom_67 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_67", _custom_67);
                    _custom_67 = value;
                    OnPropertyChanged("Custom_67");
                }
            }
        }
        [DataMember]
        public string Custom_68
        {
            get { return _custom_68; }
            set
            {
                if (_custom_68 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_68", _custom_68);
                    _custom_68 = value;
                    OnPropertyChanged("Custom_68");
                }
            }
        }
        [DataMember]
        public string Custom_69
        {
            get { return _custom_69; }
            set
            {
                if (_custom_69 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_69", _custom_69);
                    _custom_69 = value;
                    OnPropertyChanged("Custom_69");
                }
            }
        }
        [DataMember]
        public string Custom_70
        {
            get { return _custom_70; }
            set
            {
                if (_custom_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_70", _custom_70);
                    _custom_70 = value;
                    OnPropertyChanged("Custom_70");
                }
            }
        }
        [DataMember]
        public string Custom_71
        {
            get { return _custom_71; }
            set
            {
                if (_custom_71 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_71", _custom_71);
                    _custom_71 = value;
                    OnPropertyChanged("Custom_71");
                }
            }
        }
        [DataMember]
        public string Custom_72
        {
            get { return _custom_72; }
            set
            {
                if (_custom_72 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_72", _custom_72);
                    _custom_72 = value;
                    OnPropertyChanged("Custom_72");
                }
            }
        }
        [DataMember]
        public string Custom_73
        {
            get { return _custom_73; }
            set
            {
                if (_custom_73 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_73", _custom_73);
                    _custom_73 = value;
                    OnPropertyChanged("Custom_73");
                }
            }
        }
        [DataMember]
        public string Custom_74
        {
            get { return _custom_74; }
            set
            {
                if (_custom_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_74", _custom_74);
                    _custom_74 = value;
                    OnPropertyChanged("Custom_74");
                }
            }
        }
        [DataMember]
        public string Custom_75
        {
            get { return _custom_75; }
            set
            {
                if (_custom_75 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_75", _custom_75);
                    _custom_75 = value;
                    OnPropertyChanged("Custom_75");
                }
            }
        }
        [DataMember]
        public string Custom_76
        {
            get { return _custom_76; }
            set
            {
                if (_custom_76 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_76", _custom_76);
                    _custom_76 = value;
                    OnPropertyChanged("Custom_76");
                }
            }
        }
        [DataMember]
        public string Custom_77
        {
            get { return _custom_77; }
            set
            {
                if (_custom_77 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_77", _custom_77);
                    _custom_77 = value;
                    OnPropertyChanged("Custom_77");
                }
            }
        }
        [DataMember]
        public string Custom_78
        {
            get { return _custom_78; }
            set
            {
                if (_custom_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_78", _custom_78);
                    _custom_78 = value;
                    OnPropertyChanged("Custom_78");
                }
            }
        }
        [DataMember]
        public string Custom_79
        {
            get { return _custom_79; }
            set
            {
                if (_custom_79 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_79", _custom_79);
                    _custom_79 = value;
                    OnPropertyChanged("Custom_79");
                }
            }
        }
        [DataMember]
        public string Custom_80
        {
            get { return _custom_80; }
            set
            {
                if (_custom_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_80", _custom_80);
                    _custom_80 = value;
                    OnPropertyChanged("Custom_80");
                }
            }
        }
        [DataMember]
        public string Custom_81
        {
            get { return _custom_81; }
            set
            {
                if (_custom_81 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_81", _custom_81);
                    _custom_81 = value;
                    OnPropertyChanged("Custom_81");
                }
            }
        }
        [DataMember]
        public string Custom_82
        {
            get { return _custom_82; }
            set
            {
                if (_custom_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_82", _custom_82);
                    _custom_82 = value;
                    OnPropertyChanged("Custom_82");
                }
            }
        }
        [DataMember]
        public string Custom_83
        {
            get { return _custom_83; }
            set
            {
                if (_custom_83 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_83", _custom_83);
                    _custom_83 = value;
                    OnPropertyChanged("Custom_83");
                }
            }
        }
        [DataMember]
        public string Custom_84
        {
            get { return _custom_84; }
            set
            {
                if (_custom_84 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_84", _custom_84);
                    _custom_84 = value;
                    OnPropertyChanged("Custom_84");
                }
            }
        }
        [DataMember]
        public string Custom_85
        {
            get { return _custom_85; }
            set
            {
                if (_custom_85 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_85", _custom_85);
                    _custom_85 = value;
                    OnPropertyChanged("Custom_85");
                }
            }
        }
        [DataMember]
        public string Custom_86
        {
            get { return _custom_86; }
            set
            {
                if (_custom_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_86", _custom_86);
                    _custom_86 = value;
                    OnPropertyChanged("Custom_86");
                }
            }
        }
        [DataMember]
        public string Custom_87
        {
            get { return _custom_87; }
            set
            {
                if (_custom_87 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_87", _custom_87);
                    _custom_87 = value;
                    OnPropertyChanged("Custom_87");
                }
            }
        }
        [DataMember]
        public string Custom_88
        {
            get { return _custom_88; }
            set
            {
                if (_custom_88 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_88", _custom_88);
                    _custom_88 = value;
                    OnPropertyChanged("Custom_88");
                }
            }
        }
        [DataMember]
        public string Custom_89
        {
            get { return _custom_89; }
            set
            {
                if (_custom_89 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_89", _custom_89);
                    _custom_89 = value;
                    OnPropertyChanged("Custom_89");
                }
            }
        }
        [DataMember]
        public string Custom_90
        {
            get { return _custom_90; }
            set
            {
                if (_custom_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_90", _custom_90);
                    _custom_90 = value;
                    OnPropertyChanged("Custom_90");
                }
            }
        }
        [DataMember]
        public string Custom_91
        {
            get { return _custom_91; }
            set
            {
                if (_custom_91 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_91", _custom_91);
                    _custom_91 = value;
                    OnPropertyChanged("Custom_91");
                }
            }
        }
        [DataMember]
        public string Custom_92
        {
            get { return _custom_92; }
            set
            {
                if (_custom_92 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_92", _custom_92);
                    _custom_92 = value;
                    OnPropertyChanged("Custom_92");
                }
            }
        }
        [DataMember]
        public string Custom_93
        {
            get { return _custom_93; }
            set
            {
                if (_custom_93 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_93", _custom_93);
                    _custom_93 = value;
                    OnPropertyChanged("Custom_93");
                }
            }
        }
        [DataMember]
        public string Custom_94
        {
            get { return _custom_94; }
            set
            {
                if (_custom_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_94", _custom_94);
                    _custom_94 = value;
                    OnPropertyChanged("Custom_94");
                }
            }
        }
        [DataMember]
        public string Custom_95
        {
            get { return _custom_95; }
            set
            {
                if (_custom_95 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_95", _custom_95);
                    _custom_95 = value;
                    OnPropertyChanged("Custom_95");
                }
            }
        }
        [DataMember]
        public string Custom_96
        {
            get { return _custom_96; }
            set
            {
                if (_custom_96 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_96", _custom_96);
                    _custom_96 = value;
                    OnPropertyChanged("Custom_96");
                }
            }
        }
        [DataMember]
        public string Custom_97
        {
            get { return _custom_97; }
            set
            {
                if (_custom_97 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_97", _custom_97);
                    _custom_97 = value;
                    OnPropertyChanged("Custom_97");
                }
            }
        }
        [DataMember]
        public string Custom_98
        {
            get { return _custom_98; }
            set
            {
                if (_custom_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_98", _custom_98);
                    _custom_98 = value;
                    OnPropertyChanged("Custom_98");
                }
            }
        }
        /// <summary>
        /// Last custom slot. There are ninety-nine in all, Custom_01 through Custom_99.
        /// </summary>
        [DataMember]
        public string Custom_99
        {
            get { return _custom_99; }
            set
            {
                if (_custom_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_99", _custom_99);
                    _custom_99 = value;
                    OnPropertyChanged("Custom_99");
                }
            }
        }

        /// <summary>
        /// The dashboard ranking of the risk
        /// </summary>
        [DataMember]
        public Nullable<int> Rank
        {
            get { return _rank; }
            // Nullable. Clearing a rank (5 to null) is recorded with 5 as the original value.
            set
            {
                if (_rank != value)
                {
                    ChangeTracker.RecordOriginalValue("Rank", _rank);
                    _rank = value;
                    OnPropertyChanged("Rank");
                }
            }
        }

        /// <summary>
        /// Tags associated with the risk, stored as a comma-deliminated string.
        /// </summary>
        [DataMember]
        public string Tags
        {
            get { return _tags; }
            // Whole-string comparison, so "a,b" to "b,a" counts as a change even though the same
            // tags are present.
            set
            {
                if (_tags != value)
                {
                    ChangeTracker.RecordOriginalValue("Tags", _tags);
                    _tags = value;
                    OnPropertyChanged("Tags");
                }
            }
        }

        #endregion

        #region Extended Properties

        /// <summary>
        /// Called only after a value has actually changed. It updates tracker state first and then
        /// notifies, so subscribers see the new state when the event arrives.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are: a new object stays Added and a deleted one
            // stays Deleted. Any other state, such as Unchanged, becomes Modified. This runs
            // whether or not ChangeTrackingEnabled is set.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the backing event is null, so the check skips raising it.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching tracker state, unlike OnPropertyChanged, so a
        /// notification through here does not mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so PropertyChanged can only be subscribed through an
        /// INotifyPropertyChanged reference; the add and remove accessors forward to the private
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Not a DataMember, so subscribers are not serialized and a deserialized object starts
        /// with none.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Change-tracking extension for the object
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazy creation covers a newly constructed object and one read by
            // DataContractSerializer without a tracker value, since that serializer does not run
            // constructors.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Hooking the handler at creation means a tracker made here already passes
                    // Deleted transitions on to HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Used when a tracker is supplied, including during deserialization, because the
            // property is a DataMember. Detach from the old tracker, store, then attach to the new
            // one.
            set
            {
                if (_changeTracker != null)
                {
                    // Without this unsubscribe, a replaced tracker would keep calling back into
                    // this object when its state changed.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // A null assignment is allowed. The next read of ChangeTracker then creates a
                // fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Reacts only to a move to Deleted and ignores every other transition.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // In this class the method body is empty, so the call has an effect only where a
                // derived class overrides ClearNavigationProperties.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True when the object is deserializing
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Handle deserializing
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // DataContractSerializer calls this before member values are read. The flag is
            // protected, so derived classes can check it while members are being populated.
            IsDeserializing = true;
        }

        /// <summary>
        /// Handle deserialized
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Called after all members are read, which ends the deserializing window opened in
            // OnDeserializingMethod.
            IsDeserializing = false;
            // Reading ChangeTracker here creates one if none was deserialized. With tracking on,
            // guarded setters now reject changes unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Nulls out all navigation properties (including many-to-many properties that would otherwise
        /// not be directly accessible)
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// The artifact prefix used in artifact tokens (i.e. RK:5)
        /// </summary>
        public override string ArtifactPrefix
        {
            // Returns the constant, so every RiskView reports the same prefix whatever its data.
            get { return RiskView.ARTIFACT_PREFIX; }
        }

        /// <summary>
        /// The artifact type for Risks
        /// </summary>
        public override ArtifactTypeEnum ArtifactType
        {
            get
            {
                // Fixed value. Every instance reports ArtifactTypeEnum.Risk regardless of
                // RiskTypeId.
                return ArtifactTypeEnum.Risk;
            }
        }

        /// <summary>
        /// The token that uniquely identifies this artifact (i.e. RK:5)
        /// </summary>
        public override string ArtifactToken
        {
            // Built from ArtifactPrefix, a colon, and RiskId as text. RiskId 5 gives "RK:5", and
            // an unassigned RiskId of 0 gives "RK:0".
            get { return this.ArtifactPrefix + ":" + this.RiskId.ToString(); }
        }

        /// <summary>
        /// The numeric id of the artifact (needed for local association)
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // Same value as RiskId, so it changes whenever RiskId is changed.
                return this.RiskId;
            }
        }

        #endregion
    }
}
