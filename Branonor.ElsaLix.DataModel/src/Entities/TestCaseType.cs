/*
 * Self-tracking type entity grouping test cases and mirroring that grouping in each test case's
 * Type. Setters report to an ObjectChangeTracker. The key can change only when untracked or Added,
 * Name changes record the prior value, and scalar edits move the state to Modified. TestCases is
 * built lazily and hooked to FixupTestCases, which assigns or clears Type on the affected test
 * cases and logs additions and removals while tracking. The OnDeserializing and OnDeserialized
 * callbacks bracket reading, suspending fixup during it and enabling tracking after it.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestCase))]
    public class TestCaseType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestCaseTypeId
        {
            get { return _testCaseTypeId; }
            set
            {
                if (_testCaseTypeId != value)
                {
                    // With tracking on, a type loaded as Unchanged throws when its id changes from
                    // 4 to 9; an Added type is exempt, and an unchanged value never reaches this
                    // check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestCaseTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseTypeId = value;
                    OnPropertyChanged("TestCaseTypeId");
                }
            }
        }
        private int _testCaseTypeId;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    // Stores the replaced name before the assignment destroys it.
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<TestCase> TestCases
        {
            get
            {
                // Lazy creation keeps reads from ever returning null, and the fixup subscription
                // added here covers every later add or remove.
                if (_testCases == null)
                {
                    _testCases = new TrackableCollection<TestCase>();
                    _testCases.CollectionChanged += FixupTestCases;
                }
                return _testCases;
            }
            set
            {
                if (!ReferenceEquals(_testCases, value))
                {
                    // Whole-collection replacement is only permitted while untracked; tracked
                    // entities must change membership item by item.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moving the handler means only the current collection drives fixup; items
                    // that come with the new collection are not fixed up by this assignment.
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged -= FixupTestCases;
                    }
                    _testCases = value;
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged += FixupTestCases;
                    }
                    OnNavigationPropertyChanged("TestCases");
                }
            }
        }
        private TrackableCollection<TestCase> _testCases;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are preserved; any other state, Unchanged for instance,
            // becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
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
                // Lazily created; the setter re-subscribes HandleObjectStateChanging on a
                // replacement tracker so deletion still clears TestCases.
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
            // Entering Deleted clears TestCases so no test case stays grouped under a deleted
            // type.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set ahead of member assignment so FixupTestCases ignores the serializer filling the
            // collection.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once reading is complete, fixup resumes and tracking is turned on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            TestCases.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Ignored during deserialization, so populating the collection from serialized data
            // modifies no test case and records nothing.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestCase item in e.NewItems)
                {
                    // Each new item gets this type; with tracking on, an untracked test case
                    // starts tracking, then the addition is recorded.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestCases", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestCase item in e.OldItems)
                {
                    // Type is cleared only while it still references this type, so an item already
                    // moved elsewhere keeps its new type.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestCases", item);
                    }
                }
            }
        }

        #endregion
    }
}
