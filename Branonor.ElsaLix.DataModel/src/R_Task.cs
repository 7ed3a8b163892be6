/*
 * Holds one task record as a serializable, self-tracking entity. Each public property stores a
 * value for data-contract transfer and, when given a different value, reports the change through
 * an ObjectChangeTracker and the INotifyPropertyChanged event. Setters take one of two paths. One
 * group refuses changes once tracking is on, unless the object is in the Added state. The other
 * group hands the old value to RecordOriginalValue before assigning. Both paths end in
 * OnPropertyChanged, and the deserialization callbacks switch tracking on once a received task is
 * fully populated.
 */
using System;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write this object once per graph and
    /// refer back to it by id wherever it occurs again. A task reached through several references,
    /// or through a cycle, therefore comes back as one instance rather than as separate copies.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class R_Task : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// This is a key-guarded setter. When ChangeTrackingEnabled is true and the state is
        /// anything but Added, assigning a different value throws before the field is touched, so
        /// neither the state nor any listener sees a change. Example: a tracked Unchanged task with
        /// TASK_ID 7 accepts TASK_ID = 7 silently but throws on TASK_ID = 8.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TASK_ID
        {
            get
            {
                // Getters only return the backing field. Reading a value never consults the
                // tracker, never creates one and never changes the object state.
                return _tASK_ID;
            }
            set
            {
                // The equality test guards everything below it. Without it, reassigning an
                // identical value would throw on a tracked non-Added task and would also push an
                // Unchanged task to Modified for no real change.
                if (_tASK_ID != value)
                {
                    // A change is blocked only when tracking is on and the state is not Added.
                    // With tracking off, or on a newly added task, the value is written and
                    // OnPropertyChanged runs as usual.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TASK_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the optional properties, this path records no original value. Past
                    // the guard, the task is either Added or untracked.
                    _tASK_ID = value;
                    OnPropertyChanged("TASK_ID");
                }
            }
        }
        /// <summary>
        /// An int backing field starts at 0. A new task whose TASK_ID is never assigned therefore
        /// carries 0 when serialized.
        /// </summary>
        private int _tASK_ID;
    
        /// <summary>
        /// This property uses the same guard as TASK_ID. Changing the status id of a tracked task
        /// that is Unchanged, Modified or Deleted throws InvalidOperationException. A different
        /// value can be applied only while the task is Added or while its tracker has tracking
        /// disabled.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TASK_STATUS_ID
        {
            get
            {
                return _tASK_STATUS_ID;
            }
            set
            {
                if (_tASK_STATUS_ID != value)
                {
                    // ChangeTracker is read twice in this condition. The first read may create the
                    // tracker lazily; the second read returns that same instance.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TASK_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tASK_STATUS_ID = value;
                    OnPropertyChanged("TASK_STATUS_ID");
                }
            }
        }
        private int _tASK_STATUS_ID;
    
        /// <summary>
        /// PROJECT_ID and the PROJECT_NAME string further down are each guarded on their own.
        /// Nothing in this class ties one to the other, so they can be set independently to values
        /// that do not match.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_ID
        {
            get
            {
                return _pROJECT_ID;
            }
            set
            {
                if (_pROJECT_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PROJECT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private int _pROJECT_ID;
    
        /// <summary>
        /// This is the recording path for optional values. The property name and old value go to
        /// RecordOriginalValue, then the field is assigned and OnPropertyChanged runs. The != is
        /// the lifted Nullable&lt;int&gt; operator: null to null is no change, while null to 5 or 5
        /// to null is a change. Example: going from null to 12 calls
        /// RecordOriginalValue("REQUIREMENT_ID", null), stores 12 and raises PropertyChanged for
        /// REQUIREMENT_ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> REQUIREMENT_ID
        {
            get
            {
                return _rEQUIREMENT_ID;
            }
            set
            {
                if (_rEQUIREMENT_ID != value)
                {
                    // Recording has to happen before the assignment below. In the other order, the
                    // tracker would receive the new value as the original and could no longer tell
                    // what the field held before the edit.
                    ChangeTracker.RecordOriginalValue("REQUIREMENT_ID", _rEQUIREMENT_ID);
                    _rEQUIREMENT_ID = value;
                    OnPropertyChanged("REQUIREMENT_ID");
                }
            }
        }
        private Nullable<int> _rEQUIREMENT_ID;
    
        /// <summary>
        /// There is no key guard here, so RELEASE_ID can change in any tracker state, including
        /// Deleted. In that state OnPropertyChanged leaves the state as it is but still raises the
        /// event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RELEASE_ID
        {
            get
            {
                return _rELEASE_ID;
            }
            set
            {
                // Because DataMember sits on the property and not on the field, the serializer
                // assigns incoming values through this setter. The recording and notification path
                // therefore also runs during deserialization, while IsDeserializing is true.
                if (_rELEASE_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RELEASE_ID", _rELEASE_ID);
                    _rELEASE_ID = value;
                    OnPropertyChanged("RELEASE_ID");
                }
            }
        }
        private Nullable<int> _rELEASE_ID;
    
        /// <summary>
        /// CREATOR_ID is key-guarded, but CREATOR_NAME below is not. On a tracked, non-Added task
        /// the name can still be edited while the id cannot.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CREATOR_ID
        {
            get
            {
                return _cREATOR_ID;
            }
            set
            {
                if (_cREATOR_ID != value)
                {
                    // A tracked task in the Modified state also throws here. The guard exempts
                    // only Added, not objects that are already being edited.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CREATOR_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATOR_ID = value;
                    OnPropertyChanged("CREATOR_ID");
                }
            }
        }
        private int _cREATOR_ID;
    
        /// <summary>
        /// Clearing an owner by assigning null is an ordinary change. From an old value of 4,
        /// RecordOriginalValue receives 4, the field becomes null, and an Unchanged task moves to
        /// Modified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> OWNER_ID
        {
            get
            {
                return _oWNER_ID;
            }
            set
            {
                if (_oWNER_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("OWNER_ID", _oWNER_ID);
                    _oWNER_ID = value;
                    OnPropertyChanged("OWNER_ID");
                }
            }
        }
        private Nullable<int> _oWNER_ID;
    
        /// <summary>
        /// The priority id is stored as given. This class does not check that it exists, and it
        /// does not check that it agrees with TASK_PRIORITY_NAME.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TASK_PRIORITY_ID
        {
            get
            {
                return _tASK_PRIORITY_ID;
            }
            set
            {
                if (_tASK_PRIORITY_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("TASK_PRIORITY_ID", _tASK_PRIORITY_ID);
                    _tASK_PRIORITY_ID = value;
                    OnPropertyChanged("TASK_PRIORITY_ID");
                }
            }
        }
        private Nullable<int> _tASK_PRIORITY_ID;
    
        /// <summary>
        /// String values are compared with the string != operator, which compares contents
        /// ordinally. "Fix" to "fix" is a change and throws on a tracked non-Added task. A
        /// different string instance with identical characters is not a change and does nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME
        {
            get
            {
                return _nAME;
            }
            set
            {
                // Null and empty count as different values here. Going from null to "" passes this
                // test and reaches the guard below.
                if (_nAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        private string _nAME;
    
        /// <summary>
        /// DESCRIPTION takes the recording path, so edits are allowed in any state. The prior text,
        /// possibly null, goes to RecordOriginalValue first. Example: "a" to "b" and back to "a"
        /// makes two calls, first with "a" and then with "b". What the tracker keeps from repeated
        /// calls is up to ObjectChangeTracker.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DESCRIPTION
        {
            get
            {
                return _dESCRIPTION;
            }
            set
            {
                if (_dESCRIPTION != value)
                {
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// DateTime != compares Ticks only and ignores DateTimeKind. A value with the same Ticks
        /// but a different Kind, such as Local versus Utc, is treated as no change: nothing is
        /// thrown, no event is raised, and the stored Kind stays the old one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CREATION_DATE
        {
            get
            {
                return _cREATION_DATE;
            }
            set
            {
                if (_cREATION_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CREATION_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private global::System.DateTime _cREATION_DATE;
    
        /// <summary>
        /// This date is key-guarded, so refreshing it on a tracked task that is not Added throws. A
        /// new value can be applied only while the task is Added or while tracking is off.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LAST_UPDATE_DATE
        {
            get
            {
                return _lAST_UPDATE_DATE;
            }
            set
            {
                if (_lAST_UPDATE_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'LAST_UPDATE_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATE_DATE = value;
                    OnPropertyChanged("LAST_UPDATE_DATE");
                }
            }
        }
        private global::System.DateTime _lAST_UPDATE_DATE;
    
        /// <summary>
        /// This is a lifted Nullable&lt;DateTime&gt; comparison: null versus any date is a change,
        /// and two dates compare by Ticks as described for CREATION_DATE. START_DATE and END_DATE
        /// are set independently, so an END_DATE earlier than START_DATE is accepted without
        /// complaint.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> START_DATE
        {
            get
            {
                return _sTART_DATE;
            }
            set
            {
                if (_sTART_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("START_DATE", _sTART_DATE);
                    _sTART_DATE = value;
                    OnPropertyChanged("START_DATE");
                }
            }
        }
        private Nullable<global::System.DateTime> _sTART_DATE;
    
        /// <summary>
        /// Clearing END_DATE to null is recorded like any other change. From a stored date D,
        /// RecordOriginalValue receives D and the field becomes null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> END_DATE
        {
            get
            {
                return _eND_DATE;
            }
            set
            {
                if (_eND_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("END_DATE", _eND_DATE);
                    _eND_DATE = value;
                    OnPropertyChanged("END_DATE");
                }
            }
        }
        private Nullable<global::System.DateTime> _eND_DATE;
    
        /// <summary>
        /// This key-guarded int has no range check in its setter. Whenever the guard allows a
        /// change, values such as 0, 100, -5 or 250 are stored exactly as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int COMPLETION_PERCENT
        {
            get
            {
                return _cOMPLETION_PERCENT;
            }
            set
            {
                if (_cOMPLETION_PERCENT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'COMPLETION_PERCENT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cOMPLETION_PERCENT = value;
                    OnPropertyChanged("COMPLETION_PERCENT");
                }
            }
        }
        private int _cOMPLETION_PERCENT;
    
        /// <summary>
        /// The effort values are separate nullable ints, and none of them is derived from the
        /// others here. Example: setting ESTIMATED_EFFORT to 10 and ACTUAL_EFFORT to 4 leaves
        /// REMAINING_EFFORT at whatever it held, null included, until that property is set itself.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ESTIMATED_EFFORT
        {
            get
            {
                return _eSTIMATED_EFFORT;
            }
            set
            {
                if (_eSTIMATED_EFFORT != value)
                {
                    ChangeTracker.RecordOriginalValue("ESTIMATED_EFFORT", _eSTIMATED_EFFORT);
                    _eSTIMATED_EFFORT = value;
                    OnPropertyChanged("ESTIMATED_EFFORT");
                }
            }
        }
        private Nullable<int> _eSTIMATED_EFFORT;
    
        /// <summary>
        /// Each effort setter records and notifies on its own. Changing two effort values raises
        /// two PropertyChanged events and makes two RecordOriginalValue calls.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ACTUAL_EFFORT
        {
            get
            {
                return _aCTUAL_EFFORT;
            }
            set
            {
                if (_aCTUAL_EFFORT != value)
                {
                    ChangeTracker.RecordOriginalValue("ACTUAL_EFFORT", _aCTUAL_EFFORT);
                    _aCTUAL_EFFORT = value;
                    OnPropertyChanged("ACTUAL_EFFORT");
                }
            }
        }
        private Nullable<int> _aCTUAL_EFFORT;
    
        /// <summary>
        /// PROJECTED_EFFORT takes the same recording path. A value of 0 differs from null under the
        /// lifted comparison, so replacing null with 0 is a real change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> PROJECTED_EFFORT
        {
            get
            {
                return _pROJECTED_EFFORT;
            }
            set
            {
                if (_pROJECTED_EFFORT != value)
                {
                    ChangeTracker.RecordOriginalValue("PROJECTED_EFFORT", _pROJECTED_EFFORT);
                    _pROJECTED_EFFORT = value;
                    OnPropertyChanged("PROJECTED_EFFORT");
                }
            }
        }
        private Nullable<int> _pROJECTED_EFFORT;
    
        /// <summary>
        /// REMAINING_EFFORT is stored as given. Negative numbers, or numbers above
        /// ESTIMATED_EFFORT, are not rejected by this setter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> REMAINING_EFFORT
        {
            get
            {
                return _rEMAINING_EFFORT;
            }
            set
            {
                if (_rEMAINING_EFFORT != value)
                {
                    ChangeTracker.RecordOriginalValue("REMAINING_EFFORT", _rEMAINING_EFFORT);
                    _rEMAINING_EFFORT = value;
                    OnPropertyChanged("REMAINING_EFFORT");
                }
            }
        }
        private Nullable<int> _rEMAINING_EFFORT;
    
        /// <summary>
        /// This flag is a plain bool guarded like a key, so flipping it on a tracked, non-Added
        /// task throws. It is separate from the ObjectState.Deleted tracker state. Setting it does
        /// not move the tracker to Deleted and does not call ClearNavigationProperties.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_DELETED
        {
            get
            {
                return _iS_DELETED;
            }
            set
            {
                if (_iS_DELETED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IS_DELETED' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        private bool _iS_DELETED;
    
        /// <summary>
        /// TASK_STATUS_NAME is a string guarded like a key, with ordinal comparison as for NAME. It
        /// is not kept in step with TASK_STATUS_ID; each one changes only when it is assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TASK_STATUS_NAME
        {
            get
            {
                return _tASK_STATUS_NAME;
            }
            set
            {
                if (_tASK_STATUS_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TASK_STATUS_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tASK_STATUS_NAME = value;
                    OnPropertyChanged("TASK_STATUS_NAME");
                }
            }
        }
        private string _tASK_STATUS_NAME;
    
        /// <summary>
        /// OWNER_NAME takes the recording path, so it can change on a tracked task that is already
        /// Unchanged or Modified. Its old value is recorded first, even when that value is null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OWNER_NAME
        {
            get
            {
                return _oWNER_NAME;
            }
            set
            {
                if (_oWNER_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("OWNER_NAME", _oWNER_NAME);
                    _oWNER_NAME = value;
                    OnPropertyChanged("OWNER_NAME");
                }
            }
        }
        private string _oWNER_NAME;
    
        /// <summary>
        /// CREATOR_NAME can be edited freely even though CREATOR_ID is guarded. A tracked task can
        /// end up with a changed creator name beside its original creator id.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CREATOR_NAME
        {
            get
            {
                return _cREATOR_NAME;
            }
            set
            {
                if (_cREATOR_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("CREATOR_NAME", _cREATOR_NAME);
                    _cREATOR_NAME = value;
                    OnPropertyChanged("CREATOR_NAME");
                }
            }
        }
        private string _cREATOR_NAME;
    
        /// <summary>
        /// The priority name is a free string recorded before it changes. Setting it does not
        /// update TASK_PRIORITY_ID, and setting the id does not update the name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TASK_PRIORITY_NAME
        {
            get
            {
                return _tASK_PRIORITY_NAME;
            }
            set
            {
                if (_tASK_PRIORITY_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("TASK_PRIORITY_NAME", _tASK_PRIORITY_NAME);
                    _tASK_PRIORITY_NAME = value;
                    OnPropertyChanged("TASK_PRIORITY_NAME");
                }
            }
        }
        private string _tASK_PRIORITY_NAME;
    
        /// <summary>
        /// PROJECT_NAME is key-guarded like PROJECT_ID. On a tracked task that is not Added,
        /// renaming it in place throws even though it is a text value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PROJECT_NAME
        {
            get
            {
                return _pROJECT_NAME;
            }
            set
            {
                if (_pROJECT_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PROJECT_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_NAME = value;
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        private string _pROJECT_NAME;
    
        /// <summary>
        /// PROJECT_GROUP_ID is a guarded int with a default of 0. The guard is skipped only when
        /// the new value equals the stored one, so assigning 0 to a task that already holds 0 never
        /// throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_GROUP_ID
        {
            get
            {
                return _pROJECT_GROUP_ID;
            }
            set
            {
                if (_pROJECT_GROUP_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PROJECT_GROUP_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        /// <summary>
        /// The version is kept as text and compared as text. "1.10" and "1.1" are different values,
        /// and so are "2.0" and "2.0 " with a trailing space.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RELEASE_VERSION_NUMBER
        {
            get
            {
                return _rELEASE_VERSION_NUMBER;
            }
            set
            {
                if (_rELEASE_VERSION_NUMBER != value)
                {
                    ChangeTracker.RecordOriginalValue("RELEASE_VERSION_NUMBER", _rELEASE_VERSION_NUMBER);
                    _rELEASE_VERSION_NUMBER = value;
                    OnPropertyChanged("RELEASE_VERSION_NUMBER");
                }
            }
        }
        private string _rELEASE_VERSION_NUMBER;
    
        /// <summary>
        /// The CUST_ members are plain nullable strings on the recording path. Each has its own
        /// DataMember, its own backing field and its own literal name, which is passed to both
        /// RecordOriginalValue and OnPropertyChanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_01
        {
            get
            {
                return _cUST_01;
            }
            set
            {
                // Example: assigning "" where null was stored counts as a change.
                // RecordOriginalValue receives null, the field holds "", and PropertyChanged fires
                // with "CUST_01".
                if (_cUST_01 != value)
                {
                    // The literal passed here has to equal the property name. Listeners bound
                    // through INotifyPropertyChanged match on that text, and the tracker receives
                    // it as the key for the original value.
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        private string _cUST_01;
    
        /// <summary>
        /// Assigning null over "" is also a change, in the opposite direction. RecordOriginalValue
        /// receives "" and the field becomes null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_02
        {
            get
            {
                return _cUST_02;
            }
            set
            {
                if (_cUST_02 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_02", _cUST_02);
                    _cUST_02 = value;
                    OnPropertyChanged("CUST_02");
                }
            }
        }
        private string _cUST_02;
    
        /// <summary>
        /// No trimming, length limit or format check is applied. Whatever string arrives is stored
        /// and later serialized unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_03
        {
            get
            {
                return _cUST_03;
            }
            set
            {
                if (_cUST_03 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_03", _cUST_03);
                    _cUST_03 = value;
                    OnPropertyChanged("CUST_03");
                }
            }
        }
        private string _cUST_03;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_04
        {
            get
            {
                return _cUST_04;
            }
            set
            {
                if (_cUST_04 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_04", _cUST_04);
                    _cUST_04 = value;
                    OnPropertyChanged("CUST_04");
                }
            }
        }
        private string _cUST_04;
    
        /// <summary>
        /// The first edit to any member of an Unchanged task moves it to Modified. Later edits keep
        /// it Modified, but each edit still records its own old value and raises its own event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_05
        {
            get
            {
                return _cUST_05;
            }
            set
            {
                if (_cUST_05 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_05", _cUST_05);
                    _cUST_05 = value;
                    OnPropertyChanged("CUST_05");
                }
            }
        }
        private string _cUST_05;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_06
        {
            get
            {
                return _cUST_06;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_07
        {
            get
            {
                return _cUST_07;
            }
            set
            {
                if (_cUST_07 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_07", _cUST_07);
                    _cUST_07 = value;
                    OnPropertyChanged("CUST_07");
                }
            }
        }
        private string _cUST_07;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_08
        {
            get
            {
                return _cUST_08;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_09
        {
            get
            {
                return _cUST_09;
            }
            set
            {
                if (_cUST_09 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_09", _cUST_09);
                    _cUST_09 = value;
                    OnPropertyChanged("CUST_09");
                }
            }
        }
        private string _cUST_09;
    
        /// <summary>
        /// The comparison is case-sensitive, so "Yes" to "yes" is recorded and notified as a
        /// change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_10
        {
            get
            {
                return _cUST_10;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_11
        {
            get
            {
                return _cUST_11;
            }
            set
            {
                if (_cUST_11 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_11", _cUST_11);
                    _cUST_11 = value;
                    OnPropertyChanged("CUST_11");
                }
            }
        }
        private string _cUST_11;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_12
        {
            get
            {
                return _cUST_12;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_13
        {
            get
            {
                return _cUST_13;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_14
        {
            get
            {
                return _cUST_14;
            }
            set
            {
                if (_cUST_14 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_14", _cUST_14);
                    _cUST_14 = value;
                    OnPropertyChanged("CUST_14");
                }
            }
        }
        private string _cUST_14;
    
        /// <summary>
        /// If the assigned string has the same characters as the stored one, the test fails and
        /// nothing happens: no recording, no event and no state change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_15
        {
            get
            {
                return _cUST_15;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_16
        {
            get
            {
                return _cUST_16;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_17
        {
            get
            {
                return _cUST_17;
            }
            set
            {
                if (_cUST_17 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_17", _cUST_17);
                    _cUST_17 = value;
                    OnPropertyChanged("CUST_17");
                }
            }
        }
        private string _cUST_17;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_18
        {
            get
            {
                return _cUST_18;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_19
        {
            get
            {
                return _cUST_19;
            }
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
    
        /// <summary>
        /// Events are raised synchronously inside the setter, after the field has been assigned. A
        /// handler that throws leaves the new value and the Modified state in place, and the
        /// exception surfaces from the assignment.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_20
        {
            get
            {
                return _cUST_20;
            }
            set
            {
                if (_cUST_20 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_20", _cUST_20);
                    _cUST_20 = value;
                    OnPropertyChanged("CUST_20");
                }
            }
        }
        private string _cUST_20;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_21
        {
            get
            {
                return _cUST_21;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_22
        {
            get
            {
                return _cUST_22;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_23
        {
            get
            {
                return _cUST_23;
            }
            set
            {
                if (_cUST_23 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_23", _cUST_23);
                    _cUST_23 = value;
                    OnPropertyChanged("CUST_23");
                }
            }
        }
        private string _cUST_23;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_24
        {
            get
            {
                return _cUST_24;
            }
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
    
        /// <summary>
        /// On a task whose tracker is Deleted, the setter still records the old value and raises
        /// the event. OnPropertyChanged keeps the state at Deleted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_25
        {
            get
            {
                return _cUST_25;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_26
        {
            get
            {
                return _cUST_26;
            }
            set
            {
                if (_cUST_26 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_26", _cUST_26);
                    _cUST_26 = value;
                    OnPropertyChanged("CUST_26");
                }
            }
        }
        private string _cUST_26;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_27
        {
            get
            {
                return _cUST_27;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_28
        {
            get
            {
                return _cUST_28;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_29
        {
            get
            {
                return _cUST_29;
            }
            set
            {
                if (_cUST_29 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_29", _cUST_29);
                    _cUST_29 = value;
                    OnPropertyChanged("CUST_29");
                }
            }
        }
        private string _cUST_29;
    
        /// <summary>
        /// On an Added task, RecordOriginalValue is still called with the old value.
        /// OnPropertyChanged keeps the state at Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_30
        {
            get
            {
                return _cUST_30;
            }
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
        /// TASK_TYPE_ID is guarded like a key. Changing the type of a tracked, existing task
        /// throws, while a newly added task can take any value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TASK_TYPE_ID
        {
            get
            {
                return _tASK_TYPE_ID;
            }
            set
            {
                if (_tASK_TYPE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TASK_TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tASK_TYPE_ID = value;
                    OnPropertyChanged("TASK_TYPE_ID");
                }
            }
        }
        private int _tASK_TYPE_ID;
    
        /// <summary>
        /// The folder id is optional, and it is recorded before each change. Moving a task from
        /// folder 3 to no folder passes 3 to RecordOriginalValue and stores null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TASK_FOLDER_ID
        {
            get
            {
                return _tASK_FOLDER_ID;
            }
            set
            {
                if (_tASK_FOLDER_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("TASK_FOLDER_ID", _tASK_FOLDER_ID);
                    _tASK_FOLDER_ID = value;
                    OnPropertyChanged("TASK_FOLDER_ID");
                }
            }
        }
        private Nullable<int> _tASK_FOLDER_ID;
    
        /// <summary>
        /// IS_ATTACHMENTS is a guarded bool. On a tracked task that is not Added, changing it from
        /// false to true throws, just as a key change would.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_ATTACHMENTS
        {
            get
            {
                return _iS_ATTACHMENTS;
            }
            set
            {
                if (_iS_ATTACHMENTS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IS_ATTACHMENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_ATTACHMENTS = value;
                    OnPropertyChanged("IS_ATTACHMENTS");
                }
            }
        }
        private bool _iS_ATTACHMENTS;
    
        /// <summary>
        /// This date is guarded in the same way. Because the DateTime comparison ignores Kind,
        /// reassigning a value with equal Ticks is silently ignored even on a tracked task.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CONCURRENCY_DATE
        {
            get
            {
                return _cONCURRENCY_DATE;
            }
            set
            {
                if (_cONCURRENCY_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CONCURRENCY_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_DATE = value;
                    OnPropertyChanged("CONCURRENCY_DATE");
                }
            }
        }
        private global::System.DateTime _cONCURRENCY_DATE;
    
        /// <summary>
        /// REQUIREMENT_NAME is recorded and notified on its own and is not derived from
        /// REQUIREMENT_ID. Either one can change without the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string REQUIREMENT_NAME
        {
            get
            {
                return _rEQUIREMENT_NAME;
            }
            set
            {
                if (_rEQUIREMENT_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("REQUIREMENT_NAME", _rEQUIREMENT_NAME);
                    _rEQUIREMENT_NAME = value;
                    OnPropertyChanged("REQUIREMENT_NAME");
                }
            }
        }
        private string _rEQUIREMENT_NAME;
    
        /// <summary>
        /// TASK_TYPE_NAME is a guarded string. Like TASK_TYPE_ID, it cannot be changed on a tracked
        /// task that is not Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TASK_TYPE_NAME
        {
            get
            {
                return _tASK_TYPE_NAME;
            }
            set
            {
                if (_tASK_TYPE_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TASK_TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tASK_TYPE_NAME = value;
                    OnPropertyChanged("TASK_TYPE_NAME");
                }
            }
        }
        private string _tASK_TYPE_NAME;
    
        /// <summary>
        /// COMPONENT_ID and COMPONENT_NAME are independent optional values on the recording path.
        /// Clearing one leaves the other as it was.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> COMPONENT_ID
        {
            get
            {
                return _cOMPONENT_ID;
            }
            set
            {
                if (_cOMPONENT_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("COMPONENT_ID", _cOMPONENT_ID);
                    _cOMPONENT_ID = value;
                    OnPropertyChanged("COMPONENT_ID");
                }
            }
        }
        private Nullable<int> _cOMPONENT_ID;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMPONENT_NAME
        {
            get
            {
                return _cOMPONENT_NAME;
            }
            set
            {
                if (_cOMPONENT_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("COMPONENT_NAME", _cOMPONENT_NAME);
                    _cOMPONENT_NAME = value;
                    OnPropertyChanged("COMPONENT_NAME");
                }
            }
        }
        private string _cOMPONENT_NAME;
    
        /// <summary>
        /// RISK_ID takes the recording path. Null to 0 is a change, while 0 to 0 and null to null
        /// are not.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RISK_ID
        {
            get
            {
                return _rISK_ID;
            }
            set
            {
                if (_rISK_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_ID", _rISK_ID);
                    _rISK_ID = value;
                    OnPropertyChanged("RISK_ID");
                }
            }
        }
        private Nullable<int> _rISK_ID;
    
        /// <summary>
        /// CUST_31 is declared after RISK_ID. The data contract serializer orders members without
        /// an Order value alphabetically, though, so its position in this class does not set its
        /// position in the serialized payload.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_31
        {
            get
            {
                return _cUST_31;
            }
            set
            {
                if (_cUST_31 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_31", _cUST_31);
                    _cUST_31 = value;
                    OnPropertyChanged("CUST_31");
                }
            }
        }
        private string _cUST_31;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_32
        {
            get
            {
                return _cUST_32;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_33
        {
            get
            {
                return _cUST_33;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_34
        {
            get
            {
                return _cUST_34;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_35
        {
            get
            {
                return _cUST_35;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_36
        {
            get
            {
                return _cUST_36;
            }
            set
            {
                if (_cUST_36 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_36", _cUST_36);
                    _cUST_36 = value;
                    OnPropertyChanged("CUST_36");
                }
            }
        }
        private string _cUST_36;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_37
        {
            get
            {
                return _cUST_37;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_38
        {
            get
            {
                return _cUST_38;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_39
        {
            get
            {
                return _cUST_39;
            }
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
    
        /// <summary>
        /// This setter calls RecordOriginalValue whether tracking is enabled or not. Whether a call
        /// made while tracking is off keeps anything is decided inside ObjectChangeTracker.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_40
        {
            get
            {
                return _cUST_40;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_41
        {
            get
            {
                return _cUST_41;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_42
        {
            get
            {
                return _cUST_42;
            }
            set
            {
                if (_cUST_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_42", _cUST_42);
                    _cUST_42 = value;
                    OnPropertyChanged("CUST_42");
                }
            }
        }
        private string _cUST_42;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_43
        {
            get
            {
                return _cUST_43;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_44
        {
            get
            {
                return _cUST_44;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_45
        {
            get
            {
                return _cUST_45;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_46
        {
            get
            {
                return _cUST_46;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_47
        {
            get
            {
                return _cUST_47;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_48
        {
            get
            {
                return _cUST_48;
            }
            set
            {
                if (_cUST_48 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_48", _cUST_48);
                    _cUST_48 = value;
                    OnPropertyChanged("CUST_48");
                }
            }
        }
        private string _cUST_48;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_49
        {
            get
            {
                return _cUST_49;
            }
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
    
        /// <summary>
        /// A null string is still written out by the serializer as an explicit nil element, because
        /// EmitDefaultValue is left at its default. A round trip returns null, not "".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_50
        {
            get
            {
                return _cUST_50;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_51
        {
            get
            {
                return _cUST_51;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_52
        {
            get
            {
                return _cUST_52;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_53
        {
            get
            {
                return _cUST_53;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_54
        {
            get
            {
                return _cUST_54;
            }
            set
            {
                if (_cUST_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_54", _cUST_54);
                    _cUST_54 = value;
                    OnPropertyChanged("CUST_54");
                }
            }
        }
        private string _cUST_54;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_55
        {
            get
            {
                return _cUST_55;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_56
        {
            get
            {
                return _cUST_56;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_57
        {
            get
            {
                return _cUST_57;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_58
        {
            get
            {
                return _cUST_58;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_59
        {
            get
            {
                return _cUST_59;
            }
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
    
        /// <summary>
        /// Assigning a value to this property from inside its own PropertyChanged handler re-enters
        /// the setter. The inner call compares against the field that has already been updated.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_60
        {
            get
            {
                return _cUST_60;
            }
            set
            {
                if (_cUST_60 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_60", _cUST_60);
                    _cUST_60 = value;
                    OnPropertyChanged("CUST_60");
                }
            }
        }
        private string _cUST_60;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_61
        {
            get
            {
                return _cUST_61;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_62
        {
            get
            {
                return _cUST_62;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_63
        {
            get
            {
                return _cUST_63;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_64
        {
            get
            {
                return _cUST_64;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_65
        {
            get
            {
                return _cUST_65;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_66
        {
            get
            {
                return _cUST_66;
            }
            set
            {
                if (_cUST_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_66", _cUST_66);
                    _cUST_66 = value;
                    OnPropertyChanged("CUST_66");
                }
            }
        }
        private string _cUST_66;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_67
        {
            get
            {
                return _cUST_67;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_68
        {
            get
            {
                return _cUST_68;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_69
        {
            get
            {
                return _cUST_69;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_70
        {
            get
            {
                return _cUST_70;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_71
        {
            get
            {
                return _cUST_71;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_72
        {
            get
            {
                return _cUST_72;
            }
            set
            {
                if (_cUST_72 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_72", _cUST_72);
                    _cUST_72 = value;
                    OnPropertyChanged("CUST_72");
                }
            }
        }
        private string _cUST_72;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_73
        {
            get
            {
                return _cUST_73;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_74
        {
            get
            {
                return _cUST_74;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_75
        {
            get
            {
                return _cUST_75;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_76
        {
            get
            {
                return _cUST_76;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_77
        {
            get
            {
                return _cUST_77;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_78
        {
            get
            {
                return _cUST_78;
            }
            set
            {
                if (_cUST_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_78", _cUST_78);
                    _cUST_78 = value;
                    OnPropertyChanged("CUST_78");
                }
            }
        }
        private string _cUST_78;
    
        /// <summary>
        /// The same string instance may be assigned to several CUST members. Strings are immutable,
        /// so editing one member later never changes another.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_79
        {
            get
            {
                return _cUST_79;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_80
        {
            get
            {
                return _cUST_80;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_81
        {
            get
            {
                return _cUST_81;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_82
        {
            get
            {
                return _cUST_82;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_83
        {
            get
            {
                return _cUST_83;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_84
        {
            get
            {
                return _cUST_84;
            }
            set
            {
                if (_cUST_84 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_84", _cUST_84);
                    _cUST_84 = value;
                    OnPropertyChanged("CUST_84");
                }
            }
        }
        private string _cUST_84;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_85
        {
            get
            {
                return _cUST_85;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_86
        {
            get
            {
                return _cUST_86;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_87
        {
            get
            {
                return _cUST_87;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_88
        {
            get
            {
                return _cUST_88;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_89
        {
            get
            {
                return _cUST_89;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_90
        {
            get
            {
                return _cUST_90;
            }
            set
            {
                if (_cUST_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_90", _cUST_90);
                    _cUST_90 = value;
                    OnPropertyChanged("CUST_90");
                }
            }
        }
        private string _cUST_90;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_91
        {
            get
            {
                return _cUST_91;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_92
        {
            get
            {
                return _cUST_92;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_93
        {
            get
            {
                return _cUST_93;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_94
        {
            get
            {
                return _cUST_94;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_95
        {
            get
            {
                return _cUST_95;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_96
        {
            get
            {
                return _cUST_96;
            }
            set
            {
                if (_cUST_96 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_96", _cUST_96);
                    _cUST_96 = value;
                    OnPropertyChanged("CUST_96");
                }
            }
        }
        private string _cUST_96;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_97
        {
            get
            {
                return _cUST_97;
            }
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
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_98
        {
            get
            {
                return _cUST_98;
            }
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
    
        /// <summary>
        /// CUST_99 has the same shape as the other CUST members. RANK and TAGS below follow the
        /// same recording path with their own types.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_99
        {
            get
            {
                return _cUST_99;
            }
            set
            {
                if (_cUST_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_99", _cUST_99);
                    _cUST_99 = value;
                    OnPropertyChanged("CUST_99");
                }
            }
        }
        private string _cUST_99;
    
        /// <summary>
        /// The rank is an optional int with no uniqueness or ordering check. Two tasks can hold the
        /// same RANK, and null is allowed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RANK
        {
            get
            {
                return _rANK;
            }
            set
            {
                if (_rANK != value)
                {
                    ChangeTracker.RecordOriginalValue("RANK", _rANK);
                    _rANK = value;
                    OnPropertyChanged("RANK");
                }
            }
        }
        private Nullable<int> _rANK;
    
        /// <summary>
        /// TAGS is kept as one string. This class does not split, sort or normalize it, so "a,b"
        /// and "b,a" are different values and swapping them is a change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TAGS
        {
            get
            {
                return _tAGS;
            }
            set
            {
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

        #region Change Tracking
    
        /// <summary>
        /// Every primitive setter ends here. The state update runs before the event, so a handler
        /// that reads ChangeTracker.State already sees Modified. Added and Deleted are left as they
        /// are, and any other state becomes Modified. This method does not look at
        /// ChangeTrackingEnabled, so an untracked task is marked too. Example: Unchanged becomes
        /// Modified, Modified stays Modified, and Added stays Added.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Reading ChangeTracker here creates a tracker if none exists yet. Any setter that
                // passes its equality test therefore leaves the task with a tracker attached.
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscriber the delegate is null and nothing is raised. Otherwise the event
            // arguments carry the exact name string the setter passed in.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This method raises the same event as OnPropertyChanged but leaves ChangeTracker.State
        /// untouched. Because it is protected and virtual, derived types can report
        /// navigation-property changes without marking the task Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through an
        /// INotifyPropertyChanged reference. Add and remove forward to the private delegate that
        /// both raise methods invoke.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// The delegate is not a DataMember, so subscribers are not carried through serialization.
        /// A deserialized task starts with no listeners.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// This field is read and written only through the ChangeTracker property. That is how lazy
        /// creation and the ObjectStateChanging subscription stay attached to whichever tracker is
        /// current.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// ChangeTracker is a DataMember, so it is serialized with the task. The public setter lets
        /// the serializer or a caller swap in another tracker, and the subscription moves with the
        /// swap.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // A null field is replaced with a new tracker on first read. After null is
                // assigned through the setter, the next read builds a fresh tracker with the
                // handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing when the tracker is created means a later state change to
                    // Deleted reaches HandleObjectStateChanging without any extra wiring by
                    // callers.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is removed from the outgoing tracker first, so that tracker no
                // longer calls into this task. If the same instance is assigned again, the remove
                // and add together leave exactly one subscription.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Assigning null is allowed and leaves nothing subscribed. No handler is attached
                // until the getter creates a replacement tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Only a new state of Deleted triggers any work; every other new state is ignored. The
        /// work is the call to the virtual ClearNavigationProperties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// This flag is true only between OnDeserializingMethod and OnDeserializedMethod. Its
        /// private setter means derived code can read it but only these two callbacks change it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before it assigns any member. The flag is therefore already
        /// set while the property setters run with incoming values.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// This runs after all members are populated. Turning ChangeTrackingEnabled on here, once
        /// the received values are in place, makes the key guards and recording apply to edits made
        /// afterwards. The ChangeTracker read creates a tracker if the payload carried none.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// The body is empty here. HandleObjectStateChanging calls it when the tracker reports a
        /// new state of Deleted, and derived types can override it to detach their navigation
        /// references.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }

        #endregion

    }
}
