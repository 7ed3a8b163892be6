/*
 * Self-tracking release entity with an integer key, a nullable BranchId key paired with the
 * SourceCodeBranch reference, and nine collections of incidents, execution data, requirements,
 * risks, test runs and test sets. Each collection change goes through a handler that sets the
 * item's back-reference to this release and, while tracking is on, starts tracking the item and
 * records the change on the shared ObjectChangeTracker. BranchId and SourceCodeBranch are kept in
 * agreement in both directions. The two execution-data collections also subscribe their items to
 * this release's state changes and mark removed items deleted. Deserialization callbacks suspend
 * every handler until the graph is read.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps one instance per object across the two-way links to branches, incidents
    /// and the other related entities, and each KnownType declares a related type to the data
    /// contract serializer.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(VersionControlBranch))]
    [KnownType(typeof(Incident))]
    [KnownType(typeof(ReleaseTestSet))]
    [KnownType(typeof(ReleaseTestSetFolder))]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(Risk))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(TestSet))]
    public class Release : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReleaseId
        {
            get { return _releaseId; }
            set
            {
                // Assigning the current key is a no-op, so it neither throws nor marks the release
                // modified.
                if (_releaseId != value)
                {
                    // The key may change only while tracking is off or the release is still Added;
                    // for example, a tracked Unchanged release with key 12 throws when set to 13.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReleaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private int _releaseId;

        [DataMember]
        public int? BranchId
        {
            get { return _branchId; }
            set
            {
                // This is a lifted nullable comparison, so null to null counts as no change and
                // nothing is recorded.
                if (_branchId != value)
                {
                    // The old key goes to the tracker before the new one is stored, so the tracker
                    // sees the pre-change value.
                    ChangeTracker.RecordOriginalValue("BranchId", _branchId);
                    // Skipped while deserializing, so reading BranchId from the stream never drops
                    // a SourceCodeBranch read alongside it.
                    if (!IsDeserializing)
                    {
                        // A loaded branch whose key disagrees is dropped. For example, with a
                        // branch key of 3, setting BranchId to 4 clears SourceCodeBranch. That
                        // re-enters this setter with null, and then this call stores 4, leaving
                        // BranchId 4 and no branch.
                        if (SourceCodeBranch != null && SourceCodeBranch.BranchId != value)
                        {
                            SourceCodeBranch = null;
                        }
                    }
                    _branchId = value;
                    OnPropertyChanged("BranchId");
                }
            }
        }
        private int? _branchId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public VersionControlBranch SourceCodeBranch
        {
            get { return _sourceCodeBranch; }
            set
            {
                // Reassigning the same branch is ignored. Otherwise the previous branch is kept so
                // the handler can remove this release from it and record it as the original value.
                if (!ReferenceEquals(_sourceCodeBranch, value))
                {
                    var previousValue = _sourceCodeBranch;
                    _sourceCodeBranch = value;
                    FixupSourceCodeBranch(previousValue);
                    // The notification is raised after the handler, so listeners already see
                    // BranchId matching the new branch.
                    OnNavigationPropertyChanged("SourceCodeBranch");
                }
            }
        }
        private VersionControlBranch _sourceCodeBranch;

        [DataMember]
        public TrackableCollection<Incident> DetectedIncidents
        {
            get
            {
                // Created on first read and hooked to its handler, so callers never get null and
                // every add or remove goes through FixupDetectedIncidents.
                if (_detectedIncidents == null)
                {
                    _detectedIncidents = new TrackableCollection<Incident>();
                    _detectedIncidents.CollectionChanged += FixupDetectedIncidents;
                }
                return _detectedIncidents;
            }
            set
            {
                if (!ReferenceEquals(_detectedIncidents, value))
                {
                    // Assigning a new collection skips per-item handling, so it is allowed only
                    // with tracking off, as during deserialization; assigning the same instance is
                    // ignored.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so the old
                    // instance no longer changes this release.
                    if (_detectedIncidents != null)
                    {
                        _detectedIncidents.CollectionChanged -= FixupDetectedIncidents;
                    }
                    _detectedIncidents = value;
                    if (_detectedIncidents != null)
                    {
                        _detectedIncidents.CollectionChanged += FixupDetectedIncidents;
                    }
                    OnNavigationPropertyChanged("DetectedIncidents");
                }
            }
        }
        private TrackableCollection<Incident> _detectedIncidents;

        [DataMember]
        public TrackableCollection<Incident> ResolvedIncidents
        {
            get
            {
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupResolvedIncidents.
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

        [DataMember]
        public TrackableCollection<Incident> VerifiedIncidents
        {
            get
            {
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupVerifiedIncidents.
                if (_verifiedIncidents == null)
                {
                    _verifiedIncidents = new TrackableCollection<Incident>();
                    _verifiedIncidents.CollectionChanged += FixupVerifiedIncidents;
                }
                return _verifiedIncidents;
            }
            set
            {
                if (!ReferenceEquals(_verifiedIncidents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_verifiedIncidents != null)
                    {
                        _verifiedIncidents.CollectionChanged -= FixupVerifiedIncidents;
                    }
                    _verifiedIncidents = value;
                    if (_verifiedIncidents != null)
                    {
                        _verifiedIncidents.CollectionChanged += FixupVerifiedIncidents;
                    }
                    OnNavigationPropertyChanged("VerifiedIncidents");
                }
            }
        }
        private TrackableCollection<Incident> _verifiedIncidents;

        [DataMember]
        public TrackableCollection<ReleaseTestSet> TestSetExecutionData
        {
            get
            {
                // Same lazy creation as the other collections; adding an item here also subscribes
                // it to this release's state changes through the handler.
                if (_testSetExecutionData == null)
                {
                    _testSetExecutionData = new TrackableCollection<ReleaseTestSet>();
                    _testSetExecutionData.CollectionChanged += FixupTestSetExecutionData;
                }
                return _testSetExecutionData;
            }
            set
            {
                if (!ReferenceEquals(_testSetExecutionData, value))
                {
                    // As with the other collections, replacement is allowed only while tracking is
                    // off.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testSetExecutionData != null)
                    {
                        _testSetExecutionData.CollectionChanged -= FixupTestSetExecutionData;
                        // Each item of the outgoing collection stops listening to this release's
                        // tracker, so it no longer reacts to the release's state changes.
                        foreach (ReleaseTestSet item in _testSetExecutionData)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testSetExecutionData = value;
                    if (_testSetExecutionData != null)
                    {
                        _testSetExecutionData.CollectionChanged += FixupTestSetExecutionData;
                        // Items already inside an assigned collection raise no CollectionChanged,
                        // so their HandleCascadeDelete subscription is made here rather than in
                        // the handler.
                        foreach (ReleaseTestSet item in _testSetExecutionData)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TestSetExecutionData");
                }
            }
        }
        private TrackableCollection<ReleaseTestSet> _testSetExecutionData;

        [DataMember]
        public TrackableCollection<ReleaseTestSetFolder> TestSetFolderExecutionData
        {
            get
            {
                // Same lazy creation as TestSetExecutionData, with adds routed to the folder
                // handler that also subscribes each item to state changes.
                if (_testSetFolderExecutionData == null)
                {
                    _testSetFolderExecutionData = new TrackableCollection<ReleaseTestSetFolder>();
                    _testSetFolderExecutionData.CollectionChanged += FixupTestSetFolderExecutionData;
                }
                return _testSetFolderExecutionData;
            }
            set
            {
                if (!ReferenceEquals(_testSetFolderExecutionData, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testSetFolderExecutionData != null)
                    {
                        _testSetFolderExecutionData.CollectionChanged -= FixupTestSetFolderExecutionData;
                        // The outgoing folders are unsubscribed, and the incoming ones are
                        // subscribed below, for the same reason as in TestSetExecutionData.
                        foreach (ReleaseTestSetFolder item in _testSetFolderExecutionData)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testSetFolderExecutionData = value;
                    if (_testSetFolderExecutionData != null)
                    {
                        _testSetFolderExecutionData.CollectionChanged += FixupTestSetFolderExecutionData;
                        foreach (ReleaseTestSetFolder item in _testSetFolderExecutionData)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TestSetFolderExecutionData");
                }
            }
        }
        private TrackableCollection<ReleaseTestSetFolder> _testSetFolderExecutionData;

        [DataMember]
        public TrackableCollection<Requirement> Requirements
        {
            get
            {
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupRequirements.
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
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupRisks.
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
        public TrackableCollection<TestRun> TestRuns
        {
            get
            {
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupTestRuns.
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

        [DataMember]
        public TrackableCollection<TestSet> TestSets
        {
            get
            {
                // Same lazy creation and replacement rule as DetectedIncidents, routed to
                // FixupTestSets.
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

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted take precedence over Modified, so a pending insert or delete is
            // not turned into an update; this runs for BranchId as well as the key.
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
        /// Raises the notification without touching tracker state, because reference and collection
        /// changes are recorded by the association handlers instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The event is exposed only through the interface; the private event below is what both
        /// notification methods invoke.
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
                // Created lazily and wired to HandleObjectStateChanging. The execution-data items
                // also subscribe to this tracker's ObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A replacement tracker, such as one read by the deserializer, takes over this
                // release's state-change subscription from the old one.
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
            // Deleting the release detaches it from its branch and from all nine collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks; every association handler returns
        /// early while it is set, and the BranchId setter skips its consistency check.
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
            IsDeserializing = false;
            // Tracking is switched on once all members are read, so later edits to a received
            // release are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // The branch is dropped first, and through its handler that removes this release from
            // the branch's Release collection and nulls BranchId. Each Clear then runs its
            // collection's handler for the items the event reports as removed.
            SourceCodeBranch = null;
            DetectedIncidents.Clear();
            ResolvedIncidents.Clear();
            VerifiedIncidents.Clear();
            TestSetExecutionData.Clear();
            TestSetFolderExecutionData.Clear();
            Requirements.Clear();
            Risks.Clear();
            TestRuns.Clear();
            TestSets.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSourceCodeBranch(VersionControlBranch previousValue)
        {
            // Skipped while deserializing, so the reference read from the stream is not mirrored
            // into the branch or recorded.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check keeps removal harmless when the previous branch no longer lists
            // this release.
            if (previousValue != null && previousValue.Release.Contains(this))
            {
                previousValue.Release.Remove(this);
            }

            if (SourceCodeBranch != null)
            {
                // The Contains check keeps this release from appearing twice in the branch's
                // Release collection.
                if (!SourceCodeBranch.Release.Contains(this))
                {
                    SourceCodeBranch.Release.Add(this);
                }
                // The foreign key follows the reference; for example, a branch with BranchId 7
                // sets BranchId to 7, which runs that setter and records the old key.
                if (BranchId != SourceCodeBranch.BranchId)
                {
                    BranchId = SourceCodeBranch.BranchId;
                }
            }
            else
            {
                // Clearing the reference also clears the foreign key, so a release with no branch
                // has a null BranchId.
                BranchId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to the recorded original removes the record, so
                // branch A, then B, then A again leaves no pending reference change. Otherwise the
                // previous branch is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("SourceCodeBranch")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SourceCodeBranch"], SourceCodeBranch))
                {
                    ChangeTracker.OriginalValues.Remove("SourceCodeBranch");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SourceCodeBranch", previousValue);
                }
                // A newly attached branch is put under tracking so its own later changes are
                // recorded.
                if (SourceCodeBranch != null && !SourceCodeBranch.ChangeTracker.ChangeTrackingEnabled)
                {
                    SourceCodeBranch.StartTracking();
                }
            }
        }

        private void FixupDetectedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items added while the stream is being read get no back-reference and are not
            // recorded as changes.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    // Each added incident gets DetectedRelease pointing here, keeping both sides
                    // of this association in step.
                    item.DetectedRelease = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A newly attached incident is put under tracking before the addition is
                        // recorded against this release.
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
                    // DetectedRelease is cleared only if it still points here, so an incident
                    // already moved to another release keeps its new detected release.
                    if (ReferenceEquals(item.DetectedRelease, this))
                    {
                        item.DetectedRelease = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DetectedIncidents", item);
                    }
                }
            }
        }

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
                    // Same pattern as the detected-incident handler, applied to ResolvedRelease.
                    item.ResolvedRelease = this;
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
                    // ResolvedRelease is cleared only if it still points here.
                    if (ReferenceEquals(item.ResolvedRelease, this))
                    {
                        item.ResolvedRelease = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ResolvedIncidents", item);
                    }
                }
            }
        }

        private void FixupVerifiedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    // Same pattern as the detected-incident handler, applied to VerifiedRelease.
                    item.VerifiedRelease = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VerifiedIncidents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    // VerifiedRelease is cleared only if it still points here.
                    if (ReferenceEquals(item.VerifiedRelease, this))
                    {
                        item.VerifiedRelease = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VerifiedIncidents", item);
                    }
                }
            }
        }

        private void FixupTestSetExecutionData(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseTestSet item in e.NewItems)
                {
                    // Each added execution record gets its Release set to this one.
                    item.Release = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSetExecutionData", item);
                    }
                    // Subscribed whether or not tracking is on, so this release's state changes,
                    // including a move to Deleted, reach the item's HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseTestSet item in e.OldItems)
                {
                    // Release is cleared only if it still points here, so an item moved to another
                    // release keeps it.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSetExecutionData", item);
                        // A removed item that is still Added is left as is; any other is marked
                        // deleted rather than only detached from this release.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Removed items stop listening to this release's state changes, matching the
                    // subscription made on add or in the setter.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupTestSetFolderExecutionData(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseTestSetFolder item in e.NewItems)
                {
                    // Same pattern as TestSetExecutionData, applied to folder execution records.
                    item.Release = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSetFolderExecutionData", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseTestSetFolder item in e.OldItems)
                {
                    // Release is cleared only if it still points here.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSetFolderExecutionData", item);
                        // A removed folder record that is still Added is left as is; any other is
                        // marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The state-change subscription made on add or in the setter is undone here.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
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
                    // Each added requirement gets its Release set to this one, and is tracked and
                    // recorded while tracking is on.
                    item.Release = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Requirement item in e.OldItems)
                {
                    // Release is cleared only if it still points here, so a requirement moved to
                    // another release keeps its new owner.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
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
                    // Each added risk gets its Release set to this one, and is tracked and
                    // recorded while tracking is on.
                    item.Release = this;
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
                    // Release is cleared only if it still points here.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Risks", item);
                    }
                }
            }
        }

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
                    // Each added test run gets its Release set to this one, and is tracked and
                    // recorded while tracking is on.
                    item.Release = this;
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
                    // Release is cleared only if it still points here.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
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
                    // Each added test set gets its Release set to this one, and is tracked and
                    // recorded while tracking is on.
                    item.Release = this;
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
                    // Release is cleared only if it still points here, so a test set moved to
                    // another release keeps its new owner.
                    if (ReferenceEquals(item.Release, this))
                    {
                        item.Release = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSets", item);
                    }
                }
            }
        }

        #endregion
    }
}
