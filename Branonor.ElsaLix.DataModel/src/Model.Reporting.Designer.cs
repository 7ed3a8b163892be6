#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Specialized;

    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TestCase_ExecutionStatusSummary : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Private Fields
        private int _executionStatusId;
        private string _executionStatusName;
        private Nullable<int> _statusCount;
        #endregion
    
        #region Primitive Navigational Properties
        [DataMember]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                if (_executionStatusId != value)
                {
                    OnComplexPropertyChanging();
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
    
        [DataMember]
        public string ExecutionStatusName
        {
            get { return _executionStatusName; }
            set
            {
                if (_executionStatusName != value)
                {
                    OnComplexPropertyChanging();
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }
    
        [DataMember]
        public Nullable<int> StatusCount
        {
            get { return _statusCount; }
            set
            {
                if (_statusCount != value)
                {
                    OnComplexPropertyChanging();
                    _statusCount = value;
                    OnPropertyChanged("StatusCount");
                }
            }
        }

        #endregion
    
        #region Complex Types INotifyComplexPropertyChanging Implementation

        private void OnComplexPropertyChanging()
        {
            if (ComplexPropertyChanging != null)
            {
                ComplexPropertyChanging(this, new EventArgs());
            }
        }

        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add { ComplexPropertyChanging += value; }
            remove { ComplexPropertyChanging -= value; }
        }
        #endregion
        #region        
        private event EventHandler ComplexPropertyChanging;
        #endregion
    
        #region INotifyPropertyChanged Members

        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }
        #endregion
        #region        
        private event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Records the original values of the complex object's properties in the change tracker.
        /// </summary>
        /// <param name="parentPropertyName">Parent property name.</param>
        /// <param name="complexObject">Complex Object to read values from.</param>
        /// <param name="changeTracker">Change tracker to record original values in.</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, TestCase_ExecutionStatusSummary complexObject, ObjectChangeTracker changeTracker)
        {
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
    
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "ExecutionStatusId", (complexObject == null ? null : (object)complexObject.ExecutionStatusId));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "ExecutionStatusName", (complexObject == null ? null : complexObject.ExecutionStatusName));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "StatusCount", (complexObject == null ? null : (object)complexObject.StatusCount));
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [KnownType(typeof(TestConfigurationSet))]
    [KnownType(typeof(TestConfigurationParameterValue))]
    [KnownType(typeof(TestRun))]
    [DataContract(IsReference=true)]
    public class TestConfiguration : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public int TestConfigurationId
        {
            get { return _testConfigurationId; }
            set
            {
                if (_testConfigurationId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestConfigurationId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testConfigurationId = value;
                    OnPropertyChanged("TestConfigurationId");
                }
            }
        }
        private int _testConfigurationId;
    
        [DataMember]
        public int TestConfigurationSetId
        {
            get { return _testConfigurationSetId; }
            set
            {
                if (_testConfigurationSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationSetId", _testConfigurationSetId);
    
                    if (!IsDeserializing)
                    {
                        if (Set != null && Set.TestConfigurationSetId != value)
                        {
                            Set = null;
                        }
                    }
                    _testConfigurationSetId = value;
                    OnPropertyChanged("TestConfigurationSetId");
                }
            }
        }
        private int _testConfigurationSetId;
    
        [DataMember]
        public int Position
        {
            get { return _position; }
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
        private int _position;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public TestConfigurationSet Set
        {
            get { return _set; }
            set
            {
                if (!ReferenceEquals(_set, value))
                {
                    var previousValue = _set;
                    _set = value;
                    FixupSet(previousValue);
                    OnNavigationPropertyChanged("Set");
                }
            }
        }
        private TestConfigurationSet _set;
    
        [DataMember]
        public TrackableCollection<TestConfigurationParameterValue> ParameterValues
        {
            get
            {
                if (_parameterValues == null)
                {
                    _parameterValues = new TrackableCollection<TestConfigurationParameterValue>();
                    _parameterValues.CollectionChanged += FixupParameterValues;
                }
                return _parameterValues;
            }
            set
            {
                if (!ReferenceEquals(_parameterValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged -= FixupParameterValues;
                        foreach (var item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _parameterValues = value;
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged += FixupParameterValues;
                        foreach (var item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ParameterValues");
                }
            }
        }
        private TrackableCollection<TestConfigurationParameterValue> _parameterValues;
    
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

        #endregion
        #region ChangeTracking
    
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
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
        private ObjectChangeTracker _changeTracker;
    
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }
    
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
  
        protected virtual void ClearNavigationProperties()
        {
            Set = null;
            ParameterValues.Clear();
            TestRuns.Clear();
        }

        #endregion
        #region Association Fixup
    
        private void FixupSet(TestConfigurationSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Configurations.Contains(this))
            {
                previousValue.Configurations.Remove(this);
            }
    
            if (Set != null)
            {
                if (!Set.Configurations.Contains(this))
                {
                    Set.Configurations.Add(this);
                }
                TestConfigurationSetId = Set.TestConfigurationSetId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Set")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Set"], Set))
                {
                    ChangeTracker.OriginalValues.Remove("Set");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Set", previousValue);
                }
                if (Set != null && !Set.ChangeTracker.ChangeTrackingEnabled)
                {
                    Set.StartTracking();
                }
            }
        }

        private void FixupParameterValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.NewItems)
                {
                    item.Configuration = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParameterValues", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.OldItems)
                {
                    if (ReferenceEquals(item.Configuration, this))
                    {
                        item.Configuration = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParameterValues", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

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
                    item.TestConfiguration = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRuns", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestRun item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestConfiguration, this))
                    {
                        item.TestConfiguration = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TestConfigurationEntry : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Private Fields
        private int _testCaseConfigurationId;
        private int _position;
        private int _testCaseParameterId;
        private int _customPropertyValueId;
        private string _parameterName;
        private string _parameterValue;
        #endregion
    
        #region Primitive Navigational Properties
        [DataMember]
        public int TestCaseConfigurationId
        {
            get { return _testCaseConfigurationId; }
            set
            {
                if (_testCaseConfigurationId != value)
                {
                    OnComplexPropertyChanging();
                    _testCaseConfigurationId = value;
                    OnPropertyChanged("TestCaseConfigurationId");
                }
            }
        }
    
        [DataMember]
        public int Position
        {
            get { return _position; }
            set
            {
                if (_position != value)
                {
                    OnComplexPropertyChanging();
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }
    
        [DataMember]
        public int TestCaseParameterId
        {
            get { return _testCaseParameterId; }
            set
            {
                if (_testCaseParameterId != value)
                {
                    OnComplexPropertyChanging();
                    _testCaseParameterId = value;
                    OnPropertyChanged("TestCaseParameterId");
                }
            }
        }
    
        [DataMember]
        public int CustomPropertyValueId
        {
            get { return _customPropertyValueId; }
            set
            {
                if (_customPropertyValueId != value)
                {
                    OnComplexPropertyChanging();
                    _customPropertyValueId = value;
                    OnPropertyChanged("CustomPropertyValueId");
                }
            }
        }
    
        [DataMember]
        public string ParameterName
        {
            get { return _parameterName; }
            set
            {
                if (_parameterName != value)
                {
                    OnComplexPropertyChanging();
                    _parameterName = value;
                    OnPropertyChanged("ParameterName");
                }
            }
        }
    
        [DataMember]
        public string ParameterValue
        {
            get { return _parameterValue; }
            set
            {
                if (_parameterValue != value)
                {
                    OnComplexPropertyChanging();
                    _parameterValue = value;
                    OnPropertyChanged("ParameterValue");
                }
            }
        }

        #endregion
    
        #region Complex Types INotifyComplexPropertyChanging Implementation

        private void OnComplexPropertyChanging()
        {
            if (ComplexPropertyChanging != null)
            {
                ComplexPropertyChanging(this, new EventArgs());
            }
        }

        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add { ComplexPropertyChanging += value; }
            remove { ComplexPropertyChanging -= value; }
        }
        #endregion
        #region        
        private event EventHandler ComplexPropertyChanging;
        #endregion
    
        #region INotifyPropertyChanged Members

        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }
        #endregion
        #region        
        private event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Records the original values of the complex object's properties in the change tracker.
        /// </summary>
        /// <param name="parentPropertyName">Parent property name.</param>
        /// <param name="complexObject">Complex Object to read values from.</param>
        /// <param name="changeTracker">Change tracker to record original values in.</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, TestConfigurationEntry complexObject, ObjectChangeTracker changeTracker)
        {
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
    
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "TestCaseConfigurationId", (complexObject == null ? null : (object)complexObject.TestCaseConfigurationId));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "Position", (complexObject == null ? null : (object)complexObject.Position));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "TestCaseParameterId", (complexObject == null ? null : (object)complexObject.TestCaseParameterId));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "CustomPropertyValueId", (complexObject == null ? null : (object)complexObject.CustomPropertyValueId));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "ParameterName", (complexObject == null ? null : complexObject.ParameterName));
            changeTracker.RecordOriginalValue(parentPropertyName + "." + "ParameterValue", (complexObject == null ? null : complexObject.ParameterValue));
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [KnownType(typeof(CustomPropertyValue))]
    [KnownType(typeof(TestConfiguration))]
    [KnownType(typeof(TestConfigurationSetParameter))]
    [DataContract(IsReference=true)]
    public class TestConfigurationParameterValue : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMember]
        public int TestConfigurationSetId
        {
            get { return _testConfigurationSetId; }
            set
            {
                if (_testConfigurationSetId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestConfigurationSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (SetParameter != null && SetParameter.TestConfigurationSetId != value)
                        {
                            SetParameter = null;
                        }
                    }
                    _testConfigurationSetId = value;
                    OnPropertyChanged("TestConfigurationSetId");
                }
            }
        }
        private int _testConfigurationSetId;
    
        [DataMember]
        public int TestCaseParameterId
        {
            get { return _testCaseParameterId; }
            set
            {
                if (_testCaseParameterId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestCaseParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (SetParameter != null && SetParameter.TestCaseParameterId != value)
                        {
                            SetParameter = null;
                        }
                    }
                    _testCaseParameterId = value;
                    OnPropertyChanged("TestCaseParameterId");
                }
            }
        }
        private int _testCaseParameterId;
    
        [DataMember]
        public int TestConfigurationId
        {
            get { return _testConfigurationId; }
            set
            {
                if (_testConfigurationId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestConfigurationId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (Configuration != null && Configuration.TestConfigurationId != value)
                        {
                            Configuration = null;
                        }
                    }
                    _testConfigurationId = value;
                    OnPropertyChanged("TestConfigurationId");
                }
            }
        }
        private int _testConfigurationId;
    
        [DataMember]
        public int CustomPropertyValueId
        {
            get { return _customPropertyValueId; }
            set
            {
                if (_customPropertyValueId != value)
                {
                    ChangeTracker.RecordOriginalValue("CustomPropertyValueId", _customPropertyValueId);
    
                    if (!IsDeserializing)
                    {
                        if (CustomPropertyValue != null && CustomPropertyValue.CustomPropertyValueId != value)
                        {
                            CustomPropertyValue = null;
                        }
                    }
                    _customPropertyValueId = value;
                    OnPropertyChanged("CustomPropertyValueId");
                }
            }
        }
        private int _customPropertyValueId;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public CustomPropertyValue CustomPropertyValue
        {
            get { return _customPropertyValue; }
            set
            {
                if (!ReferenceEquals(_customPropertyValue, value))
                {
                    var previousValue = _customPropertyValue;
                    _customPropertyValue = value;
                    FixupCustomPropertyValue(previousValue);
                    OnNavigationPropertyChanged("CustomPropertyValue");
                }
            }
        }
        private CustomPropertyValue _customPropertyValue;
    
        [DataMember]
        public TestConfiguration Configuration
        {
            get { return _configuration; }
            set
            {
                if (!ReferenceEquals(_configuration, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && TestConfigurationId != value.TestConfigurationId)
                    {
                        throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _configuration;
                    _configuration = value;
                    FixupConfiguration(previousValue);
                    OnNavigationPropertyChanged("Configuration");
                }
            }
        }
        private TestConfiguration _configuration;
    
        [DataMember]
        public TestConfigurationSetParameter SetParameter
        {
            get { return _setParameter; }
            set
            {
                if (!ReferenceEquals(_setParameter, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (TestConfigurationSetId != value.TestConfigurationSetId || TestCaseParameterId != value.TestCaseParameterId)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _setParameter;
                    _setParameter = value;
                    FixupSetParameter(previousValue);
                    OnNavigationPropertyChanged("SetParameter");
                }
            }
        }
        private TestConfigurationSetParameter _setParameter;

        #endregion
        #region ChangeTracking
    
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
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
        private ObjectChangeTracker _changeTracker;
    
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
  
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            CustomPropertyValue = null;
            Configuration = null;
            SetParameter = null;
        }

        #endregion
        #region Association Fixup
    
        private void FixupCustomPropertyValue(CustomPropertyValue previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestConfigurationParameterValues.Contains(this))
            {
                previousValue.TestConfigurationParameterValues.Remove(this);
            }
    
            if (CustomPropertyValue != null)
            {
                if (!CustomPropertyValue.TestConfigurationParameterValues.Contains(this))
                {
                    CustomPropertyValue.TestConfigurationParameterValues.Add(this);
                }
                CustomPropertyValueId = CustomPropertyValue.CustomPropertyValueId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CustomPropertyValue")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CustomPropertyValue"], CustomPropertyValue))
                {
                    ChangeTracker.OriginalValues.Remove("CustomPropertyValue");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CustomPropertyValue", previousValue);
                }
                if (CustomPropertyValue != null && !CustomPropertyValue.ChangeTracker.ChangeTrackingEnabled)
                {
                    CustomPropertyValue.StartTracking();
                }
            }
        }
    
        private void FixupConfiguration(TestConfiguration previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ParameterValues.Contains(this))
            {
                previousValue.ParameterValues.Remove(this);
            }
    
            if (Configuration != null)
            {
                if (!Configuration.ParameterValues.Contains(this))
                {
                    Configuration.ParameterValues.Add(this);
                }
                TestConfigurationId = Configuration.TestConfigurationId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Configuration")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Configuration"], Configuration))
                {
                    ChangeTracker.OriginalValues.Remove("Configuration");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Configuration", previousValue);
                }
                if (Configuration != null && !Configuration.ChangeTracker.ChangeTrackingEnabled)
                {
                    Configuration.StartTracking();
                }
            }
        }
    
        private void FixupSetParameter(TestConfigurationSetParameter previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ParameterValues.Contains(this))
            {
                previousValue.ParameterValues.Remove(this);
            }
    
            if (SetParameter != null)
            {
                if (!SetParameter.ParameterValues.Contains(this))
                {
                    SetParameter.ParameterValues.Add(this);
                }
                TestConfigurationSetId = SetParameter.TestConfigurationSetId;
                TestCaseParameterId = SetParameter.TestCaseParameterId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SetParameter")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SetParameter"], SetParameter))
                {
                    ChangeTracker.OriginalValues.Remove("SetParameter");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SetParameter", previousValue);
                }
                if (SetParameter != null && !SetParameter.ChangeTracker.ChangeTrackingEnabled)
                {
                    SetParameter.StartTracking();
                }
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
