/*
 * Holds a tracked parent that owns two child collections, Configurations and TestSets, and keeps
 * each child's back reference (Set or TestConfigurationSet) pointing at the object whose
 * collection holds it. Both collections are created lazily with a CollectionChanged handler
 * attached. Each add or remove goes through FixupConfigurations or FixupTestSets, which set or
 * clear the child's reference, start tracking new children and log the membership change on this
 * object's ChangeTracker. Whole collections can be replaced only while tracking is off, and
 * deleting the object empties both. The handlers do nothing during deserialization, and tracking
 * switches on once the serializer finishes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestConfiguration))]
    [KnownType(typeof(TestSet))]
    public class TestConfigurationSet : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestConfigurationSetId
        {
            get { return _testConfigurationSetId; }
            set
            {
                // Equal values return at once, so reassigning the current key never throws.
                if (_testConfigurationSetId != value)
                {
                    // The key is locked once tracking is on, unless the entity is still Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestConfigurationSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testConfigurationSetId = value;
                    OnPropertyChanged("TestConfigurationSetId");
                }
            }
        }
        private int _testConfigurationSetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<TestConfiguration> Configurations
        {
            get
            {
                // Lazily built, so callers always get a collection with the fixup handler already
                // attached.
                if (_configurations == null)
                {
                    _configurations = new TrackableCollection<TestConfiguration>();
                    _configurations.CollectionChanged += FixupConfigurations;
                }
                return _configurations;
            }
            set
            {
                if (!ReferenceEquals(_configurations, value))
                {
                    // Swapping the whole collection would bypass per-item fixup, so it is refused
                    // while tracking; untracked code and the serializer may still replace it.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_configurations != null)
                    {
                        // The handler moves from the old collection to the new one, so edits to
                        // the discarded collection no longer reach this object.
                        _configurations.CollectionChanged -= FixupConfigurations;
                    }
                    _configurations = value;
                    if (_configurations != null)
                    {
                        _configurations.CollectionChanged += FixupConfigurations;
                    }
                    // Replacing the collection changes neither the children's back references nor
                    // the tracker's records; it only notifies listeners.
                    OnNavigationPropertyChanged("Configurations");
                }
            }
        }
        private TrackableCollection<TestConfiguration> _configurations;

        [DataMember]
        public TrackableCollection<TestSet> TestSets
        {
            get
            {
                if (_testSets == null)
                {
                    _testSets = new TrackableCollection<TestSet>();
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged -= FixupTestSets;
                    }
                    _testSets = value;
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged += FixupTestSets;
                    }
                    OnNavigationPropertyChanged("TestSets");
                }
            }
        }
        private TrackableCollection<TestSet> _testSets;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: setting the key on an Added entity leaves it Added, and a Deleted one stays
            // Deleted; any other state becomes Modified.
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
                // Each lazily created tracker is paired with the delete handler right away.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving the subscription means only the current tracker's move to Deleted empties
                // the child collections.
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
                // When this object is deleted, both child collections are emptied.
                ClearNavigationProperties();
            }
        }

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
            // Fixups resume and tracking starts only after every member is populated, so
            // deserialized values are not logged as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Configurations.Clear();
            TestSets.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupConfigurations(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items added by the serializer already carry their back reference, so no fixup runs
            // until deserialization completes.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestConfiguration item in e.NewItems)
                {
                    // Points the child at this set, even if it was linked to another set before.
                    item.Set = this;
                    // Tracking is started on the child and the addition is logged only when this
                    // object is tracked; an untracked parent sets just the back reference.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Configurations", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestConfiguration item in e.OldItems)
                {
                    // The reference is cleared only if it still points here. Example: after a
                    // configuration is added to set B, its Set is B, so when set A later reports
                    // its removal the link to B stays.
                    if (ReferenceEquals(item.Set, this))
                    {
                        item.Set = null;
                    }
                    // Removal only detaches and logs the child; unlike ParameterValues in
                    // TestConfigurationSetParameter, a removed configuration is not marked
                    // deleted.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Configurations", item);
                    }
                }
            }
        }

        /// <summary>
        /// Works like FixupConfigurations, but for TestSets, using each item's TestConfigurationSet
        /// property as the back reference.
        /// </summary>
        private void FixupTestSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // The loop casts each new item to TestSet, so the collection's element type is
                // what makes the cast hold.
                foreach (TestSet item in e.NewItems)
                {
                    // Links the test set back to this object, replacing any earlier link.
                    item.TestConfigurationSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Logged under the same name that the removal branch uses, so the tracker
                        // can match the addition with a later removal.
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSets", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestSet item in e.OldItems)
                {
                    // Checked like the Configurations case, so a test set that already points to
                    // another set keeps that link.
                    if (ReferenceEquals(item.TestConfigurationSet, this))
                    {
                        item.TestConfigurationSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removing a test set only logs the removal; the item's own state is left
                        // unchanged.
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSets", item);
                    }
                }
            }
        }

        #endregion
    }
}
