/*
 * Holds one mitigation belonging to a single risk and keeps the RiskId key, the Risk reference and
 * the risk's Mitigations list consistent. Assigning Risk moves this object from the old risk's
 * list to the new one, copies the new risk's id into RiskId and records the previous reference.
 * Assigning a RiskId that disagrees with the loaded risk drops the reference instead. Edits mark
 * the object Modified, fixup is skipped during deserialization, and a move to Deleted clears Risk.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Risk))]
    public class RiskMitigation : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key: once tracked it may change only in the Added state; equal values are ignored.
        /// </summary>
        [DataMember]
        public int RiskMitigationId
        {
            get { return _riskMitigationId; }
            set
            {
                if (_riskMitigationId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'RiskMitigationId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskMitigationId = value;
                    OnPropertyChanged("RiskMitigationId");
                }
            }
        }
        private int _riskMitigationId;

        /// <summary>
        /// The old id is recorded first. With Risk.RiskId 4 loaded, setting 8 sets Risk to null,
        /// which removes this object from that risk's Mitigations, and then stores 8. Setting 4
        /// keeps the reference. The check is skipped during deserialization.
        /// </summary>
        [DataMember]
        public int RiskId
        {
            get { return _riskId; }
            set
            {
                if (_riskId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskId", _riskId);
                    if (!IsDeserializing)
                    {
                        if (Risk != null && Risk.RiskId != value)
                        {
                            Risk = null;
                        }
                    }
                    _riskId = value;
                    OnPropertyChanged("RiskId");
                }
            }
        }
        private int _riskId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Risk Risk
        {
            get { return _risk; }
            set
            {
                // Reference comparison, so assigning the same risk again triggers no fixup and no
                // event.
                if (!ReferenceEquals(_risk, value))
                {
                    var previousValue = _risk;
                    _risk = value;
                    FixupRisk(previousValue);
                    OnNavigationPropertyChanged("Risk");
                }
            }
        }
        private Risk _risk;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// An Added or Deleted state is left as is; any other state becomes Modified.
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
        /// Created on first use; a replacement tracker gets the deletion handler moved onto it.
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

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Marks the window in which FixupRisk and the RiskId check are bypassed while the
        /// serializer sets values.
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
            // Tracking starts only once the object is fully read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Nulling Risk removes this object from the risk's Mitigations through FixupRisk. RiskId
        /// keeps its value because fixup copies an id only from a non-null risk.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Risk = null;
        }

        #endregion

        #region Association Fixup

        private void FixupRisk(Risk previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains guards make the list updates harmless when the object is already out of
            // the old list or already in the new one.
            if (previousValue != null && previousValue.Mitigations.Contains(this))
            {
                previousValue.Mitigations.Remove(this);
            }

            if (Risk != null)
            {
                if (!Risk.Mitigations.Contains(this))
                {
                    Risk.Mitigations.Add(this);
                }
                // For a risk with RiskId 5 while RiskId here is 2, RiskId becomes 5; the setter
                // then finds the ids equal and keeps Risk.
                if (RiskId != Risk.RiskId)
                {
                    RiskId = Risk.RiskId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // An original entry equal to the current risk means the link was restored, so the
                // entry is dropped; otherwise the previous risk is recorded. For example, X to Y
                // records X, and Y back to X drops it.
                if (ChangeTracker.OriginalValues.ContainsKey("Risk")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Risk"], Risk))
                {
                    ChangeTracker.OriginalValues.Remove("Risk");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Risk", previousValue);
                }
                // A newly linked risk whose tracking is off has StartTracking called on it.
                if (Risk != null && !Risk.ChangeTracker.ChangeTrackingEnabled)
                {
                    Risk.StartTracking();
                }
            }
        }

        #endregion
    }
}
