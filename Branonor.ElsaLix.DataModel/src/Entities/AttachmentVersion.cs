/*
 * Links an attachment version to its attachment and to an optional history change set, keeping key
 * values, references and the other side's collections in step. Setting a key that disagrees with
 * the loaded reference drops that reference. Setting a reference runs a fixup that moves this
 * version between the related collections, copies the related key, and records the earlier
 * reference as an original value. As with the other tracked entities, moving to Deleted clears
 * both references. Fixups are skipped while deserializing, and tracking is switched on once
 * deserialization ends.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Attachment))]
    [KnownType(typeof(HistoryChangeSet))]
    public class AttachmentVersion : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int AttachmentVersionId
        {
            get { return _attachmentVersionId; }
            set
            {
                if (_attachmentVersionId != value)
                {
                    // A tracked entity not in the Added state cannot change its key; the exception
                    // is thrown before anything is recorded or changed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'AttachmentVersionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _attachmentVersionId = value;
                    OnPropertyChanged("AttachmentVersionId");
                }
            }
        }
        private int _attachmentVersionId;

        [DataMember]
        public int AttachmentId
        {
            get { return _attachmentId; }
            set
            {
                if (_attachmentId != value)
                {
                    // The old value is handed to the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("AttachmentId", _attachmentId);
                    // Keys and references can arrive in any order while deserializing, so the
                    // mismatch check runs only afterwards.
                    if (!IsDeserializing)
                    {
                        // Example: with an Attachment whose AttachmentId is 7, setting
                        // AttachmentId to 9 drops the reference, and its fixup removes this
                        // version from the old attachment's Versions.
                        if (Attachment != null && Attachment.AttachmentId != value)
                        {
                            Attachment = null;
                        }
                    }
                    _attachmentId = value;
                    OnPropertyChanged("AttachmentId");
                }
            }
        }
        private int _attachmentId;

        [DataMember]
        public long? ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                if (_changeSetId != value)
                {
                    // The old value is handed to the tracker before the field is overwritten.
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    if (!IsDeserializing)
                    {
                        // Clearing the reference runs FixupHistoryChangeSet, which first sets
                        // ChangeSetId to null through this same setter.
                        if (HistoryChangeSet != null && HistoryChangeSet.ChangeSetId != value)
                        {
                            HistoryChangeSet = null;
                        }
                    }
                    // Example of why this assignment comes after the reset: changing 5 to 9 with a
                    // loaded set of id 5 goes 5, then null in the nested call, then 9 here, so the
                    // new value wins.
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
        private long? _changeSetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Attachment Attachment
        {
            get { return _attachment; }
            set
            {
                // Assigning the same object again does nothing, so no fixup or notification
                // repeats.
                if (!ReferenceEquals(_attachment, value))
                {
                    var previousValue = _attachment;
                    _attachment = value;
                    // The fixup needs the earlier reference to detach this version from its
                    // collection.
                    FixupAttachment(previousValue);
                    OnNavigationPropertyChanged("Attachment");
                }
            }
        }
        private Attachment _attachment;

        [DataMember]
        public HistoryChangeSet HistoryChangeSet
        {
            get { return _historyChangeSet; }
            set
            {
                if (!ReferenceEquals(_historyChangeSet, value))
                {
                    var previousValue = _historyChangeSet;
                    _historyChangeSet = value;
                    FixupHistoryChangeSet(previousValue);
                    OnNavigationPropertyChanged("HistoryChangeSet");
                }
            }
        }
        private HistoryChangeSet _historyChangeSet;

        #endregion

        #region ChangeTracking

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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Both fixups run here; ChangeSetId becomes null, while the non-nullable AttachmentId
            // keeps its last value.
            Attachment = null;
            HistoryChangeSet = null;
        }

        #endregion

        #region Association Fixup

        private void FixupAttachment(Attachment previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // This version is removed from the old attachment's collection only if it is present
            // there.
            if (previousValue != null && previousValue.Versions.Contains(this))
            {
                previousValue.Versions.Remove(this);
            }

            if (Attachment != null)
            {
                // The Contains check avoids a duplicate entry when this version is already in the
                // collection.
                if (!Attachment.Versions.Contains(this))
                {
                    Attachment.Versions.Add(this);
                }
                // Setting Attachment to null leaves AttachmentId unchanged, since the int key
                // cannot be null.
                if (AttachmentId != Attachment.AttachmentId)
                {
                    AttachmentId = Attachment.AttachmentId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference changed back to its original undoes the change. For example, setting
                // A to B records A, and setting B back to A finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Attachment")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Attachment"], Attachment))
                {
                    ChangeTracker.OriginalValues.Remove("Attachment");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Attachment", previousValue);
                }
                // A newly linked attachment starts tracking as well, so changes on both sides are
                // recorded.
                if (Attachment != null && !Attachment.ChangeTracker.ChangeTrackingEnabled)
                {
                    Attachment.StartTracking();
                }
            }
        }

        private void FixupHistoryChangeSet(HistoryChangeSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // This version is removed from the old change set's collection only if it is present
            // there.
            if (previousValue != null && previousValue.AttachmentVersions.Contains(this))
            {
                previousValue.AttachmentVersions.Remove(this);
            }

            if (HistoryChangeSet != null)
            {
                // The Contains check avoids a duplicate entry when this version is already in the
                // change set's collection.
                if (!HistoryChangeSet.AttachmentVersions.Contains(this))
                {
                    HistoryChangeSet.AttachmentVersions.Add(this);
                }
                if (ChangeSetId != HistoryChangeSet.ChangeSetId)
                {
                    ChangeSetId = HistoryChangeSet.ChangeSetId;
                }
            }
            else
            {
                // The relation is optional, so clearing the reference also nulls the nullable key.
                ChangeSetId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as for Attachment: returning to the recorded original reference
                // removes the record instead of storing another.
                if (ChangeTracker.OriginalValues.ContainsKey("HistoryChangeSet")
                    && ReferenceEquals(ChangeTracker.OriginalValues["HistoryChangeSet"], HistoryChangeSet))
                {
                    ChangeTracker.OriginalValues.Remove("HistoryChangeSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("HistoryChangeSet", previousValue);
                }
                // A newly linked change set starts tracking as well, so changes on both sides are
                // recorded.
                if (HistoryChangeSet != null && !HistoryChangeSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    HistoryChangeSet.StartTracking();
                }
            }
        }

        #endregion
    }
}
