/*
 * Self-tracking entity that owns seven child collections and keeps two things in step with
 * collection edits: each child's Project back-reference and the ChangeTracker's records of
 * additions and removals. Every collection is created lazily with its own CollectionChanged fixup
 * handler. The handler assigns Project on added items and nulls it on removed items that still
 * point here. While tracking is enabled, it also starts tracking each added child and records each
 * addition or removal. IsDeserializing suspends all fixups while the graph is read, after which
 * tracking is enabled. A transition to Deleted empties every collection, and a whole collection
 * can only be replaced while tracking is off.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// KnownType entries let DataContractSerializer resolve the child types that appear in the
    /// collections.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(Incident))]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(Risk))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestSet))]
    [KnownType(typeof(UserProfile))]
    public class Project : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    // Key edits are allowed only while tracking is off or the project is Added.
                    // After deserialization tracking is on, so unless the state is Added, setting
                    // a different ProjectId throws and the field keeps its value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    // Marks the project Modified, unless it is Added or Deleted, and raises
                    // PropertyChanged.
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<HistoryChangeSet> HistoryChangeSets
        {
            get
            {
                // Created on first read with FixupHistoryChangeSets attached, so the property
                // never returns null and every edit passes through fixup.
                if (_historyChangeSets == null)
                {
                    _historyChangeSets = new TrackableCollection<HistoryChangeSet>();
                    _historyChangeSets.CollectionChanged += FixupHistoryChangeSets;
                }
                return _historyChangeSets;
            }
            set
            {
                if (!ReferenceEquals(_historyChangeSets, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because no
                    // CollectionChanged is raised for the swap, so nothing would record the
                    // changed contents.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The fixup handler moves from the old collection to the new one, so edits to
                    // the detached collection no longer rewrite child back-references.
                    if (_historyChangeSets != null)
                    {
                        _historyChangeSets.CollectionChanged -= FixupHistoryChangeSets;
                    }
                    _historyChangeSets = value;
                    if (_historyChangeSets != null)
                    {
                        _historyChangeSets.CollectionChanged += FixupHistoryChangeSets;
                    }
                    // Only a notification; the tracker state is left unchanged.
                    OnNavigationPropertyChanged("HistoryChangeSets");
                }
            }
        }
        private TrackableCollection<HistoryChangeSet> _historyChangeSets;

        [DataMember]
        public TrackableCollection<Incident> Incidents
        {
            get
            {
                // Same lazy creation as HistoryChangeSets, with FixupIncidents attached.
                if (_incidents == null)
                {
                    _incidents = new TrackableCollection<Incident>();
                    _incidents.CollectionChanged += FixupIncidents;
                }
                return _incidents;
            }
            set
            {
                if (!ReferenceEquals(_incidents, value))
                {
                    // Replacement needs tracking off. The setter moves FixupIncidents to the new
                    // collection and accepts null, in which case the getter later builds a fresh
                    // empty collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_incidents != null)
                    {
                        _incidents.CollectionChanged -= FixupIncidents;
                    }
                    _incidents = value;
                    if (_incidents != null)
                    {
                        _incidents.CollectionChanged += FixupIncidents;
                    }
                    OnNavigationPropertyChanged("Incidents");
                }
            }
        }
        private TrackableCollection<Incident> _incidents;

        [DataMember]
        public TrackableCollection<Requirement> Requirements
        {
            get
            {
                // Lazily built with FixupRequirements attached before the collection is handed
                // out.
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<Requirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    // As with the other collections, a swap is allowed only while tracking is
                    // disabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<Requirement> _requirements;

        [DataMember]
        public TrackableCollection<Risk> Risks
        {
            get
            {
                // Lazily built with FixupRisks attached, so added risks receive this project as
                // their Project.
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
                    // Refused under tracking; otherwise the handler follows the collection to its
                    // replacement.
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

        [DataMember]
        public TrackableCollection<TestCase> TestCases
        {
            get
            {
                // Lazily built with FixupTestCases attached.
                if (_testCases == null)
                {
                    _testCases = new TrackableCollection<TestCase>();
                    _testCases.CollectionChanged += FixupTestCases;
                }
                return _testCases;
            }
            set
            {
                if (!ReferenceEquals(_testCases, value))
                {
                    // Refused under tracking, like every other collection setter in this class.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged -= FixupTestCases;
                    }
                    _testCases = value;
                    if (_testCases != null)
                    {
                        _testCases.CollectionChanged += FixupTestCases;
                    }
                    OnNavigationPropertyChanged("TestCases");
                }
            }
        }
        private TrackableCollection<TestCase> _testCases;

        [DataMember]
        public TrackableCollection<TestSet> TestSets
        {
            get
            {
                // Lazily built with FixupTestSets attached.
                if (_testSets == null)
                {
                    _testSets = new TrackableCollection<TestSet>();
                    _testSets.CollectionChanged += FixupTestSets;
                }
                return _testSets;
            }
            set
            {
                if (!ReferenceEquals(_testSets, value))
                {
                    // Refused under tracking; a null value is replaced by a new empty collection
                    // on the next read.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged -= FixupTestSets;
                    }
                    _testSets = value;
                    if (_testSets != null)
                    {
                        _testSets.CollectionChanged += FixupTestSets;
                    }
                    OnNavigationPropertyChanged("TestSets");
                }
            }
        }
        private TrackableCollection<TestSet> _testSets;

        [DataMember]
        public TrackableCollection<UserProfile> LastOpenedForUser
        {
            get
            {
                // Lazily built with FixupLastOpenedForUser, which sets each added UserProfile's
                // Project to this project.
                if (_lastOpenedForUser == null)
                {
                    _lastOpenedForUser = new TrackableCollection<UserProfile>();
                    _lastOpenedForUser.CollectionChanged += FixupLastOpenedForUser;
                }
                return _lastOpenedForUser;
            }
            set
            {
                if (!ReferenceEquals(_lastOpenedForUser, value))
                {
                    // Refused under tracking, like the other six collection setters.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_lastOpenedForUser != null)
                    {
                        _lastOpenedForUser.CollectionChanged -= FixupLastOpenedForUser;
                    }
                    _lastOpenedForUser = value;
                    if (_lastOpenedForUser != null)
                    {
                        _lastOpenedForUser.CollectionChanged += FixupLastOpenedForUser;
                    }
                    OnNavigationPropertyChanged("LastOpenedForUser");
                }
            }
        }
        private TrackableCollection<UserProfile> _lastOpenedForUser;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are preserved; any other state becomes Modified on a scalar
            // change such as ProjectId.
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
        /// Navigation changes only notify; the fixup handlers record collection edits in the
        /// tracker instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation backed by the private _propertyChanged event.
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
                // Created lazily with HandleObjectStateChanging subscribed, so a Deleted
                // transition empties the collections.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker when it is replaced, so only the current
                // tracker triggers ClearNavigationProperties.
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
            // Emptying the collections on Deleted detaches the children from this project through
            // the fixup handlers.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so collections filled from the stream do not trigger
            // fixup.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fixups resume, and tracking starts once the graph is complete.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each getter creates a missing collection before it is cleared, and any
            // CollectionChanged event a Clear raises reaches that collection's fixup handler.
            HistoryChangeSets.Clear();
            Incidents.Clear();
            Requirements.Clear();
            Risks.Clear();
            TestCases.Clear();
            TestSets.Clear();
            LastOpenedForUser.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupHistoryChangeSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, so children and tracker records are kept as read
            // from the stream.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (HistoryChangeSet item in e.NewItems)
                {
                    // The back-reference is set even when tracking is off; only the tracker
                    // bookkeeping depends on ChangeTrackingEnabled.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A tracked project starts tracking an untracked child before recording
                        // it, so the child's own later edits are tracked too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryChangeSets", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (HistoryChangeSet item in e.OldItems)
                {
                    // The back-reference is cleared only if it still names this project; a child
                    // already moved to another project keeps its new parent.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryChangeSets", item);
                    }
                }
            }
        }

        private void FixupIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same guard as the other fixups: nothing happens while deserializing.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    // Each added incident is pointed at this project before any tracking
                    // bookkeeping.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Incidents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    // Removed incidents lose their Project only if it is still this project.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Incidents", item);
                    }
                }
            }
        }

        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Requirement item in e.NewItems)
                {
                    // Added requirements take this project as their Project.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The addition is recorded under the "Requirements" key, which matches the
                        // property name.
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Requirement item in e.OldItems)
                {
                    // Removed requirements keep a Project that already refers to another project.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        private void FixupRisks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Risk item in e.NewItems)
                {
                    // Added risks take this project as their Project and, under tracking, are
                    // tracked and recorded.
                    item.Project = this;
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
                    // For example, when a risk moves from project A to project B and B's add runs
                    // first, item.Project is already B here, so A leaves it and only records the
                    // removal.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Risks", item);
                    }
                }
            }
        }

        private void FixupTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestCase item in e.NewItems)
                {
                    // Added test cases take this project as their Project.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestCases", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestCase item in e.OldItems)
                {
                    // The back-reference is cleared only when it still points here.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestCases", item);
                    }
                }
            }
        }

        private void FixupTestSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestSet item in e.NewItems)
                {
                    // Added test sets take this project as their Project.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSets", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestSet item in e.OldItems)
                {
                    // Removed test sets keep any Project that refers to a different project.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSets", item);
                    }
                }
            }
        }

        private void FixupLastOpenedForUser(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (UserProfile item in e.NewItems)
                {
                    // Each added UserProfile's Project is set to this project.
                    item.Project = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LastOpenedForUser", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (UserProfile item in e.OldItems)
                {
                    // The Project is cleared only if it still refers to this project.
                    if (ReferenceEquals(item.Project, this))
                    {
                        item.Project = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded under the "LastOpenedForUser" key, matching the
                        // property name.
                        ChangeTracker.RecordRemovalFromCollectionProperties("LastOpenedForUser", item);
                    }
                }
            }
        }

        #endregion
    }
}
