/*
 * Keeps one resolution record linked to its Incident and logs its own edits in a ChangeTracker.
 * Assigning Incident moves this object between the Incidents' Resolutions lists and copies the
 * Incident's key into IncidentId. Assigning a different IncidentId drops an Incident whose key no
 * longer matches. Key changes are refused once tracking is on, a Deleted state clears the link,
 * and fixups pause during deserialization, after which tracking is switched on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Incident))]
    public class IncidentResolution : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int IncidentResolutionId
        {
            get { return _incidentResolutionId; }
            set
            {
                if (_incidentResolutionId != value)
                {
                    // A tracked object may change its key only while Added; for example a tracked
                    // Unchanged resolution moved from key 5 to 6 throws, while assigning 5 again
                    // is a no-op because of the equality check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IncidentResolutionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _incidentResolutionId = value;
                    OnPropertyChanged("IncidentResolutionId");
                }
            }
        }
        private int _incidentResolutionId;

        [DataMember]
        public int IncidentId
        {
            get { return _incidentId; }
            set
            {
                if (_incidentId != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentId", _incidentId);
                    // While deserializing, both members are filled straight from the stream, so no
                    // cross-check runs; otherwise an Incident whose key differs is dropped, e.g.
                    // IncidentId going from 7 to 9 while Incident has key 7 sets Incident to null
                    // and runs FixupIncident.
                    if (!IsDeserializing)
                    {
                        if (Incident != null && Incident.IncidentId != value)
                        {
                            Incident = null;
                        }
                    }
                    _incidentId = value;
                    OnPropertyChanged("IncidentId");
                }
            }
        }
        private int _incidentId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Incident Incident
        {
            get { return _incident; }
            set
            {
                // A repeated assignment of the object already held returns here, which ends a
                // round trip through the other side's fixup instead of looping.
                if (!ReferenceEquals(_incident, value))
                {
                    var previousValue = _incident;
                    _incident = value;
                    FixupIncident(previousValue);
                    OnNavigationPropertyChanged("Incident");
                }
            }
        }
        private Incident _incident;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept as they are, so an edit never turns a new or deleted
            // object into a plain update.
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
                // The handler follows the tracker, so a replaced tracker no longer clears this
                // object's link when it reaches Deleted.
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
        /// IsDeserializing stays true until OnDeserializedMethod, so every setter and fixup run in
        /// between skips the cross-object adjustments.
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
            Incident = null;
        }

        #endregion

        #region Association Fixup

        private void FixupIncident(Incident previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Resolutions.Contains(this))
            {
                previousValue.Resolutions.Remove(this);
            }

            if (Incident != null)
            {
                if (!Incident.Resolutions.Contains(this))
                {
                    Incident.Resolutions.Add(this);
                }
                // The key is copied through the IncidentId setter; since the keys now match, that
                // setter keeps the reference. Example: linking an Incident with key 12 while
                // IncidentId is 7 sets IncidentId to 12.
                if (IncidentId != Incident.IncidentId)
                {
                    IncidentId = Incident.IncidentId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the recorded original undoes the change, so the entry is removed;
                // otherwise the previous value is recorded. Example: A to B records A, then B back
                // to A finds A and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Incident")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Incident"], Incident))
                {
                    ChangeTracker.OriginalValues.Remove("Incident");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Incident", previousValue);
                }
                if (Incident != null && !Incident.ChangeTracker.ChangeTrackingEnabled)
                {
                    Incident.StartTracking();
                }
            }
        }

        #endregion
    }
}
