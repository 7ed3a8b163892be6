/*
 * Groups artifact fields and system history detail rows under one field type and keeps each
 * child's back-reference matched to the collection that holds it. Both collections are created
 * lazily with a CollectionChanged handler attached. Adding an item points its Type or FieldType at
 * this object, and removing one clears that reference only if it still points here. With tracking
 * on, each addition or removal is reported to the tracker, added items start tracking, and
 * replacing a whole collection is refused. Deserialization suppresses the handlers, and a move to
 * Deleted empties both collections.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArtifactField))]
    [KnownType(typeof(SystemHistoryDetails))]
    public class ArtifactFieldType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ArtifactFieldTypeId
        {
            get { return _artifactFieldTypeId; }
            set
            {
                if (_artifactFieldTypeId != value)
                {
                    // Once tracking runs, a field type that is not Added cannot be renumbered,
                    // while assigning the same id is a no-op.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ArtifactFieldTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactFieldTypeId = value;
                    OnPropertyChanged("ArtifactFieldTypeId");
                }
            }
        }
        private int _artifactFieldTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ArtifactField> Fields
        {
            get
            {
                // FixupFields is attached at creation, so even the first Add on a new object sets
                // the item's Type.
                if (_fields == null)
                {
                    _fields = new TrackableCollection<ArtifactField>();
                    _fields.CollectionChanged += FixupFields;
                }
                return _fields;
            }
            set
            {
                if (!ReferenceEquals(_fields, value))
                {
                    // With tracking on, membership changes must go through Add and Remove on the
                    // existing collection so that each item is recorded. Even assigning null
                    // throws then, unless the field is already null.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so the replaced
                    // collection no longer changes items' Type. Items already inside the new
                    // collection raise no event and are not linked.
                    if (_fields != null)
                    {
                        _fields.CollectionChanged -= FixupFields;
                    }
                    _fields = value;
                    if (_fields != null)
                    {
                        _fields.CollectionChanged += FixupFields;
                    }
                    // Raises only the notification; replacing a collection does not mark the row
                    // Modified.
                    OnNavigationPropertyChanged("Fields");
                }
            }
        }
        private TrackableCollection<ArtifactField> _fields;

        [DataMember]
        public TrackableCollection<SystemHistoryDetails> TST_GLOBAL_HISTORY_DETAILS
        {
            get
            {
                // Same lazy creation for history details, wired to
                // FixupTST_GLOBAL_HISTORY_DETAILS.
                if (_tST_GLOBAL_HISTORY_DETAILS == null)
                {
                    _tST_GLOBAL_HISTORY_DETAILS = new TrackableCollection<SystemHistoryDetails>();
                    _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged += FixupTST_GLOBAL_HISTORY_DETAILS;
                }
                return _tST_GLOBAL_HISTORY_DETAILS;
            }
            set
            {
                if (!ReferenceEquals(_tST_GLOBAL_HISTORY_DETAILS, value))
                {
                    // Same rule as Fields: the collection cannot be replaced while tracking is
                    // enabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_GLOBAL_HISTORY_DETAILS != null)
                    {
                        _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged -= FixupTST_GLOBAL_HISTORY_DETAILS;
                    }
                    _tST_GLOBAL_HISTORY_DETAILS = value;
                    if (_tST_GLOBAL_HISTORY_DETAILS != null)
                    {
                        _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged += FixupTST_GLOBAL_HISTORY_DETAILS;
                    }
                    OnNavigationPropertyChanged("TST_GLOBAL_HISTORY_DETAILS");
                }
            }
        }
        private TrackableCollection<SystemHistoryDetails> _tST_GLOBAL_HISTORY_DETAILS;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted rows keep their state; others become Modified when the key
            // changes.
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

        /// <summary>
        /// Explicit implementation, so subscribers reach the event through an
        /// INotifyPropertyChanged reference.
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
                // Re-subscribing on the new tracker ties the clearing on delete to whichever
                // tracker is current.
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

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The flag is raised before members are read and lowered afterwards, so both collection
        /// handlers ignore items filled in during deserialization, and tracking is enabled only at
        /// the end.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Runs when the state changes to Deleted, and empties both collections through their
            // own Clear calls.
            Fields.Clear();
            TST_GLOBAL_HISTORY_DETAILS.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ArtifactField item in e.NewItems)
                {
                    // Every added field is pointed at this type, even if it belonged to another
                    // type before, and it is tracked before its addition is recorded.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Fields", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ArtifactField item in e.OldItems)
                {
                    // The reference check keeps a move intact. If a field is added to type B,
                    // which sets its Type to B, and is then removed from type A, its Type is still
                    // B and is left alone.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Fields", item);
                    }
                }
            }
        }

        private void FixupTST_GLOBAL_HISTORY_DETAILS(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SystemHistoryDetails item in e.NewItems)
                {
                    // Same as for Fields, but this sets FieldType on the history detail row.
                    item.FieldType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_GLOBAL_HISTORY_DETAILS", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SystemHistoryDetails item in e.OldItems)
                {
                    // FieldType is cleared only if it still refers to this type, so a row moved to
                    // another type keeps its new one.
                    if (ReferenceEquals(item.FieldType, this))
                    {
                        item.FieldType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_GLOBAL_HISTORY_DETAILS", item);
                    }
                }
            }
        }

        #endregion
    }
}
