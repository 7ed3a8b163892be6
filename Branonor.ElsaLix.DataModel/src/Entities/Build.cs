/*
 * Defines an integer-keyed build entity with three owned collections: incidents detected in it,
 * incidents resolved in it, and its test runs. Each collection is created on first read and wired
 * to its own Fixup handler. That handler points the member back at this build through a matching
 * property (DetectedBuild, ResolvedBuild or Build). Once tracking is on, it also records the
 * change on this entity's ObjectChangeTracker under the collection's name. Because the two
 * incident collections hold the same type but set different back-references, one Incident can
 * belong to both at once. Deserialization callbacks mute fixup while members load and then enable
 * tracking, after which the key and collection instances are locked except as the setters allow.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference lets the serializer emit each object once and refer to it afterwards, which
    /// matters because a single Incident may sit in both incident collections; the KnownType list
    /// covers Incident and TestRun.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Incident))]
    [KnownType(typeof(TestRun))]
    public class Build : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Equal values return early without notification. A new value is refused when tracking is
        /// enabled and the state is anything but Added. For example, a deserialized build is
        /// tracked, so its id can change only while its state is Added.
        /// </summary>
        [DataMember]
        public int BuildId
        {
            get { return _buildId; }
            set
            {
                if (_buildId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'BuildId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _buildId = value;
                    OnPropertyChanged("BuildId");
                }
            }
        }
        private int _buildId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// First read creates the collection and subscribes FixupDetectedIncidents, so the property
        /// never yields null and every later change is fixed up.
        /// </summary>
        [DataMember]
        public TrackableCollection<Incident> DetectedIncidents
        {
            get
            {
                if (_detectedIncidents == null)
                {
                    _detectedIncidents = new TrackableCollection<Incident>();
                    _detectedIncidents.CollectionChanged += FixupDetectedIncidents;
                }
                return _detectedIncidents;
            }
            set
            {
                // A different instance may be assigned only with tracking off. The handler moves
                // from the old collection to the new one, and items already in the new one get no
                // DetectedBuild write because they raise no CollectionChanged.
                if (!ReferenceEquals(_detectedIncidents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_detectedIncidents != null)
                    {
                        _detectedIncidents.CollectionChanged -= FixupDetectedIncidents;
                    }
                    _detectedIncidents = value;
                    if (_detectedIncidents != null)
                    {
                        _detectedIncidents.CollectionChanged += FixupDetectedIncidents;
                    }
                    // Notifies listeners without touching the tracker state, unlike primitive
                    // property changes.
                    OnNavigationPropertyChanged("DetectedIncidents");
                }
            }
        }
        private TrackableCollection<Incident> _detectedIncidents;

        /// <summary>
        /// Holds the same element type as DetectedIncidents, but its fixup writes ResolvedBuild, so
        /// the two roles stay separate.
        /// </summary>
        [DataMember]
        public TrackableCollection<Incident> ResolvedIncidents
        {
            get
            {
                if (_resolvedIncidents == null)
                {
                    _resolvedIncidents = new TrackableCollection<Incident>();
                    _resolvedIncidents.CollectionChanged += FixupResolvedIncidents;
                }
                return _resolvedIncidents;
            }
            set
            {
                if (!ReferenceEquals(_resolvedIncidents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_resolvedIncidents != null)
                    {
                        _resolvedIncidents.CollectionChanged -= FixupResolvedIncidents;
                    }
                    _resolvedIncidents = value;
                    if (_resolvedIncidents != null)
                    {
                        _resolvedIncidents.CollectionChanged += FixupResolvedIncidents;
                    }
                    OnNavigationPropertyChanged("ResolvedIncidents");
                }
            }
        }
        private TrackableCollection<Incident> _resolvedIncidents;

        /// <summary>
        /// Follows the same lazy-create and guarded-replace pattern, fixed up through
        /// FixupTestRuns.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestRun> TestRuns
        {
            get
            {
                if (_testRuns == null)
                {
                    _testRuns = new TrackableCollection<TestRun>();
                    _testRuns.CollectionChanged += FixupTestRuns;
                }
                return _testRuns;
            }
            set
            {
                if (!ReferenceEquals(_testRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged -= FixupTestRuns;
                    }
                    _testRuns = value;
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged += FixupTestRuns;
                    }
                    OnNavigationPropertyChanged("TestRuns");
                }
            }
        }
        private TrackableCollection<TestRun> _testRuns;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Example: a build in Added state stays Added when a property changes, and a Deleted one
        /// stays Deleted; any other state becomes Modified before listeners are told.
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

        /// <summary>
        /// The event is exposed only through the interface; both raise methods invoke the private
        /// backing event directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized as a data member. Whether created lazily or assigned, the tracker in use
        /// carries the HandleObjectStateChanging subscription, since the setter unhooks the old
        /// tracker before hooking the new one.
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
        /// Reacts to the tracker moving into Deleted by clearing all three collections; other
        /// transitions are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// OnDeserializingMethod sets this before members are read, and the three fixup handlers
        /// return at once while it is true.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Clearing the flag before enabling tracking means a fully loaded build is tracked and
            // its collections fix up new members from then on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clears via the getters, creating any collection not yet built.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            DetectedIncidents.Clear();
            ResolvedIncidents.Clear();
            TestRuns.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps each Incident's DetectedBuild in step with membership; when an event carries both
        /// new and old items, the new ones are handled first.
        /// </summary>
        private void FixupDetectedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    // The back-reference is written whether or not tracking is on. Recording, and
                    // starting tracking on an untracked incident, happen only when this build is
                    // tracked.
                    item.DetectedBuild = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DetectedIncidents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    // Worked case: an incident detected and resolved in this build sits in both
                    // incident collections. Removing it here clears only DetectedBuild, and only
                    // if that still points at this build, leaving ResolvedBuild as it was.
                    if (ReferenceEquals(item.DetectedBuild, this))
                    {
                        item.DetectedBuild = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DetectedIncidents", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same procedure as FixupDetectedIncidents, but it writes ResolvedBuild and records under
        /// the name ResolvedIncidents.
        /// </summary>
        private void FixupResolvedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    item.ResolvedBuild = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ResolvedIncidents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    // An incident whose ResolvedBuild was already moved to another build keeps
                    // that link; the removal is still recorded when tracking is on.
                    if (ReferenceEquals(item.ResolvedBuild, this))
                    {
                        item.ResolvedBuild = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResolvedIncidents", item);
                    }
                }
            }
        }

        /// <summary>
        /// Links TestRun.Build to this build and records TestRuns changes, following the same order
        /// and guards as the incident handlers.
        /// </summary>
        private void FixupTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestRun item in e.NewItems)
                {
                    item.Build = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRuns", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestRun item in e.OldItems)
                {
                    if (ReferenceEquals(item.Build, this))
                    {
                        item.Build = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }

        #endregion
    }
}
