/*
 * Represents a workflow as a serializable entity that tracks its own changes, linked to one
 * project template and holding transitions, custom properties, fields and incident types. Scalar
 * setters record the old value in ChangeTracker and mark the object Modified. ProjectTemplateId
 * and the ProjectTemplate reference are kept in agreement: FixupProjectTemplate updates the
 * template's IncidentWorkflows list, the id and the recorded original value. Each child collection
 * has a fixup handler that sets or clears the child's Workflow back-reference and records
 * additions and removals. Removed custom properties and fields are also marked deleted and follow
 * this object's delete cascade, while transitions and incident types are only unlinked.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    /// <summary>
    /// IsReference lets the serializer write shared objects once, which is needed because workflows
    /// and their children point at each other; each KnownType admits one related type into the
    /// serialized graph.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(WorkflowTransition))]
    [KnownType(typeof(WorkflowCustomProperty))]
    [KnownType(typeof(WorkflowField))]
    [KnownType(typeof(IncidentType))]
    [KnownType(typeof(ProjectTemplate))]
    public class Workflow : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private int _workflowId;
        private string _name;
        private bool _isDefault;
        private bool _isActive;
        private bool _isNotify;
        private int _projectTemplateId;
        private TrackableCollection<WorkflowTransition> _transitions;
        private TrackableCollection<WorkflowCustomProperty> _customProperties;
        private TrackableCollection<WorkflowField> _fields;
        private TrackableCollection<IncidentType> _incidentTypes;
        private ProjectTemplate _projectTemplate;
        [DataMemberAttribute()]
        public int WorkflowId
        {
            get
            {
                return _workflowId;
            }
            set
            {
                if (_workflowId != value)
                {
                    // As with other key properties, a tracked workflow that is not Added cannot
                    // take a new id; repeated assignment of the same id returns before this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property \'WorkflowId\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _workflowId = value;
                    OnPropertyChanged("WorkflowId");
                }
            }
        }
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Equal values are ignored, so reassigning the same name neither records an
                // original value nor marks the object Modified.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        [DataMemberAttribute()]
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                if (_isDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IsDefault", _isDefault);
                    _isDefault = value;
                    OnPropertyChanged("IsDefault");
                }
            }
        }
        [DataMemberAttribute()]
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
        [DataMemberAttribute()]
        public bool IsNotify
        {
            get
            {
                return _isNotify;
            }
            set
            {
                if (_isNotify != value)
                {
                    ChangeTracker.RecordOriginalValue("IsNotify", _isNotify);
                    _isNotify = value;
                    OnPropertyChanged("IsNotify");
                }
            }
        }
        [DataMemberAttribute()]
        public int ProjectTemplateId
        {
            get
            {
                return _projectTemplateId;
            }
            set
            {
                if (_projectTemplateId != value)
                {
                    // The old id is recorded before any change to the reference, so the tracker
                    // holds the id as it was.
                    ChangeTracker.RecordOriginalValue("ProjectTemplateId", _projectTemplateId);
                    // While deserializing, the reference is left alone so the id and template are
                    // kept exactly as read from the stream.
                    if (!IsDeserializing)
                    {
                        if ((this.ProjectTemplate != null))
                        {
                            // A template whose id differs from the new value is dropped, so id and
                            // reference never disagree; for example, with template 3 loaded,
                            // setting the id to 7 nulls ProjectTemplate and stores 7, while
                            // setting 3 keeps the reference.
                            if ((this.ProjectTemplate.ProjectTemplateId != value))
                            {
                                // Nulling goes through the ProjectTemplate setter, so
                                // FixupProjectTemplate removes this workflow from the old
                                // template's IncidentWorkflows and records the old reference.
                                this.ProjectTemplate = null;
                            }
                        }
                    }
                    _projectTemplateId = value;
                    OnPropertyChanged("ProjectTemplateId");
                }
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<WorkflowTransition> Transitions
        {
            get
            {
                // Created on first read and hooked to FixupTransitions, so every add and remove is
                // fixed up and the getter never returns null.
                if ((_transitions == null))
                {
                    _transitions = new TrackableCollection<WorkflowTransition>();
                    _transitions.CollectionChanged += FixupTransitions;
                }
                return _transitions;
            }
            set
            {
                if ((_transitions != value))
                {
                    // Swapping a collection is refused while tracking is on, since the replacement
                    // would skip per-item records.
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unlike CustomProperties and Fields, transitions are not subscribed to
                    // cascade delete, so only the CollectionChanged handler moves between
                    // collections here.
                    if ((_transitions != null))
                    {
                        _transitions.CollectionChanged -= FixupTransitions;
                    }
                    _transitions = value;
                    if ((_transitions != null))
                    {
                        _transitions.CollectionChanged += FixupTransitions;
                    }
                    OnNavigationPropertyChanged("Transitions");
                }
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<WorkflowCustomProperty> CustomProperties
        {
            get
            {
                if ((_customProperties == null))
                {
                    _customProperties = new TrackableCollection<WorkflowCustomProperty>();
                    _customProperties.CollectionChanged += FixupCustomProperties;
                }
                return _customProperties;
            }
            set
            {
                if ((_customProperties != value))
                {
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old items are unsubscribed from cascade delete, and the new items are
                    // subscribed, so only current members follow a delete of this workflow.
                    if ((_customProperties != null))
                    {
                        _customProperties.CollectionChanged -= FixupCustomProperties;
                        foreach (WorkflowCustomProperty item in _customProperties)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _customProperties = value;
                    if ((_customProperties != null))
                    {
                        _customProperties.CollectionChanged += FixupCustomProperties;
                        foreach (WorkflowCustomProperty item in _customProperties)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("CustomProperties");
                }
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<WorkflowField> Fields
        {
            get
            {
                if ((_fields == null))
                {
                    _fields = new TrackableCollection<WorkflowField>();
                    _fields.CollectionChanged += FixupFields;
                }
                return _fields;
            }
            set
            {
                if ((_fields != value))
                {
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_fields != null))
                    {
                        _fields.CollectionChanged -= FixupFields;
                        foreach (WorkflowField item in _fields)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _fields = value;
                    if ((_fields != null))
                    {
                        _fields.CollectionChanged += FixupFields;
                        foreach (WorkflowField item in _fields)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Fields");
                }
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<IncidentType> IncidentTypes
        {
            get
            {
                if ((_incidentTypes == null))
                {
                    _incidentTypes = new TrackableCollection<IncidentType>();
                    _incidentTypes.CollectionChanged += FixupIncidentTypes;
                }
                return _incidentTypes;
            }
            set
            {
                if ((_incidentTypes != value))
                {
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Incident types, like transitions, carry no cascade-delete subscription, so
                    // only the change handler is moved.
                    if ((_incidentTypes != null))
                    {
                        _incidentTypes.CollectionChanged -= FixupIncidentTypes;
                    }
                    _incidentTypes = value;
                    if ((_incidentTypes != null))
                    {
                        _incidentTypes.CollectionChanged += FixupIncidentTypes;
                    }
                    OnNavigationPropertyChanged("IncidentTypes");
                }
            }
        }
        [DataMemberAttribute()]
        public ProjectTemplate ProjectTemplate
        {
            get
            {
                return _projectTemplate;
            }
            set
            {
                // The field is assigned before the fixup runs, because FixupProjectTemplate reads
                // this.ProjectTemplate as the new value and receives the old one as its argument.
                if ((_projectTemplate != value))
                {
                    ProjectTemplate previousValue = _projectTemplate;
                    _projectTemplate = value;
                    FixupProjectTemplate(previousValue);
                    OnNavigationPropertyChanged("ProjectTemplate");
                }
            }
        }
        /// <summary>
        /// Called by scalar setters; Added and Deleted states are kept, any other state becomes
        /// Modified, and listeners are then notified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if ((ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted))
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Reference and collection changes notify listeners without changing the state; their
        /// tracking is done by the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: subscribers reach it only through INotifyPropertyChanged, and
        /// handlers are kept in _propertyChanged.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
        /// <summary>
        /// Serialized with the object and created on first read; each tracker it holds is
        /// subscribed to HandleObjectStateChanging, and a replaced tracker is unsubscribed first.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if ((_changeTracker == null))
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if ((_changeTracker != null))
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// A move to Deleted triggers ClearNavigationProperties, so children and the template are
        /// unlinked through their usual fixups.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Set only by the two serialization callbacks; every fixup returns early while it is true.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts once the whole object is loaded, so the deserialized state counts as
            // unchanged.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Each Clear raises removals for its items: transitions and incident types are only
        /// unlinked, while custom properties and fields that are not Added are also marked deleted.
        /// Setting ProjectTemplate to null removes this workflow from the template's
        /// IncidentWorkflows.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Transitions.Clear();
            CustomProperties.Clear();
            Fields.Clear();
            IncidentTypes.Clear();
            this.ProjectTemplate = null;
        }
        /// <summary>
        /// Keeps both sides of the template link in step and keeps ProjectTemplateId equal to the
        /// new template's id. With tracking on, it also keeps the recorded original value of
        /// ProjectTemplate current.
        /// </summary>
        private void FixupProjectTemplate(ProjectTemplate previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // The Contains check avoids a Remove on a list that no longer holds this workflow.
            if ((previousValue != null && previousValue.IncidentWorkflows.Contains(this)))
            {
                previousValue.IncidentWorkflows.Remove(this);
            }
            if ((this.ProjectTemplate != null))
            {
                // Adding only when absent prevents duplicate entries in the template's list.
                if ((this.ProjectTemplate.IncidentWorkflows.Contains(this) == false))
                {
                    this.ProjectTemplate.IncidentWorkflows.Add(this);
                }
                // After this assignment the ids match, so the ProjectTemplateId setter does not
                // null the reference it has just been given; if they already match, the setter
                // does nothing.
                ProjectTemplateId = this.ProjectTemplate.ProjectTemplateId;
            }
            if ((ChangeTracker.ChangeTrackingEnabled == true))
            {
                // Going back to the recorded original reference drops the entry, so the reference
                // no longer shows as changed; for example, once the entry holds template A, moving
                // back to A removes it instead of recording again. Any other change passes
                // previousValue to RecordOriginalValue.
                if ((ChangeTracker.OriginalValues.ContainsKey("ProjectTemplate")
                            && (ChangeTracker.OriginalValues["ProjectTemplate"] == this.ProjectTemplate)))
                {
                    ChangeTracker.OriginalValues.Remove("ProjectTemplate");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectTemplate", previousValue);
                }
                // A newly attached template that is not yet tracked starts tracking, so its own
                // later changes are recorded too.
                if ((this.ProjectTemplate != null && !this.ProjectTemplate.ChangeTracker.ChangeTrackingEnabled))
                {
                    this.ProjectTemplate.StartTracking();
                }
            }
        }
        /// <summary>
        /// Sets or clears each transition's back-reference and records additions and removals;
        /// removed transitions are not marked deleted and have no cascade-delete subscription.
        /// </summary>
        private void FixupTransitions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (WorkflowTransition item in e.NewItems)
                {
                    // Setting Workflow on the child links it to this workflow even if it was added
                    // directly to the collection.
                    item.Workflow = this;
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Transitions", item);
                    }
                }
            }
            if ((e.OldItems != null))
            {
                foreach (WorkflowTransition item in e.OldItems)
                {
                    // The back-reference is cleared only while it still points here, so a
                    // transition already reassigned to another workflow is left alone.
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Transitions", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same linking as for transitions, but custom properties also follow this workflow's
        /// delete cascade and, once removed while tracking is on, are marked deleted.
        /// </summary>
        private void FixupCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (WorkflowCustomProperty item in e.NewItems)
                {
                    item.Workflow = this;
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CustomProperties", item);
                    }
                    // Subscribing lets a delete of this workflow reach the child's
                    // HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null))
            {
                foreach (WorkflowCustomProperty item in e.OldItems)
                {
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CustomProperties", item);
                        // For example, a property loaded from storage and then removed is marked
                        // deleted, while one added since tracking began is just dropped.
                        if ((item.ChangeTracker.State != ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing stops a removed property from following later deletes of this
                    // workflow.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Fields are handled exactly like custom properties: linked and subscribed on add,
        /// unlinked, unsubscribed and, unless Added, marked deleted on removal while tracking is
        /// on.
        /// </summary>
        private void FixupFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (WorkflowField item in e.NewItems)
                {
                    // The back-reference is set before tracking starts, so it is already in place
                    // when the item's tracking begins.
                    item.Workflow = this;
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Fields", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null))
            {
                foreach (WorkflowField item in e.OldItems)
                {
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Fields", item);
                        // Only items that existed before tracking began are marked deleted; Added
                        // ones simply leave the graph.
                        if ((item.ChangeTracker.State != ObjectState.Added))
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Incident types are handled like transitions: back-references and collection records
        /// only, with no delete cascade and no marking of removed items.
        /// </summary>
        private void FixupIncidentTypes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (IncidentType item in e.NewItems)
                {
                    item.Workflow = this;
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IncidentTypes", item);
                    }
                }
            }
            if ((e.OldItems != null))
            {
                foreach (IncidentType item in e.OldItems)
                {
                    // This guard leaves an incident type that has already moved to another
                    // workflow pointing at its new owner.
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if ((ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IncidentTypes", item);
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
