/*
 * Defines a serializable, change-tracked entity for a workflow transition role type. It holds a
 * key, a name, an active flag and seven collections of role entities that point back to it. Scalar
 * setters report each change through OnPropertyChanged, which raises PropertyChanged and moves the
 * tracker state to Modified unless the state is Added or Deleted. Each collection is created on
 * first read and bound to a fixup handler. The handler sets or clears the item's back-reference,
 * starts tracking the item, records the addition or removal with this object's
 * ObjectChangeTracker, and hooks the item's HandleCascadeDelete to that tracker. A move to Deleted
 * clears every collection, and deserialization mutes the fixup handlers until it ends and then
 * switches tracking on.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer to it
    /// by id after that, so the cycle formed by an item's Type or RoleType pointing back here can
    /// be serialized. The KnownType entries let the serializer accept the seven role types that
    /// appear in the collections below.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.WorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.RequirementWorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.TaskWorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.ReleaseWorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.TestCaseWorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.DocumentWorkflowTransitionRole))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Branonor.ElsaLix.DataModel.RiskWorkflowTransitionRole))]
    public class WorkflowTransitionRoleType : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        #region Enums

        /// <summary>
        /// No member has the value 0, so default(WorkflowTransitionRoleTypeEnum), or a field of
        /// this type that is never assigned, holds a value that matches neither Execute nor Notify.
        /// </summary>
        public enum WorkflowTransitionRoleTypeEnum
        {
            Execute = 1,
            Notify = 2
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Key property. Assigning the current value does nothing. A real change throws
        /// InvalidOperationException while ChangeTrackingEnabled is true and the state is anything
        /// but Added, for example on a Modified object. Unlike Name and IsActive, it calls
        /// RecordOriginalValue for no earlier value, so the tracker keeps no previous key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkflowTransitionRoleTypeId
        {
            get
            {
                return _workflowTransitionRoleTypeId;
            }
            set
            {
                if (_workflowTransitionRoleTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'WorkflowTransitionRoleTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Reached only when tracking is off or the object is Added, and
                    // OnPropertyChanged leaves an Added object in Added, so a new object can still
                    // receive its key before it is saved.
                    _workflowTransitionRoleTypeId = value;
                    OnPropertyChanged("WorkflowTransitionRoleTypeId");
                }
            }
        }
        private int _workflowTransitionRoleTypeId;
    
        /// <summary>
        /// The old value is handed to RecordOriginalValue before the field is overwritten; swapping
        /// those two lines would record the new value as the original. The != on strings compares
        /// by value, so assigning an equal string records nothing and raises no event.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        /// <summary>
        /// Same pattern as Name. For example, on an object in neither Added nor Deleted, setting
        /// IsActive from true to false records true as the original value, stores false, and
        /// OnPropertyChanged moves the state to Modified.
        /// </summary>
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
        private bool _isActive;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The collection is created on first read, and its CollectionChanged is bound to
        /// FixupIncidentWorkflowTransitionRoles at that point. Reading the property therefore never
        /// returns null, and items added to the returned collection pass through the fixup handler.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.WorkflowTransitionRole> IncidentWorkflowTransitionRoles
        {
            get
            {
                if (_incidentWorkflowTransitionRoles == null)
                {
                    _incidentWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.WorkflowTransitionRole>();
                    _incidentWorkflowTransitionRoles.CollectionChanged += FixupIncidentWorkflowTransitionRoles;
                }
                return _incidentWorkflowTransitionRoles;
            }
            // Replacing the whole collection is allowed only while tracking is off. Assigning the
            // instance already held is ignored. The old collection's CollectionChanged and each
            // old item's cascade-delete subscription are removed before the swap, so the tracker
            // stops calling back into items of the discarded collection.
            set
            {
                if (!ReferenceEquals(_incidentWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_incidentWorkflowTransitionRoles != null)
                    {
                        _incidentWorkflowTransitionRoles.CollectionChanged -= FixupIncidentWorkflowTransitionRoles;
                        foreach (var item in _incidentWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // Assigning null is accepted here; the getter then creates a fresh empty
                    // collection on the next read.
                    _incidentWorkflowTransitionRoles = value;
                    if (_incidentWorkflowTransitionRoles != null)
                    {
                        _incidentWorkflowTransitionRoles.CollectionChanged += FixupIncidentWorkflowTransitionRoles;
                        foreach (var item in _incidentWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Raises PropertyChanged only and leaves the tracker state untouched, unlike
                    // the scalar setters, which go through OnPropertyChanged.
                    OnNavigationPropertyChanged("IncidentWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.WorkflowTransitionRole> _incidentWorkflowTransitionRoles;
    
        /// <summary>
        /// Same lazy creation and setter rewiring as IncidentWorkflowTransitionRoles, bound to
        /// FixupRequirementWorkflowTransitionRoles for items of type
        /// RequirementWorkflowTransitionRole.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.RequirementWorkflowTransitionRole> RequirementWorkflowTransitionRoles
        {
            get
            {
                if (_requirementWorkflowTransitionRoles == null)
                {
                    _requirementWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.RequirementWorkflowTransitionRole>();
                    _requirementWorkflowTransitionRoles.CollectionChanged += FixupRequirementWorkflowTransitionRoles;
                }
                return _requirementWorkflowTransitionRoles;
            }
            set
            {
                // ReferenceEquals skips only the identical instance. A different collection
                // holding the same items still goes through the full unhook and rehook.
                if (!ReferenceEquals(_requirementWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_requirementWorkflowTransitionRoles != null)
                    {
                        _requirementWorkflowTransitionRoles.CollectionChanged -= FixupRequirementWorkflowTransitionRoles;
                        foreach (var item in _requirementWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _requirementWorkflowTransitionRoles = value;
                    if (_requirementWorkflowTransitionRoles != null)
                    {
                        _requirementWorkflowTransitionRoles.CollectionChanged += FixupRequirementWorkflowTransitionRoles;
                        foreach (var item in _requirementWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("RequirementWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.RequirementWorkflowTransitionRole> _requirementWorkflowTransitionRoles;
    
        /// <summary>
        /// Lazily created task role collection, wired to FixupTaskWorkflowTransitionRoles in the
        /// getter and again after each replacement in the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.TaskWorkflowTransitionRole> TaskWorkflowTransitionRoles
        {
            get
            {
                if (_taskWorkflowTransitionRoles == null)
                {
                    _taskWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.TaskWorkflowTransitionRole>();
                    _taskWorkflowTransitionRoles.CollectionChanged += FixupTaskWorkflowTransitionRoles;
                }
                return _taskWorkflowTransitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_taskWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_taskWorkflowTransitionRoles != null)
                    {
                        _taskWorkflowTransitionRoles.CollectionChanged -= FixupTaskWorkflowTransitionRoles;
                        foreach (var item in _taskWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _taskWorkflowTransitionRoles = value;
                    // Swapping in a populated collection raises no CollectionChanged for the items
                    // already in it. For example, assigning a collection of two roles while
                    // tracking is off subscribes both roles' HandleCascadeDelete here, but does
                    // not set their Type and records nothing with the tracker.
                    if (_taskWorkflowTransitionRoles != null)
                    {
                        _taskWorkflowTransitionRoles.CollectionChanged += FixupTaskWorkflowTransitionRoles;
                        foreach (var item in _taskWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TaskWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.TaskWorkflowTransitionRole> _taskWorkflowTransitionRoles;
    
        /// <summary>
        /// Release role collection with the same rules: never null on read, and replaceable only
        /// while tracking is off.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.ReleaseWorkflowTransitionRole> ReleaseWorkflowTransitionRoles
        {
            get
            {
                if (_releaseWorkflowTransitionRoles == null)
                {
                    _releaseWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.ReleaseWorkflowTransitionRole>();
                    _releaseWorkflowTransitionRoles.CollectionChanged += FixupReleaseWorkflowTransitionRoles;
                }
                return _releaseWorkflowTransitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_releaseWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_releaseWorkflowTransitionRoles != null)
                    {
                        _releaseWorkflowTransitionRoles.CollectionChanged -= FixupReleaseWorkflowTransitionRoles;
                        foreach (var item in _releaseWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _releaseWorkflowTransitionRoles = value;
                    if (_releaseWorkflowTransitionRoles != null)
                    {
                        _releaseWorkflowTransitionRoles.CollectionChanged += FixupReleaseWorkflowTransitionRoles;
                        foreach (var item in _releaseWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ReleaseWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.ReleaseWorkflowTransitionRole> _releaseWorkflowTransitionRoles;
    
        /// <summary>
        /// Test case role collection. Its setter detaches the old collection's handlers before
        /// attaching the new collection's handlers, like the other six.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.TestCaseWorkflowTransitionRole> TestCaseWorkflowTransitionRoles
        {
            get
            {
                if (_testCaseWorkflowTransitionRoles == null)
                {
                    _testCaseWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.TestCaseWorkflowTransitionRole>();
                    _testCaseWorkflowTransitionRoles.CollectionChanged += FixupTestCaseWorkflowTransitionRoles;
                }
                return _testCaseWorkflowTransitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_testCaseWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testCaseWorkflowTransitionRoles != null)
                    {
                        _testCaseWorkflowTransitionRoles.CollectionChanged -= FixupTestCaseWorkflowTransitionRoles;
                        foreach (var item in _testCaseWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testCaseWorkflowTransitionRoles = value;
                    if (_testCaseWorkflowTransitionRoles != null)
                    {
                        _testCaseWorkflowTransitionRoles.CollectionChanged += FixupTestCaseWorkflowTransitionRoles;
                        foreach (var item in _testCaseWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TestCaseWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.TestCaseWorkflowTransitionRole> _testCaseWorkflowTransitionRoles;
    
        /// <summary>
        /// Document role collection, kept in step through FixupDocumentWorkflowTransitionRoles.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.DocumentWorkflowTransitionRole> DocumentWorkflowTransitionRoles
        {
            get
            {
                if (_documentWorkflowTransitionRoles == null)
                {
                    _documentWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.DocumentWorkflowTransitionRole>();
                    _documentWorkflowTransitionRoles.CollectionChanged += FixupDocumentWorkflowTransitionRoles;
                }
                return _documentWorkflowTransitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_documentWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_documentWorkflowTransitionRoles != null)
                    {
                        _documentWorkflowTransitionRoles.CollectionChanged -= FixupDocumentWorkflowTransitionRoles;
                        foreach (var item in _documentWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _documentWorkflowTransitionRoles = value;
                    if (_documentWorkflowTransitionRoles != null)
                    {
                        _documentWorkflowTransitionRoles.CollectionChanged += FixupDocumentWorkflowTransitionRoles;
                        foreach (var item in _documentWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("DocumentWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.DocumentWorkflowTransitionRole> _documentWorkflowTransitionRoles;
    
        /// <summary>
        /// Risk role collection. Its items link back through RoleType rather than Type, as
        /// FixupRiskWorkflowTransitionRoles shows.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<global::Branonor.ElsaLix.DataModel.RiskWorkflowTransitionRole> RiskWorkflowTransitionRoles
        {
            get
            {
                if (_riskWorkflowTransitionRoles == null)
                {
                    _riskWorkflowTransitionRoles = new TrackableCollection<global::Branonor.ElsaLix.DataModel.RiskWorkflowTransitionRole>();
                    _riskWorkflowTransitionRoles.CollectionChanged += FixupRiskWorkflowTransitionRoles;
                }
                return _riskWorkflowTransitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_riskWorkflowTransitionRoles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_riskWorkflowTransitionRoles != null)
                    {
                        _riskWorkflowTransitionRoles.CollectionChanged -= FixupRiskWorkflowTransitionRoles;
                        foreach (var item in _riskWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _riskWorkflowTransitionRoles = value;
                    if (_riskWorkflowTransitionRoles != null)
                    {
                        _riskWorkflowTransitionRoles.CollectionChanged += FixupRiskWorkflowTransitionRoles;
                        foreach (var item in _riskWorkflowTransitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("RiskWorkflowTransitionRoles");
                }
            }
        }
        private TrackableCollection<global::Branonor.ElsaLix.DataModel.RiskWorkflowTransitionRole> _riskWorkflowTransitionRoles;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// An Added object stays Added and a Deleted object stays Deleted; every other state
        /// becomes Modified. The check does not look at ChangeTrackingEnabled, so the state is set
        /// whenever a scalar property really changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted)
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            // The private event field is null when nothing has subscribed, and then no event is
            // raised.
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

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Backing delegate for the explicit INotifyPropertyChanged implementation. The event can
        /// be subscribed only through an INotifyPropertyChanged reference, and both
        /// OnPropertyChanged and OnNavigationPropertyChanged invoke this field.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        #endregion

        /// <summary>
        /// Read and written only through the ChangeTracker property, so every use in this class
        /// sees a tracker that exists and carries the HandleObjectStateChanging subscription.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The getter creates a tracker on first use and subscribes HandleObjectStateChanging. The
        /// setter moves that one subscription from the old tracker to the new one, so only the
        /// current tracker can trigger the cascade clear. Item subscriptions made by the fixup
        /// handlers stay on whichever tracker they were added to. As a data member, the tracker is
        /// assigned through this setter during deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Reacts only to a pending move into Deleted, read from e.NewState. It then empties all
        /// seven collections, and whatever removals the collections report pass through the fixup
        /// handlers.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. Every fixup handler
        /// returns immediately while it is set, so collections filled by the deserializer get no
        /// back-references, tracking calls or cascade-delete subscriptions from the handlers.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The data contract serializer calls this before reading any member, so the flag is
        /// already set when the collections are filled.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Called after all members are read. It clears the flag so later collection changes are
        /// fixed up again, then enables tracking. From then on, key changes outside the Added state
        /// throw and the collection setters throw.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Reading each property creates a missing collection first, so every Clear call has a
        /// target. The method is virtual, so a derived class can override it and widen what a
        /// delete clears.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            IncidentWorkflowTransitionRoles.Clear();
            RequirementWorkflowTransitionRoles.Clear();
            TaskWorkflowTransitionRoles.Clear();
            ReleaseWorkflowTransitionRoles.Clear();
            TestCaseWorkflowTransitionRoles.Clear();
            DocumentWorkflowTransitionRoles.Clear();
            RiskWorkflowTransitionRoles.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Handles CollectionChanged for IncidentWorkflowTransitionRoles. A Replace notification
        /// fills both NewItems and OldItems, and the new items are processed before the old ones.
        /// </summary>
        private void FixupIncidentWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, nothing is done at all, so items placed by the serializer keep
            // the links and state they were serialized with.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Worked case: with tracking on, adding an untracked role sets role.Type to this,
                // calls role.StartTracking(), records the role under
                // "IncidentWorkflowTransitionRoles", and subscribes role.HandleCascadeDelete so a
                // later state change of this object reaches the role.
                foreach (WorkflowTransitionRole item in e.NewItems)
                {
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IncidentWorkflowTransitionRoles", item);
                    }
                    // The cascade subscription is added whether or not tracking is enabled, which
                    // matches the unconditional removal in the OldItems branch.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (WorkflowTransitionRole item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item that
                    // was already given another type keeps that newer link.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IncidentWorkflowTransitionRoles", item);
                        // An item still in Added is only dropped from the record and not marked
                        // deleted. For example, a role added and removed before saving stays in
                        // Added, while a Modified role is passed to MarkAsDeleted.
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
        /// Same steps as the incident handler, applied to requirement roles and recorded under the
        /// key "RequirementWorkflowTransitionRoles".
        /// </summary>
        private void FixupRequirementWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RequirementWorkflowTransitionRole item in e.NewItems)
                {
                    item.Type = this;
                    // With tracking off, only the back-reference and the cascade subscription
                    // change; nothing is recorded and nothing is started.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RequirementWorkflowTransitionRoles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RequirementWorkflowTransitionRole item in e.OldItems)
                {
                    // A requirement role that has already been moved to another type is left
                    // pointing there.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded before MarkAsDeleted runs, so the tracker knows
                        // about the removal when the item's own state changes.
                        ChangeTracker.RecordRemovalFromCollectionProperties("RequirementWorkflowTransitionRoles", item);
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
        /// Handler for TaskWorkflowTransitionRoles. As with the others, it does nothing while
        /// IsDeserializing is true.
        /// </summary>
        private void FixupTaskWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TaskWorkflowTransitionRole item in e.NewItems)
                {
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // StartTracking is called only for items not yet tracking, so an item that
                        // is already tracked keeps its current tracker settings.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TaskWorkflowTransitionRoles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TaskWorkflowTransitionRole item in e.OldItems)
                {
                    if (ReferenceEquals(item.Type, this))
                    {
                        // Clearing Type here, after the item has left the collection, keeps the
                        // item from pointing at a type that no longer lists it.
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TaskWorkflowTransitionRoles", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing keeps a removed task role from being told when this object is
                    // later deleted.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Handler for ReleaseWorkflowTransitionRoles, with the same add and remove steps, keyed by
        /// "ReleaseWorkflowTransitionRoles".
        /// </summary>
        private void FixupReleaseWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowTransitionRole item in e.NewItems)
                {
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReleaseWorkflowTransitionRoles", item);
                    }
                    // Each added release role gets one subscription per add, so adding the same
                    // instance twice subscribes its handler twice, and removing it once
                    // unsubscribes one of them.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowTransitionRole item in e.OldItems)
                {
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReleaseWorkflowTransitionRoles", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            // Only items that are tracked here and not Added are marked deleted;
                            // with tracking off, a removed release role keeps its state.
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Handler for TestCaseWorkflowTransitionRoles. Its new-item and old-item branches mirror
        /// each other so every subscription made on add is undone on remove.
        /// </summary>
        private void FixupTestCaseWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestCaseWorkflowTransitionRole item in e.NewItems)
                {
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded only after StartTracking, so the item is
                        // already tracking when this object records it.
                        ChangeTracker.RecordAdditionToCollectionProperties("TestCaseWorkflowTransitionRoles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestCaseWorkflowTransitionRole item in e.OldItems)
                {
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // For example, removing an Unchanged-looking test case role while tracking
                        // is on records the removal under "TestCaseWorkflowTransitionRoles" and,
                        // since its state is not Added, calls MarkAsDeleted on it.
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestCaseWorkflowTransitionRoles", item);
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
        /// Handler for DocumentWorkflowTransitionRoles, keyed by "DocumentWorkflowTransitionRoles"
        /// in both record calls.
        /// </summary>
        private void FixupDocumentWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (DocumentWorkflowTransitionRole item in e.NewItems)
                {
                    // The back-reference is set before any tracking call, and it is set even when
                    // tracking is off.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DocumentWorkflowTransitionRoles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (DocumentWorkflowTransitionRole item in e.OldItems)
                {
                    // ReferenceEquals compares instances, so a different
                    // DocumentWorkflowTransitionRoleType-like object that merely equals this one
                    // does not count as the current owner.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DocumentWorkflowTransitionRoles", item);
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
        /// Handler for RiskWorkflowTransitionRoles. It follows the same steps but uses the item's
        /// RoleType property where the other handlers use Type.
        /// </summary>
        private void FixupRiskWorkflowTransitionRoles(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RiskWorkflowTransitionRole item in e.NewItems)
                {
                    // Risk roles expose the back-reference as RoleType, so this line sets RoleType
                    // to this instead of Type.
                    item.RoleType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("RiskWorkflowTransitionRoles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RiskWorkflowTransitionRole item in e.OldItems)
                {
                    // The RoleType link is cleared only when it still names this instance, so a
                    // risk role already reassigned keeps its new role type.
                    if (ReferenceEquals(item.RoleType, this))
                    {
                        item.RoleType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("RiskWorkflowTransitionRoles", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            // A removed risk role that is not Added is marked deleted only while
                            // this object tracks changes, as in the other six handlers.
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        #endregion
    
    }
}
