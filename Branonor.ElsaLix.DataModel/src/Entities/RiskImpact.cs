/*
 * Holds an impact level shared by many risks and keeps the risks' back references and the change
 * tracker in step with its Risks list. Items added to the list get Impact set to this object.
 * Removed items lose that reference only if it still points here, and with tracking on each move
 * is recorded. Primitive edits mark the object Modified, deserialization suspends fixup and then
 * enables tracking, and a move to Deleted empties the list.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Reference preservation lets risks and this object refer to each other in one serialized
    /// graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Risk))]
    public class RiskImpact : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Part of the key: with tracking on, a change throws unless the state is Added.
        /// Renumbering from 3 to 4 is therefore allowed on a new object and rejected on a tracked
        /// object in any other state.
        /// </summary>
        [DataMember]
        public int RiskImpactId
        {
            get { return _riskImpactId; }
            set
            {
                if (_riskImpactId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskImpactId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskImpactId = value;
                    OnPropertyChanged("RiskImpactId");
                }
            }
        }
        private int _riskImpactId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Risk> Risks
        {
            // The list is made on first access with FixupRisks already attached, so every later
            // add or remove is fixed up.
            get
            {
                if (_risks == null)
                {
                    _risks = new TrackableCollection<Risk>();
                    _risks.CollectionChanged += FixupRisks;
                }
                return _risks;
            }
            set
            {
                if (!ReferenceEquals(_risks, value))
                {
                    // Replacing the list is refused once tracking is on, because items inside an
                    // assigned list never raise CollectionChanged here, so no addition would be
                    // recorded for them.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_risks != null)
                    {
                        _risks.CollectionChanged -= FixupRisks;
                    }
                    _risks = value;
                    if (_risks != null)
                    {
                        _risks.CollectionChanged += FixupRisks;
                    }
                    OnNavigationPropertyChanged("Risks");
                }
            }
        }
        private TrackableCollection<Risk> _risks;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted stay as they are; any other state becomes Modified.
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
        /// Lazily created and part of the data contract; assigning another tracker moves the
        /// deletion handler to it.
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

        /// <summary>
        /// When the new state is Deleted, the Risks list is emptied.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// While the serializer is filling this object, FixupRisks returns at once, so links
        /// already in the graph are neither rewritten nor recorded.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking begins after reading ends, so state loaded from the stream is not counted
            // as an edit.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Risks.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupRisks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each new risk points back here; under tracking, an untracked risk starts
                // tracking before the addition is recorded.
                foreach (Risk item in e.NewItems)
                {
                    item.Impact = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Risks", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Risk item in e.OldItems)
                {
                    // Only a back reference that still names this object is cleared, so a risk
                    // that has moved to another impact keeps its link. The removal is still
                    // recorded.
                    if (ReferenceEquals(item.Impact, this))
                    {
                        item.Impact = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Risks", item);
                    }
                }
            }
        }

        #endregion
    }
}
