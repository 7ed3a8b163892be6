/*
 * Defines two self-tracking entity classes: TestSetStatus, which owns a collection of TestSet
 * objects, and TestSetTestCase, which places a TestCase in a TestSet and adds an optional owning
 * User, a Position, a planned date, a setup/teardown flag, test runs and parameter values. Each
 * scalar setter does nothing when the value is unchanged; otherwise it raises PropertyChanged, and
 * OnPropertyChanged moves a tracked object into the Modified state. Navigation setters and
 * collection CollectionChanged handlers call the Fixup methods, which keep both ends of each
 * relationship and the matching foreign-key field in step and record original references with the
 * ObjectChangeTracker. All fixup is skipped while IsDeserializing is true, and
 * OnDeserializedMethod switches change tracking on once the serializer has finished. Child
 * HandleCascadeDelete handlers are subscribed to a parent tracker's ObjectStateChanging event, so
 * children are told when the parent changes state.
 */
namespace Branonor.ElsaLix.DataModel
{
    #region TestSetStatus

    /// <summary>
    /// Status record shared by TestSets. IsReference = true makes DataContractSerializer keep
    /// object identity, so the status and its test sets, which point at each other, are written
    /// once each instead of looping. When this status moves to Deleted it clears TestSets.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TestSet))]
    public class TestSetStatus : Branonor.ElsaLix.DataModel.Entity, Branonor.ElsaLix.DataModel.IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key property: once tracking is on, changing it throws InvalidOperationException unless
        /// the object is Added, and its old value is never passed to RecordOriginalValue. For
        /// example, a tracked Unchanged status with id 3 throws when set to 4, while an Added one
        /// accepts the change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TestSetStatusId
        { 
            get
            {
                return _testSetStatusId;
            }
            set
            {
                if (_testSetStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetStatusId = value;
                    OnPropertyChanged("TestSetStatusId");
                }
            }
        }
        private int _testSetStatusId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        { 
            get
            {
                return _name;
            }
            set
            {
                // String != compares contents, so assigning an equal string raises no event and
                // leaves the tracker state alone.
                if (_name != value)
                {
                    // The old value goes to the tracker before the field is overwritten; reversing
                    // these two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        { 
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive != value)
                {
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        private bool _isActive;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Created on first read and wired to FixupTestSets, so reading TestSets never returns
        /// null. Replacing the whole collection is allowed only while change tracking is off.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSet> TestSets
        { 
            get
            {
                if (_testSets == null)
                {
                    _testSets = new Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSet>();
                    _testSets.CollectionChanged += FixupTestSets;
                }
                return _testSets;
            }
            set
            {
                if (!ReferenceEquals(_testSets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaching from the old collection means later edits to it no longer update
                    // this status, and its items stop receiving this status's state changes. The
                    // new collection's existing items are then subscribed the same way.
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged -= FixupTestSets;
                        foreach (Branonor.ElsaLix.DataModel.TestSet item in _testSets)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testSets = value;
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged += FixupTestSets;
                        foreach (Branonor.ElsaLix.DataModel.TestSet item in _testSets)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes raise PropertyChanged without marking this object
                    // Modified. Relationship changes are recorded by the fixup methods instead.
                    OnNavigationPropertyChanged("TestSets");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSet> _testSets;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Any state other than Added or Deleted becomes Modified, so an Added object is still
        /// inserted and a Deleted one is still removed. For example, changing Name on an Unchanged
        /// object moves it to Modified before listeners are notified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Added && ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                ChangeTracker.State = Branonor.ElsaLix.DataModel.ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must use an INotifyPropertyChanged reference.
        /// Handlers are stored in the private _propertyChanged event.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created on first access, which is why every setter can use ChangeTracker without a null
        /// check. The setter moves the HandleObjectStateChanging subscription, so only the current
        /// tracker triggers ClearNavigationProperties. Assigning null leaves the field empty until
        /// the next read creates a fresh tracker.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new Branonor.ElsaLix.DataModel.ObjectChangeTracker();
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
        private Branonor.ElsaLix.DataModel.ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Listens to this object's own tracker. Only a move to Deleted clears relationships; every
        /// other state change is ignored here.
        /// </summary>
        private void HandleObjectStateChanging(object sender, Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs e)
        {
            if (e.NewState == Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. Fixup handlers return early
        /// while it is set, so the serializer can restore collections and references without each
        /// assignment adding back-references or recording changes.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after the graph is rebuilt, so an object received through serialization starts
        /// recording changes without a separate StartTracking call.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Runs when this status moves to Deleted, emptying TestSets through the collection's
        /// Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TestSets.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps each TestSet's Status in step with membership of TestSets. Added items point back
        /// at this status, are recorded and subscribed for cascade delete; removed items are
        /// detached in reverse.
        /// </summary>
        private void FixupTestSets(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Branonor.ElsaLix.DataModel.TestSet item in e.NewItems)
                {
                    item.Status = this;
                    // Tracking spreads to added items only when this status is itself tracking; an
                    // untracked status records nothing for them.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSets", item);
                    }
                    // Subscribed whether or not tracking is on, so each member TestSet hears this
                    // status's later state changes.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Branonor.ElsaLix.DataModel.TestSet item in e.OldItems)
                {
                    // Status is cleared only if it still points here. An item that was moved to
                    // another status may already refer to that status when it leaves this
                    // collection.
                    if (ReferenceEquals(item.Status, this))
                    {
                        item.Status = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSets", item);
                    }
                    // Unsubscribed in every case, so a removed test set no longer follows this
                    // status's state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }

    #endregion

    #region TestSetTestCase

    /// <summary>
    /// Link placing a TestCase inside a TestSet. It also holds an optional Owner, a planned date, a
    /// setup/teardown flag, its TestRuns and its ParameterValues. As an Artifact it reports the
    /// linked test case's identity rather than its own key.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TestCase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TestSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TestRun))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TestSetTestCaseParameter))]
    public class TestSetTestCase : Branonor.ElsaLix.DataModel.Artifact, Branonor.ElsaLix.DataModel.IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key property with the same rule as TestSetStatusId: a change throws while tracked unless
        /// the object is Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TestSetTestCaseId
        { 
            get
            {
                return _testSetTestCaseId;
            }
            set
            {
                if (_testSetTestCaseId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetTestCaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetTestCaseId = value;
                    OnPropertyChanged("TestSetTestCaseId");
                }
            }
        }
        private int _testSetTestCaseId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TestSetId
        { 
            get
            {
                return _testSetId;
            }
            set
            {
                if (_testSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetId", _testSetId);
                    // Foreign key for TestSet. If the loaded TestSet has a different id, the
                    // reference is dropped first, which removes this link from that set's
                    // TestSetTestCases. For example, with TestSet.TestSetId 5, setting TestSetId
                    // to 7 nulls TestSet and leaves TestSetId at 7. This check is skipped while
                    // deserializing, so a key set by the serializer does not drop a reference it
                    // has already restored.
                    if (!IsDeserializing)
                    {
                        if (TestSet != null && TestSet.TestSetId != value)
                        {
                            TestSet = null;
                        }
                    }
                    _testSetId = value;
                    OnPropertyChanged("TestSetId");
                }
            }
        }
        private int _testSetId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    ChangeTracker.RecordOriginalValue("TestCaseId", _testCaseId);
                    // Same rule as TestSetId: a key that no longer matches the loaded TestCase
                    // drops that reference, except during deserialization.
                    if (!IsDeserializing)
                    {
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OwnerId
        { 
            get
            {
                return _ownerId;
            }
            set
            {
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    // Nullable foreign key for Owner. Example: Owner.UserId is 3 and OwnerId is
                    // set to 7. Owner = null runs FixupOwner, which sets OwnerId to null through
                    // this same setter. The outer call then stores 7, so the final key is 7 with
                    // no Owner loaded. Setting null while an Owner is loaded drops the Owner the
                    // same way.
                    if (!IsDeserializing)
                    {
                        if (Owner != null && Owner.UserId != value)
                        {
                            Owner = null;
                        }
                    }
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private System.Nullable<int> _ownerId;
    
        /// <summary>
        /// Stored as given; no range or uniqueness check is made here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedDate
        { 
            get
            {
                return _plannedDate;
            }
            set
            {
                // Lifted != on a nullable DateTime treats null and a value as different and two
                // nulls as equal, so clearing an already empty date records nothing.
                if (_plannedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("PlannedDate", _plannedDate);
                    _plannedDate = value;
                    OnPropertyChanged("PlannedDate");
                }
            }
        }
        private System.Nullable<System.DateTime> _plannedDate;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSetupTeardown
        { 
            get
            {
                return _isSetupTeardown;
            }
            set
            {
                if (_isSetupTeardown != value)
                {
                    ChangeTracker.RecordOriginalValue("IsSetupTeardown", _isSetupTeardown);
                    _isSetupTeardown = value;
                    OnPropertyChanged("IsSetupTeardown");
                }
            }
        }
        private bool _isSetupTeardown;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The field is assigned before FixupTestCase so the fixup sees the new reference. The
        /// ReferenceEquals guard makes assigning the same object again do nothing, so a handler
        /// that sets this reference back does not start another round of fixup.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.TestCase TestCase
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
        private Branonor.ElsaLix.DataModel.TestCase _testCase;
        /// <summary>
        /// Lazily created like TestSets. Unlike ParameterValues, the setter moves only the
        /// CollectionChanged handler, because test runs are never subscribed for cascade delete.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestRun> TestRuns
        { 
            get
            {
                if (_testRuns == null)
                {
                    _testRuns = new Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestRun>();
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
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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
        private Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestRun> _testRuns;
        /// <summary>
        /// Same pattern as TestCase. FixupTestSet then copies TestSet.TestSetId into TestSetId; the
        /// new reference is already stored, so the key setter's mismatch check does not null it
        /// again.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.TestSet TestSet
        { 
            get
            {
                return _testSet;
            }
            set
            {
                if (!ReferenceEquals(_testSet, value))
                {
                    var previousValue = _testSet;
                    _testSet = value;
                    FixupTestSet(previousValue);
                    OnNavigationPropertyChanged("TestSet");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.TestSet _testSet;
        /// <summary>
        /// Each parameter value held here is subscribed to this object's ObjectStateChanging.
        /// Replacing the collection, which is allowed only while tracking is off, unsubscribes the
        /// old items and subscribes the new ones.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSetTestCaseParameter> ParameterValues
        { 
            get
            {
                if (_parameterValues == null)
                {
                    _parameterValues = new Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSetTestCaseParameter>();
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
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged -= FixupParameterValues;
                        foreach (Branonor.ElsaLix.DataModel.TestSetTestCaseParameter item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _parameterValues = value;
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged += FixupParameterValues;
                        foreach (Branonor.ElsaLix.DataModel.TestSetTestCaseParameter item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ParameterValues");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.TrackableCollection<Branonor.ElsaLix.DataModel.TestSetTestCaseParameter> _parameterValues;
        /// <summary>
        /// Optional owner. Assigning it runs FixupOwner, which also sets OwnerId, including to null
        /// when the owner is removed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.User Owner
        { 
            get
            {
                return _owner;
            }
            set
            {
                if (!ReferenceEquals(_owner, value))
                {
                    var previousValue = _owner;
                    _owner = value;
                    FixupOwner(previousValue);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }
        private Branonor.ElsaLix.DataModel.User _owner;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Same state rule as TestSetStatus: Added and Deleted are kept, and any other state
        /// becomes Modified on a scalar change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Added && ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                ChangeTracker.State = Branonor.ElsaLix.DataModel.ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Branonor.ElsaLix.DataModel.ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new Branonor.ElsaLix.DataModel.ObjectChangeTracker();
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
        private Branonor.ElsaLix.DataModel.ObjectChangeTracker _changeTracker;
    
        private void HandleObjectStateChanging(object sender, Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs e)
        {
            if (e.NewState == Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        protected bool IsDeserializing { get; private set; }
    
        [System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Subscribed to a related object's ObjectStateChanging. When that object moves to Deleted,
        /// this link marks itself deleted too; other state changes are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs e)
        {
            if (e.NewState == Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// Called when this object moves to Deleted. Nulling each reference runs its fixup and
        /// removes this link from the TestCase, TestSet and Owner collections. Owner = null also
        /// sets OwnerId to null, while TestSetId and TestCaseId keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TestCase = null;
            TestRuns.Clear();
            TestSet = null;
            ParameterValues.Clear();
            Owner = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Brings both ends of the TestCase link and the TestCaseId key into line after the
        /// reference changes, then updates the original-value record. The Contains checks avoid
        /// removing an entry that is not there and stop this link from being added twice to
        /// TestCase.TestSetTestCases.
        /// </summary>
        private void FixupTestCase(Branonor.ElsaLix.DataModel.TestCase previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestSetTestCases.Contains(this))
            {
                previousValue.TestSetTestCases.Remove(this);
            }
    
            if (TestCase != null)
            {
                if (!TestCase.TestSetTestCases.Contains(this))
                {
                    TestCase.TestSetTestCases.Add(this);
                }
                // Copies the key from the new TestCase. When TestCase becomes null the key is left
                // as it was.
                TestCaseId = TestCase.TestCaseId;
            }
            // If the stored original reference is the new one, the change has been undone and the
            // entry is removed; otherwise the previous reference is recorded. For example, if A
            // was recorded when TestCase changed from A to B, changing it back to A removes that
            // entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestCase")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["TestCase"], TestCase)))
                {
                    ChangeTracker.OriginalValues.Remove("TestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestCase", previousValue);
                }
                // A newly linked TestCase starts tracking, so its own changes are recorded
                // together with this one.
                if (TestCase != null && !TestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestCase.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupTestCase, applied to the TestSet link, TestSet.TestSetTestCases and
        /// TestSetId.
        /// </summary>
        private void FixupTestSet(Branonor.ElsaLix.DataModel.TestSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestSetTestCases.Contains(this))
            {
                previousValue.TestSetTestCases.Remove(this);
            }
    
            if (TestSet != null)
            {
                if (!TestSet.TestSetTestCases.Contains(this))
                {
                    TestSet.TestSetTestCases.Add(this);
                }
                TestSetId = TestSet.TestSetId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestSet")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["TestSet"], TestSet)))
                {
                    ChangeTracker.OriginalValues.Remove("TestSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSet", previousValue);
                }
                if (TestSet != null && !TestSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSet.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Like FixupTestCase, but for the optional owner, whose collection is
        /// OwnedTestSetTestCases. When Owner becomes null, OwnerId is set to null as well unless
        /// skipKeys is true.
        /// </summary>
        private void FixupOwner(Branonor.ElsaLix.DataModel.User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OwnedTestSetTestCases.Contains(this))
            {
                previousValue.OwnedTestSetTestCases.Remove(this);
            }
    
            if (Owner != null)
            {
                if (!Owner.OwnedTestSetTestCases.Contains(this))
                {
                    Owner.OwnedTestSetTestCases.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                OwnerId = null;
            }
    
            // Same undo check as for TestCase: returning to the recorded original owner removes
            // the entry instead of recording another value.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Owner")
                    && (ReferenceEquals(ChangeTracker.OriginalValues["Owner"], Owner)))
                {
                    ChangeTracker.OriginalValues.Remove("Owner");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Owner", previousValue);
                }
                if (Owner != null && !Owner.ChangeTracker.ChangeTrackingEnabled)
                {
                    Owner.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps each TestRun's TestSetTestCase in step with TestRuns. When tracking is on, added
        /// runs start tracking and are recorded as additions.
        /// </summary>
        private void FixupTestRuns(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Branonor.ElsaLix.DataModel.TestRun item in e.NewItems)
                {
                    item.TestSetTestCase = this;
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
                foreach (Branonor.ElsaLix.DataModel.TestRun item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSetTestCase, this))
                    {
                        // A removed run loses its back-reference only if it still points here. It
                        // is recorded as a removal but is not marked deleted.
                        item.TestSetTestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Keeps each parameter value's TestSetTestCase in step with ParameterValues. Added items
        /// are also subscribed for cascade delete, so they follow this link's deletion.
        /// </summary>
        private void FixupParameterValues(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Branonor.ElsaLix.DataModel.TestSetTestCaseParameter item in e.NewItems)
                {
                    item.TestSetTestCase = this;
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
                foreach (Branonor.ElsaLix.DataModel.TestSetTestCaseParameter item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSetTestCase, this))
                    {
                        item.TestSetTestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParameterValues", item);
                        // Removing a parameter value while tracking marks it deleted unless it is
                        // still Added; an Added item simply leaves the graph with no delete
                        // recorded.
                        if (item.ChangeTracker.State != Branonor.ElsaLix.DataModel.ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribed in every case, so a removed parameter value no longer follows
                    // this object's state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region Artifact Overrides
    
        /// <summary>
        /// The artifact identity comes from the linked test case, not from TestSetTestCaseId: the
        /// prefix, the type and the id all refer to the TestCase.
        /// </summary>
        public override string ArtifactPrefix
        {
            get { return "TC"; }
        }
    
        public override ArtifactTypeEnum ArtifactType
        {
            get { return ArtifactTypeEnum.TestCase; }
        }
    
        /// <summary>
        /// Joins the prefix and TestCaseId with a colon; for example, TestCaseId 42 gives TC:42. It
        /// reads the key field, which keeps its value after TestCase is cleared.
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                return ArtifactPrefix + ":" + TestCaseId.ToString();
            }
        }
    
        /// <summary>
        /// Same value as TestCaseId, so links that place one test case in several sets report the
        /// same ArtifactId.
        /// </summary>
        public override int ArtifactId
        {
            get { return TestCaseId; }
        }

        #endregion
    }

    #endregion

}
