/*
 * Holds one project record as a serializable data object with per-property change tracking and
 * change notification. Each public property keeps a private backing field. Its setter ignores
 * assignments of an equal value. Otherwise it does one of two things before storing and notifying:
 * it throws when tracking is on and the object is not Added, or it hands the old value to the
 * tracker's RecordOriginalValue. All notifications go through OnPropertyChanged, which also moves
 * the tracker's State to Modified. The ChangeTracker property creates its tracker lazily and
 * subscribes to its state changes, so a move to Deleted calls ClearNavigationProperties.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    #region R_Project
    /// <summary>
    /// IsReference = true makes DataContractSerializer write object identities, so an instance
    /// reached twice in one graph is serialized once and referenced afterwards, and cycles do not
    /// recurse endlessly.
    /// </summary>
    [DataContract(IsReference = true)]
    public class R_Project : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Guarded setter pattern, shared by every non-recording property: equal value does
        /// nothing; a different value throws if ChangeTracker.ChangeTrackingEnabled is true and
        /// State is not Added; otherwise the field is stored and OnPropertyChanged runs. Example:
        /// tracking on, State Unchanged, PROJECT_ID is 5. Assigning 5 returns silently with no
        /// event. Assigning 6 throws InvalidOperationException and the field stays 5. With State
        /// Added, or tracking off, assigning 6 succeeds.
        /// </summary>
        [DataMember()]
        public int PROJECT_ID
        {
            get { return _pROJECT_ID; }
            set
            {
                // Checked first so that re-assigning the current value never throws, never raises
                // PropertyChanged and never marks the object Modified.
                if (_pROJECT_ID != value)
                {
                    // Reading ChangeTracker here creates a tracker on first use, so this check
                    // never meets a null tracker unless one is set to null between calls.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before notifying so that handlers of PropertyChanged
                    // read the new value through the getter.
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private int _pROJECT_ID;
    
        /// <summary>
        /// Same guard as PROJECT_ID: once tracking is enabled, a different value is accepted only
        /// while State is Added.
        /// </summary>
        [DataMember()]
        public int PROJECT_GROUP_ID
        {
            get { return _pROJECT_GROUP_ID; }
            set
            {
                if (_pROJECT_GROUP_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_GROUP_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        /// <summary>
        /// String != compares contents ordinally and is case-sensitive, so "abc" to "ABC" counts as
        /// a change and throws under tracking, while null to null is a no-op and null to "" is a
        /// change.
        /// </summary>
        [DataMember()]
        public string NAME
        {
            get { return _nAME; }
            set
            {
                if (_nAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        private string _nAME;
    
        /// <summary>
        /// Recording setter pattern: unlike the guarded properties, this one never throws on
        /// change. It passes the current value to ChangeTracker.RecordOriginalValue, then stores
        /// the new value and notifies.
        /// </summary>
        [DataMember()]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                if (_dESCRIPTION != value)
                {
                    // Must run before the assignment below; once the field is overwritten the
                    // prior value is gone and cannot be handed to the tracker.
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// DateTime != compares ticks only, so a value differing just in Kind (Local versus Utc
        /// with the same ticks) is treated as equal and the setter does nothing.
        /// </summary>
        [DataMember()]
        public System.DateTime CREATION_DATE
        {
            get { return _cREATION_DATE; }
            set
            {
                if (_cREATION_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CREATION_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private System.DateTime _cREATION_DATE;
    
        /// <summary>
        /// Recording setter; any string, including null or empty, is accepted without validation.
        /// </summary>
        [DataMember()]
        public string WEBSITE
        {
            get { return _wEBSITE; }
            set
            {
                if (_wEBSITE != value)
                {
                    ChangeTracker.RecordOriginalValue("WEBSITE", _wEBSITE);
                    _wEBSITE = value;
                    OnPropertyChanged("WEBSITE");
                }
            }
        }
        private string _wEBSITE;
    
        /// <summary>
        /// Guarded setter; any int is stored, including zero and negatives, as no range is checked
        /// here.
        /// </summary>
        [DataMember()]
        public int WORKING_HOURS
        {
            get { return _wORKING_HOURS; }
            set
            {
                if (_wORKING_HOURS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'WORKING_HOURS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _wORKING_HOURS = value;
                    OnPropertyChanged("WORKING_HOURS");
                }
            }
        }
        private int _wORKING_HOURS;
    
        /// <summary>
        /// Guarded setter with the same equality check and tracking guard as WORKING_HOURS.
        /// </summary>
        [DataMember()]
        public int WORKING_DAYS
        {
            get { return _wORKING_DAYS; }
            set
            {
                if (_wORKING_DAYS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'WORKING_DAYS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _wORKING_DAYS = value;
                    OnPropertyChanged("WORKING_DAYS");
                }
            }
        }
        private int _wORKING_DAYS;
    
        /// <summary>
        /// Guarded setter; like the other int properties it accepts any value when allowed to
        /// change.
        /// </summary>
        [DataMember()]
        public int NON_WORKING_HOURS
        {
            get { return _nON_WORKING_HOURS; }
            set
            {
                if (_nON_WORKING_HOURS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NON_WORKING_HOURS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _nON_WORKING_HOURS = value;
                    OnPropertyChanged("NON_WORKING_HOURS");
                }
            }
        }
        private int _nON_WORKING_HOURS;
    
        /// <summary>
        /// Nullable comparison uses lifted operators: null to 3 and 3 to null are changes, null to
        /// null is not, so only a real transition reaches RecordOriginalValue.
        /// </summary>
        [DataMember()]
        public Nullable<int> TASK_DEFAULT_EFFORT
        {
            get { return _tASK_DEFAULT_EFFORT; }
            set
            {
                if (_tASK_DEFAULT_EFFORT != value)
                {
                    ChangeTracker.RecordOriginalValue("TASK_DEFAULT_EFFORT", _tASK_DEFAULT_EFFORT);
                    _tASK_DEFAULT_EFFORT = value;
                    OnPropertyChanged("TASK_DEFAULT_EFFORT");
                }
            }
        }
        private Nullable<int> _tASK_DEFAULT_EFFORT;
    
        /// <summary>
        /// Guarded setter, so after tracking starts this string can only change while the object is
        /// Added.
        /// </summary>
        [DataMember()]
        public string PROJECT_GROUP_NAME
        {
            get { return _pROJECT_GROUP_NAME; }
            set
            {
                if (_pROJECT_GROUP_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_GROUP_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_NAME = value;
                    OnPropertyChanged("PROJECT_GROUP_NAME");
                }
            }
        }
        private string _pROJECT_GROUP_NAME;
    
        /// <summary>
        /// Recording setter; the prior description is passed to the tracker before being replaced.
        /// </summary>
        [DataMember()]
        public string PROJECT_GROUP_DESCRIPTION
        {
            get { return _pROJECT_GROUP_DESCRIPTION; }
            set
            {
                if (_pROJECT_GROUP_DESCRIPTION != value)
                {
                    ChangeTracker.RecordOriginalValue("PROJECT_GROUP_DESCRIPTION", _pROJECT_GROUP_DESCRIPTION);
                    _pROJECT_GROUP_DESCRIPTION = value;
                    OnPropertyChanged("PROJECT_GROUP_DESCRIPTION");
                }
            }
        }
        private string _pROJECT_GROUP_DESCRIPTION;
    
        /// <summary>
        /// Guarded setter for a bool; toggling it on a tracked object that is not Added throws.
        /// </summary>
        [DataMember()]
        public bool IS_ACTIVE
        {
            get { return _iS_ACTIVE; }
            set
            {
                if (_iS_ACTIVE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_ACTIVE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_ACTIVE = value;
                    OnPropertyChanged("IS_ACTIVE");
                }
            }
        }
        private bool _iS_ACTIVE;
    
        /// <summary>
        /// Guarded like the other bool flags: a change is allowed only when tracking is off or
        /// State is Added.
        /// </summary>
        [DataMember()]
        public bool IS_TIME_TRACK_INCIDENTS
        {
            get { return _iS_TIME_TRACK_INCIDENTS; }
            set
            {
                if (_iS_TIME_TRACK_INCIDENTS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_TIME_TRACK_INCIDENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_TIME_TRACK_INCIDENTS = value;
                    OnPropertyChanged("IS_TIME_TRACK_INCIDENTS");
                }
            }
        }
        private bool _iS_TIME_TRACK_INCIDENTS;
    
        [DataMember()]
        public bool IS_TIME_TRACK_TASKS
        {
            get { return _iS_TIME_TRACK_TASKS; }
            set
            {
                if (_iS_TIME_TRACK_TASKS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_TIME_TRACK_TASKS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_TIME_TRACK_TASKS = value;
                    OnPropertyChanged("IS_TIME_TRACK_TASKS");
                }
            }
        }
        private bool _iS_TIME_TRACK_TASKS;
    
        /// <summary>
        /// Same guarded pattern; assigning the current value is always allowed because the equality
        /// check comes first.
        /// </summary>
        [DataMember()]
        public bool IS_EFFORT_INCIDENTS
        {
            get { return _iS_EFFORT_INCIDENTS; }
            set
            {
                if (_iS_EFFORT_INCIDENTS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_EFFORT_INCIDENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_EFFORT_INCIDENTS = value;
                    OnPropertyChanged("IS_EFFORT_INCIDENTS");
                }
            }
        }
        private bool _iS_EFFORT_INCIDENTS;
    
        [DataMember()]
        public bool IS_EFFORT_TASKS
        {
            get { return _iS_EFFORT_TASKS; }
            set
            {
                if (_iS_EFFORT_TASKS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_EFFORT_TASKS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_EFFORT_TASKS = value;
                    OnPropertyChanged("IS_EFFORT_TASKS");
                }
            }
        }
        private bool _iS_EFFORT_TASKS;
    
        /// <summary>
        /// Guarded bool; its value is stored only, and nothing in this class acts on it.
        /// </summary>
        [DataMember()]
        public bool IS_TASKS_AUTO_CREATE
        {
            get { return _iS_TASKS_AUTO_CREATE; }
            set
            {
                if (_iS_TASKS_AUTO_CREATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_TASKS_AUTO_CREATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_TASKS_AUTO_CREATE = value;
                    OnPropertyChanged("IS_TASKS_AUTO_CREATE");
                }
            }
        }
        private bool _iS_TASKS_AUTO_CREATE;
    
        /// <summary>
        /// Decimal equality ignores scale, so changing 1.0m to 1.00m is not a change and nothing is
        /// recorded or raised; null to 0m is a change.
        /// </summary>
        [DataMember()]
        public Nullable<decimal> REQ_DEFAULT_ESTIMATE
        {
            get { return _rEQ_DEFAULT_ESTIMATE; }
            set
            {
                if (_rEQ_DEFAULT_ESTIMATE != value)
                {
                    ChangeTracker.RecordOriginalValue("REQ_DEFAULT_ESTIMATE", _rEQ_DEFAULT_ESTIMATE);
                    _rEQ_DEFAULT_ESTIMATE = value;
                    OnPropertyChanged("REQ_DEFAULT_ESTIMATE");
                }
            }
        }
        private Nullable<decimal> _rEQ_DEFAULT_ESTIMATE;
    
        /// <summary>
        /// Guarded int setter; zero and negative values are stored as given.
        /// </summary>
        [DataMember()]
        public int REQ_POINT_EFFORT
        {
            get { return _rEQ_POINT_EFFORT; }
            set
            {
                if (_rEQ_POINT_EFFORT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'REQ_POINT_EFFORT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rEQ_POINT_EFFORT = value;
                    OnPropertyChanged("REQ_POINT_EFFORT");
                }
            }
        }
        private int _rEQ_POINT_EFFORT;
    
        /// <summary>
        /// Guarded bool flag, same rules as IS_ACTIVE.
        /// </summary>
        [DataMember()]
        public bool IS_REQ_STATUS_BY_TASKS
        {
            get { return _iS_REQ_STATUS_BY_TASKS; }
            set
            {
                if (_iS_REQ_STATUS_BY_TASKS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_REQ_STATUS_BY_TASKS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_REQ_STATUS_BY_TASKS = value;
                    OnPropertyChanged("IS_REQ_STATUS_BY_TASKS");
                }
            }
        }
        private bool _iS_REQ_STATUS_BY_TASKS;
    
        /// <summary>
        /// Guarded bool flag; a failed change throws before the field or the tracker state is
        /// touched.
        /// </summary>
        [DataMember()]
        public bool IS_REQ_STATUS_BY_TEST_CASES
        {
            get { return _iS_REQ_STATUS_BY_TEST_CASES; }
            set
            {
                if (_iS_REQ_STATUS_BY_TEST_CASES != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_REQ_STATUS_BY_TEST_CASES' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_REQ_STATUS_BY_TEST_CASES = value;
                    OnPropertyChanged("IS_REQ_STATUS_BY_TEST_CASES");
                }
            }
        }
        private bool _iS_REQ_STATUS_BY_TEST_CASES;
    
        /// <summary>
        /// Guarded bool flag with the standard no-op on equal values.
        /// </summary>
        [DataMember()]
        public bool IS_EFFORT_TEST_CASES
        {
            get { return _iS_EFFORT_TEST_CASES; }
            set
            {
                if (_iS_EFFORT_TEST_CASES != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_EFFORT_TEST_CASES' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_EFFORT_TEST_CASES = value;
                    OnPropertyChanged("IS_EFFORT_TEST_CASES");
                }
            }
        }
        private bool _iS_EFFORT_TEST_CASES;
    
        /// <summary>
        /// Guarded bool flag; changes are limited to untracked or Added objects.
        /// </summary>
        [DataMember()]
        public bool IS_REQ_STATUS_AUTO_PLANNED
        {
            get { return _iS_REQ_STATUS_AUTO_PLANNED; }
            set
            {
                if (_iS_REQ_STATUS_AUTO_PLANNED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_REQ_STATUS_AUTO_PLANNED' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_REQ_STATUS_AUTO_PLANNED = value;
                    OnPropertyChanged("IS_REQ_STATUS_AUTO_PLANNED");
                }
            }
        }
        private bool _iS_REQ_STATUS_AUTO_PLANNED;
    
        /// <summary>
        /// Guarded int setter; the value is not checked against anything in this class.
        /// </summary>
        [DataMember()]
        public int PROJECT_TEMPLATE_ID
        {
            get { return _pROJECT_TEMPLATE_ID; }
            set
            {
                if (_pROJECT_TEMPLATE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_TEMPLATE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_TEMPLATE_ID = value;
                    OnPropertyChanged("PROJECT_TEMPLATE_ID");
                }
            }
        }
        private int _pROJECT_TEMPLATE_ID;
    
        /// <summary>
        /// Recording setter for a nullable date; nothing here compares it with END_DATE, so a start
        /// later than the end is stored as given.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> START_DATE
        {
            get { return _sTART_DATE; }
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
        private Nullable<System.DateTime> _sTART_DATE;
    
        /// <summary>
        /// Recording setter; null clears the date and is recorded as a change when a date was
        /// present.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> END_DATE
        {
            get { return _eND_DATE; }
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
        private Nullable<System.DateTime> _eND_DATE;
    
        /// <summary>
        /// Guarded int setter; the value is not clamped, so values outside 0 to 100 are stored
        /// unchanged.
        /// </summary>
        [DataMember()]
        public int PERCENT_COMPLETE
        {
            get { return _pERCENT_COMPLETE; }
            set
            {
                if (_pERCENT_COMPLETE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PERCENT_COMPLETE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pERCENT_COMPLETE = value;
                    OnPropertyChanged("PERCENT_COMPLETE");
                }
            }
        }
        private int _pERCENT_COMPLETE;
    
        /// <summary>
        /// Guarded int setter; it is a plain stored value and is not computed from anything in this
        /// class.
        /// </summary>
        [DataMember()]
        public int REQUIREMENT_COUNT
        {
            get { return _rEQUIREMENT_COUNT; }
            set
            {
                if (_rEQUIREMENT_COUNT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'REQUIREMENT_COUNT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rEQUIREMENT_COUNT = value;
                    OnPropertyChanged("REQUIREMENT_COUNT");
                }
            }
        }
        private int _rEQUIREMENT_COUNT;
    
        /// <summary>
        /// CUST_01 through CUST_30 all use the recording pattern: no exception on change, the old
        /// string goes to RecordOriginalValue, then the field is set and notified.
        /// </summary>
        [DataMember()]
        public string CUST_01
        {
            get { return _cUST_01; }
            set
            {
                if (_cUST_01 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        private string _cUST_01;
    
        [DataMember()]
        public string CUST_02
        {
            get { return _cUST_02; }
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
    
        [DataMember()]
        public string CUST_03
        {
            get { return _cUST_03; }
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
    
        [DataMember()]
        public string CUST_04
        {
            get { return _cUST_04; }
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
        /// Recording setter, identical in behaviour to CUST_01.
        /// </summary>
        [DataMember()]
        public string CUST_05
        {
            get { return _cUST_05; }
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_07
        {
            get { return _cUST_07; }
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_09
        {
            get { return _cUST_09; }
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
        /// Recording setter; null, empty and any length of string are accepted.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_11
        {
            get { return _cUST_11; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_14
        {
            get { return _cUST_14; }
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
        /// Recording setter, same as the other CUST properties.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_17
        {
            get { return _cUST_17; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        /// <summary>
        /// Recording setter; an equal string, compared by content, leaves tracker and event
        /// untouched.
        /// </summary>
        [DataMember()]
        public string CUST_20
        {
            get { return _cUST_20; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_23
        {
            get { return _cUST_23; }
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
    
        [DataMember()]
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
    
        /// <summary>
        /// Recording setter, same rules as CUST_01.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_26
        {
            get { return _cUST_26; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_29
        {
            get { return _cUST_29; }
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
        /// Last of the thirty CUST properties; recording setter like the others.
        /// </summary>
        [DataMember()]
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
        /// Guarded setter: Guid compares by value, and a change to a tracked object that is not
        /// Added throws, so a new Guid can only be assigned while Added or before tracking is
        /// enabled.
        /// </summary>
        [DataMember()]
        public System.Guid CONCURRENCY_GUID
        {
            get { return _cONCURRENCY_GUID; }
            set
            {
                if (_cONCURRENCY_GUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CONCURRENCY_GUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_GUID = value;
                    OnPropertyChanged("CONCURRENCY_GUID");
                }
            }
        }
        private System.Guid _cONCURRENCY_GUID;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Single notification path for every public property setter: it updates the tracker's
        /// state, then raises PropertyChanged. It is virtual, so a derived class can add behaviour
        /// but must keep the state update if it overrides.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so editing a new object keeps it Added, and
            // editing a deleted one does not revive it. Any other state is replaced by Modified.
            // This runs whether or not ChangeTrackingEnabled is true.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The state change above happens first, so a handler already sees Modified. An
            // exception thrown by a handler escapes the setter after both the field and the state
            // are updated.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without touching ChangeTracker.State, unlike OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so callers subscribe only through an INotifyPropertyChanged
        /// reference; the accessors forward to the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        /// <summary>
        /// Backing event that OnPropertyChanged and OnNavigationPropertyChanged invoke.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Holds the tracker; null until first read or assignment of ChangeTracker.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// A DataMember, so the tracker's contents are serialized along with the property values.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means any setter or OnPropertyChanged call makes a tracker if none
                // exists. The subscription is attached at once so Deleted transitions are always
                // seen.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker first keeps a replaced tracker from calling
                // HandleObjectStateChanging on this object later.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null is accepted; the next read of ChangeTracker then creates and subscribes a
                // fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Runs on the tracker's ObjectStateChanging event; only a move to Deleted triggers
        /// ClearNavigationProperties, and other states are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Serialization callback run before members are read; IsDeserializing stays true until
        /// OnDeserializedMethod runs.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Serialization callback run after all members, including ChangeTracker, have been read.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only now, so member values assigned while the object was
            // being read are not refused by the guarded setters' check after this point.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Readable by derived classes and set only by the two serialization callbacks above.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        #endregion

        #region Navigation Methods
    
        /// <summary>
        /// Called from HandleObjectStateChanging when the state becomes Deleted. The body here is
        /// empty, so a derived class that overrides it decides what is cleared.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }
    #endregion
}
