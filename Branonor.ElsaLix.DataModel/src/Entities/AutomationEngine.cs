/*
 * Models an integer-keyed engine entity that owns TestCases and TestRuns and keeps each member's
 * AutomationEngine property pointing back at it. Every change to either collection raises
 * CollectionChanged, which the Fixup handlers turn into back-reference writes. Once tracking is
 * enabled, they also record additions or removals on this entity's ObjectChangeTracker. The
 * tracker also gates edits: with tracking enabled the key may change only in the Added state and
 * neither collection may be replaced, and a move to Deleted empties both collections. Serializer
 * callbacks mute fixup while the object loads and enable tracking when it finishes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the DataContractSerializer write each instance once and refer back to it,
    /// so shared or cyclic graphs keep their identity; the KnownType entries name the element types
    /// of the two collections.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestRun))]
    public class AutomationEngine : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: assigning the current value does nothing, and a different value throws
        /// when tracking is enabled unless the state is Added. For example, a tracked engine in
        /// Modified state cannot go from 5 to 6.
        /// </summary>
        [DataMember]
        public int AutomationEngineId
        {
            get { return _automationEngineId; }
            set
            {
                if (_automationEngineId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AutomationEngineId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _automationEngineId = value;
                    OnPropertyChanged("AutomationEngineId");
                }
            }
        }
        private int _automationEngineId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<TestCase> TestCases
        {
            // Never returns null: the first read creates an empty collection already wired to
            // FixupTestCases, so items added through it always get their back-reference.
            get
            {
                if (_testCases == null)
                {
                    _testCases = new TrackableCollection<TestCase>();
                    _testCases.CollectionChanged += FixupTestCases;
                }
                return _testCases;
            }
            set
            {
                // Re-assigning the same instance is a no-op. Any other instance is refused while
                // tracking is enabled, because a swap raises no per-item CollectionChanged and so
                // would leave nothing recorded.
                if (!ReferenceEquals(_testCases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged -= FixupTestCases;
                    }
                    // Items already in the assigned collection get no back-reference write, since
                    // only later changes reach FixupTestCases; null is accepted and the next read
                    // creates a fresh collection.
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

        /// <summary>
        /// Reading ChangeTracker creates one if needed. Added and Deleted are left as they are, so
        /// a pending insert or delete is not turned into an update; any other state becomes
        /// Modified.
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

        /// <summary>
        /// The setter moves the ObjectStateChanging subscription from the old tracker to the new
        /// one, so deletion handling follows whichever tracker is attached, including one set
        /// during deserialization. Null is replaced by a new tracker on the next read.
        /// </summary>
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
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the two serializer callbacks below. While it is set, both fixup
        /// handlers return at once, so items the serializer loads get no back-reference writes or
        /// change records.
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
            // The flag is cleared before tracking is switched on, so every deserialized engine
            // ends up tracked with fixup active.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Runs when the tracker moves to Deleted; it reads through the getters, so a collection
        /// never touched is created and then emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TestCases.Clear();
            TestRuns.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// An event can carry both NewItems and OldItems, and in that case new items are processed
        /// first.
        /// </summary>
        private void FixupTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestCase item in e.NewItems)
                {
                    item.AutomationEngine = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A tracked engine makes an untracked child start tracking before
                        // recording the addition under the name TestCases; an untracked engine
                        // only sets the back-reference.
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
                    // Clear the link only if it still points here. A case already moved to engine
                    // B keeps B when it later leaves this engine's collection, though the removal
                    // is still recorded when tracking is on.
                    if (ReferenceEquals(item.AutomationEngine, this))
                    {
                        item.AutomationEngine = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestCases", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for TestRuns, writing TestRun.AutomationEngine and recording under the name
        /// TestRuns.
        /// </summary>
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
                    item.AutomationEngine = this;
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
                    if (ReferenceEquals(item.AutomationEngine, this))
                    {
                        item.AutomationEngine = null;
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
}
