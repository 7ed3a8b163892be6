/*
 * Ties one approver entry to its MultiApproverType and to the MultiApproverExecuted records that
 * belong to it, and logs its own edits. Assigning ApproverType moves this object between the
 * types' Approvals lists and copies the type key into MultiApproverTypeId. Assigning a different
 * MultiApproverTypeId drops a type whose key no longer matches. Adding or removing
 * ExecutedApprovals sets or clears each record's MultiApprover. The ChangeTracker is made on first
 * use, logs link changes while tracking is on, and clears both links on Deleted; fixups pause
 * during deserialization.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(MultiApproverType))]
    [KnownType(typeof(MultiApproverExecuted))]
    public class MultiApprover : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int MultiApproverId
        {
            get { return _multiApproverId; }
            set
            {
                if (_multiApproverId != value)
                {
                    // A tracked approver may change its key only while Added; a tracked Unchanged
                    // approver moved from key 11 to 12 throws, while repeating 11 does nothing.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MultiApproverId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _multiApproverId = value;
                    OnPropertyChanged("MultiApproverId");
                }
            }
        }
        private int _multiApproverId;

        [DataMember]
        public int MultiApproverTypeId
        {
            get { return _multiApproverTypeId; }
            set
            {
                if (_multiApproverTypeId != value)
                {
                    // The previous type key goes to the tracker before the field or the reference
                    // changes.
                    ChangeTracker.RecordOriginalValue("MultiApproverTypeId", _multiApproverTypeId);
                    // Outside deserialization a mismatched type is dropped: MultiApproverTypeId
                    // going from 1 to 3 while ApproverType has key 1 sets ApproverType to null,
                    // which runs FixupApproverType and removes this approver from that type's
                    // Approvals.
                    if (!IsDeserializing)
                    {
                        if (ApproverType != null && ApproverType.MultiApproverTypeId != value)
                        {
                            ApproverType = null;
                        }
                    }
                    _multiApproverTypeId = value;
                    OnPropertyChanged("MultiApproverTypeId");
                }
            }
        }
        private int _multiApproverTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public MultiApproverType ApproverType
        {
            get { return _approverType; }
            set
            {
                // A repeated assignment of the held object returns here, which stops a round trip
                // through the other side's fixup.
                if (!ReferenceEquals(_approverType, value))
                {
                    var previousValue = _approverType;
                    // The field must hold the new value before FixupApproverType runs, because the
                    // fixup reads it through ApproverType and gets only the old value as its
                    // argument.
                    _approverType = value;
                    FixupApproverType(previousValue);
                    OnNavigationPropertyChanged("ApproverType");
                }
            }
        }
        private MultiApproverType _approverType;

        [DataMember]
        public TrackableCollection<MultiApproverExecuted> ExecutedApprovals
        {
            get
            {
                if (_executedApprovals == null)
                {
                    _executedApprovals = new TrackableCollection<MultiApproverExecuted>();
                    _executedApprovals.CollectionChanged += FixupExecutedApprovals;
                }
                return _executedApprovals;
            }
            set
            {
                if (!ReferenceEquals(_executedApprovals, value))
                {
                    // Replacing the collection is refused while tracking is on; when it is
                    // allowed, the handler is moved to the new collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_executedApprovals != null)
                    {
                        _executedApprovals.CollectionChanged -= FixupExecutedApprovals;
                    }
                    _executedApprovals = value;
                    if (_executedApprovals != null)
                    {
                        _executedApprovals.CollectionChanged += FixupExecutedApprovals;
                    }
                    OnNavigationPropertyChanged("ExecutedApprovals");
                }
            }
        }
        private TrackableCollection<MultiApproverExecuted> _executedApprovals;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted survive an edit; any other state becomes Modified.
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
            // Navigation changes raise the event without changing the state, since the fixups
            // record them.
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
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker, so a discarded tracker can no longer clear
                // this approver's links.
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

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Closes the deserialization window and switches tracking on, so later edits are
            // recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing ApproverType runs its fixup and removes this approver from the type's
            // Approvals; then the executed records are cleared.
            ApproverType = null;
            ExecutedApprovals.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupApproverType(MultiApproverType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The approver first leaves the old type's Approvals if it is still listed there.
            if (previousValue != null && previousValue.Approvals.Contains(this))
            {
                previousValue.Approvals.Remove(this);
            }

            if (ApproverType != null)
            {
                if (!ApproverType.Approvals.Contains(this))
                {
                    ApproverType.Approvals.Add(this);
                }
                // The key is copied through the MultiApproverTypeId setter; as the keys then
                // match, that setter keeps the reference. Example: linking a type with key 8 while
                // the id is 2 sets it to 8.
                if (MultiApproverTypeId != ApproverType.MultiApproverTypeId)
                {
                    MultiApproverTypeId = ApproverType.MultiApproverTypeId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the recorded original undoes the change and removes the entry;
                // otherwise the previous type is recorded. Example: T1 to T2 records T1, then T2
                // back to T1 removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("ApproverType")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ApproverType"], ApproverType))
                {
                    ChangeTracker.OriginalValues.Remove("ApproverType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ApproverType", previousValue);
                }
                // A newly linked type starts tracking so that its edits are recorded too.
                if (ApproverType != null && !ApproverType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ApproverType.StartTracking();
                }
            }
        }

        private void FixupExecutedApprovals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (MultiApproverExecuted item in e.NewItems)
                {
                    // Each added record is pointed back at this approver; under tracking it also
                    // starts tracking and the addition is logged under ExecutedApprovals.
                    item.MultiApprover = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ExecutedApprovals", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (MultiApproverExecuted item in e.OldItems)
                {
                    // A record whose MultiApprover already names another approver keeps it; only
                    // one still pointing here is set to null.
                    if (ReferenceEquals(item.MultiApprover, this))
                    {
                        item.MultiApprover = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are logged only while this approver is tracked.
                        ChangeTracker.RecordRemovalFromCollectionProperties("ExecutedApprovals", item);
                    }
                }
            }
        }

        #endregion
    }
}
