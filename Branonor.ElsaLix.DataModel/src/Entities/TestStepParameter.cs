/*
 * Links a parameter row to its TestStep through a foreign key and an object reference, and keeps
 * both consistent with the step's Parameters collection. Setting TestStep runs FixupTestStep,
 * which takes this row out of the old step's collection, adds it to the new one, copies the new
 * step's key and reports the previous reference to the ObjectChangeTracker. Setting TestStepId to
 * a value the attached step does not have clears the reference. Deserialization suspends both
 * paths until OnDeserialized turns tracking on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestStep))]
    public class TestStepParameter : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestStepParameterId
        {
            get { return _testStepParameterId; }
            set
            {
                if (_testStepParameterId != value)
                {
                    // Changing a tracked key is refused unless the row is Added; an untracked row,
                    // or one in the Added state, takes any new value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestStepParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testStepParameterId = value;
                    OnPropertyChanged("TestStepParameterId");
                }
            }
        }
        private int _testStepParameterId;

        [DataMember]
        public int TestStepId
        {
            get { return _testStepId; }
            set
            {
                if (_testStepId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestStepId", _testStepId);
                    if (!IsDeserializing)
                    {
                        // A mismatching key drops the step: with step id 4 attached and a new key
                        // 8, TestStep becomes null, its fixup removes this row from the step's
                        // Parameters, and the key then becomes 8.
                        if (TestStep != null && TestStep.TestStepId != value)
                        {
                            TestStep = null;
                        }
                    }
                    _testStepId = value;
                    OnPropertyChanged("TestStepId");
                }
            }
        }
        private int _testStepId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestStep TestStep
        {
            get { return _testStep; }
            set
            {
                // Reference comparison, so reassigning the same step does nothing and raises no
                // event.
                if (!ReferenceEquals(_testStep, value))
                {
                    var previousValue = _testStep;
                    _testStep = value;
                    FixupTestStep(previousValue);
                    OnNavigationPropertyChanged("TestStep");
                }
            }
        }
        private TestStep _testStep;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Added and Deleted rows keep their state; any other state becomes Modified before
                // listeners hear of the change.
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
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
                if (_changeTracker != null)
                {
                    // The deletion handler moves with the tracker, so only the tracker currently
                    // in use can clear this row's step.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // A move to Deleted clears the step, and the fixup then removes this row from that
                // step's Parameters.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only by the serialization callbacks below; while true, neither FixupTestStep nor the
        /// key setter rewires links.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            TestStep = null;
        }

        #endregion

        #region Association Fixup

        private void FixupTestStep(TestStep previousValue)
        {
            // Links read from the stream are left as they arrive.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Parameters.Contains(this))
            {
                previousValue.Parameters.Remove(this);
            }

            if (TestStep != null)
            {
                if (!TestStep.Parameters.Contains(this))
                {
                    TestStep.Parameters.Add(this);
                }
                if (TestStepId != TestStep.TestStepId)
                {
                    // Key copied via the setter: step id 4 over key 2 gives 4, and since the
                    // attached step now matches, the setter does not drop it.
                    TestStepId = TestStep.TestStepId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the reference stored as original deletes the entry instead of
                // recording again, so step A to B and back to A ends with no entry for TestStep.
                if (ChangeTracker.OriginalValues.ContainsKey("TestStep")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestStep"], TestStep))
                {
                    ChangeTracker.OriginalValues.Remove("TestStep");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestStep", previousValue);
                }
                // A step newly attached to a tracked row starts tracking itself if it was not
                // already.
                if (TestStep != null && !TestStep.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestStep.StartTracking();
                }
            }
        }

        #endregion
    }
}
