/*
 * Defines a serializable test-case record whose data properties report edits to an
 * ObjectChangeTracker. Every setter first compares the new value with the stored one and returns
 * quietly when they are equal. Setters come in two kinds. One kind refuses a change once tracking
 * is on and the object is not Added. The other hands the old value to RecordOriginalValue before
 * storing the new one. Both kinds then call OnPropertyChanged, which marks the tracker Modified
 * unless it is Added or Deleted, and raises PropertyChanged. The tracker is created lazily and is
 * serialized with the entity. Deserialization ends by switching tracking on, and a move to Deleted
 * runs an overridable clearing hook.
 */
namespace Branonor.ElsaLix.DataModel
{
    #region Entities

    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it by id. An entity reached twice in one graph therefore comes back as one shared object,
    /// and reference cycles do not recurse. Every data property below, and ChangeTracker, carries
    /// DataMember, so the tracking state travels with the values. IsDeserializing is the one
    /// property without it.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class R_TestCase : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
        /// <summary>
        /// This is the first of the key-guarded properties. Their setters throw instead of
        /// recording an original value. The step-by-step comments on this setter describe every
        /// other property written the same way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TEST_CASE_ID
        {
            // Until something assigns it, the field holds int's default of 0, so a freshly built
            // or partly deserialized instance reads 0 here.
            get { return _tEST_CASE_ID; }
            set
            {
                // The equality test comes before the guard, so assigning the current value never
                // throws, even on a tracked object. With TEST_CASE_ID at 5 and State Unchanged,
                // setting 5 returns quietly, while setting 6 reaches the guard.
                if (_tEST_CASE_ID != value)
                {
                    // Both conditions must hold to block the change. With tracking disabled any
                    // state is allowed, and Added is allowed even with tracking on. So a new
                    // record can receive its identifier before it becomes Unchanged. Reading
                    // ChangeTracker here also creates a tracker if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        // The throw comes before the field is touched. A rejected change therefore
                        // leaves the old value in place, records nothing and raises no
                        // PropertyChanged. To change this value on a tracked, non-Added object,
                        // the caller must turn ChangeTrackingEnabled off first.
                        throw new global::System.InvalidOperationException("The property 'TEST_CASE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    // Unlike the nullable and free-text properties, nothing goes to
                    // RecordOriginalValue here. Once this assignment runs, the previous value is
                    // no longer kept by the object or passed to its tracker.
                    _tEST_CASE_ID = value;
                    // This runs only after the field holds the new value, so a handler that reads
                    // TEST_CASE_ID from the sender sees 6, not 5. If tracking was off while State
                    // was Unchanged, this call still moves State to Modified, because
                    // OnPropertyChanged does not look at ChangeTrackingEnabled.
                    OnPropertyChanged("TEST_CASE_ID");
                }
            }
        }
        /// <summary>
        /// Writing this field directly would skip the guard, the state change and the notification,
        /// since only the setter performs them.
        /// </summary>
        private int _tEST_CASE_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EXECUTION_STATUS_ID
        {
            get { return _eXECUTION_STATUS_ID; }
            set
            {
                if (_eXECUTION_STATUS_ID != value)
                {
                    // This is the same guard as TEST_CASE_ID. With tracking on and State Modified,
                    // moving this from 1 to 2 throws. With State Added the change succeeds, and
                    // OnPropertyChanged keeps State at Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'EXECUTION_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _eXECUTION_STATUS_ID = value;
                    OnPropertyChanged("EXECUTION_STATUS_ID");
                }
            }
        }
        private int _eXECUTION_STATUS_ID;
    
        /// <summary>
        /// This is the first recording property. Its setter never rejects a change, in any tracker
        /// state. It passes the previous value to the tracker, so this member can be edited freely
        /// on an object that is already tracked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TEST_CASE_PRIORITY_ID
        {
            get { return _tEST_CASE_PRIORITY_ID; }
            set
            {
                // Lifted nullable comparison treats two nulls as equal, and null as different from
                // any number. So null to null does nothing, while null to 3 and 3 to null both go
                // on to record and notify.
                if (_tEST_CASE_PRIORITY_ID != value)
                {
                    // The old value is captured before the assignment that follows. Swapping the
                    // two lines would hand the new value to the tracker as the original. The call
                    // is made whether or not ChangeTrackingEnabled is set; what is kept is up to
                    // the tracker.
                    ChangeTracker.RecordOriginalValue("TEST_CASE_PRIORITY_ID", _tEST_CASE_PRIORITY_ID);
                    _tEST_CASE_PRIORITY_ID = value;
                    // For an Unchanged object this call is what moves State to Modified. A
                    // key-guarded property cannot reach this point in that state while tracking is
                    // on.
                    OnPropertyChanged("TEST_CASE_PRIORITY_ID");
                }
            }
        }
        /// <summary>
        /// Defaults to null, so an untouched instance reports no value rather than 0.
        /// </summary>
        private global::System.Nullable<int> _tEST_CASE_PRIORITY_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_ID
        {
            get { return _pROJECT_ID; }
            set
            {
                if (_pROJECT_ID != value)
                {
                    // The guard reads State on every call, not once. If the tracker's State is put
                    // back to Added, an assignment that threw a moment earlier now succeeds.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'PROJECT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private int _pROJECT_ID;
    
        /// <summary>
        /// A plain int with no null state. It reads 0 until assigned, and the guard applies once
        /// tracking is on, so it has to be set while the object is Added or untracked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AUTHOR_ID
        {
            get { return _aUTHOR_ID; }
            set
            {
                if (_aUTHOR_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'AUTHOR_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _aUTHOR_ID = value;
                    OnPropertyChanged("AUTHOR_ID");
                }
            }
        }
        private int _aUTHOR_ID;
    
        /// <summary>
        /// This is a guarded string, so the name of a tracked, non-Added test case cannot be edited
        /// through this property while tracking is on.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME
        {
            get { return _nAME; }
            set
            {
                // String inequality compares contents and is case-sensitive. "Login" to "login"
                // counts as a change and, on a tracked, non-Added object, throws. null and "" also
                // differ, so replacing null with an empty string is a change too.
                if (_nAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        /// <summary>
        /// Starts as null, not as an empty string.
        /// </summary>
        private string _nAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> OWNER_ID
        {
            get { return _oWNER_ID; }
            set
            {
                if (_oWNER_ID != value)
                {
                    // Each change passes the value just before it. A chain of edits 2 → 5 → null
                    // calls RecordOriginalValue with 2 and then with 5. Whether the first or the
                    // latest of these is kept is decided inside ObjectChangeTracker.
                    ChangeTracker.RecordOriginalValue("OWNER_ID", _oWNER_ID);
                    _oWNER_ID = value;
                    OnPropertyChanged("OWNER_ID");
                }
            }
        }
        private global::System.Nullable<int> _oWNER_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                // Unlike NAME, this free-text member can be edited in any tracker state, including
                // Deleted. OnPropertyChanged then leaves State at Deleted rather than reviving it
                // as Modified.
                if (_dESCRIPTION != value)
                {
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EXECUTION_DATE
        {
            get { return _eXECUTION_DATE; }
            set
            {
                // When both sides have a value, DateTime equality compares tick counts only. Two
                // dates that differ only in DateTimeKind compare equal, so an assignment that
                // changes just the kind is ignored and nothing is recorded.
                if (_eXECUTION_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("EXECUTION_DATE", _eXECUTION_DATE);
                    _eXECUTION_DATE = value;
                    OnPropertyChanged("EXECUTION_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _eXECUTION_DATE;
    
        /// <summary>
        /// A non-nullable DateTime that holds DateTime.MinValue until assigned. It is guarded like
        /// the identifiers, so on a tracked, non-Added object it can only change with tracking
        /// switched off.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CREATION_DATE
        {
            get { return _cREATION_DATE; }
            set
            {
                if (_cREATION_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'CREATION_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private global::System.DateTime _cREATION_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LAST_UPDATE_DATE
        {
            get { return _lAST_UPDATE_DATE; }
            set
            {
                if (_lAST_UPDATE_DATE != value)
                {
                    // Code that stamps this date on a tracked object that is Unchanged or Modified
                    // gets InvalidOperationException. The stamp has to happen while the object is
                    // Added, or with tracking disabled.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'LAST_UPDATE_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _lAST_UPDATE_DATE = value;
                    OnPropertyChanged("LAST_UPDATE_DATE");
                }
            }
        }
        private global::System.DateTime _lAST_UPDATE_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AUTOMATION_ENGINE_ID
        {
            get { return _aUTOMATION_ENGINE_ID; }
            set
            {
                // This identifier is nullable and recorded, so unlike the guarded int identifiers
                // it can be pointed elsewhere, or cleared to null, on a tracked object at any
                // state.
                if (_aUTOMATION_ENGINE_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("AUTOMATION_ENGINE_ID", _aUTOMATION_ENGINE_ID);
                    _aUTOMATION_ENGINE_ID = value;
                    OnPropertyChanged("AUTOMATION_ENGINE_ID");
                }
            }
        }
        private global::System.Nullable<int> _aUTOMATION_ENGINE_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AUTOMATION_ATTACHMENT_ID
        {
            get { return _aUTOMATION_ATTACHMENT_ID; }
            set
            {
                // This follows the same recording path as AUTOMATION_ENGINE_ID. The two are
                // changed independently, and nothing in the setters checks that one is set when
                // the other is.
                if (_aUTOMATION_ATTACHMENT_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("AUTOMATION_ATTACHMENT_ID", _aUTOMATION_ATTACHMENT_ID);
                    _aUTOMATION_ATTACHMENT_ID = value;
                    OnPropertyChanged("AUTOMATION_ATTACHMENT_ID");
                }
            }
        }
        private global::System.Nullable<int> _aUTOMATION_ATTACHMENT_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ESTIMATED_DURATION
        {
            get { return _eSTIMATED_DURATION; }
            set
            {
                // The setter does no range check, only the equality test. Negative numbers and
                // zero are stored as given, and only null means "no value".
                if (_eSTIMATED_DURATION != value)
                {
                    ChangeTracker.RecordOriginalValue("ESTIMATED_DURATION", _eSTIMATED_DURATION);
                    _eSTIMATED_DURATION = value;
                    OnPropertyChanged("ESTIMATED_DURATION");
                }
            }
        }
        private global::System.Nullable<int> _eSTIMATED_DURATION;
    
        /// <summary>
        /// This flag is an ordinary data member and is separate from the tracker's Deleted state.
        /// Setting it goes through OnPropertyChanged, which marks the object Modified, not Deleted.
        /// It is also guarded, so on a tracked, non-Added object, setting it to true throws.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_DELETED
        {
            get { return _iS_DELETED; }
            set
            {
                if (_iS_DELETED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'IS_DELETED' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        private bool _iS_DELETED;
    
        /// <summary>
        /// This status name is text but is guarded. The priority, author, owner and engine names
        /// that follow record originals instead. Moving a member from one kind to the other changes
        /// whether edits to a tracked object throw.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EXECUTION_STATUS_NAME
        {
            get { return _eXECUTION_STATUS_NAME; }
            set
            {
                if (_eXECUTION_STATUS_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'EXECUTION_STATUS_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _eXECUTION_STATUS_NAME = value;
                    OnPropertyChanged("EXECUTION_STATUS_NAME");
                }
            }
        }
        private string _eXECUTION_STATUS_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TEST_CASE_PRIORITY_NAME
        {
            get { return _tEST_CASE_PRIORITY_NAME; }
            set
            {
                // As a recorded string, the priority name can change on a tracked object while
                // TEST_CASE_PRIORITY_ID stays the same, or the other way round. No setter keeps
                // the two in step.
                if (_tEST_CASE_PRIORITY_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("TEST_CASE_PRIORITY_NAME", _tEST_CASE_PRIORITY_NAME);
                    _tEST_CASE_PRIORITY_NAME = value;
                    OnPropertyChanged("TEST_CASE_PRIORITY_NAME");
                }
            }
        }
        private string _tEST_CASE_PRIORITY_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AUTHOR_NAME
        {
            get { return _aUTHOR_NAME; }
            set
            {
                if (_aUTHOR_NAME != value)
                {
                    // AUTHOR_ID is guarded but this name is recorded. On a tracked object, then,
                    // the name can be edited while the identifier is locked.
                    ChangeTracker.RecordOriginalValue("AUTHOR_NAME", _aUTHOR_NAME);
                    _aUTHOR_NAME = value;
                    OnPropertyChanged("AUTHOR_NAME");
                }
            }
        }
        private string _aUTHOR_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OWNER_NAME
        {
            get { return _oWNER_NAME; }
            set
            {
                if (_oWNER_NAME != value)
                {
                    // Assigning null here is a real change when a name was set. The previous text
                    // is recorded and listeners are told, just as for any other new value.
                    ChangeTracker.RecordOriginalValue("OWNER_NAME", _oWNER_NAME);
                    _oWNER_NAME = value;
                    OnPropertyChanged("OWNER_NAME");
                }
            }
        }
        private string _oWNER_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AUTOMATION_ENGINE_NAME
        {
            get { return _aUTOMATION_ENGINE_NAME; }
            set
            {
                if (_aUTOMATION_ENGINE_NAME != value)
                {
                    // Reading AUTOMATION_ENGINE_NAME never touches the tracker. Only a setter that
                    // sees a different value calls ChangeTracker.
                    ChangeTracker.RecordOriginalValue("AUTOMATION_ENGINE_NAME", _aUTOMATION_ENGINE_NAME);
                    _aUTOMATION_ENGINE_NAME = value;
                    OnPropertyChanged("AUTOMATION_ENGINE_NAME");
                }
            }
        }
        private string _aUTOMATION_ENGINE_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PROJECT_NAME
        {
            get { return _pROJECT_NAME; }
            set
            {
                if (_pROJECT_NAME != value)
                {
                    // This is guarded like PROJECT_ID, so on a tracked, non-Added object neither
                    // the project's identifier nor its name can be changed through these
                    // properties.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'PROJECT_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _pROJECT_NAME = value;
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        private string _pROJECT_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_GROUP_ID
        {
            get { return _pROJECT_GROUP_ID; }
            set
            {
                if (_pROJECT_GROUP_ID != value)
                {
                    // A guarded int that reads 0 until assigned. An object deserialized without
                    // this member keeps 0, and that 0 can no longer be changed through the setter
                    // once OnDeserializedMethod has switched tracking on.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'PROJECT_GROUP_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        /// <summary>
        /// CUST_01 to CUST_30 sit here, and CUST_31 to CUST_99 sit after IS_SUSPECT. Each one takes
        /// the recording path and passes its own name as a string literal, which must match the
        /// property name exactly.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_01
        {
            get { return _cUST_01; }
            set
            {
                if (_cUST_01 != value)
                {
                    // Setting CUST_01 from null to "x" calls RecordOriginalValue with null, so the
                    // tracker receives null as the original for an unset string.
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    // PropertyChangedEventArgs carries this literal as PropertyName. A binding
                    // listening for "CUST_01" only refreshes if the literal and the property name
                    // agree.
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        private string _cUST_01;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_02
        {
            get { return _cUST_02; }
            set
            {
                if (_cUST_02 != value)
                {
                    // A data member without an explicit Name is serialized under the property's
                    // own name. Renaming CUST_02 would change the element name on the wire, and
                    // data sent under the old name would no longer fill this property.
                    ChangeTracker.RecordOriginalValue("CUST_02", _cUST_02);
                    _cUST_02 = value;
                    OnPropertyChanged("CUST_02");
                }
            }
        }
        private string _cUST_02;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_03
        {
            get { return _cUST_03; }
            set
            {
                if (_cUST_03 != value)
                {
                    // A PropertyChanged handler that sets CUST_03 again re-enters this setter. If
                    // it sets the same value, the equality test stops the recursion; a different
                    // value records and notifies once more.
                    ChangeTracker.RecordOriginalValue("CUST_03", _cUST_03);
                    _cUST_03 = value;
                    OnPropertyChanged("CUST_03");
                }
            }
        }
        private string _cUST_03;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_04
        {
            get { return _cUST_04; }
            set
            {
                if (_cUST_04 != value)
                {
                    // A handler that throws during OnPropertyChanged does so after the field has
                    // been assigned and the original recorded. The caller gets the exception, but
                    // CUST_04 already holds the new value.
                    ChangeTracker.RecordOriginalValue("CUST_04", _cUST_04);
                    _cUST_04 = value;
                    OnPropertyChanged("CUST_04");
                }
            }
        }
        private string _cUST_04;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_05
        {
            get { return _cUST_05; }
            set
            {
                if (_cUST_05 != value)
                {
                    // Strings are immutable. Handing out the stored reference from the getter lets
                    // no caller change CUST_05 without going through this setter.
                    ChangeTracker.RecordOriginalValue("CUST_05", _cUST_05);
                    _cUST_05 = value;
                    OnPropertyChanged("CUST_05");
                }
            }
        }
        private string _cUST_05;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_06
        {
            get { return _cUST_06; }
            set
            {
                if (_cUST_06 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_06", _cUST_06);
                    _cUST_06 = value;
                    OnPropertyChanged("CUST_06");
                }
            }
        }
        private string _cUST_06;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_07
        {
            get { return _cUST_07; }
            set
            {
                if (_cUST_07 != value)
                {
                    // The setter does not trim or change the value. "a" and "a " are different
                    // strings, and assigning one over the other is a recorded change.
                    ChangeTracker.RecordOriginalValue("CUST_07", _cUST_07);
                    _cUST_07 = value;
                    OnPropertyChanged("CUST_07");
                }
            }
        }
        private string _cUST_07;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_08
        {
            get { return _cUST_08; }
            set
            {
                if (_cUST_08 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_08", _cUST_08);
                    _cUST_08 = value;
                    OnPropertyChanged("CUST_08");
                }
            }
        }
        private string _cUST_08;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_09
        {
            get { return _cUST_09; }
            set
            {
                if (_cUST_09 != value)
                {
                    // An empty string is a value of its own. Going from "" to null, or back,
                    // passes the test and is recorded.
                    ChangeTracker.RecordOriginalValue("CUST_09", _cUST_09);
                    _cUST_09 = value;
                    OnPropertyChanged("CUST_09");
                }
            }
        }
        private string _cUST_09;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_10
        {
            get { return _cUST_10; }
            set
            {
                if (_cUST_10 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_10", _cUST_10);
                    _cUST_10 = value;
                    OnPropertyChanged("CUST_10");
                }
            }
        }
        private string _cUST_10;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_11
        {
            get { return _cUST_11; }
            set
            {
                if (_cUST_11 != value)
                {
                    // The setter puts no length limit on the string; any size of text is stored
                    // and recorded as given.
                    ChangeTracker.RecordOriginalValue("CUST_11", _cUST_11);
                    _cUST_11 = value;
                    OnPropertyChanged("CUST_11");
                }
            }
        }
        private string _cUST_11;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_12
        {
            get { return _cUST_12; }
            set
            {
                if (_cUST_12 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_12", _cUST_12);
                    _cUST_12 = value;
                    OnPropertyChanged("CUST_12");
                }
            }
        }
        private string _cUST_12;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_13
        {
            get { return _cUST_13; }
            set
            {
                if (_cUST_13 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_13", _cUST_13);
                    _cUST_13 = value;
                    OnPropertyChanged("CUST_13");
                }
            }
        }
        private string _cUST_13;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_14
        {
            get { return _cUST_14; }
            set
            {
                if (_cUST_14 != value)
                {
                    // Edits to this member are allowed in Added, Unchanged, Modified and Deleted
                    // alike; only the resulting State differs, as OnPropertyChanged decides.
                    ChangeTracker.RecordOriginalValue("CUST_14", _cUST_14);
                    _cUST_14 = value;
                    OnPropertyChanged("CUST_14");
                }
            }
        }
        private string _cUST_14;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_15
        {
            get { return _cUST_15; }
            set
            {
                if (_cUST_15 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_15", _cUST_15);
                    _cUST_15 = value;
                    OnPropertyChanged("CUST_15");
                }
            }
        }
        private string _cUST_15;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_16
        {
            get { return _cUST_16; }
            set
            {
                if (_cUST_16 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_16", _cUST_16);
                    _cUST_16 = value;
                    OnPropertyChanged("CUST_16");
                }
            }
        }
        private string _cUST_16;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_17
        {
            get { return _cUST_17; }
            set
            {
                if (_cUST_17 != value)
                {
                    // The name passed to RecordOriginalValue and the one passed to
                    // OnPropertyChanged must stay the same. A mismatch would record the original
                    // under one key while listeners hear another.
                    ChangeTracker.RecordOriginalValue("CUST_17", _cUST_17);
                    _cUST_17 = value;
                    OnPropertyChanged("CUST_17");
                }
            }
        }
        private string _cUST_17;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_18
        {
            get { return _cUST_18; }
            set
            {
                if (_cUST_18 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_18", _cUST_18);
                    _cUST_18 = value;
                    OnPropertyChanged("CUST_18");
                }
            }
        }
        private string _cUST_18;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_19
        {
            get { return _cUST_19; }
            set
            {
                if (_cUST_19 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_19", _cUST_19);
                    _cUST_19 = value;
                    OnPropertyChanged("CUST_19");
                }
            }
        }
        private string _cUST_19;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_20
        {
            get { return _cUST_20; }
            set
            {
                if (_cUST_20 != value)
                {
                    // Two different string instances with the same characters compare equal.
                    // Assigning a fresh copy of the same text changes nothing and raises no event.
                    ChangeTracker.RecordOriginalValue("CUST_20", _cUST_20);
                    _cUST_20 = value;
                    OnPropertyChanged("CUST_20");
                }
            }
        }
        private string _cUST_20;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_21
        {
            get { return _cUST_21; }
            set
            {
                if (_cUST_21 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_21", _cUST_21);
                    _cUST_21 = value;
                    OnPropertyChanged("CUST_21");
                }
            }
        }
        private string _cUST_21;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_22
        {
            get { return _cUST_22; }
            set
            {
                if (_cUST_22 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_22", _cUST_22);
                    _cUST_22 = value;
                    OnPropertyChanged("CUST_22");
                }
            }
        }
        private string _cUST_22;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_23
        {
            get { return _cUST_23; }
            set
            {
                if (_cUST_23 != value)
                {
                    // Assigning through the property during deserialization also calls
                    // RecordOriginalValue, because the setter cannot tell the serializer from
                    // other callers; IsDeserializing is available to derived code for that
                    // purpose.
                    ChangeTracker.RecordOriginalValue("CUST_23", _cUST_23);
                    _cUST_23 = value;
                    OnPropertyChanged("CUST_23");
                }
            }
        }
        private string _cUST_23;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_24
        {
            get { return _cUST_24; }
            set
            {
                if (_cUST_24 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_24", _cUST_24);
                    _cUST_24 = value;
                    OnPropertyChanged("CUST_24");
                }
            }
        }
        private string _cUST_24;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_25
        {
            get { return _cUST_25; }
            set
            {
                if (_cUST_25 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_25", _cUST_25);
                    _cUST_25 = value;
                    OnPropertyChanged("CUST_25");
                }
            }
        }
        private string _cUST_25;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_26
        {
            get { return _cUST_26; }
            set
            {
                if (_cUST_26 != value)
                {
                    // When several members are changed in a row, each one raises its own
                    // PropertyChanged. Listeners get one notification per member that really
                    // changed, in the order of assignment.
                    ChangeTracker.RecordOriginalValue("CUST_26", _cUST_26);
                    _cUST_26 = value;
                    OnPropertyChanged("CUST_26");
                }
            }
        }
        private string _cUST_26;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_27
        {
            get { return _cUST_27; }
            set
            {
                if (_cUST_27 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_27", _cUST_27);
                    _cUST_27 = value;
                    OnPropertyChanged("CUST_27");
                }
            }
        }
        private string _cUST_27;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_28
        {
            get { return _cUST_28; }
            set
            {
                if (_cUST_28 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_28", _cUST_28);
                    _cUST_28 = value;
                    OnPropertyChanged("CUST_28");
                }
            }
        }
        private string _cUST_28;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_29
        {
            get { return _cUST_29; }
            set
            {
                if (_cUST_29 != value)
                {
                    // The getter never creates or touches the tracker. A read-only use of an
                    // object that was never assigned to can leave _changeTracker null until
                    // ChangeTracker is read.
                    ChangeTracker.RecordOriginalValue("CUST_29", _cUST_29);
                    _cUST_29 = value;
                    OnPropertyChanged("CUST_29");
                }
            }
        }
        private string _cUST_29;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_30
        {
            get { return _cUST_30; }
            set
            {
                if (_cUST_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_30", _cUST_30);
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        /// <summary>
        /// This is guarded, so on a tracked object that is not Added it keeps the value it had when
        /// tracking was turned on. That value is what is serialized with the entity, unless
        /// tracking is switched off to change it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CONCURRENCY_DATE
        {
            get { return _cONCURRENCY_DATE; }
            set
            {
                if (_cONCURRENCY_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'CONCURRENCY_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _cONCURRENCY_DATE = value;
                    OnPropertyChanged("CONCURRENCY_DATE");
                }
            }
        }
        private global::System.DateTime _cONCURRENCY_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TEST_CASE_STATUS_ID
        {
            get { return _tEST_CASE_STATUS_ID; }
            set
            {
                if (_tEST_CASE_STATUS_ID != value)
                {
                    // This is guarded in the same way as the other int identifiers. Changing the
                    // status identifier on a tracked, non-Added object throws, and
                    // TEST_CASE_STATUS_NAME is guarded alike.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'TEST_CASE_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _tEST_CASE_STATUS_ID = value;
                    OnPropertyChanged("TEST_CASE_STATUS_ID");
                }
            }
        }
        private int _tEST_CASE_STATUS_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TEST_CASE_TYPE_ID
        {
            get { return _tEST_CASE_TYPE_ID; }
            set
            {
                if (_tEST_CASE_TYPE_ID != value)
                {
                    // The type identifier reads 0 until assigned and is locked once tracking is on
                    // outside the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'TEST_CASE_TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _tEST_CASE_TYPE_ID = value;
                    OnPropertyChanged("TEST_CASE_TYPE_ID");
                }
            }
        }
        private int _tEST_CASE_TYPE_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TEST_CASE_FOLDER_ID
        {
            get { return _tEST_CASE_FOLDER_ID; }
            set
            {
                // Moving between two numbers, or between a number and null, is a recorded change.
                // Only an assignment equal to the current value, null to null included, is
                // skipped.
                if (_tEST_CASE_FOLDER_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("TEST_CASE_FOLDER_ID", _tEST_CASE_FOLDER_ID);
                    _tEST_CASE_FOLDER_ID = value;
                    OnPropertyChanged("TEST_CASE_FOLDER_ID");
                }
            }
        }
        private global::System.Nullable<int> _tEST_CASE_FOLDER_ID;
    
        /// <summary>
        /// A bool that defaults to false. Since it is guarded, flipping it on a tracked, non-Added
        /// object throws, just as the identifiers do.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_ATTACHMENTS
        {
            get { return _iS_ATTACHMENTS; }
            set
            {
                if (_iS_ATTACHMENTS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'IS_ATTACHMENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _iS_ATTACHMENTS = value;
                    OnPropertyChanged("IS_ATTACHMENTS");
                }
            }
        }
        private bool _iS_ATTACHMENTS;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_TEST_STEPS
        {
            get { return _iS_TEST_STEPS; }
            set
            {
                if (_iS_TEST_STEPS != value)
                {
                    // As with IS_ATTACHMENTS, false to true and true to false both count as
                    // changes. Each must happen while the object is Added or untracked.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'IS_TEST_STEPS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _iS_TEST_STEPS = value;
                    OnPropertyChanged("IS_TEST_STEPS");
                }
            }
        }
        private bool _iS_TEST_STEPS;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ACTUAL_DURATION
        {
            get { return _aCTUAL_DURATION; }
            set
            {
                // ACTUAL_DURATION is recorded independently of ESTIMATED_DURATION. Neither setter
                // compares or limits one against the other.
                if (_aCTUAL_DURATION != value)
                {
                    ChangeTracker.RecordOriginalValue("ACTUAL_DURATION", _aCTUAL_DURATION);
                    _aCTUAL_DURATION = value;
                    OnPropertyChanged("ACTUAL_DURATION");
                }
            }
        }
        private global::System.Nullable<int> _aCTUAL_DURATION;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TEST_CASE_STATUS_NAME
        {
            get { return _tEST_CASE_STATUS_NAME; }
            set
            {
                if (_tEST_CASE_STATUS_NAME != value)
                {
                    // This guard makes the status name as fixed as TEST_CASE_STATUS_ID once
                    // tracking is on outside the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'TEST_CASE_STATUS_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _tEST_CASE_STATUS_NAME = value;
                    OnPropertyChanged("TEST_CASE_STATUS_NAME");
                }
            }
        }
        private string _tEST_CASE_STATUS_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TEST_CASE_TYPE_NAME
        {
            get { return _tEST_CASE_TYPE_NAME; }
            set
            {
                if (_tEST_CASE_TYPE_NAME != value)
                {
                    // Case matters here. Changing only the letter case of the type name is a
                    // change and, on a tracked, non-Added object, throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'TEST_CASE_TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _tEST_CASE_TYPE_NAME = value;
                    OnPropertyChanged("TEST_CASE_TYPE_NAME");
                }
            }
        }
        private string _tEST_CASE_TYPE_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string COMPONENT_IDS
        {
            get { return _cOMPONENT_IDS; }
            set
            {
                // The setter stores the string as given without parsing it. "1,2" and "2,1" are
                // different values, and replacing one with the other is a recorded change.
                if (_cOMPONENT_IDS != value)
                {
                    ChangeTracker.RecordOriginalValue("COMPONENT_IDS", _cOMPONENT_IDS);
                    _cOMPONENT_IDS = value;
                    OnPropertyChanged("COMPONENT_IDS");
                }
            }
        }
        private string _cOMPONENT_IDS;
    
        /// <summary>
        /// This is the last of the guarded members. Every member after it, from CUST_31 through
        /// TAGS, takes the recording path.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_SUSPECT
        {
            get { return _iS_SUSPECT; }
            set
            {
                if (_iS_SUSPECT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    { 
                        throw new global::System.InvalidOperationException("The property 'IS_SUSPECT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state."); 
                    }
                    _iS_SUSPECT = value;
                    OnPropertyChanged("IS_SUSPECT");
                }
            }
        }
        private bool _iS_SUSPECT;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_31
        {
            get { return _cUST_31; }
            set
            {
                if (_cUST_31 != value)
                {
                    // This is where the second run of custom members starts. They behave exactly
                    // like CUST_01 to CUST_30, with the same recording and notification.
                    ChangeTracker.RecordOriginalValue("CUST_31", _cUST_31);
                    _cUST_31 = value;
                    OnPropertyChanged("CUST_31");
                }
            }
        }
        private string _cUST_31;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_32
        {
            get { return _cUST_32; }
            set
            {
                if (_cUST_32 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_32", _cUST_32);
                    _cUST_32 = value;
                    OnPropertyChanged("CUST_32");
                }
            }
        }
        private string _cUST_32;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_33
        {
            get { return _cUST_33; }
            set
            {
                if (_cUST_33 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_33", _cUST_33);
                    _cUST_33 = value;
                    OnPropertyChanged("CUST_33");
                }
            }
        }
        private string _cUST_33;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_34
        {
            get { return _cUST_34; }
            set
            {
                if (_cUST_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_34", _cUST_34);
                    _cUST_34 = value;
                    OnPropertyChanged("CUST_34");
                }
            }
        }
        private string _cUST_34;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_35
        {
            get { return _cUST_35; }
            set
            {
                if (_cUST_35 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_35", _cUST_35);
                    _cUST_35 = value;
                    OnPropertyChanged("CUST_35");
                }
            }
        }
        private string _cUST_35;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_36
        {
            get { return _cUST_36; }
            set
            {
                if (_cUST_36 != value)
                {
                    // Setting CUST_36 on a Deleted object records the original and notifies, but
                    // State stays Deleted.
                    ChangeTracker.RecordOriginalValue("CUST_36", _cUST_36);
                    _cUST_36 = value;
                    OnPropertyChanged("CUST_36");
                }
            }
        }
        private string _cUST_36;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_37
        {
            get { return _cUST_37; }
            set
            {
                if (_cUST_37 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_37", _cUST_37);
                    _cUST_37 = value;
                    OnPropertyChanged("CUST_37");
                }
            }
        }
        private string _cUST_37;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_38
        {
            get { return _cUST_38; }
            set
            {
                if (_cUST_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_38", _cUST_38);
                    _cUST_38 = value;
                    OnPropertyChanged("CUST_38");
                }
            }
        }
        private string _cUST_38;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_39
        {
            get { return _cUST_39; }
            set
            {
                if (_cUST_39 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_39", _cUST_39);
                    _cUST_39 = value;
                    OnPropertyChanged("CUST_39");
                }
            }
        }
        private string _cUST_39;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_40
        {
            get { return _cUST_40; }
            set
            {
                if (_cUST_40 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_40", _cUST_40);
                    _cUST_40 = value;
                    OnPropertyChanged("CUST_40");
                }
            }
        }
        private string _cUST_40;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_41
        {
            get { return _cUST_41; }
            set
            {
                if (_cUST_41 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_41", _cUST_41);
                    _cUST_41 = value;
                    OnPropertyChanged("CUST_41");
                }
            }
        }
        private string _cUST_41;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_42
        {
            get { return _cUST_42; }
            set
            {
                if (_cUST_42 != value)
                {
                    // The original value handed over here is the field's value at the moment of
                    // the call, not the value loaded from storage. After two edits, the second
                    // call passes the first edit's result.
                    ChangeTracker.RecordOriginalValue("CUST_42", _cUST_42);
                    _cUST_42 = value;
                    OnPropertyChanged("CUST_42");
                }
            }
        }
        private string _cUST_42;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_43
        {
            get { return _cUST_43; }
            set
            {
                if (_cUST_43 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_43", _cUST_43);
                    _cUST_43 = value;
                    OnPropertyChanged("CUST_43");
                }
            }
        }
        private string _cUST_43;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_44
        {
            get { return _cUST_44; }
            set
            {
                if (_cUST_44 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_44", _cUST_44);
                    _cUST_44 = value;
                    OnPropertyChanged("CUST_44");
                }
            }
        }
        private string _cUST_44;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_45
        {
            get { return _cUST_45; }
            set
            {
                if (_cUST_45 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_45", _cUST_45);
                    _cUST_45 = value;
                    OnPropertyChanged("CUST_45");
                }
            }
        }
        private string _cUST_45;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_46
        {
            get { return _cUST_46; }
            set
            {
                if (_cUST_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_46", _cUST_46);
                    _cUST_46 = value;
                    OnPropertyChanged("CUST_46");
                }
            }
        }
        private string _cUST_46;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_47
        {
            get { return _cUST_47; }
            set
            {
                if (_cUST_47 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_47", _cUST_47);
                    _cUST_47 = value;
                    OnPropertyChanged("CUST_47");
                }
            }
        }
        private string _cUST_47;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_48
        {
            get { return _cUST_48; }
            set
            {
                if (_cUST_48 != value)
                {
                    // Default null. An instance that never received CUST_48 serializes it as null
                    // rather than omitting it, since DataMember emits default values unless told
                    // otherwise.
                    ChangeTracker.RecordOriginalValue("CUST_48", _cUST_48);
                    _cUST_48 = value;
                    OnPropertyChanged("CUST_48");
                }
            }
        }
        private string _cUST_48;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_49
        {
            get { return _cUST_49; }
            set
            {
                if (_cUST_49 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_49", _cUST_49);
                    _cUST_49 = value;
                    OnPropertyChanged("CUST_49");
                }
            }
        }
        private string _cUST_49;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_50
        {
            get { return _cUST_50; }
            set
            {
                if (_cUST_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_50", _cUST_50);
                    _cUST_50 = value;
                    OnPropertyChanged("CUST_50");
                }
            }
        }
        private string _cUST_50;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_51
        {
            get { return _cUST_51; }
            set
            {
                if (_cUST_51 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_51", _cUST_51);
                    _cUST_51 = value;
                    OnPropertyChanged("CUST_51");
                }
            }
        }
        private string _cUST_51;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_52
        {
            get { return _cUST_52; }
            set
            {
                if (_cUST_52 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_52", _cUST_52);
                    _cUST_52 = value;
                    OnPropertyChanged("CUST_52");
                }
            }
        }
        private string _cUST_52;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_53
        {
            get { return _cUST_53; }
            set
            {
                if (_cUST_53 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_53", _cUST_53);
                    _cUST_53 = value;
                    OnPropertyChanged("CUST_53");
                }
            }
        }
        private string _cUST_53;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_54
        {
            get { return _cUST_54; }
            set
            {
                if (_cUST_54 != value)
                {
                    // Reading ChangeTracker here creates and subscribes a tracker if this is the
                    // first thing to touch it, so the first edit to any member can allocate one.
                    ChangeTracker.RecordOriginalValue("CUST_54", _cUST_54);
                    _cUST_54 = value;
                    OnPropertyChanged("CUST_54");
                }
            }
        }
        private string _cUST_54;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_55
        {
            get { return _cUST_55; }
            set
            {
                if (_cUST_55 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_55", _cUST_55);
                    _cUST_55 = value;
                    OnPropertyChanged("CUST_55");
                }
            }
        }
        private string _cUST_55;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_56
        {
            get { return _cUST_56; }
            set
            {
                if (_cUST_56 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_56", _cUST_56);
                    _cUST_56 = value;
                    OnPropertyChanged("CUST_56");
                }
            }
        }
        private string _cUST_56;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_57
        {
            get { return _cUST_57; }
            set
            {
                if (_cUST_57 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_57", _cUST_57);
                    _cUST_57 = value;
                    OnPropertyChanged("CUST_57");
                }
            }
        }
        private string _cUST_57;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_58
        {
            get { return _cUST_58; }
            set
            {
                if (_cUST_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_58", _cUST_58);
                    _cUST_58 = value;
                    OnPropertyChanged("CUST_58");
                }
            }
        }
        private string _cUST_58;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_59
        {
            get { return _cUST_59; }
            set
            {
                if (_cUST_59 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_59", _cUST_59);
                    _cUST_59 = value;
                    OnPropertyChanged("CUST_59");
                }
            }
        }
        private string _cUST_59;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_60
        {
            get { return _cUST_60; }
            set
            {
                if (_cUST_60 != value)
                {
                    // Nothing is validated here: any string or null is accepted, and the only
                    // outcome other than storing is the no-op for an equal value.
                    ChangeTracker.RecordOriginalValue("CUST_60", _cUST_60);
                    _cUST_60 = value;
                    OnPropertyChanged("CUST_60");
                }
            }
        }
        private string _cUST_60;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_61
        {
            get { return _cUST_61; }
            set
            {
                if (_cUST_61 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_61", _cUST_61);
                    _cUST_61 = value;
                    OnPropertyChanged("CUST_61");
                }
            }
        }
        private string _cUST_61;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_62
        {
            get { return _cUST_62; }
            set
            {
                if (_cUST_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_62", _cUST_62);
                    _cUST_62 = value;
                    OnPropertyChanged("CUST_62");
                }
            }
        }
        private string _cUST_62;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_63
        {
            get { return _cUST_63; }
            set
            {
                if (_cUST_63 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_63", _cUST_63);
                    _cUST_63 = value;
                    OnPropertyChanged("CUST_63");
                }
            }
        }
        private string _cUST_63;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_64
        {
            get { return _cUST_64; }
            set
            {
                if (_cUST_64 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_64", _cUST_64);
                    _cUST_64 = value;
                    OnPropertyChanged("CUST_64");
                }
            }
        }
        private string _cUST_64;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_65
        {
            get { return _cUST_65; }
            set
            {
                if (_cUST_65 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_65", _cUST_65);
                    _cUST_65 = value;
                    OnPropertyChanged("CUST_65");
                }
            }
        }
        private string _cUST_65;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_66
        {
            get { return _cUST_66; }
            set
            {
                if (_cUST_66 != value)
                {
                    // Each CUST_nn setter affects only its own field and raises one event for its
                    // own name. Setting CUST_66 never touches any other member.
                    ChangeTracker.RecordOriginalValue("CUST_66", _cUST_66);
                    _cUST_66 = value;
                    OnPropertyChanged("CUST_66");
                }
            }
        }
        private string _cUST_66;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_67
        {
            get { return _cUST_67; }
            set
            {
                if (_cUST_67 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_67", _cUST_67);
                    _cUST_67 = value;
                    OnPropertyChanged("CUST_67");
                }
            }
        }
        private string _cUST_67;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_68
        {
            get { return _cUST_68; }
            set
            {
                if (_cUST_68 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_68", _cUST_68);
                    _cUST_68 = value;
                    OnPropertyChanged("CUST_68");
                }
            }
        }
        private string _cUST_68;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_69
        {
            get { return _cUST_69; }
            set
            {
                if (_cUST_69 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_69", _cUST_69);
                    _cUST_69 = value;
                    OnPropertyChanged("CUST_69");
                }
            }
        }
        private string _cUST_69;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_70
        {
            get { return _cUST_70; }
            set
            {
                if (_cUST_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_70", _cUST_70);
                    _cUST_70 = value;
                    OnPropertyChanged("CUST_70");
                }
            }
        }
        private string _cUST_70;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_71
        {
            get { return _cUST_71; }
            set
            {
                if (_cUST_71 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_71", _cUST_71);
                    _cUST_71 = value;
                    OnPropertyChanged("CUST_71");
                }
            }
        }
        private string _cUST_71;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_72
        {
            get { return _cUST_72; }
            set
            {
                if (_cUST_72 != value)
                {
                    // A tracked object that was Unchanged becomes Modified on the first edit here,
                    // and later edits keep it Modified.
                    ChangeTracker.RecordOriginalValue("CUST_72", _cUST_72);
                    _cUST_72 = value;
                    OnPropertyChanged("CUST_72");
                }
            }
        }
        private string _cUST_72;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_73
        {
            get { return _cUST_73; }
            set
            {
                if (_cUST_73 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_73", _cUST_73);
                    _cUST_73 = value;
                    OnPropertyChanged("CUST_73");
                }
            }
        }
        private string _cUST_73;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_74
        {
            get { return _cUST_74; }
            set
            {
                if (_cUST_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_74", _cUST_74);
                    _cUST_74 = value;
                    OnPropertyChanged("CUST_74");
                }
            }
        }
        private string _cUST_74;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_75
        {
            get { return _cUST_75; }
            set
            {
                if (_cUST_75 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_75", _cUST_75);
                    _cUST_75 = value;
                    OnPropertyChanged("CUST_75");
                }
            }
        }
        private string _cUST_75;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_76
        {
            get { return _cUST_76; }
            set
            {
                if (_cUST_76 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_76", _cUST_76);
                    _cUST_76 = value;
                    OnPropertyChanged("CUST_76");
                }
            }
        }
        private string _cUST_76;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_77
        {
            get { return _cUST_77; }
            set
            {
                if (_cUST_77 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_77", _cUST_77);
                    _cUST_77 = value;
                    OnPropertyChanged("CUST_77");
                }
            }
        }
        private string _cUST_77;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_78
        {
            get { return _cUST_78; }
            set
            {
                if (_cUST_78 != value)
                {
                    // Changing a value and then changing it back still leaves State at Modified.
                    // Each step is a change in itself, and the setter does not compare against the
                    // recorded original.
                    ChangeTracker.RecordOriginalValue("CUST_78", _cUST_78);
                    _cUST_78 = value;
                    OnPropertyChanged("CUST_78");
                }
            }
        }
        private string _cUST_78;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_79
        {
            get { return _cUST_79; }
            set
            {
                if (_cUST_79 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_79", _cUST_79);
                    _cUST_79 = value;
                    OnPropertyChanged("CUST_79");
                }
            }
        }
        private string _cUST_79;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_80
        {
            get { return _cUST_80; }
            set
            {
                if (_cUST_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_80", _cUST_80);
                    _cUST_80 = value;
                    OnPropertyChanged("CUST_80");
                }
            }
        }
        private string _cUST_80;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_81
        {
            get { return _cUST_81; }
            set
            {
                if (_cUST_81 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_81", _cUST_81);
                    _cUST_81 = value;
                    OnPropertyChanged("CUST_81");
                }
            }
        }
        private string _cUST_81;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_82
        {
            get { return _cUST_82; }
            set
            {
                if (_cUST_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_82", _cUST_82);
                    _cUST_82 = value;
                    OnPropertyChanged("CUST_82");
                }
            }
        }
        private string _cUST_82;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_83
        {
            get { return _cUST_83; }
            set
            {
                if (_cUST_83 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_83", _cUST_83);
                    _cUST_83 = value;
                    OnPropertyChanged("CUST_83");
                }
            }
        }
        private string _cUST_83;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_84
        {
            get { return _cUST_84; }
            set
            {
                if (_cUST_84 != value)
                {
                    // On an object whose State is Added, edits here still record an original.
                    // OnPropertyChanged keeps the state at Added.
                    ChangeTracker.RecordOriginalValue("CUST_84", _cUST_84);
                    _cUST_84 = value;
                    OnPropertyChanged("CUST_84");
                }
            }
        }
        private string _cUST_84;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_85
        {
            get { return _cUST_85; }
            set
            {
                if (_cUST_85 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_85", _cUST_85);
                    _cUST_85 = value;
                    OnPropertyChanged("CUST_85");
                }
            }
        }
        private string _cUST_85;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_86
        {
            get { return _cUST_86; }
            set
            {
                if (_cUST_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_86", _cUST_86);
                    _cUST_86 = value;
                    OnPropertyChanged("CUST_86");
                }
            }
        }
        private string _cUST_86;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_87
        {
            get { return _cUST_87; }
            set
            {
                if (_cUST_87 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_87", _cUST_87);
                    _cUST_87 = value;
                    OnPropertyChanged("CUST_87");
                }
            }
        }
        private string _cUST_87;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_88
        {
            get { return _cUST_88; }
            set
            {
                if (_cUST_88 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_88", _cUST_88);
                    _cUST_88 = value;
                    OnPropertyChanged("CUST_88");
                }
            }
        }
        private string _cUST_88;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_89
        {
            get { return _cUST_89; }
            set
            {
                if (_cUST_89 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_89", _cUST_89);
                    _cUST_89 = value;
                    OnPropertyChanged("CUST_89");
                }
            }
        }
        private string _cUST_89;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_90
        {
            get { return _cUST_90; }
            set
            {
                if (_cUST_90 != value)
                {
                    // As with every recording property, a failing RecordOriginalValue would stop
                    // the setter before the assignment, leaving CUST_90 unchanged.
                    ChangeTracker.RecordOriginalValue("CUST_90", _cUST_90);
                    _cUST_90 = value;
                    OnPropertyChanged("CUST_90");
                }
            }
        }
        private string _cUST_90;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_91
        {
            get { return _cUST_91; }
            set
            {
                if (_cUST_91 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_91", _cUST_91);
                    _cUST_91 = value;
                    OnPropertyChanged("CUST_91");
                }
            }
        }
        private string _cUST_91;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_92
        {
            get { return _cUST_92; }
            set
            {
                if (_cUST_92 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_92", _cUST_92);
                    _cUST_92 = value;
                    OnPropertyChanged("CUST_92");
                }
            }
        }
        private string _cUST_92;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_93
        {
            get { return _cUST_93; }
            set
            {
                if (_cUST_93 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_93", _cUST_93);
                    _cUST_93 = value;
                    OnPropertyChanged("CUST_93");
                }
            }
        }
        private string _cUST_93;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_94
        {
            get { return _cUST_94; }
            set
            {
                if (_cUST_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_94", _cUST_94);
                    _cUST_94 = value;
                    OnPropertyChanged("CUST_94");
                }
            }
        }
        private string _cUST_94;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_95
        {
            get { return _cUST_95; }
            set
            {
                if (_cUST_95 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_95", _cUST_95);
                    _cUST_95 = value;
                    OnPropertyChanged("CUST_95");
                }
            }
        }
        private string _cUST_95;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_96
        {
            get { return _cUST_96; }
            set
            {
                if (_cUST_96 != value)
                {
                    // Binding frameworks that watch PropertyChanged see "CUST_96" here. Handlers
                    // must be attached through the INotifyPropertyChanged interface, since the
                    // event is implemented explicitly.
                    ChangeTracker.RecordOriginalValue("CUST_96", _cUST_96);
                    _cUST_96 = value;
                    OnPropertyChanged("CUST_96");
                }
            }
        }
        private string _cUST_96;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_97
        {
            get { return _cUST_97; }
            set
            {
                if (_cUST_97 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_97", _cUST_97);
                    _cUST_97 = value;
                    OnPropertyChanged("CUST_97");
                }
            }
        }
        private string _cUST_97;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_98
        {
            get { return _cUST_98; }
            set
            {
                if (_cUST_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_98", _cUST_98);
                    _cUST_98 = value;
                    OnPropertyChanged("CUST_98");
                }
            }
        }
        private string _cUST_98;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_99
        {
            get { return _cUST_99; }
            set
            {
                if (_cUST_99 != value)
                {
                    // This is the last custom member, and it follows the same sequence as CUST_01:
                    // compare, record the old value, assign, notify.
                    ChangeTracker.RecordOriginalValue("CUST_99", _cUST_99);
                    _cUST_99 = value;
                    OnPropertyChanged("CUST_99");
                }
            }
        }
        private string _cUST_99;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RANK
        {
            get { return _rANK; }
            set
            {
                // The setter sees only this instance, so two test cases holding the same RANK, or
                // gaps between ranks, are not detected here.
                if (_rANK != value)
                {
                    ChangeTracker.RecordOriginalValue("RANK", _rANK);
                    _rANK = value;
                    OnPropertyChanged("RANK");
                }
            }
        }
        private global::System.Nullable<int> _rANK;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TAGS
        {
            get { return _tAGS; }
            set
            {
                // TAGS is one string. Order, spacing and case of whatever it holds all count, so
                // any textual difference is a recorded change.
                if (_tAGS != value)
                {
                    ChangeTracker.RecordOriginalValue("TAGS", _tAGS);
                    _tAGS = value;
                    OnPropertyChanged("TAGS");
                }
            }
        }
        private string _tAGS;

        #endregion

        #region Infrastructure
    
        /// <summary>
        /// The central step for every data setter. Added and Deleted are left alone; any other
        /// state, Unchanged or Modified, becomes Modified. Listeners are then told which member
        /// changed. The check ignores ChangeTrackingEnabled, so a change made with tracking off
        /// still marks an Unchanged object Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Worked cases: Unchanged → Modified, Modified → Modified, Added → Added, Deleted →
            // Deleted. This method never assigns any state other than Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event fires after State is updated, so a handler that reads the tracker already
            // sees Modified.
            if (_propertyChanged != null)
            {
                // Handlers run synchronously on the thread that called the setter. If one throws,
                // later handlers in the list are not called, and the exception reaches the
                // setter's caller.
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without touching State, so a notice about a related reference
        /// does not by itself mark this entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Because this is an explicit interface implementation, the event is reachable only
        /// through an INotifyPropertyChanged reference. Code holding an R_TestCase must cast it to
        /// subscribe.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                // Adding the same handler twice subscribes it twice, and it is then invoked twice
                // per change.
                _propertyChanged += value;
            }
            remove
            {
                // Removing a handler that was never added leaves the invocation list unchanged and
                // does not throw.
                _propertyChanged -= value;
            }
        }
        /// <summary>
        /// The private backing event is null while nothing is subscribed, which is why both raising
        /// methods test it first.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// There is no field initializer, and the data contract serializer does not run
        /// constructors or initializers. The lazy getter is what guarantees a tracker for both new
        /// and deserialized instances.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// The tracker object is itself a data member, so whatever data it carries crosses a
        /// serialization boundary together with the entity's values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates a tracker and subscribes to its state changes, and later
                // reads return the same instance. Because setters read ChangeTracker, the first
                // real change to any property creates the tracker if nothing else did.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the outgoing tracker stops it from calling
                // HandleObjectStateChanging on this entity after replacement. Assigning the same
                // instance again unsubscribes and resubscribes, leaving exactly one subscription.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted. A new tracker replaces it on the next read, and the discarded
                // tracker's state goes with it.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Subscribed to the tracker's ObjectStateChanging event. It reacts only when the new state
        /// is Deleted, and lets every other transition pass unchanged.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Calls the overridable hook. In this class its body is empty, so for R_TestCase
                // itself the call changes nothing.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. It is protected so
        /// derived code can tell when setters are being driven by the serializer.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer invokes this before assigning any data member of this object.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Invoked after all members of this object, ChangeTracker included, have been filled in.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Forces tracking on whatever the serialized tracker carried, so a received entity
            // starts guarding key members at once. Setter calls made during deserialization
            // happened before this point. Reading ChangeTracker here also creates a tracker if
            // none was serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empty here. An override is where related references would be dropped when the tracker
        /// moves to Deleted through HandleObjectStateChanging.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    }
    
    #endregion
    
}
