/*
 * Defines a change-tracked entity for a named custom property value that belongs to one list. It
 * can also point at a dependent list and at a parent value, and it holds collections of data-sync
 * mappings, test configuration parameter values, dependent, parent and child values. Scalar
 * setters record the old value with the ChangeTracker and mark the object Modified. Reference
 * setters and collection-change handlers run Fixup methods that keep the other end of each
 * association and the matching foreign-key property in step. Serialization callbacks switch this
 * fixup off while an object graph is being rebuilt and turn change tracking on afterwards. A move
 * to the Deleted state detaches every association.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the serializer keep object identity, so the back-references between
    /// values, lists and mappings (for example a child's ParentValue pointing back at a parent
    /// whose ChildValues holds the child) serialize as a graph instead of recursing; the KnownType
    /// entries let those related types appear in the stream.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomPropertyList))]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomPropertyValue))]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DataSyncCustomPropertyValueMapping))]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TestConfigurationParameterValue))]
    public class CustomPropertyValue : Entity, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Backing fields for the scalar columns. The three ids ending in ListId or ValueId mirror
        /// the navigation references below, and the Fixup methods keep the two in agreement outside
        /// deserialization.
        /// </summary>
        private int _customPropertyValueId;
        private int _customPropertyListId;
        private string _name;
        private bool _isActive;
        private bool _isDeleted;
        private int? _dependentCustomPropertyListId;
        private int? _parentCustomPropertyValueId;
        /// <summary>
        /// Navigation backing fields; the collection fields stay null until their property getter
        /// first runs and creates and wires them.
        /// </summary>
        private CustomPropertyList _list;
        private TrackableCollection<DataSyncCustomPropertyValueMapping> _dataSyncMappings;
        private CustomPropertyList _dependentList;
        private TrackableCollection<TestConfigurationParameterValue> _testConfigurationParameterValues;
        private TrackableCollection<CustomPropertyValue> _dependentValues;
        private TrackableCollection<CustomPropertyValue> _parentValues;
        private TrackableCollection<CustomPropertyValue> _childValues;
        private CustomPropertyValue _parentValue;
        #endregion
        #region Primitive Properties
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomPropertyValueId
        {
            get
            {
                return _customPropertyValueId;
            }
            set
            {
                // Equal assignments return early, so setting the same id raises no event and does
                // not touch the tracker state.
                if (_customPropertyValueId != value)
                {
                    // The key may only change while tracking is off or the object is still Added;
                    // for example, setting 5 on a tracked Unchanged object that has id 3 throws,
                    // and the key's old value is never recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CustomPropertyValueId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _customPropertyValueId = value;
                    OnPropertyChanged("CustomPropertyValueId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomPropertyListId
        {
            get
            {
                return _customPropertyListId;
            }
            set
            {
                if (_customPropertyListId != value)
                {
                    // The old id is handed to RecordOriginalValue before anything changes, so the
                    // tracker receives the pre-change value even though List may be cleared next.
                    ChangeTracker.RecordOriginalValue("CustomPropertyListId", _customPropertyListId);
                    if (!IsDeserializing)
                    {
                        // If List is the list with id 5 and the id is set to 7, List is set to
                        // null first so the reference cannot contradict the new key; FixupList
                        // then drops this object from list 5's Values, and only afterwards does
                        // the field become 7.
                        if (List != null && List.CustomPropertyListId != value)
                        {
                            List = null;
                        }
                    }
                    _customPropertyListId = value;
                    OnPropertyChanged("CustomPropertyListId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String inequality here compares contents, so replacing "A" with a distinct "A"
                // instance is ignored, while null to "" counts as a change and marks the object
                // Modified.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                if (_isDeleted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? DependentCustomPropertyListId
        {
            get
            {
                return _dependentCustomPropertyListId;
            }
            set
            {
                if (_dependentCustomPropertyListId != value)
                {
                    ChangeTracker.RecordOriginalValue("DependentCustomPropertyListId", _dependentCustomPropertyListId);
                    // Skipped during deserialization so that the reference and key read from the
                    // stream are not cleared against each other while the graph is only partly
                    // built.
                    if (!IsDeserializing)
                    {
                        // Clearing DependentList runs FixupDependentList, which sets this property
                        // to null in a nested call. Tracing 5 to 7: the nested call records 5 and
                        // sets null, then this outer call stores 7, so 7 is the final value.
                        if (DependentList != null && DependentList.CustomPropertyListId != value)
                        {
                            DependentList = null;
                        }
                    }
                    _dependentCustomPropertyListId = value;
                    OnPropertyChanged("DependentCustomPropertyListId");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? ParentCustomPropertyValueId
        {
            get
            {
                return _parentCustomPropertyValueId;
            }
            set
            {
                if (_parentCustomPropertyValueId != value)
                {
                    ChangeTracker.RecordOriginalValue("ParentCustomPropertyValueId", _parentCustomPropertyValueId);
                    if (!IsDeserializing)
                    {
                        // Same pattern as the list keys: a ParentValue whose id differs from the
                        // new value is detached, and FixupParentValue removes this object from the
                        // old parent's ChildValues before the new id is stored.
                        if (ParentValue != null && ParentValue.CustomPropertyValueId != value)
                        {
                            ParentValue = null;
                        }
                    }
                    _parentCustomPropertyValueId = value;
                    OnPropertyChanged("ParentCustomPropertyValueId");
                }
            }
        }

        #endregion
        #region Navigation Properties
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomPropertyList List
        {
            get
            {
                return _list;
            }
            set
            {
                // Compares references, not contents, so assigning a different instance of the same
                // list still runs fixup and moves this object between the two Values collections.
                if (!ReferenceEquals(_list, value))
                {
                    // The previous reference is captured before the field is overwritten, because
                    // FixupList needs both the old list (to remove this object) and the new one
                    // (read through List).
                    var previousValue = _list;
                    _list = value;
                    FixupList(previousValue);
                    // Navigation changes use OnNavigationPropertyChanged, which raises
                    // PropertyChanged without changing the tracker state; a state change comes
                    // only through the key property that fixup sets.
                    OnNavigationPropertyChanged("List");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<DataSyncCustomPropertyValueMapping> DataSyncMappings
        {
            get
            {
                // Created lazily on first read and hooked to FixupDataSyncMappings at once, so
                // every add or remove made through this collection runs the fixup.
                if (_dataSyncMappings == null)
                {
                    _dataSyncMappings = new TrackableCollection<DataSyncCustomPropertyValueMapping>();
                    _dataSyncMappings.CollectionChanged += FixupDataSyncMappings;
                }
                return _dataSyncMappings;
            }
            set
            {
                if (!ReferenceEquals(_dataSyncMappings, value))
                {
                    // Swapping a whole collection is only allowed while tracking is off, such as
                    // during graph construction; a tracked object must be changed through Add and
                    // Remove so each item is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_dataSyncMappings != null)
                    {
                        _dataSyncMappings.CollectionChanged -= FixupDataSyncMappings;
                        // Each item's HandleCascadeDelete is unsubscribed from this object's
                        // ObjectStateChanging here and subscribed for the items of the new
                        // collection below. The subscriptions therefore follow whichever
                        // collection is current, as FixupDataSyncMappings also does for single
                        // adds and removes.
                        foreach (var item in _dataSyncMappings)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _dataSyncMappings = value;
                    if (_dataSyncMappings != null)
                    {
                        _dataSyncMappings.CollectionChanged += FixupDataSyncMappings;
                        foreach (var item in _dataSyncMappings)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("DataSyncMappings");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomPropertyList DependentList
        {
            get
            {
                return _dependentList;
            }
            set
            {
                if (!ReferenceEquals(_dependentList, value))
                {
                    var previousValue = _dependentList;
                    _dependentList = value;
                    FixupDependentList(previousValue);
                    OnNavigationPropertyChanged("DependentList");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<TestConfigurationParameterValue> TestConfigurationParameterValues
        {
            get
            {
                if (_testConfigurationParameterValues == null)
                {
                    _testConfigurationParameterValues = new TrackableCollection<TestConfigurationParameterValue>();
                    _testConfigurationParameterValues.CollectionChanged += FixupTestConfigurationParameterValues;
                }
                return _testConfigurationParameterValues;
            }
            set
            {
                if (!ReferenceEquals(_testConfigurationParameterValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // Unlike DataSyncMappings, only the collection-changed handler is moved here;
                    // no per-item subscription is made for these items.
                    if (_testConfigurationParameterValues != null)
                    {
                        _testConfigurationParameterValues.CollectionChanged -= FixupTestConfigurationParameterValues;
                    }
                    _testConfigurationParameterValues = value;
                    if (_testConfigurationParameterValues != null)
                    {
                        _testConfigurationParameterValues.CollectionChanged += FixupTestConfigurationParameterValues;
                    }
                    OnNavigationPropertyChanged("TestConfigurationParameterValues");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<CustomPropertyValue> DependentValues
        {
            get
            {
                if (_dependentValues == null)
                {
                    _dependentValues = new TrackableCollection<CustomPropertyValue>();
                    _dependentValues.CollectionChanged += FixupDependentValues;
                }
                return _dependentValues;
            }
            set
            {
                if (!ReferenceEquals(_dependentValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_dependentValues != null)
                    {
                        _dependentValues.CollectionChanged -= FixupDependentValues;
                    }
                    _dependentValues = value;
                    if (_dependentValues != null)
                    {
                        _dependentValues.CollectionChanged += FixupDependentValues;
                    }
                    OnNavigationPropertyChanged("DependentValues");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<CustomPropertyValue> ParentValues
        {
            get
            {
                if (_parentValues == null)
                {
                    _parentValues = new TrackableCollection<CustomPropertyValue>();
                    _parentValues.CollectionChanged += FixupParentValues;
                }
                return _parentValues;
            }
            set
            {
                if (!ReferenceEquals(_parentValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_parentValues != null)
                    {
                        _parentValues.CollectionChanged -= FixupParentValues;
                    }
                    _parentValues = value;
                    if (_parentValues != null)
                    {
                        _parentValues.CollectionChanged += FixupParentValues;
                    }
                    OnNavigationPropertyChanged("ParentValues");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<CustomPropertyValue> ChildValues
        {
            get
            {
                if (_childValues == null)
                {
                    _childValues = new TrackableCollection<CustomPropertyValue>();
                    _childValues.CollectionChanged += FixupChildValues;
                }
                return _childValues;
            }
            set
            {
                if (!ReferenceEquals(_childValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_childValues != null)
                    {
                        _childValues.CollectionChanged -= FixupChildValues;
                    }
                    _childValues = value;
                    if (_childValues != null)
                    {
                        _childValues.CollectionChanged += FixupChildValues;
                    }
                    OnNavigationPropertyChanged("ChildValues");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CustomPropertyValue ParentValue
        {
            get
            {
                return _parentValue;
            }
            set
            {
                if (!ReferenceEquals(_parentValue, value))
                {
                    var previousValue = _parentValue;
                    _parentValue = value;
                    FixupParentValue(previousValue);
                    OnNavigationPropertyChanged("ParentValue");
                }
            }
        }

        #endregion
        #region INotifyPropertyChanged

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Any scalar change moves an Unchanged object to Modified, while Added and Deleted are
            // kept, so a new object stays an insert and a deleted one stays a delete.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                // The interface event is implemented explicitly and stored in the private
                // _propertyChanged, so handlers attach through INotifyPropertyChanged and the
                // On... methods raise them.
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        #endregion
        #region ChangeTracking

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, so any setter or fixup that touches ChangeTracker gets a
                // tracker. Its state-change handler is attached first, before any cascade handlers
                // that FixupDataSyncMappings later adds to the same event.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the delete handler off the old tracker and onto the
                // new one. A null tracker is allowed here, and the getter then builds a fresh one
                // on next access.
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
            // Only a change to Deleted reacts; the associations are torn down before the state
            // change completes.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only by the two serialization callbacks below; while true, every Fixup method
        /// returns at once and the key setters skip their reference checks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only once the whole graph has been read, so the values restored
            // from the stream are not recorded as changes; from then on, the collection setters
            // throw.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment or Clear goes through a setter or collection handler, so the other
            // side of every association is updated too. The collection getters create empty
            // collections if none exist yet, so Clear is safe on untouched ones.
            List = null;
            DataSyncMappings.Clear();
            DependentList = null;
            TestConfigurationParameterValues.Clear();
            DependentValues.Clear();
            ParentValues.Clear();
            ChildValues.Clear();
            ParentValue = null;
        }

        #endregion
        #region Association Fixup
    
        private void FixupList(CustomPropertyList previousValue)
        {
            // Returning early during deserialization leaves both sides exactly as the stream
            // supplies them.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks stop the two sides from endlessly re-adding each other, because
            // Values' own handler may set List back to this object's list.
            if (previousValue != null && previousValue.Values.Contains(this))
            {
                previousValue.Values.Remove(this);
            }
    
            if (List != null)
            {
                if (!List.Values.Contains(this))
                {
                    List.Values.Add(this);
                }
                // When List becomes null there is no else branch, so CustomPropertyListId keeps
                // its last value; the dependent and parent fixups below do clear their keys.
                CustomPropertyListId = List.CustomPropertyListId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the current reference, the association has been
                // set back to its original, so the entry is removed. Otherwise the previous
                // reference is recorded; for example A to B records A, and B back to A then
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("List")
                    && ChangeTracker.OriginalValues["List"] == List)
                {
                    ChangeTracker.OriginalValues.Remove("List");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("List", previousValue);
                }
                // A related object that is newly attached to a tracked object has tracking started
                // too, so edits made through it are also recorded.
                if (List != null && !List.ChangeTracker.ChangeTrackingEnabled)
                {
                    List.StartTracking();
                }
            }
        }
    
        private void FixupDependentList(CustomPropertyList previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.DependentUponValues.Contains(this))
            {
                previousValue.DependentUponValues.Remove(this);
            }
    
            if (DependentList != null)
            {
                if (!DependentList.DependentUponValues.Contains(this))
                {
                    DependentList.DependentUponValues.Add(this);
                }
                // The key is copied from the attached list, so DependentList set to list 9 makes
                // DependentCustomPropertyListId 9 through its setter, which records the old key
                // and marks this object Modified.
                DependentCustomPropertyListId = DependentList.CustomPropertyListId;
            }
            else if (!skipKeys)
            {
                // Detaching the dependent list clears the nullable key as well, unless the caller
                // passes skipKeys as true.
                DependentCustomPropertyListId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DependentList")
                    && ChangeTracker.OriginalValues["DependentList"] == DependentList)
                {
                    ChangeTracker.OriginalValues.Remove("DependentList");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DependentList", previousValue);
                }
                if (DependentList != null && !DependentList.ChangeTracker.ChangeTrackingEnabled)
                {
                    DependentList.StartTracking();
                }
            }
        }
    
        private void FixupParentValue(CustomPropertyValue previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ChildValues.Contains(this))
            {
                previousValue.ChildValues.Remove(this);
            }
    
            if (ParentValue != null)
            {
                if (!ParentValue.ChildValues.Contains(this))
                {
                    ParentValue.ChildValues.Add(this);
                }
                // Copies the parent's id into ParentCustomPropertyValueId; if the parent is new
                // and still has id 0, the key becomes 0 until the parent's id is assigned.
                ParentCustomPropertyValueId = ParentValue.CustomPropertyValueId;
            }
            else if (!skipKeys)
            {
                ParentCustomPropertyValueId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ParentValue")
                    && ChangeTracker.OriginalValues["ParentValue"] == ParentValue)
                {
                    ChangeTracker.OriginalValues.Remove("ParentValue");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ParentValue", previousValue);
                }
                if (ParentValue != null && !ParentValue.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParentValue.StartTracking();
                }
            }
        }
    
        private void FixupDataSyncMappings(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DataSyncCustomPropertyValueMapping item in e.NewItems)
                {
                    // Setting the mapping's back-reference lets the mapping's own fixup run; this
                    // handler does not check whether the item already points here.
                    item.CustomPropertyValue = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DataSyncMappings", item);
                    }
                    // The mapping's HandleCascadeDelete is subscribed whether or not tracking is
                    // on, so it is told of this object's state changes, including a move to
                    // Deleted.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DataSyncCustomPropertyValueMapping item in e.OldItems)
                {
                    if (ReferenceEquals(item.CustomPropertyValue, this))
                    {
                        item.CustomPropertyValue = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DataSyncMappings", item);
                        // With tracking on, a removed mapping that existed before is marked
                        // deleted, while one that is still Added is only removed. Example:
                        // clearing two mappings, one loaded and one new, marks only the loaded
                        // one.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Undoes the subscription made on add, so a removed mapping no longer receives
                    // this object's state changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupTestConfigurationParameterValues(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.NewItems)
                {
                    // Adding an item sets its CustomPropertyValue to this object; removal below
                    // only clears the item's link and records it, with no delete marking as for
                    // mappings.
                    item.CustomPropertyValue = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestConfigurationParameterValues", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestConfigurationParameterValue item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another value keeps its new owner.
                    if (ReferenceEquals(item.CustomPropertyValue, this))
                    {
                        item.CustomPropertyValue = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestConfigurationParameterValues", item);
                    }
                }
            }
        }
    
        private void FixupDependentValues(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CustomPropertyValue item in e.NewItems)
                {
                    // DependentValues and ParentValues mirror each other as a many-to-many pair.
                    // When this object adds X, X.ParentValues gets this object, and X's handler
                    // finds this object's DependentValues already containing X, which ends the
                    // recursion.
                    if (!item.ParentValues.Contains(this))
                    {
                        item.ParentValues.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DependentValues", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CustomPropertyValue item in e.OldItems)
                {
                    // Removal is mirrored the same way, and the Contains check stops a second
                    // removal when the other side's handler calls back.
                    if (item.ParentValues.Contains(this))
                    {
                        item.ParentValues.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DependentValues", item);
                    }
                }
            }
        }
    
        private void FixupParentValues(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CustomPropertyValue item in e.NewItems)
                {
                    // The inverse of FixupDependentValues: adding X here puts this object into
                    // X.DependentValues, which returns at once because X is already in
                    // ParentValues.
                    if (!item.DependentValues.Contains(this))
                    {
                        item.DependentValues.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParentValues", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CustomPropertyValue item in e.OldItems)
                {
                    if (item.DependentValues.Contains(this))
                    {
                        item.DependentValues.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParentValues", item);
                    }
                }
            }
        }
    
        private void FixupChildValues(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CustomPropertyValue item in e.NewItems)
                {
                    // Assigning ParentValue runs FixupParentValue on the child, which finds the
                    // child already in ChildValues, adds nothing, and copies this object's id into
                    // the child's ParentCustomPropertyValueId.
                    item.ParentValue = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ChildValues", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CustomPropertyValue item in e.OldItems)
                {
                    // The link is cleared only if the child still points here; setting ParentValue
                    // to null then sets its ParentCustomPropertyValueId to null through
                    // FixupParentValue.
                    if (ReferenceEquals(item.ParentValue, this))
                    {
                        item.ParentValue = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ChildValues", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Being const, this value is built into any code that reads it at compile time, so
        /// changing it needs that code recompiled.
        /// </summary>
        public const string ARTIFACT_PREFIX = "PV";
    }
}
