/*
 * Defines two serializable entity classes that track their own changes and keep both ends of each
 * relationship in step. Each foreign-key setter first detaches a linked object whose key no longer
 * matches, then stores the new value. Each navigation setter calls a Fixup method that moves this
 * object between the related objects' inverse collections and copies the related key into the
 * foreign-key property. Fixup also records the prior reference in the shared ObjectChangeTracker
 * and calls StartTracking on the newly linked object. While the serializer is filling an instance,
 * all of this is skipped, and tracking is switched on once deserialization ends.
 */
namespace Branonor.ElsaLix.DataModel {
        /// <summary>
        /// IsReference=true makes the data contract serializer keep object identity and allow
        /// cycles, which this graph has: this object sits in the inverse collections of the objects
        /// it points to. The KnownType list names the related types that can appear in a serialized
        /// instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ArtifactType))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MultiApprover))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
        public class MultiApproverExecuted : global::System.Object, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged {
            #region Primitive Properties
            /// <summary>
            /// Key property: when tracking is enabled, it can only change while the tracker state
            /// is Added. Otherwise the setter throws before anything is stored, so a tracked
            /// entity's identity cannot move under it.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int MultiApproverExecutedId {
                get {
                    return _multiApproverExecutedId;
                }
                set {
                    if (_multiApproverExecutedId != value) {
                        // The check only runs when the value actually differs, so assigning the
                        // same key to a tracked, unchanged entity does not throw.
                        if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added) {
                            throw new global::System.InvalidOperationException("The property \'MultiApproverExecutedId\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                        _multiApproverExecutedId = value;
                        OnPropertyChanged("MultiApproverExecutedId");
                    }
                }
            }
            private int _multiApproverExecutedId;
            /// <summary>
            /// Nullable foreign key. Changing it detaches a MultiApprover whose key disagrees.
            /// Worked case: the linked MultiApprover has key 5 and the property is set to 7.
            /// MultiApprover = null runs FixupMultiApprover, which sets this property to null
            /// through a nested call. The outer setter then assigns 7. The final value is 7 and no
            /// object is linked.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public global::System.Nullable<int> MultiApproverId {
                get {
                    return _multiApproverId;
                }
                set {
                    if (_multiApproverId != value) {
                        ChangeTracker.RecordOriginalValue("MultiApproverId", _multiApproverId);
                        // During deserialization the serializer sets keys and references in
                        // whatever order it reads them, so a reference is never cleared here while
                        // the object is being filled.
                        if (!IsDeserializing) {
                            if (MultiApprover != null && MultiApprover.MultiApproverId != value) {
                                MultiApprover = null;
                            }
                        }
                        // The field is written only after the reference is cleared, so the value
                        // passed in wins over the null that the nested fixup wrote.
                        _multiApproverId = value;
                        OnPropertyChanged("MultiApproverId");
                    }
                }
            }
            private global::System.Nullable<int> _multiApproverId;
            /// <summary>
            /// Non-nullable foreign key. If the linked User has a different UserId, the User
            /// reference is dropped. FixupUser does not reset this key when the reference becomes
            /// null, so the new value is simply stored.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int UserId {
                get {
                    return _userId;
                }
                set {
                    if (_userId != value) {
                        ChangeTracker.RecordOriginalValue("UserId", _userId);
                        if (!IsDeserializing) {
                            if (User != null && User.UserId != value) {
                                User = null;
                            }
                        }
                        _userId = value;
                        OnPropertyChanged("UserId");
                    }
                }
            }
            private int _userId;
            /// <summary>
            /// DateTime inequality compares ticks only, so a value that differs only in Kind is
            /// treated as unchanged: nothing is recorded and no change is raised.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public global::System.DateTime ApprovalDate {
                get {
                    return _approvalDate;
                }
                set {
                    if (_approvalDate != value) {
                        ChangeTracker.RecordOriginalValue("ApprovalDate", _approvalDate);
                        _approvalDate = value;
                        OnPropertyChanged("ApprovalDate");
                    }
                }
            }
            private global::System.DateTime _approvalDate;
            /// <summary>
            /// If ArtifactType is linked with key 4 and this is set to 9, the reference is cleared
            /// and this object leaves that type's MultiApproverExecutedChanges. The key then
            /// becomes 9. FixupArtifactType never writes the key when the reference is null.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int ArtifactTypeId {
                get {
                    return _artifactTypeId;
                }
                set {
                    if (_artifactTypeId != value) {
                        ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
                        if (!IsDeserializing) {
                            if (ArtifactType != null && ArtifactType.ArtifactTypeId != value) {
                                ArtifactType = null;
                            }
                        }
                        _artifactTypeId = value;
                        OnPropertyChanged("ArtifactTypeId");
                    }
                }
            }
            private int _artifactTypeId;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int ArtifactId {
                get {
                    return _artifactId;
                }
                set {
                    if (_artifactId != value) {
                        ChangeTracker.RecordOriginalValue("ArtifactId", _artifactId);
                        _artifactId = value;
                        OnPropertyChanged("ArtifactId");
                    }
                }
            }
            private int _artifactId;
            /// <summary>
            /// String comparison is by value, so reassigning an equal string records nothing and
            /// leaves the tracker state untouched.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string Meaning {
                get {
                    return _meaning;
                }
                set {
                    if (_meaning != value) {
                        ChangeTracker.RecordOriginalValue("Meaning", _meaning);
                        _meaning = value;
                        OnPropertyChanged("Meaning");
                    }
                }
            }
            private string _meaning;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string SignatureHash {
                get {
                    return _signatureHash;
                }
                set {
                    if (_signatureHash != value) {
                        ChangeTracker.RecordOriginalValue("SignatureHash", _signatureHash);
                        _signatureHash = value;
                        OnPropertyChanged("SignatureHash");
                    }
                }
            }
            private string _signatureHash;
            /// <summary>
            /// No navigation property is tied to this key, so only the original value and the
            /// change notification are handled.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public global::System.Nullable<int> WorkflowTransitionId {
                get {
                    return _workflowTransitionId;
                }
                set {
                    if (_workflowTransitionId != value) {
                        ChangeTracker.RecordOriginalValue("WorkflowTransitionId", _workflowTransitionId);
                        _workflowTransitionId = value;
                        OnPropertyChanged("WorkflowTransitionId");
                    }
                }
            }
            private global::System.Nullable<int> _workflowTransitionId;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool IsCompleted {
                get {
                    return _isCompleted;
                }
                set {
                    if (_isCompleted != value) {
                        ChangeTracker.RecordOriginalValue("IsCompleted", _isCompleted);
                        _isCompleted = value;
                        OnPropertyChanged("IsCompleted");
                    }
                }
            }
            private bool _isCompleted;
            #endregion
            #region Navigation Properties
            /// <summary>
            /// Navigation properties compare by reference rather than by key. This stops a fixup
            /// that sets the same object back from starting another round of fixup.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public ArtifactType ArtifactType {
                get {
                    return _artifactType;
                }
                set {
                    if (!ReferenceEquals(_artifactType, value)) {
                        var previousValue = _artifactType;
                        _artifactType = value;
                        // Fixup runs after the field is set, because it reads the new value
                        // through the property and needs the old one passed in to detach from it.
                        FixupArtifactType(previousValue);
                        OnNavigationPropertyChanged("ArtifactType");
                    }
                }
            }
            private ArtifactType _artifactType;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public MultiApprover MultiApprover {
                get {
                    return _multiApprover;
                }
                set {
                    if (!ReferenceEquals(_multiApprover, value)) {
                        var previousValue = _multiApprover;
                        _multiApprover = value;
                        FixupMultiApprover(previousValue);
                        OnNavigationPropertyChanged("MultiApprover");
                    }
                }
            }
            private MultiApprover _multiApprover;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public User User {
                get {
                    return _user;
                }
                set {
                    if (!ReferenceEquals(_user, value)) {
                        var previousValue = _user;
                        _user = value;
                        FixupUser(previousValue);
                        OnNavigationPropertyChanged("User");
                    }
                }
            }
            private User _user;
            #endregion
            #region ChangeTracking
            /// <summary>
            /// Raised by every scalar setter. A scalar change moves the tracker to Modified unless
            /// the entity is Added or Deleted; those states are kept so a new or deleted row is not
            /// turned into an update.
            /// </summary>
            protected virtual void OnPropertyChanged(string propertyName) {
                if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
                    ChangeTracker.State = ObjectState.Modified;
                }
                if (_propertyChanged != null) {
                    _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// Navigation changes do not touch the tracker state here. They are recorded through
            /// OriginalValues in the Fixup methods instead.
            /// </summary>
            protected virtual void OnNavigationPropertyChanged(string propertyName) {
                if (_propertyChanged != null) {
                    _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// PropertyChanged is implemented explicitly, so listeners subscribe through the
            /// INotifyPropertyChanged interface.
            /// </summary>
            event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged {
                add {
                    _propertyChanged += value;
                }
                remove {
                    _propertyChanged -= value;
                }
            }
            
            private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
            private ObjectChangeTracker _changeTracker;
            
            /// <summary>
            /// The tracker is a data member, so its state travels with the entity. The getter
            /// creates one on first use. The setter moves the ObjectStateChanging subscription from
            /// the old tracker to the new one, so the deletion hook always follows whichever
            /// tracker is attached.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public ObjectChangeTracker ChangeTracker {
                get {
                    if (_changeTracker == null) {
                        _changeTracker = new ObjectChangeTracker();
                        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                    }
                    return _changeTracker;
                }
                set {
                    if(_changeTracker != null) {
                        _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                    }
                    _changeTracker = value;
                    if(_changeTracker != null) {
                        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                    }
                }
            }
            
            /// <summary>
            /// When the tracker moves to Deleted, all references are dropped. Their fixups then
            /// take this object out of the related objects' collections.
            /// </summary>
            private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
                if (e.NewState == ObjectState.Deleted) {
                    ClearNavigationProperties();
                }
            }
            
            /// <summary>
            /// True only between the serializer's OnDeserializing and OnDeserialized callbacks. The
            /// foreign-key setters and the Fixup methods check it to leave related objects alone
            /// while the object is being filled.
            /// </summary>
            protected bool IsDeserializing { get; private set; }
            
            [global::System.Runtime.Serialization.OnDeserializing()]
            public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context) {
                IsDeserializing = true;
            }
            
            /// <summary>
            /// Tracking is switched on as soon as deserialization ends. After that, key properties
            /// throw unless the state is Added, and Fixup records original values.
            /// </summary>
            [global::System.Runtime.Serialization.OnDeserialized()]
            public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context) {
                IsDeserializing = false;
                ChangeTracker.ChangeTrackingEnabled = true;
            }
            
            /// <summary>
            /// Setting each reference to null goes through its setter and fixup, so the inverse
            /// collections are updated and original values are recorded.
            /// </summary>
            protected virtual void ClearNavigationProperties() {
                ArtifactType = null;
                MultiApprover = null;
                User = null;
            }
            private void FixupArtifactType(ArtifactType previousValue) {
                if (IsDeserializing) {
                    return;
                }
                // This object is removed from the previous type's collection only if it is present
                // there, which keeps a repeated or reentrant fixup harmless.
                if (previousValue != null && previousValue.MultiApproverExecutedChanges.Contains(this)) {
                    previousValue.MultiApproverExecutedChanges.Remove(this);
                }
                if (ArtifactType != null) {
                    // The Contains guard stops duplicate entries when the related side has already
                    // added this object.
                    if (!ArtifactType.MultiApproverExecutedChanges.Contains(this)) {
                        ArtifactType.MultiApproverExecutedChanges.Add(this);
                    }
                    // The key follows the linked object. Because the reference already points to
                    // that object, the ArtifactTypeId setter's mismatch check finds equal keys and
                    // keeps the reference.
                    ArtifactTypeId = ArtifactType.ArtifactTypeId;
                }
                // Undo logic: if the recorded original reference is the one now set, its entry is
                // removed because the property has returned to where it started. Otherwise the
                // previous reference is recorded. Example: A to B records A; then B to A finds A
                // and removes the entry.
                if (ChangeTracker.ChangeTrackingEnabled) {
                    if (ChangeTracker.OriginalValues.ContainsKey("ArtifactType") && ChangeTracker.OriginalValues["ArtifactType"] == ArtifactType) {
                        ChangeTracker.OriginalValues.Remove("ArtifactType");
                    }
                    else {
                        ChangeTracker.RecordOriginalValue("ArtifactType", previousValue);
                    }
                    // A newly linked object that is not yet tracked gets StartTracking called, so
                    // objects linked into a tracked graph are tracked as well.
                    if (ArtifactType != null && !ArtifactType.ChangeTracker.ChangeTrackingEnabled) {
                        ArtifactType.StartTracking();
                    }
                }
            }
            /// <summary>
            /// Unlike the ArtifactType and User fixups, clearing this reference also sets the
            /// nullable key to null, unless skipKeys is passed. The property setter never passes
            /// skipKeys, so it stays false.
            /// </summary>
            private void FixupMultiApprover(MultiApprover previousValue, bool skipKeys = false) {
                if (IsDeserializing) {
                    return;
                }
                if (previousValue != null && previousValue.ExecutedApprovals.Contains(this)) {
                    previousValue.ExecutedApprovals.Remove(this);
                }
                if (MultiApprover != null) {
                    if (!MultiApprover.ExecutedApprovals.Contains(this)) {
                        MultiApprover.ExecutedApprovals.Add(this);
                    }
                    MultiApproverId = MultiApprover.MultiApproverId;
                }
                else if (!skipKeys) {
                    MultiApproverId = default(global::System.Nullable<int>);
                }
                if (ChangeTracker.ChangeTrackingEnabled) {
                    if (ChangeTracker.OriginalValues.ContainsKey("MultiApprover") && ChangeTracker.OriginalValues["MultiApprover"] == MultiApprover) {
                        ChangeTracker.OriginalValues.Remove("MultiApprover");
                    }
                    else {
                        ChangeTracker.RecordOriginalValue("MultiApprover", previousValue);
                    }
                    if (MultiApprover != null && !MultiApprover.ChangeTracker.ChangeTrackingEnabled) {
                        MultiApprover.StartTracking();
                    }
                }
            }
            /// <summary>
            /// Keeps User.MultiApprovedExecutedChanges and UserId in line with the User reference,
            /// by the same steps as FixupArtifactType.
            /// </summary>
            private void FixupUser(User previousValue) {
                if (IsDeserializing) {
                    return;
                }
                if (previousValue != null && previousValue.MultiApprovedExecutedChanges.Contains(this)) {
                    previousValue.MultiApprovedExecutedChanges.Remove(this);
                }
                if (User != null) {
                    if (!User.MultiApprovedExecutedChanges.Contains(this)) {
                        User.MultiApprovedExecutedChanges.Add(this);
                    }
                    // Copying the key runs the UserId setter, which records the old key and raises
                    // its change, but it keeps the reference because the keys now match.
                    UserId = User.UserId;
                }
                if (ChangeTracker.ChangeTrackingEnabled) {
                    if (ChangeTracker.OriginalValues.ContainsKey("User") && ChangeTracker.OriginalValues["User"] == User) {
                        ChangeTracker.OriginalValues.Remove("User");
                    }
                    else {
                        ChangeTracker.RecordOriginalValue("User", previousValue);
                    }
                    if (User != null && !User.ChangeTracker.ChangeTrackingEnabled) {
                        User.StartTracking();
                    }
                }
            }
        
            #endregion
        }
        /// <summary>
        /// Same tracking and serialization pattern as the class above, here with one reference
        /// (ArtfiactType) and one collection (Approvals). Approvals is kept in step through
        /// collection-change events rather than a setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ArtifactType))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(MultiApprover))]
        public class MultiApproverType : global::System.Object, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged {
            #region Primitive Properties
            /// <summary>
            /// Key property with the same rule: a tracked entity that is not Added throws on
            /// change.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int MultiApproverTypeId {
                get {
                    return _multiApproverTypeId;
                }
                set {
                    if (_multiApproverTypeId != value) {
                        if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added) {
                            throw new global::System.InvalidOperationException("The property \'MultiApproverTypeId\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                        _multiApproverTypeId = value;
                        OnPropertyChanged("MultiApproverTypeId");
                    }
                }
            }
            private int _multiApproverTypeId;
            /// <summary>
            /// Nullable key for ArtfiactType. A mismatch drops the reference, and FixupArtfiactType
            /// nulls this key through a nested call. The value passed in is then assigned, so
            /// setting 3 while linked to type 8 ends with key 3 and no reference.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public global::System.Nullable<int> ArtifactTypeId {
                get {
                    return _artifactTypeId;
                }
                set {
                    if (_artifactTypeId != value) {
                        ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
                        if (!IsDeserializing) {
                            if (ArtfiactType != null && ArtfiactType.ArtifactTypeId != value) {
                                ArtfiactType = null;
                            }
                        }
                        _artifactTypeId = value;
                        OnPropertyChanged("ArtifactTypeId");
                    }
                }
            }
            private global::System.Nullable<int> _artifactTypeId;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string Name {
                get {
                    return _name;
                }
                set {
                    if (_name != value) {
                        ChangeTracker.RecordOriginalValue("Name", _name);
                        _name = value;
                        OnPropertyChanged("Name");
                    }
                }
            }
            private string _name;
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool IsActive {
                get {
                    return _isActive;
                }
                set {
                    if (_isActive != value) {
                        ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                        _isActive = value;
                        OnPropertyChanged("IsActive");
                    }
                }
            }
            private bool _isActive;
            #endregion
            #region Navigation Properties
            /// <summary>
            /// Setting this reference moves this object between the MultiApproverTypes collections
            /// of the old and new ArtifactType and copies the new object's key.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public ArtifactType ArtfiactType {
                get {
                    return _artfiactType;
                }
                set {
                    if (!ReferenceEquals(_artfiactType, value)) {
                        var previousValue = _artfiactType;
                        _artfiactType = value;
                        FixupArtfiactType(previousValue);
                        OnNavigationPropertyChanged("ArtfiactType");
                    }
                }
            }
            private ArtifactType _artfiactType;
            /// <summary>
            /// The getter creates an empty collection on first read and hooks FixupApprovals, so
            /// each add or remove is reflected on the MultiApprover side.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public TrackableCollection<MultiApprover> Approvals {
                get {
                    if (_approvals == null) {
                        _approvals = new TrackableCollection<MultiApprover>();
                        _approvals.CollectionChanged += FixupApprovals;
                    }
                    return _approvals;
                }
                set {
                    if (!ReferenceEquals(_approvals, value)) {
                        // Replacing the whole collection is refused once tracking is on, because
                        // the swap raises no collection events and the tracker would miss the
                        // additions and removals.
                        if (ChangeTracker.ChangeTrackingEnabled) {
                            throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                        }
                        // The handler is moved to the new collection so later adds and removes on
                        // it still run fixup. Items already in it are not fixed up.
                        if (_approvals != null) {
                            _approvals.CollectionChanged -= FixupApprovals;
                        }
                        _approvals = value;
                        if (_approvals != null) {
                            _approvals.CollectionChanged += FixupApprovals;
                        }
                        OnNavigationPropertyChanged("Approvals");
                    }
                }
            }
            private TrackableCollection<MultiApprover> _approvals;
            #endregion
            #region ChangeTracking
            /// <summary>
            /// Scalar changes mark the entity Modified unless it is Added or Deleted.
            /// </summary>
            protected virtual void OnPropertyChanged(string propertyName) {
                if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
                    ChangeTracker.State = ObjectState.Modified;
                }
                if (_propertyChanged != null) {
                    _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            protected virtual void OnNavigationPropertyChanged(string propertyName) {
                if (_propertyChanged != null) {
                    _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged {
                add {
                    _propertyChanged += value;
                }
                remove {
                    _propertyChanged -= value;
                }
            }
            
            private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
            private ObjectChangeTracker _changeTracker;
            
            /// <summary>
            /// Lazily created, and the deletion handler is moved along whenever the tracker is
            /// replaced.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public ObjectChangeTracker ChangeTracker {
                get {
                    if (_changeTracker == null) {
                        _changeTracker = new ObjectChangeTracker();
                        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                    }
                    return _changeTracker;
                }
                set {
                    if(_changeTracker != null) {
                        _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                    }
                    _changeTracker = value;
                    if(_changeTracker != null) {
                        _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                    }
                }
            }
            
            /// <summary>
            /// On a move to Deleted, the reference and the Approvals collection are emptied.
            /// </summary>
            private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
                if (e.NewState == ObjectState.Deleted) {
                    ClearNavigationProperties();
                }
            }
            
            protected bool IsDeserializing { get; private set; }
            
            [global::System.Runtime.Serialization.OnDeserializing()]
            public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context) {
                IsDeserializing = true;
            }
            
            /// <summary>
            /// Ends the deserializing window and enables tracking, so from here on key changes are
            /// guarded and fixups record values.
            /// </summary>
            [global::System.Runtime.Serialization.OnDeserialized()]
            public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context) {
                IsDeserializing = false;
                ChangeTracker.ChangeTrackingEnabled = true;
            }
            
            /// <summary>
            /// Setting ArtfiactType to null runs its fixup. Approvals.Clear() goes through the
            /// collection's own clear, and any CollectionChanged it raises is handled by
            /// FixupApprovals.
            /// </summary>
            protected virtual void ClearNavigationProperties() {
                ArtfiactType = null;
                Approvals.Clear();
            }
            private void FixupArtfiactType(ArtifactType previousValue, bool skipKeys = false) {
                if (IsDeserializing) {
                    return;
                }
                if (previousValue != null && previousValue.MultiApproverTypes.Contains(this)) {
                    previousValue.MultiApproverTypes.Remove(this);
                }
                if (ArtfiactType != null) {
                    if (!ArtfiactType.MultiApproverTypes.Contains(this)) {
                        ArtfiactType.MultiApproverTypes.Add(this);
                    }
                    ArtifactTypeId = ArtfiactType.ArtifactTypeId;
                }
                else if (!skipKeys) {
                    ArtifactTypeId = default(global::System.Nullable<int>);
                }
                // An entry equal to the current reference is removed, because the value is back at
                // its original. Otherwise the previous reference is recorded under the property's
                // own name.
                if (ChangeTracker.ChangeTrackingEnabled) {
                    if (ChangeTracker.OriginalValues.ContainsKey("ArtfiactType") && ChangeTracker.OriginalValues["ArtfiactType"] == ArtfiactType) {
                        ChangeTracker.OriginalValues.Remove("ArtfiactType");
                    }
                    else {
                        ChangeTracker.RecordOriginalValue("ArtfiactType", previousValue);
                    }
                    if (ArtfiactType != null && !ArtfiactType.ChangeTracker.ChangeTrackingEnabled) {
                        ArtfiactType.StartTracking();
                    }
                }
            }
            
            /// <summary>
            /// Handles CollectionChanged on Approvals. New items point back to this type; removed
            /// items are released only if they still point here.
            /// </summary>
            private void FixupApprovals(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
                // Serializer-built collections are taken as they are, without writing
                // back-references into half-read items.
                if (IsDeserializing) {
                    return;
                }
                if (e.NewItems != null) {
                    foreach (MultiApprover item in e.NewItems) {
                        // Setting the back-reference on each added item ties the item to this
                        // type.
                        item.ApproverType = this;
                        // Tracking applies only when this type is tracked. A newly added untracked
                        // item gets StartTracking called, and the addition is recorded under
                        // Approvals.
                        if (ChangeTracker.ChangeTrackingEnabled) {
                            if (!item.ChangeTracker.ChangeTrackingEnabled) {
                                item.StartTracking();
                            }
                            ChangeTracker.RecordAdditionToCollectionProperties("Approvals", item);
                        }
                    }
                }
                if (e.OldItems != null) {
                    foreach (MultiApprover item in e.OldItems) {
                        // An item that already points to a different type is left alone, so
                        // removing it here does not undo its link to the other type.
                        if (ReferenceEquals(item.ApproverType, this)) {
                            item.ApproverType = null;
                        }
                        // The removal is recorded only when this type is tracked, as with
                        // additions.
                        if (ChangeTracker.ChangeTrackingEnabled) {
                            ChangeTracker.RecordRemovalFromCollectionProperties("Approvals", item);
                        }
                    }
                }
            }        
            #endregion
        }
}
