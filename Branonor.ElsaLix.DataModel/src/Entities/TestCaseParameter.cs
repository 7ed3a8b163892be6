/*
 * Keeps a parameter row linked to a test case while changes are tracked, holding the link both as
 * TestCaseId and as the TestCase reference. Setting the reference runs FixupTestCase, which moves
 * this row from the previous test case's Parameters to the new one's, copies the new TestCaseId
 * and records the previous reference. Setting TestCaseId to a value that no longer matches drops
 * the reference. Scalar changes move the tracker to Modified unless it is Added or Deleted, and a
 * pending delete clears the reference. Serialization callbacks pause fixup while data is read and
 * enable tracking when done.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestCase))]
    public class TestCaseParameter : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: after tracking starts, it can change only while the row is Added; other
        /// states throw, and assigning the same value does nothing.
        /// </summary>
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
                        throw new System.InvalidOperationException("The property 'TestCaseParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseParameterId = value;
                    OnPropertyChanged("TestCaseParameterId");
                }
            }
        }
        private int _testCaseParameterId;

        [DataMember]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                if (_testCaseId != value)
                {
                    // The previous id is handed to RecordOriginalValue before the field is
                    // overwritten.
                    ChangeTracker.RecordOriginalValue("TestCaseId", _testCaseId);
                    // Skipped while deserializing, so a TestCase reference that has already been
                    // read is not dropped while the ids are being restored.
                    if (!IsDeserializing)
                    {
                        // Example: with TestCase id 10, setting TestCaseId to 11 first sets
                        // TestCase to null, which removes this row from test case 10's Parameters,
                        // and then stores 11.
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

        #endregion

        #region Navigation Properties

        [DataMember]
        public TestCase TestCase
        {
            get { return _testCase; }
            set
            {
                // Compared by reference; the field is set before FixupTestCase so the fixup works
                // with the new value, and the old one is passed in.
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

        #endregion

        #region ChangeTracking

        /// <summary>
        /// A scalar change marks the row Modified unless it is Added or Deleted, and listeners are
        /// notified either way.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Raises PropertyChanged without touching the tracker state; a reference change marks the
        /// row Modified only through the TestCaseId update its fixup makes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reachable only through INotifyPropertyChanged; handlers are stored in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazily created and subscribed to HandleObjectStateChanging, so reading the property
            // never yields null.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the subscription from the old tracker to the new one, so a deserialized
            // tracker also triggers clearing on delete.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Before the row becomes Deleted, its TestCase reference is cleared, and the fixup removes
        /// the row from that test case's Parameters.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only between the serialization callbacks; TestCaseId and FixupTestCase check it to
        /// skip linking work.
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
            // Tracking is turned on after all members are read, so restored values are not logged
            // as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // TestCaseId keeps its value, because the fixup copies an id only when a reference is
            // present.
            TestCase = null;
        }

        #endregion

        #region Association Fixup

        private void FixupTestCase(TestCase previousValue)
        {
            // Skipped during deserialization, so the serializer's assignments edit no Parameters
            // collection and record no original value.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep the row from being removed or added twice when the
            // collection has already been updated.
            if (previousValue != null && previousValue.Parameters.Contains(this))
            {
                previousValue.Parameters.Remove(this);
            }

            if (TestCase != null)
            {
                if (!TestCase.Parameters.Contains(this))
                {
                    TestCase.Parameters.Add(this);
                }
                // Copies the key through the TestCaseId setter, which records the old id and marks
                // the row Modified; the ids then match, so that setter keeps the reference.
                // Example: attaching test case 8 to a row with TestCaseId 0 changes TestCaseId to
                // 8.
                if (TestCaseId != TestCase.TestCaseId)
                {
                    TestCaseId = TestCase.TestCaseId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the originally recorded test case removes the entry, so changing A
                // to B and back to A leaves nothing recorded; any other change records the
                // previous reference.
                if (ChangeTracker.OriginalValues.ContainsKey("TestCase")
                    && ReferenceEquals(ChangeTracker.OriginalValues["TestCase"], TestCase))
                {
                    ChangeTracker.OriginalValues.Remove("TestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestCase", previousValue);
                }
                // A newly linked test case that is not yet tracked starts tracking too, so its
                // later edits are recorded.
                if (TestCase != null && !TestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestCase.StartTracking();
                }
            }
        }

        #endregion
    }
}
