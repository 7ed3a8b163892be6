using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
namespace Branonor.ElsaLix.DataModel
{
    #region Entities
    
    /// <summary>
    /// Workflow Fields <> Custom Field Property GXREF
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(CustomProperty))]
    [KnownType(typeof(ReleaseStatus))]
    [KnownType(typeof(ReleaseWorkflow))]
    [KnownType(typeof(WorkflowFieldState))]
    public class ReleaseWorkflowCustomProperty : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 ReleaseWorkflowId
        {
            get
            {
                return _releaseWorkflowId;
            }
            set
            {
                if (_releaseWorkflowId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'ReleaseWorkflowId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (Workflow != null)
                        {
                            if (Workflow.ReleaseWorkflowId != value)
                            {
                                Workflow = null;
                            }
                        }
                    }
                    _releaseWorkflowId = value;
                    OnPropertyChanged("ReleaseWorkflowId");
                }
            }
        }
        private global::System.Int32 _releaseWorkflowId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 ReleaseStatusId
        {
            get
            {
                return _releaseStatusId;
            }
            set
            {
                if (_releaseStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'ReleaseStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (ReleaseStatus != null)
                        {
                            if (ReleaseStatus.ReleaseStatusId != value)
                            {
                                ReleaseStatus = null;
                            }
                        }
                    }
                    _releaseStatusId = value;
                    OnPropertyChanged("ReleaseStatusId");
                }
            }
        }
        private global::System.Int32 _releaseStatusId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 CustomPropertyId
        {
            get
            {
                return _customPropertyId;
            }
            set
            {
                if (_customPropertyId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'CustomPropertyId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (CustomProperty != null)
                        {
                            if (CustomProperty.CustomPropertyId != value)
                            {
                                CustomProperty = null;
                            }
                        }
                    }
                    _customPropertyId = value;
                    OnPropertyChanged("CustomPropertyId");
                }
            }
        }
        private global::System.Int32 _customPropertyId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 WorkflowFieldStateId
        {
            get
            {
                return _workflowFieldStateId;
            }
            set
            {
                if (_workflowFieldStateId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'WorkflowFieldStateId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (FieldState != null)
                        {
                            if (FieldState.WorkflowFieldStateId != value)
                            {
                                FieldState = null;
                            }
                        }
                    }
                    _workflowFieldStateId = value;
                    OnPropertyChanged("WorkflowFieldStateId");
                }
            }
        }
        private global::System.Int32 _workflowFieldStateId;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Associated custom property
        /// </summary>
        [DataMemberAttribute()]
        public CustomProperty CustomProperty
        {
            get
            {
                return _customProperty;
            }
            set
            {
                if (!ReferenceEquals(_customProperty, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (CustomPropertyId != value.CustomPropertyId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    CustomProperty previousValue = _customProperty;
                    _customProperty = value;
                    FixupCustomProperty(previousValue);
                    OnNavigationPropertyChanged("CustomProperty");
                }
            }
        }
        private CustomProperty _customProperty;
        /// <summary>
        /// Workflow status
        /// </summary>
        [DataMemberAttribute()]
        public ReleaseStatus ReleaseStatus
        {
            get
            {
                return _releaseStatus;
            }
            set
            {
                if (!ReferenceEquals(_releaseStatus, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (ReleaseStatusId != value.ReleaseStatusId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    ReleaseStatus previousValue = _releaseStatus;
                    _releaseStatus = value;
                    FixupReleaseStatus(previousValue);
                    OnNavigationPropertyChanged("ReleaseStatus");
                }
            }
        }
        private ReleaseStatus _releaseStatus;
        /// <summary>
        /// Redundant for future expansion
        /// </summary>
        [DataMemberAttribute()]
        public ReleaseWorkflow Workflow
        {
            get
            {
                return _workflow;
            }
            set
            {
                if (!ReferenceEquals(_workflow, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (ReleaseWorkflowId != value.ReleaseWorkflowId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    ReleaseWorkflow previousValue = _workflow;
                    _workflow = value;
                    FixupWorkflow(previousValue);
                    OnNavigationPropertyChanged("Workflow");
                }
            }
        }
        private ReleaseWorkflow _workflow;
        /// <summary>
        /// The old field state
        /// </summary>
        [DataMemberAttribute()]
        public WorkflowFieldState FieldState
        {
            get
            {
                return _fieldState;
            }
            set
            {
                if (!ReferenceEquals(_fieldState, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (WorkflowFieldStateId != value.WorkflowFieldStateId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    WorkflowFieldState previousValue = _fieldState;
                    _fieldState = value;
                    FixupFieldState(previousValue);
                    OnNavigationPropertyChanged("FieldState");
                }
            }
        }
        private WorkflowFieldState _fieldState;

        #endregion

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">A String containing the name of the property that changed.</param>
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
        /// Raises the PropertyChanged event for a navigation property.
        /// </summary>
        /// <param name="propertyName">A String containing the name of the navigation property that changed.</param>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// The ChangeTracker property allows the object to participate in change-tracking scenarios.  It also exposes state information and the original values for scalar properties.
        /// </summary>
        [DataMemberAttribute]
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
    
        /// <summary>
        /// This method is used to delegate handling of the ObjectStateChanging event to the ChangeTracker.
        /// </summary>
        /// <param name="sender">The sender of this event is expected to be the ChangeTracker.</param>
        /// <param name="e">The ObjectStateChangingEventArgs containing the event data.  The NewState property indicates whether the object state is about to change to 'Deleted'</param>
        /// <remarks>
        /// If the NewState is 'Deleted', the object should remove itself from all collections and clear all EntityReferences.
        /// </remarks>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {                
                ClearNavigationProperties();
            }
        }

        #endregion
    
        #region Deserialization Methods
        
        /// <summary>
        /// This method is called before the object is deserialized.
        /// </summary>
        /// <param name="context">The context that the object is being deserialized from.</param>
        [OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;			
        }
        
        /// <summary>
        /// This method is called after the object is completely deserialized and is a useful hook to hook up monitors to collections, etc.
        /// </summary>
        /// <param name="context">The context that the object is being deserialized from.</param>
        /// <remarks>
        /// POCO Only.
        /// </remarks>
        [OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// This property is used to detect when the object is being deserialized, in order to avoid raising certain events during this time.
        /// </summary>
        protected Boolean IsDeserializing { get; private set; }

        #endregion

        #region Helper Methods
        
        /// <summary>
        /// Since this entity type participates in a cascade delete relationship, the object must be marked as Deleted in the relationship manager.  The HandleCascadeDelete method is the ObjectStateChanging event handler which accomplishes this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Clears all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.CustomProperty = null;
            this.ReleaseStatus = null;
            this.Workflow = null;
            this.FieldState = null;
        }
        /// <summary>
        /// Fixes up inverse navigation properties when the CustomProperty entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the CustomProperty entity.</param>
        private void FixupCustomProperty(CustomProperty previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.ReleaseWorkflowFields.Contains(this))
                {
                    previousValue.ReleaseWorkflowFields.Remove(this);
                }
            }
            if (this.CustomProperty != null)
            {
                if (!this.CustomProperty.ReleaseWorkflowFields.Contains(this))
                {
                    this.CustomProperty.ReleaseWorkflowFields.Add(this);
                }
                this.CustomPropertyId = this.CustomProperty.CustomPropertyId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CustomProperty")
                    && (ChangeTracker.OriginalValues["CustomProperty"] == this.CustomProperty))
                {
                    ChangeTracker.OriginalValues.Remove("CustomProperty");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CustomProperty", previousValue);
                }
                if ((this.CustomProperty != null) && (!this.CustomProperty.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.CustomProperty.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the ReleaseStatus entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the ReleaseStatus entity.</param>
        private void FixupReleaseStatus(ReleaseStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.WorkflowCustomProperties.Contains(this))
                {
                    previousValue.WorkflowCustomProperties.Remove(this);
                }
            }
            if (this.ReleaseStatus != null)
            {
                if (!this.ReleaseStatus.WorkflowCustomProperties.Contains(this))
                {
                    this.ReleaseStatus.WorkflowCustomProperties.Add(this);
                }
                this.ReleaseStatusId = this.ReleaseStatus.ReleaseStatusId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ReleaseStatus")
                    && (ChangeTracker.OriginalValues["ReleaseStatus"] == this.ReleaseStatus))
                {
                    ChangeTracker.OriginalValues.Remove("ReleaseStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ReleaseStatus", previousValue);
                }
                if ((this.ReleaseStatus != null) && (!this.ReleaseStatus.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.ReleaseStatus.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the Workflow entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the Workflow entity.</param>
        private void FixupWorkflow(ReleaseWorkflow previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.CustomProperties.Contains(this))
                {
                    previousValue.CustomProperties.Remove(this);
                }
            }
            if (this.Workflow != null)
            {
                if (!this.Workflow.CustomProperties.Contains(this))
                {
                    this.Workflow.CustomProperties.Add(this);
                }
                this.ReleaseWorkflowId = this.Workflow.ReleaseWorkflowId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Workflow")
                    && (ChangeTracker.OriginalValues["Workflow"] == this.Workflow))
                {
                    ChangeTracker.OriginalValues.Remove("Workflow");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Workflow", previousValue);
                }
                if ((this.Workflow != null) && (!this.Workflow.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.Workflow.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the FieldState entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the FieldState entity.</param>
        private void FixupFieldState(WorkflowFieldState previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.ReleaseCustomProperties.Contains(this))
                {
                    previousValue.ReleaseCustomProperties.Remove(this);
                }
            }
            if (FieldState != null)
            {
                if (!FieldState.ReleaseCustomProperties.Contains(this))
                {
                    FieldState.ReleaseCustomProperties.Add(this);
                }
                this.WorkflowFieldStateId = FieldState.WorkflowFieldStateId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FieldState")
                    && (ChangeTracker.OriginalValues["FieldState"] == FieldState))
                {
                    ChangeTracker.OriginalValues.Remove("FieldState");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FieldState", previousValue);
                }
                if ((FieldState != null) && (!FieldState.ChangeTracker.ChangeTrackingEnabled))
                {
                    FieldState.StartTracking();
                }
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// Workflow Fields <> Artifact Types GXREF
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(ArtifactField))]
    [KnownType(typeof(ReleaseStatus))]
    [KnownType(typeof(ReleaseWorkflow))]
    [KnownType(typeof(WorkflowFieldState))]
    public class ReleaseWorkflowField : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 ReleaseWorkflowId
        {
            get
            {
                return _releaseWorkflowId;
            }
            set
            {
                if (_releaseWorkflowId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'ReleaseWorkflowId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (Workflow != null)
                        {
                            if (Workflow.ReleaseWorkflowId != value)
                            {
                                Workflow = null;
                            }
                        }
                    }
                    _releaseWorkflowId = value;
                    OnPropertyChanged("ReleaseWorkflowId");
                }
            }
        }
        private global::System.Int32 _releaseWorkflowId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 ReleaseStatusId
        {
            get
            {
                return _releaseStatusId;
            }
            set
            {
                if (_releaseStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'ReleaseStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (ReleaseStatus != null)
                        {
                            if (ReleaseStatus.ReleaseStatusId != value)
                            {
                                ReleaseStatus = null;
                            }
                        }
                    }
                    _releaseStatusId = value;
                    OnPropertyChanged("ReleaseStatusId");
                }
            }
        }
        private global::System.Int32 _releaseStatusId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 ArtifactFieldId
        {
            get
            {
                return _artifactFieldId;
            }
            set
            {
                if (_artifactFieldId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'ArtifactFieldId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (ArtifactField != null)
                        {
                            if (ArtifactField.ArtifactFieldId != value)
                            {
                                ArtifactField = null;
                            }
                        }
                    }
                    _artifactFieldId = value;
                    OnPropertyChanged("ArtifactFieldId");
                }
            }
        }
        private global::System.Int32 _artifactFieldId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Int32 WorkflowFieldStateId
        {
            get
            {
                return _workflowFieldStateId;
            }
            set
            {
                if (_workflowFieldStateId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException("The property 'WorkflowFieldStateId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    if (!IsDeserializing)
                    {
                        if (FieldState != null)
                        {
                            if (FieldState.WorkflowFieldStateId != value)
                            {
                                FieldState = null;
                            }
                        }
                    }
                    _workflowFieldStateId = value;
                    OnPropertyChanged("WorkflowFieldStateId");
                }
            }
        }
        private global::System.Int32 _workflowFieldStateId;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Redundant for future expansion
        /// </summary>
        [DataMemberAttribute()]
        public ArtifactField ArtifactField
        {
            get
            {
                return _artifactField;
            }
            set
            {
                if (!ReferenceEquals(_artifactField, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (ArtifactFieldId != value.ArtifactFieldId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    ArtifactField previousValue = _artifactField;
                    _artifactField = value;
                    FixupArtifactField(previousValue);
                    OnNavigationPropertyChanged("ArtifactField");
                }
            }
        }
        private ArtifactField _artifactField;
        /// <summary>
        /// Workflow status
        /// </summary>
        [DataMemberAttribute()]
        public ReleaseStatus ReleaseStatus
        {
            get
            {
                return _releaseStatus;
            }
            set
            {
                if (!ReferenceEquals(_releaseStatus, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (ReleaseStatusId != value.ReleaseStatusId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    ReleaseStatus previousValue = _releaseStatus;
                    _releaseStatus = value;
                    FixupReleaseStatus(previousValue);
                    OnNavigationPropertyChanged("ReleaseStatus");
                }
            }
        }
        private ReleaseStatus _releaseStatus;
        /// <summary>
        /// Now redundant for future expansion
        /// </summary>
        [DataMemberAttribute()]
        public ReleaseWorkflow Workflow
        {
            get
            {
                return _workflow;
            }
            set
            {
                if (!ReferenceEquals(_workflow, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (ReleaseWorkflowId != value.ReleaseWorkflowId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    ReleaseWorkflow previousValue = _workflow;
                    _workflow = value;
                    FixupWorkflow(previousValue);
                    OnNavigationPropertyChanged("Workflow");
                }
            }
        }
        private ReleaseWorkflow _workflow;
        /// <summary>
        /// The old field state
        /// </summary>
        [DataMemberAttribute()]
        public WorkflowFieldState FieldState
        {
            get
            {
                return _fieldState;
            }
            set
            {
                if (!ReferenceEquals(_fieldState, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            if (value != null)
                            {
                                if (WorkflowFieldStateId != value.WorkflowFieldStateId)
                                {
                                    throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                                }
                            }
                        }
                    }
                    WorkflowFieldState previousValue = _fieldState;
                    _fieldState = value;
                    FixupFieldState(previousValue);
                    OnNavigationPropertyChanged("FieldState");
                }
            }
        }
        private WorkflowFieldState _fieldState;

        #endregion

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">A String containing the name of the property that changed.</param>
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
        /// Raises the PropertyChanged event for a navigation property.
        /// </summary>
        /// <param name="propertyName">A String containing the name of the navigation property that changed.</param>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// The ChangeTracker property allows the object to participate in change-tracking scenarios.  It also exposes state information and the original values for scalar properties.
        /// </summary>
        [DataMemberAttribute]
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
    
        /// <summary>
        /// This method is used to delegate handling of the ObjectStateChanging event to the ChangeTracker.
        /// </summary>
        /// <param name="sender">The sender of this event is expected to be the ChangeTracker.</param>
        /// <param name="e">The ObjectStateChangingEventArgs containing the event data.  The NewState property indicates whether the object state is about to change to 'Deleted'</param>
        /// <remarks>
        /// If the NewState is 'Deleted', the object should remove itself from all collections and clear all EntityReferences.
        /// </remarks>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {                
                ClearNavigationProperties();
            }
        }

        #endregion
    
        #region Deserialization Methods
        
        /// <summary>
        /// This method is called before the object is deserialized.
        /// </summary>
        /// <param name="context">The context that the object is being deserialized from.</param>
        [OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;			
        }
        
        /// <summary>
        /// This method is called after the object is completely deserialized and is a useful hook to hook up monitors to collections, etc.
        /// </summary>
        /// <param name="context">The context that the object is being deserialized from.</param>
        /// <remarks>
        /// POCO Only.
        /// </remarks>
        [OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// This property is used to detect when the object is being deserialized, in order to avoid raising certain events during this time.
        /// </summary>
        protected Boolean IsDeserializing { get; private set; }

        #endregion

        #region Helper Methods
        
        /// <summary>
        /// Since this entity type participates in a cascade delete relationship, the object must be marked as Deleted in the relationship manager.  The HandleCascadeDelete method is the ObjectStateChanging event handler which accomplishes this.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Clears all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.ArtifactField = null;
            this.ReleaseStatus = null;
            this.Workflow = null;
            this.FieldState = null;
        }
        /// <summary>
        /// Fixes up inverse navigation properties when the ArtifactField entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the ArtifactField entity.</param>
        private void FixupArtifactField(ArtifactField previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.ReleaseWorkflowFields.Contains(this))
                {
                    previousValue.ReleaseWorkflowFields.Remove(this);
                }
            }
            if (this.ArtifactField != null)
            {
                if (!this.ArtifactField.ReleaseWorkflowFields.Contains(this))
                {
                    this.ArtifactField.ReleaseWorkflowFields.Add(this);
                }
                this.ArtifactFieldId = this.ArtifactField.ArtifactFieldId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactField")
                    && (ChangeTracker.OriginalValues["ArtifactField"] == this.ArtifactField))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactField");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactField", previousValue);
                }
                if ((this.ArtifactField != null) && (!this.ArtifactField.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.ArtifactField.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the ReleaseStatus entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the ReleaseStatus entity.</param>
        private void FixupReleaseStatus(ReleaseStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.WorkflowFields.Contains(this))
                {
                    previousValue.WorkflowFields.Remove(this);
                }
            }
            if (this.ReleaseStatus != null)
            {
                if (!this.ReleaseStatus.WorkflowFields.Contains(this))
                {
                    this.ReleaseStatus.WorkflowFields.Add(this);
                }
                this.ReleaseStatusId = this.ReleaseStatus.ReleaseStatusId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ReleaseStatus")
                    && (ChangeTracker.OriginalValues["ReleaseStatus"] == this.ReleaseStatus))
                {
                    ChangeTracker.OriginalValues.Remove("ReleaseStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ReleaseStatus", previousValue);
                }
                if ((this.ReleaseStatus != null) && (!this.ReleaseStatus.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.ReleaseStatus.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the Workflow entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the Workflow entity.</param>
        private void FixupWorkflow(ReleaseWorkflow previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.Fields.Contains(this))
                {
                    previousValue.Fields.Remove(this);
                }
            }
            if (this.Workflow != null)
            {
                if (!this.Workflow.Fields.Contains(this))
                {
                    this.Workflow.Fields.Add(this);
                }
                this.ReleaseWorkflowId = this.Workflow.ReleaseWorkflowId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Workflow")
                    && (ChangeTracker.OriginalValues["Workflow"] == this.Workflow))
                {
                    ChangeTracker.OriginalValues.Remove("Workflow");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Workflow", previousValue);
                }
                if ((this.Workflow != null) && (!this.Workflow.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.Workflow.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixes up inverse navigation properties when the FieldState entity is changed.
        /// </summary>
        /// <param name="previousValue">The previous value of the FieldState entity.</param>
        private void FixupFieldState(WorkflowFieldState previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                if (previousValue.ReleaseFields.Contains(this))
                {
                    previousValue.ReleaseFields.Remove(this);
                }
            }
            if (FieldState != null)
            {
                if (!FieldState.ReleaseFields.Contains(this))
                {
                    FieldState.ReleaseFields.Add(this);
                }
                this.WorkflowFieldStateId = FieldState.WorkflowFieldStateId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FieldState")
                    && (ChangeTracker.OriginalValues["FieldState"] == FieldState))
                {
                    ChangeTracker.OriginalValues.Remove("FieldState");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FieldState", previousValue);
                }
                if ((FieldState != null) && (!FieldState.ChangeTracker.ChangeTrackingEnabled))
                {
                    FieldState.StartTracking();
                }
            }
        }

        #endregion
    
    }

    #endregion
    
}
