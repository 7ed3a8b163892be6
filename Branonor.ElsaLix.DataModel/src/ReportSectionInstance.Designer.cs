namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// There are no comments for ReportSectionInstance in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Report))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportSection))]
    public class ReportSectionInstance : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// There are no comments for ReportId in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportId
        {
            get
            {
                return _reportId;
            }
            set
            {
                if (_reportId != value)
                {
                    ChangeTracker.RecordOriginalValue("ReportId", _reportId);
                    if (!IsDeserializing)
                    {
                        if (Report != null && Report.ReportId != value)
                        {
                            Report = null;
                        }
                    }
                    _reportId = value;
                    OnPropertyChanged("ReportId");
                }
            }
        }
        private int _reportId;
    
        /// <summary>
        /// There are no comments for ReportSectionId in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportSectionId
        {
            get
            {
                return _reportSectionId;
            }
            set
            {
                if (_reportSectionId != value)
                {
                    ChangeTracker.RecordOriginalValue("ReportSectionId", _reportSectionId);
                    if (!IsDeserializing)
                    {
                        if (Section != null && Section.ReportSectionId != value)
                        {
                            Section = null;
                        }
                    }
                    _reportSectionId = value;
                    OnPropertyChanged("ReportSectionId");
                }
            }
        }
        private int _reportSectionId;
    
        /// <summary>
        /// There are no comments for Header in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                if (_header != value)
                {
                    ChangeTracker.RecordOriginalValue("Header", _header);
                    _header = value;
                    OnPropertyChanged("Header");
                }
            }
        }
        private string _header;
    
        /// <summary>
        /// There are no comments for Footer in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Footer
        {
            get
            {
                return _footer;
            }
            set
            {
                if (_footer != value)
                {
                    ChangeTracker.RecordOriginalValue("Footer", _footer);
                    _footer = value;
                    OnPropertyChanged("Footer");
                }
            }
        }
        private string _footer;
    
        /// <summary>
        /// There are no comments for Template in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Template
        {
            get
            {
                return _template;
            }
            set
            {
                if (_template != value)
                {
                    ChangeTracker.RecordOriginalValue("Template", _template);
                    _template = value;
                    OnPropertyChanged("Template");
                }
            }
        }
        private string _template;
    
        /// <summary>
        /// There are no comments for Position in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (_position != value)
                {
                    ChangeTracker.RecordOriginalValue("Position", _position);
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }
        private global::System.Nullable<int> _position;
    
        /// <summary>
        /// There are no comments for ReportAvailableSectionId in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ReportAvailableSectionId
        {
            get
            {
                return _reportAvailableSectionId;
            }
            set
            {
                if (_reportAvailableSectionId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new global::System.InvalidOperationException("The property 'ReportAvailableSectionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _reportAvailableSectionId = value;
                    OnPropertyChanged("ReportAvailableSectionId");
                }
            }
        }
        private int _reportAvailableSectionId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for Report in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Report Report
        {
            get
            {
                return _report;
            }
            set
            {
                if (!ReferenceEquals(_report, value))
                {
                    var previousValue = _report;
                    _report = value;
                    FixupReport(previousValue);
                    OnNavigationPropertyChanged("Report");
                }
            }
        }
        private Report _report;
    
        /// <summary>
        /// There are no comments for Section in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ReportSection Section
        {
            get
            {
                return _section;
            }
            set
            {
                if (!ReferenceEquals(_section, value))
                {
                    var previousValue = _section;
                    _section = value;
                    FixupSection(previousValue);
                    OnNavigationPropertyChanged("Section");
                }
            }
        }
        private ReportSection _section;

        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Event triggered when a property value is changed on a data contract type.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((ChangeTracker.State != ObjectState.Added) && (ChangeTracker.State != ObjectState.Deleted))
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Event triggered when a navigation property is changed on a data contract type.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Event to track if any property values are changed in the client
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
    
        #endregion
    
        /// <summary>
        /// IObjectWithChangeTracker
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// IObjectWithChangeTracker : Change-tracking method
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Property which is used to switch off the change-tracking temporarily while objects are being deserialized 
        /// - this is done to prevent the property value changes from being recorded while the full object graph is 
        ///   being fixed-up
        /// </summary>
        /// <remarks>
        /// For simple value type properties, these are not recordable while the object is being deserialized since
        /// they are set directly by the deserializer. For collection Navigation Properties, these are serialized
        /// using an EntityCollection wrapper which allows the actual entities to be restored into this wrapper
        /// and thereby not record any changes.
        /// </remarks>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Called during deserialization to set IsDeserializing.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Called after deserialization to reset IsDeserializing and to ensure
        /// services and validation are wired up
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Clears out all the navigation properties (related entities) referenced by this entity
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Report = null;
            Section = null;
        }
    
        /// <summary>
        /// Called during deserialization to fix-up object references, e.g. for navigation properties
        /// </summary>
        /// <param name="previousValue">The previous value of the reference.</param>
        private void FixupReport(Report previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.SectionInstances.Contains(this))
            {
                previousValue.SectionInstances.Remove(this);
            }
    
            if (Report != null)
            {
                if (!Report.SectionInstances.Contains(this))
                {
                    Report.SectionInstances.Add(this);
                }
                ReportId = Report.ReportId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Report")
                    && (ChangeTracker.OriginalValues["Report"] == Report))
                {
                    ChangeTracker.OriginalValues.Remove("Report");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Report", previousValue);
                }
                if (Report != null && !Report.ChangeTracker.ChangeTrackingEnabled)
                {
                    Report.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Called during deserialization to fix-up object references, e.g. for navigation properties
        /// </summary>
        /// <param name="previousValue">The previous value of the reference.</param>
        private void FixupSection(ReportSection previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Instances.Contains(this))
            {
                previousValue.Instances.Remove(this);
            }
    
            if (Section != null)
            {
                if (!Section.Instances.Contains(this))
                {
                    Section.Instances.Add(this);
                }
                ReportSectionId = Section.ReportSectionId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Section")
                    && (ChangeTracker.OriginalValues["Section"] == Section))
                {
                    ChangeTracker.OriginalValues.Remove("Section");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Section", previousValue);
                }
                if (Section != null && !Section.ChangeTracker.ChangeTrackingEnabled)
                {
                    Section.StartTracking();
                }
            }
        }
    
        #endregion
    
    }
}
