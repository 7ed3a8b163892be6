/*
 * Keeps a ProjectTemplate entity and two of its collections, UsersLastOpened and
 * IncidentWorkflows, consistent with their back references and with a self-tracking change
 * tracker. Each collection is created lazily and wired to its own fixup handler. When an item is
 * added, the handler points the item's reference at this template, makes the item tracked if this
 * template is, and records the addition. When an item is removed, the handler clears the item's
 * reference if it still points here and records the removal. Deserialization suspends fixup and
 * then turns tracking on, and a move to the Deleted state empties both collections.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(UserProfile))]
    [KnownType(typeof(Workflow))]
    public class ProjectTemplate : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ProjectTemplateId
        {
            get { return _projectTemplateId; }
            set
            {
                // Reassigning the id already held returns early and is always allowed.
                if (_projectTemplateId != value)
                {
                    // Once tracking is on, only an Added template may take a new id; an Unchanged
                    // template with id 2 throws when set to 8, and the field keeps 2.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectTemplateId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectTemplateId = value;
                    OnPropertyChanged("ProjectTemplateId");
                }
            }
        }
        private int _projectTemplateId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<UserProfile> UsersLastOpened
        {
            get
            {
                // Created on first read and wired to FixupUsersLastOpened at once, so the getter
                // never returns null and every later edit is fixed up.
                if (_usersLastOpened == null)
                {
                    _usersLastOpened = new TrackableCollection<UserProfile>();
                    _usersLastOpened.CollectionChanged += FixupUsersLastOpened;
                }
                return _usersLastOpened;
            }
            set
            {
                if (!ReferenceEquals(_usersLastOpened, value))
                {
                    // Swapping the collection object is allowed only while tracking is off; a
                    // tracked template must be edited item by item.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one. Users already in
                    // the new collection are not linked back, since assignment raises no
                    // CollectionChanged for them.
                    if (_usersLastOpened != null)
                    {
                        _usersLastOpened.CollectionChanged -= FixupUsersLastOpened;
                    }
                    _usersLastOpened = value;
                    if (_usersLastOpened != null)
                    {
                        _usersLastOpened.CollectionChanged += FixupUsersLastOpened;
                    }
                    OnNavigationPropertyChanged("UsersLastOpened");
                }
            }
        }
        private TrackableCollection<UserProfile> _usersLastOpened;

        [DataMember]
        public TrackableCollection<Workflow> IncidentWorkflows
        {
            get
            {
                // Created lazily and wired to FixupIncidentWorkflows, just as UsersLastOpened is
                // wired to its own handler.
                if (_incidentWorkflows == null)
                {
                    _incidentWorkflows = new TrackableCollection<Workflow>();
                    _incidentWorkflows.CollectionChanged += FixupIncidentWorkflows;
                }
                return _incidentWorkflows;
            }
            set
            {
                if (!ReferenceEquals(_incidentWorkflows, value))
                {
                    // The same rule as for UsersLastOpened: replacing the collection object throws
                    // while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Only the current collection keeps the handler. Workflows already in the new
                    // collection are not given this template as their ProjectTemplate.
                    if (_incidentWorkflows != null)
                    {
                        _incidentWorkflows.CollectionChanged -= FixupIncidentWorkflows;
                    }
                    _incidentWorkflows = value;
                    if (_incidentWorkflows != null)
                    {
                        _incidentWorkflows.CollectionChanged += FixupIncidentWorkflows;
                    }
                    OnNavigationPropertyChanged("IncidentWorkflows");
                }
            }
        }
        private TrackableCollection<Workflow> _incidentWorkflows;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Id changes mark the template Modified unless it is Added or Deleted, so an Added
        /// template stays Added.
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
        /// Changes to either collection or its reference only notify listeners; the tracker state
        /// does not move to Modified.
        /// </summary>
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
                // Created lazily with HandleObjectStateChanging attached, so even a fresh tracker
                // clears both collections on Deleted.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A tracker assigned from outside, as during deserialization, takes over the
                // handler from the previous tracker.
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
            // Only a move to Deleted triggers the clear; other state changes are ignored here.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Between this callback and OnDeserializedMethod, both fixup handlers return at once, so
        /// the serialized graph is taken as is.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized template comes out tracked, which guards its key and both collection
            // references from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Both collections are cleared through themselves, so any removals they report reach
            // their fixup handlers and are unlinked and recorded. Nothing here marks the removed
            // users or workflows deleted.
            UsersLastOpened.Clear();
            IncidentWorkflows.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupUsersLastOpened(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (UserProfile item in e.NewItems)
                {
                    // Each added user gets this template as its LastOpenedProjectTemplate before
                    // any tracking work.
                    item.LastOpenedProjectTemplate = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A user added to a tracked template becomes tracked too, before the
                        // addition is recorded under UsersLastOpened.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UsersLastOpened", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UserProfile item in e.OldItems)
                {
                    // LastOpenedProjectTemplate is cleared only if it still points here, so a user
                    // who has since opened another template keeps that link.
                    if (ReferenceEquals(item.LastOpenedProjectTemplate, this))
                    {
                        item.LastOpenedProjectTemplate = null;
                    }
                    // Removals are recorded only while tracking is on; an untracked template just
                    // unlinks the user.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UsersLastOpened", item);
                    }
                }
            }
        }

        private void FixupIncidentWorkflows(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Workflow item in e.NewItems)
                {
                    // Each added workflow gets this template as its ProjectTemplate before any
                    // tracking work.
                    item.ProjectTemplate = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A workflow added to a tracked template becomes tracked too, then the
                        // addition is recorded under IncidentWorkflows.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("IncidentWorkflows", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Workflow item in e.OldItems)
                {
                    // ProjectTemplate is cleared only if it still points here, so a workflow moved
                    // to another template keeps its new link.
                    if (ReferenceEquals(item.ProjectTemplate, this))
                    {
                        item.ProjectTemplate = null;
                    }
                    // Removal is recorded but the workflow is not marked deleted; it only loses
                    // its link to this template.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("IncidentWorkflows", item);
                    }
                }
            }
        }

        #endregion
    }
}
