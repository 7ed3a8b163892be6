/*
 * Stores one squashed change-history entry as an Artifact subtype, using the same tracked-setter
 * mechanics: non-key setters record the old value, assign, then call OnPropertyChanged, which
 * flags the tracker Modified unless it is Added or Deleted. BaselineId, ArtifactTypeId and
 * ChangedArtifactId are key properties whose setters throw on change while tracking is enabled
 * outside the Added state. The Artifact overrides derive identity from these fields: ArtifactType
 * casts ArtifactTypeId to the enum, ArtifactPrefix maps that type to a two-letter code,
 * ArtifactToken combines prefix and id, and ArtifactId returns ChangedArtifactId. Deserialization
 * callbacks toggle IsDeserializing and enable tracking once all members are read.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// A change history item that supports the new squashed model, i.e. one change history item per artifact for each change set
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class HistoryChangeSetNetChangeSquashed : Artifact, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BaselineId
        {
            get
            {
                return _baselineId;
            }
            set
            {
                if (_baselineId != value)
                {
                    // Example: with tracking enabled and the tracker Unchanged, setting BaselineId
                    // from 7 to 8 throws; in the Added state it is accepted and no original value
                    // is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'BaselineId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _baselineId = value;
                    OnPropertyChanged("BaselineId");
                }
            }
        }
        private int _baselineId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BaselineName
        {
            get
            {
                return _baselineName;
            }
            set
            {
                if (_baselineName != value)
                {
                    ChangeTracker.RecordOriginalValue("BaselineName", _baselineName);
                    _baselineName = value;
                    OnPropertyChanged("BaselineName");
                }
            }
        }
        private string _baselineName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtifactTypeId
        {
            get
            {
                return _artifactTypeId;
            }
            set
            {
                if (_artifactTypeId != value)
                {
                    // ArtifactTypeId also drives ArtifactType and ArtifactPrefix below, so locking
                    // it while tracked keeps the reported type stable for a tracked entry.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ArtifactTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactTypeId = value;
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        private int _artifactTypeId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangedArtifactId
        {
            get
            {
                return _changedArtifactId;
            }
            set
            {
                if (_changedArtifactId != value)
                {
                    // ChangedArtifactId backs the ArtifactId override, so this guard also keeps
                    // ArtifactId and ArtifactToken fixed once the entry is tracked outside Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ChangedArtifactId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _changedArtifactId = value;
                    OnPropertyChanged("ChangedArtifactId");
                }
            }
        }
        private int _changedArtifactId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ChangeSetId
        {
            get
            {
                return _changeSetId;
            }
            set
            {
                // Nullable comparison treats null and null as equal, so reassigning null is a
                // no-op; otherwise the old value is recorded before the field changes.
                if (_changeSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
        private global::System.Nullable<long> _changeSetId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                if (_userId != value)
                {
                    ChangeTracker.RecordOriginalValue("UserId", _userId);
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private global::System.Nullable<int> _userId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ChangeDate
        {
            get
            {
                return _changeDate;
            }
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
        private global::System.Nullable<global::System.DateTime> _changeDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private global::System.Nullable<int> _projectId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtifactName
        {
            get
            {
                return _artifactName;
            }
            set
            {
                if (_artifactName != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactName", _artifactName);
                    _artifactName = value;
                    OnPropertyChanged("ArtifactName");
                }
            }
        }
        private string _artifactName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserFullName
        {
            get
            {
                return _userFullName;
            }
            set
            {
                if (_userFullName != value)
                {
                    ChangeTracker.RecordOriginalValue("UserFullName", _userFullName);
                    _userFullName = value;
                    OnPropertyChanged("UserFullName");
                }
            }
        }
        private string _userFullName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtifactTypeName
        {
            get
            {
                return _artifactTypeName;
            }
            set
            {
                if (_artifactTypeName != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactTypeName", _artifactTypeName);
                    _artifactTypeName = value;
                    OnPropertyChanged("ArtifactTypeName");
                }
            }
        }
        private string _artifactTypeName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeTypes
        {
            get
            {
                return _changeTypes;
            }
            set
            {
                // ChangeTypes holds all change types for the squashed entry in one string and is
                // tracked like any other non-key value; string equality is by value.
                if (_changeTypes != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeTypes", _changeTypes);
                    _changeTypes = value;
                    OnPropertyChanged("ChangeTypes");
                }
            }
        }
        private string _changeTypes;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified; Added and Deleted are kept so the pending insert or
            // delete is not downgraded to an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The state update happens even when nobody is subscribed; only the event is skipped.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // Navigation-property notifications leave the tracker state unchanged.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            // Explicit interface implementation: listeners must subscribe through an
            // INotifyPropertyChanged reference to reach the private handler field.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Gets/sets the object change tracker
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first access creates the tracker and wires HandleObjectStateChanging, so the
                // getter does not return null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the previous tracker before storing the new one keeps a replaced
                // tracker from calling back into this entity.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only entering Deleted triggers ClearNavigationProperties, which is empty here unless
            // a subclass overrides it.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #region Deserialization Methods
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Set before members are read, so it is true while setters run during deserialization.
            IsDeserializing = true;
        }
    
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Enabling tracking after all members are set means values loaded from the stream are
            // not treated as edits, and later changes are.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// Override point for dropping related objects when the entry moves to Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion

        #region Base Artifact Members

        /// <summary>
        /// Returns the artifact type
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                // The cast does no range check: an id with no matching enum member yields an
                // unnamed enum value rather than an exception.
                return (Artifact.ArtifactTypeEnum)this.ArtifactTypeId;
            }
        }

        /// <summary>
        /// Returns the artifact prefix
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                // Starts empty so any type with no case below, including an id outside the enum,
                // returns an empty prefix.
                string prefix = "";

                // Each listed artifact type maps to a fixed two-letter code; for example a
                // Requirement type gives "RQ" and a TestSet gives "TX".
                switch ((Artifact.ArtifactTypeEnum)this.ArtifactTypeId)
                {
                    case Artifact.ArtifactTypeEnum.Requirement:
                        {
                            prefix = "RQ";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.TestCase:
                        {
                            prefix = "TC";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.Incident:
                        {
                            prefix = "IN";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.Release:
                        {
                            prefix = "RL";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.TestRun:
                        {
                            prefix = "TR";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.Task:
                        {
                            prefix = "TK";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.TestStep:
                        {
                            prefix = "TS";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.TestSet:
                        {
                            prefix = "TX";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.AutomationHost:
                        {
                            prefix = "AH";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.RequirementStep:
                        {
                            prefix = "RS";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.Risk:
                        {
                            prefix = "RK";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.RiskMitigation:
                        {
                            prefix = "RM";
                            break;
                        }
                    case Artifact.ArtifactTypeEnum.Document:
                        {
                            prefix = "DC";
                            break;
                        }
                }

                return prefix;
            }
        }

        /// <summary>
        /// Returns the artifact token
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Example: a Requirement entry whose ChangedArtifactId is 42 yields "[RQ:42]"; an
                // unmapped type with the same id yields "[:42]".
                return "[" + this.ArtifactPrefix + ":" + this.ArtifactId.ToString() + "]";
            }
        }

        /// <summary>
        /// Returns the artifact Id
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // ArtifactId has only a getter and always mirrors ChangedArtifactId, so the id is
                // changed through ChangedArtifactId and its key guard.
                return this.ChangedArtifactId;
            }
        }
        #endregion

    }
}
#pragma warning restore 1591
