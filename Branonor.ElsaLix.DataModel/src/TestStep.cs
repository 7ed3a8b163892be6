/*
 * Defines two data-contract entities whose setters report every change. One is a small complex
 * value made of a status id, a name and a count; it raises ComplexPropertyChanging before each
 * write, and its static helper records all three values under dotted keys in an owner's
 * ObjectChangeTracker. The other is a test step entity. Each scalar setter hands the old value to
 * the tracker, stores the new one, then raises PropertyChanged and marks the entity Modified. The
 * foreign-key setters and the navigation properties keep each other in step through the Fixup
 * methods, which also add this step to, or remove it from, the matching collection on the other
 * entity. An IsDeserializing flag, raised by the serialization callbacks, makes every Fixup step
 * do nothing until the object graph has been read and tracking is switched on.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The Test Set Execution Status Summary class holds the per-test run status count
    /// </summary>
    public class TestSet_ExecutionStatusSummary : INotifyComplexPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Property Change Tracking Method Definitions
    
        /// <summary>
        /// Records the summary's three current values in changeTracker under keys built from the
        /// owning property's name. For example, parentPropertyName "Summary" gives the keys
        /// "Summary.ExecutionStatusId", "Summary.ExecutionStatusName" and "Summary.StatusCount". A
        /// null complexObject is accepted and records null under all three keys, so an absent
        /// summary still leaves one entry per key. Both argument checks run before anything is
        /// recorded, so bad input records nothing.
        /// </summary>
        public static void RecordComplexOriginalValues(string parentPropertyName, TestSet_ExecutionStatusSummary complexObject, ObjectChangeTracker changeTracker)
        {
            if (string.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
        
            // InvariantCulture keeps the key text the same whatever the thread culture is. The int
            // is cast through Nullable<int> so that both branches of the conditional share one
            // type.
            changeTracker.RecordOriginalValue(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0}.ExecutionStatusId", parentPropertyName), complexObject == null ? (System.Nullable<int>)null : complexObject.ExecutionStatusId);
            changeTracker.RecordOriginalValue(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0}.ExecutionStatusName", parentPropertyName), complexObject == null ? (string)null : complexObject.ExecutionStatusName);
            changeTracker.RecordOriginalValue(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "{0}.StatusCount", parentPropertyName), complexObject == null ? (System.Nullable<int>)null : complexObject.StatusCount);
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecutionStatusId
        {
            get
            {
                return _executionStatusId;
            }
            set
            {
                if (_executionStatusId != value)
                {
                    // The event fires before the field is overwritten, so a handler that reads
                    // this object still sees the old value. The inequality test above means that
                    // assigning the current value raises neither event.
                    OnComplexPropertyChanging();
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecutionStatusName
        {
            get
            {
                return _executionStatusName;
            }
            set
            {
                // String inequality compares text, not references, so assigning an equal string
                // built elsewhere changes nothing and raises no events.
                if (_executionStatusName != value)
                {
                    OnComplexPropertyChanging();
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }
        private string _executionStatusName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> StatusCount
        {
            get
            {
                return _statusCount;
            }
            set
            {
                // Nullable comparison treats two nulls as equal and null as unequal to 0. Changing
                // null to 0 therefore raises both events, while changing null to null raises none.
                if (_statusCount != value)
                {
                    OnComplexPropertyChanging();
                    _statusCount = value;
                    OnPropertyChanged("StatusCount");
                }
            }
        }
        private Nullable<int> _statusCount;

        #endregion    
    
        #region Complex Property Change Tracking
    
        /// <summary>
        /// Every setter in this class calls this ahead of its write. With no subscriber attached it
        /// does nothing.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if (_complexPropertyChanging != null)
            {
                _complexPropertyChanging(this, new EventArgs());
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so callers can reach the event only through an
        /// INotifyComplexPropertyChanging reference.
        /// </summary>
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add { _complexPropertyChanging += value; }
            remove { _complexPropertyChanging -= value; }
        }
        private event EventHandler _complexPropertyChanging;

        #endregion    
    
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// Unlike the test step's OnPropertyChanged, this only notifies listeners after a value is
        /// stored and keeps no tracker state.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        event PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        #endregion    
    }
    
    /// <summary>
    /// KnownType lets DataContractSerializer accept these related entity types inside a serialized
    /// graph. IsReference=true keeps object identity, so the two-way links (step to TestCase and
    /// back through TestSteps) are written as references and not repeated.
    /// </summary>
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ExecutionStatus))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TestCase))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TestStepParameter))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Requirement))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TestRunStep))]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TestStep : Artifact, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the same text that ArtifactPrefix returns. ArtifactToken is built from that
        /// property, not from this constant.
        /// </summary>
        public const string ARTIFACT_PREFIX = "TS";

        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestStepId
        {
            get
            {
                return _testStepId;
            }
            set
            {
                if (_testStepId != value)
                {
                    // The id is the key. Once tracking is on, it may change only while the tracker
                    // state is Added; a tracked step in any other state throws here. With tracking
                    // off, any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestStepId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testStepId = value;
                    // Unlike the other scalar setters, no original value is recorded for the key.
                    // OnPropertyChanged still moves the state to Modified unless the step is Added
                    // or Deleted.
                    OnPropertyChanged("TestStepId");
                }
            }
        }
        private int _testStepId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestCaseId
        {
            get
            {
                return _testCaseId;
            }
            set
            {
                if (_testCaseId != value)
                {
                    // The old value is handed to the tracker first, so it is recorded even when
                    // the navigation below is cleared.
                    ChangeTracker.RecordOriginalValue("TestCaseId", _testCaseId);
                    // Skipped while deserializing, so ids read from the stream never detach
                    // navigation objects the serializer has already attached.
                    if (!IsDeserializing)
                    {
                        // A TestCase whose own id disagrees with the new value is detached, and
                        // FixupTestCase removes this step from that case's TestSteps. When
                        // FixupTestCase itself calls this setter with TestCase.TestCaseId, the ids
                        // match and nothing is detached, which keeps the two setters from calling
                        // each other forever.
                        if (TestCase != null && TestCase.TestCaseId != value)
                        {
                            TestCase = null;
                        }
                    }
                    _testCaseId = value;
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        private int _testCaseId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecutionStatusId
        {
            get
            {
                return _executionStatusId;
            }
            set
            {
                if (_executionStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("ExecutionStatusId", _executionStatusId);
                    if (!IsDeserializing)
                    {
                        // Same rule as for TestCaseId. For example, with ExecutionStatus id 2
                        // attached, setting 3 first detaches that status, and only then is the
                        // field written.
                        if (ExecutionStatus != null && ExecutionStatus.ExecutionStatusId != value)
                        {
                            ExecutionStatus = null;
                        }
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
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
        private string _description;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LinkedTestCaseId
        {
            get
            {
                return _linkedTestCaseId;
            }
            set
            {
                if (_linkedTestCaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("LinkedTestCaseId", _linkedTestCaseId);
                    if (!IsDeserializing)
                    {
                        if (LinkedTestCase != null && LinkedTestCase.TestCaseId != value)
                        {                            
                            LinkedTestCase = null;
                        }
                    }
                    _linkedTestCaseId = value;
                    OnPropertyChanged("LinkedTestCaseId");
                }
            }
        }
        private Nullable<int> _linkedTestCaseId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Position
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
        private int _position;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpectedResult
        {
            get
            {
                return _expectedResult;
            }
            set
            {
                if (_expectedResult != value)
                {
                    ChangeTracker.RecordOriginalValue("ExpectedResult", _expectedResult);
                    _expectedResult = value;
                    OnPropertyChanged("ExpectedResult");
                }
            }
        }
        private string _expectedResult;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SampleData
        {
            get
            {
                return _sampleData;
            }
            set
            {
                if (_sampleData != value)
                {
                    ChangeTracker.RecordOriginalValue("SampleData", _sampleData);
                    _sampleData = value;
                    OnPropertyChanged("SampleData");
                }
            }
        }
        private string _sampleData;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdateDate
        {
            get
            {
                return _lastUpdateDate;
            }
            set
            {
                // DateTime inequality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and is not recorded.
                if (_lastUpdateDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastUpdateDate", _lastUpdateDate);
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private global::System.DateTime _lastUpdateDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                // This is an ordinary tracked flag. OnPropertyChanged moves the state to Modified,
                // not Deleted, so setting it does not run ClearNavigationProperties.
                if (_isDeleted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAttachments
        {
            get
            {
                return _isAttachments;
            }
            set
            {
                if (_isAttachments != value)
                {
                    ChangeTracker.RecordOriginalValue("IsAttachments", _isAttachments);
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        private bool _isAttachments;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ConcurrencyDate
        {
            get
            {
                return _concurrencyDate;
            }
            set
            {
                if (_concurrencyDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ConcurrencyDate", _concurrencyDate);
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private global::System.DateTime _concurrencyDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Precondition
        {
            get
            {
                return _precondition;
            }
            set
            {
                if (_precondition != value)
                {
                    ChangeTracker.RecordOriginalValue("Precondition", _precondition);
                    _precondition = value;
                    OnPropertyChanged("Precondition");
                }
            }
        }
        private string _precondition;

        #endregion
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ExecutionStatus ExecutionStatus
        {
            get
            {
                return _executionStatus;
            }
            set
            {
                // Reference comparison: assigning the same instance does nothing, while a
                // different instance with the same id still counts as a change and runs the fixup.
                if (!ReferenceEquals(_executionStatus, value))
                {
                    var previousValue = _executionStatus;
                    // The field is written before the fixup runs, because FixupExecutionStatus
                    // reads the property for the new side and receives only the old value as its
                    // argument.
                    _executionStatus = value;
                    FixupExecutionStatus(previousValue);
                    // Navigation changes leave the tracker state alone. The id setter called
                    // inside the fixup is what marks the step Modified.
                    OnNavigationPropertyChanged("ExecutionStatus");
                }
            }
        }
        private ExecutionStatus _executionStatus;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TestCase LinkedTestCase
        {
            get
            {
                return _linkedTestCase;
            }
            set
            {
                if (!ReferenceEquals(_linkedTestCase, value))
                {
                    var previousValue = _linkedTestCase;
                    _linkedTestCase = value;
                    FixupLinkedTestCase(previousValue);
                    OnNavigationPropertyChanged("LinkedTestCase");
                }
            }
        }
        private TestCase _linkedTestCase;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TestCase TestCase
        {
            get
            {
                return _testCase;
            }
            set
            {
                if (!ReferenceEquals(_testCase, value))
                {
                    var previousValue = _testCase;
                    _testCase = value;
                    FixupTestCase(previousValue);
                    OnNavigationPropertyChanged("TestCase");
                }
            }
        }
        private TestCase _testCase;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<TestStepParameter> Parameters
        {
            get
            {
                // Created on first read with FixupParameters attached, so this getter never
                // returns null, and items added through it are always linked back to this step.
                if (_parameters == null)
                {
                    _parameters = new TrackableCollection<TestStepParameter>();
                    _parameters.CollectionChanged += FixupParameters;
                }
                return _parameters;
            }
            set
            {
                if (!ReferenceEquals(_parameters, value))
                {
                    // A whole collection can be swapped only while tracking is off. With tracking
                    // on, items must be added or removed one at a time so that each change passes
                    // through FixupParameters and is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_parameters != null)
                    {
                        _parameters.CollectionChanged -= FixupParameters;
                        // Each item in the discarded collection stops listening to this step's
                        // state changes, so it is no longer cascade-deleted with the step.
                        foreach (var item in _parameters)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _parameters = value;
                    if (_parameters != null)
                    {
                        _parameters.CollectionChanged += FixupParameters;
                        // Items already in the new collection are hooked for cascade delete.
                        // Assigning a collection raises no CollectionChanged, so FixupParameters
                        // does not run for them and does not set their TestStep here.
                        foreach (var item in _parameters)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Parameters");
                }
            }
        }
        private TrackableCollection<TestStepParameter> _parameters;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.Requirement> Requirements
        {
            get
            {
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<global::Branonor.ElsaLix.DataModel.Requirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Only the change handler moves to the new collection. Requirements are not
                    // hooked for cascade delete, unlike Parameters.
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.Requirement> _requirements;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<TestRunStep> TestRunSteps
        {
            get
            {
                if (_testRunSteps == null)
                {
                    _testRunSteps = new TrackableCollection<TestRunStep>();
                    _testRunSteps.CollectionChanged += FixupTestRunSteps;
                }
                return _testRunSteps;
            }
            set
            {
                if (!ReferenceEquals(_testRunSteps, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged -= FixupTestRunSteps;
                    }
                    _testRunSteps = value;
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged += FixupTestRunSteps;
                    }
                    OnNavigationPropertyChanged("TestRunSteps");
                }
            }
        }
        private TrackableCollection<TestRunStep> _testRunSteps;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Any scalar change marks the entity Modified unless its state is Added or Deleted, so a
        /// later edit never replaces those two states.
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
        /// Raises the same event as OnPropertyChanged but leaves the tracker state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        event PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Every setter reads ChangeTracker, so the first assignment creates a tracker. The
                // tracker is subscribed at once, so a change to Deleted always reaches
                // HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the subscription, so the old tracker no longer
                // clears this step's links. Assigning null is allowed, and the next read then
                // creates a fresh tracker.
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
            // Only a change to Deleted clears the links; every other new state is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// DataContractSerializer calls this before it fills any member, so the flag is already up
        /// while it invokes the setters, and every Fixup check returns early.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are filled. From here on, fixups apply and tracking is on, so
        /// swapping a whole collection through its setter throws.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each reference set to null runs its fixup, which removes this step from the other
        /// entity's collection. Clearing LinkedTestCase also sets LinkedTestCaseId to null, while
        /// TestCaseId and ExecutionStatusId keep their values. The three collections are then
        /// emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ExecutionStatus = null;
            LinkedTestCase = null;
            TestCase = null;
            Parameters.Clear();
            Requirements.Clear();
            TestRunSteps.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the status link in step: it detaches the step from the previous
        /// status, attaches it to the new one and copies that status's id, then records the
        /// reference change when tracking is on.
        /// </summary>
        private void FixupExecutionStatus(ExecutionStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // The Contains checks stop the step from being added twice when the other side's
            // collection handler calls back into this property.
            if (previousValue != null && previousValue.TestSteps.Contains(this))
            {
                previousValue.TestSteps.Remove(this);
            }
            if (ExecutionStatus != null)
            {
                if (!ExecutionStatus.TestSteps.Contains(this))
                {
                    ExecutionStatus.TestSteps.Add(this);
                }
                // The copied id matches ExecutionStatus.ExecutionStatusId, so the id setter does
                // not clear the link it was called from.
                ExecutionStatusId = ExecutionStatus.ExecutionStatusId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting removes the entry. For example, changing status A to B records A;
                // changing back to A finds A stored and equal to the current value, so the entry
                // is dropped.
                if (ChangeTracker.OriginalValues.ContainsKey("ExecutionStatus")
                    && ChangeTracker.OriginalValues["ExecutionStatus"] == ExecutionStatus)
                {
                    ChangeTracker.OriginalValues.Remove("ExecutionStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ExecutionStatus", previousValue);
                }
                // A newly attached status is made to track as well, so later changes on it are
                // recorded too.
                if (ExecutionStatus != null && !ExecutionStatus.ChangeTracker.ChangeTrackingEnabled)
                {
                    ExecutionStatus.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupExecutionStatus, with one extra rule. When the link becomes null and
        /// skipKeys is false, LinkedTestCaseId is set to null; with skipKeys true, the id is left
        /// as it is.
        /// </summary>
        private void FixupLinkedTestCase(TestCase previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ParentLinkedTestStep.Contains(this))
            {
                previousValue.ParentLinkedTestStep.Remove(this);
            }
            if (LinkedTestCase != null)
            {
                if (!LinkedTestCase.ParentLinkedTestStep.Contains(this))
                {
                    LinkedTestCase.ParentLinkedTestStep.Add(this);
                }
                LinkedTestCaseId = LinkedTestCase.TestCaseId;
            }
            else if (!skipKeys)
            {
                // Only this key is nullable, so only this fixup clears an id when its link is
                // removed.
                LinkedTestCaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LinkedTestCase")
                    && ChangeTracker.OriginalValues["LinkedTestCase"] == LinkedTestCase)
                {
                    ChangeTracker.OriginalValues.Remove("LinkedTestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LinkedTestCase", previousValue);
                }
                if (LinkedTestCase != null && !LinkedTestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    LinkedTestCase.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same detach, attach, copy-id and record steps as FixupExecutionStatus. Clearing TestCase
        /// leaves TestCaseId unchanged.
        /// </summary>
        private void FixupTestCase(TestCase previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.TestSteps.Contains(this))
            {
                previousValue.TestSteps.Remove(this);
            }
            if (TestCase != null)
            {
                if (!TestCase.TestSteps.Contains(this))
                {
                    TestCase.TestSteps.Add(this);
                }
                TestCaseId = TestCase.TestCaseId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestCase")
                    && ChangeTracker.OriginalValues["TestCase"] == TestCase)
                {
                    ChangeTracker.OriginalValues.Remove("TestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestCase", previousValue);
                }
                if (TestCase != null && !TestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestCase.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps each parameter's TestStep pointing at this step as items enter or leave the
        /// collection. Tracking is recorded only when it is on, but the cascade-delete subscription
        /// is added or removed in every case.
        /// </summary>
        private void FixupParameters(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (TestStepParameter item in e.NewItems)
                {
                    item.TestStep = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An untracked parameter is started first, so its own state is tracked
                            // before the addition is recorded against this step.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Parameters", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestStepParameter item in e.OldItems)
                {
                    // An item is unlinked only if it still points here, so one that has already
                    // moved to another step keeps its new owner.
                    if (ReferenceEquals(item.TestStep, this))
                    {
                        item.TestStep = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Parameters", item);
                        // A removed parameter is marked deleted unless its state is Added; an
                        // Added one keeps its state.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Many-to-many link: this step is added to, or removed from, each requirement's TestSteps.
        /// No id is copied and removed requirements are not deleted.
        /// </summary>
        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (global::Branonor.ElsaLix.DataModel.Requirement item in e.NewItems)
                {
                    // The Contains checks keep the two collections from re-adding each other when
                    // the requirement's own handler calls back.
                    if (!item.TestSteps.Contains(this))
                    {
                        item.TestSteps.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (global::Branonor.ElsaLix.DataModel.Requirement item in e.OldItems)
                {
                    if (item.TestSteps.Contains(this))
                    {
                        item.TestSteps.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Like FixupParameters, except that removed run steps are only unlinked and recorded,
        /// never marked deleted, and no cascade-delete handler is attached.
        /// </summary>
        private void FixupTestRunSteps(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (TestRunStep item in e.NewItems)
                {
                    item.TestStep = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRunSteps", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestRunStep item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestStep, this))
                    {
                        item.TestStep = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRunSteps", item);
                    }
                }
            }
        }

        #endregion

        #region Metadata Extensions

        /// <summary>
        /// Gets the artifact prefix for this artifact type
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return "TS";
            }
        }

        /// <summary>
        /// Gets the type of this artifact
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                return Artifact.ArtifactTypeEnum.TestStep;
            }
        }

        /// <summary>
        /// Gets the underlying artifact token
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // For example, TestStepId 42 gives "TS:42", and a step whose id is still 0 gives
                // "TS:0".
                return this.ArtifactPrefix + ":" + this.TestStepId;
            }
        }

        /// <summary>
        /// Gets the underlying artifact ID
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                return this.TestStepId;
            }
        }

        /// <summary>
        /// Gets the underlying project ID
        /// </summary>
        public int? ProjectId
        {
            // Read through the TestCase object: the result is null whenever that object is not
            // attached, even if TestCaseId is set.
            get
            {
                if (this.TestCase != null)
                {
                    return this.TestCase.ProjectId;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the name of the test case that the step belongs to
        /// </summary>
        public string Name
        {
            // A step has no name of its own; without an attached TestCase this returns null.
            get
            {
                if (this.TestCase != null)
                {
                    return this.TestCase.Name;
                }

                return null;
            }
        }

        /// <summary>
        /// Shortcut to the execution status for this test step
        /// </summary>
        public string ExecutionStatusName
        {
            get
            {
                // A read-only lookup through the navigation property: null when no ExecutionStatus
                // object is attached, whatever ExecutionStatusId holds.
                if (this.ExecutionStatus != null)
                {
                    return this.ExecutionStatus.Name;
                }
                return null;
            }
        }

        #endregion
    }
}
