/*
 * Represents a tracked row keyed by two integers, TestConfigurationSetId and TestCaseParameterId,
 * that owns a collection of TestConfigurationParameterValue children. Adding a child through
 * ParameterValues points its SetParameter at this object, starts its tracking, logs the addition
 * and subscribes the child's HandleCascadeDelete to this object's ObjectStateChanging, so the
 * child is deleted along with this object. Removing a child undoes the link and, when tracking is
 * on and the child is not Added, marks it deleted. Deleting this object also empties the
 * collection, and fixups are skipped while the serializer fills the object.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestConfigurationParameterValue))]
    public class TestConfigurationSetParameter : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TestConfigurationSetId
        {
            get { return _testConfigurationSetId; }
            set
            {
                // Both parts of the key follow one rule: no-op on an equal value, otherwise an
                // exception unless tracking is off or the entity is Added.
                if (_testConfigurationSetId != value)
                {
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

        [DataMember]
        public int TestCaseParameterId
        {
            get { return _testCaseParameterId; }
            set
            {
                // The second part of the key is guarded exactly like TestConfigurationSetId.
                if (_testCaseParameterId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestCaseParameterId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseParameterId = value;
                    OnPropertyChanged("TestCaseParameterId");
                }
            }
        }
        private int _testCaseParameterId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<TestConfigurationParameterValue> ParameterValues
        {
            get
            {
                if (_parameterValues == null)
                {
                    // A new lazily made collection is empty, so there are no cascade handlers to
                    // subscribe here.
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
                    // The cascade handlers of items in the outgoing collection are removed, so
                    // children of a replaced collection are no longer deleted with this object.
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged -= FixupParameterValues;
                        foreach (TestConfigurationParameterValue item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _parameterValues = value;
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged += FixupParameterValues;
                        // Items already inside the assigned collection raise no CollectionChanged,
                        // so their cascade handlers are subscribed here rather than in the fixup.
                        foreach (TestConfigurationParameterValue item in _parameterValues)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ParameterValues");
                }
            }
        }
        private TrackableCollection<TestConfigurationParameterValue> _parameterValues;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A key edit changes the state to Modified only if the entity is neither Added nor
            // Deleted.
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
                // The tracker created here is the one whose ObjectStateChanging the children's
                // cascade handlers attach to.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Only HandleObjectStateChanging moves to a replacement tracker; children's
                // cascade handlers stay on the tracker they were first subscribed to.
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
                // Reaching Deleted empties ParameterValues.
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
            // Tracking starts only after deserialization completes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            ParameterValues.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupParameterValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, so this handler neither relinks children that arrive
            // with the serializer nor subscribes them for cascade delete.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.NewItems)
                {
                    // Points the child at this object, whatever it pointed to before.
                    item.SetParameter = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParameterValues", item);
                    }
                    // Subscribed whether or not tracking is on, once per add, so an item added
                    // twice is subscribed twice.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.OldItems)
                {
                    // Only a child that still points here loses its back reference.
                    if (ReferenceEquals(item.SetParameter, this))
                    {
                        item.SetParameter = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParameterValues", item);
                        // Removing a tracked child deletes it, while a child still in the Added
                        // state is only detached. Example: a child in any other state, once
                        // removed from the list, is passed to MarkAsDeleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribed even with tracking off, so a removed child is no longer deleted
                    // along with this object.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
