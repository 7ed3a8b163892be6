/*
 * Holds one flat record of 65 values and reports every change to them. The values are identifiers,
 * flags, names, dates and thirty free-text slots. Each property setter compares the incoming value
 * with its backing field and does nothing when they are equal. When they differ, it raises the
 * complex-changing notification, stores the value, and then raises PropertyChanged with the
 * property's name. The two private event delegates are the only state the setters share besides
 * their own fields. The static RecordComplexOriginalValues method passes the current value of
 * every property to an ObjectChangeTracker, keyed as "parent.PropertyName".
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ProjectGroup_RefreshRequirementCompletion_Result : INotifyPropertyChanged, INotifyComplexPropertyChanging
    {
        #region Primitive Properties
    
        /// <summary>
        /// Every property below follows the same setter sequence, traced here with this one. On a
        /// new instance the field is 0, so assigning 0 raises nothing. Assigning 7 passes the
        /// inequality check, fires ComplexPropertyChanging, stores 7, then fires PropertyChanged
        /// with "PROJECT_GROUP_REQUIREMENT_ID". Assigning 7 again is silent.
        /// </summary>
        [DataMember]
        public int PROJECT_GROUP_REQUIREMENT_ID
        {
            get
            {
                return _pROJECT_GROUP_REQUIREMENT_ID;
            }
            set
            {
                // The inequality guard keeps listeners from being notified when a value is
                // re-assigned unchanged. A redundant assignment therefore costs no event
                // allocation and triggers no downstream handlers.
                if (_pROJECT_GROUP_REQUIREMENT_ID != value)
                {
                    // The changing notification is raised before the field is written, so a
                    // handler that reads the property at that moment still sees the old value.
                    OnComplexPropertyChanging();
                    _pROJECT_GROUP_REQUIREMENT_ID = value;
                    // The name is a literal string that must match the property name exactly. A
                    // handler that filters on names would stop reacting to this property if it
                    // were renamed without updating the literal.
                    OnPropertyChanged("PROJECT_GROUP_REQUIREMENT_ID");
                }
            }
        }
        /// <summary>
        /// An int field, so an instance starts at 0 until a value is assigned. The same holds for
        /// every non-nullable int backing field in the class.
        /// </summary>
        private int _pROJECT_GROUP_REQUIREMENT_ID;
    
        /// <summary>
        /// A plain int with no range check, so zero and negative numbers are stored and announced
        /// like any other value.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        /// <summary>
        /// A Nullable&lt;int&gt;, so the != in the setter is the lifted operator. Null versus a
        /// number counts as a change, while null versus null and 5 versus 5 do not.
        /// </summary>
        [DataMember]
        public Nullable<int> MILESTONE_ID
        {
            get
            {
                return _mILESTONE_ID;
            }
            set
            {
                // Example: going from null to 5 raises both events, and so does 5 back to null.
                // Setting null on a fresh instance raises nothing, because the field already
                // starts as null.
                if (_mILESTONE_ID != value)
                {
                    OnComplexPropertyChanging();
                    _mILESTONE_ID = value;
                    OnPropertyChanged("MILESTONE_ID");
                }
            }
        }
        private Nullable<int> _mILESTONE_ID;
    
        /// <summary>
        /// Setting this id leaves STATUS_NAME, STATUS_IS_ACTIVE and the other STATUS_ properties
        /// untouched. Nothing in the class keeps them consistent, so a caller changing the status
        /// must assign each one itself.
        /// </summary>
        [DataMember]
        public int STATUS_ID
        {
            get
            {
                return _sTATUS_ID;
            }
            set
            {
                if (_sTATUS_ID != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_ID = value;
                    OnPropertyChanged("STATUS_ID");
                }
            }
        }
        private int _sTATUS_ID;
    
        /// <summary>
        /// As with the status fields, TYPE_NAME, TYPE_IS_ACTIVE and TYPE_IS_DEFAULT are independent
        /// properties and are not refreshed when this id changes.
        /// </summary>
        [DataMember]
        public int TYPE_ID
        {
            get
            {
                return _tYPE_ID;
            }
            set
            {
                if (_tYPE_ID != value)
                {
                    OnComplexPropertyChanging();
                    _tYPE_ID = value;
                    OnPropertyChanged("TYPE_ID");
                }
            }
        }
        private int _tYPE_ID;
    
        /// <summary>
        /// Unlike STATUS_ID and TYPE_ID, this id is nullable. The PRIORITY_ flags and score that go
        /// with it are nullable too, so a record with no priority can carry null for all of them.
        /// </summary>
        [DataMember]
        public Nullable<int> PRIORITY_ID
        {
            get
            {
                return _pRIORITY_ID;
            }
            set
            {
                if (_pRIORITY_ID != value)
                {
                    OnComplexPropertyChanging();
                    _pRIORITY_ID = value;
                    OnPropertyChanged("PRIORITY_ID");
                }
            }
        }
        private Nullable<int> _pRIORITY_ID;
    
        /// <summary>
        /// String inequality in C# compares contents ordinally, not references. A different string
        /// instance with the same characters raises no events, while "Open" versus "open" counts as
        /// a change.
        /// </summary>
        [DataMember]
        public string NAME
        {
            get
            {
                return _nAME;
            }
            set
            {
                // Null and the empty string are distinct values here. Moving from null to "" fires
                // both notifications even though neither holds visible text.
                if (_nAME != value)
                {
                    OnComplexPropertyChanging();
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        private string _nAME;
    
        /// <summary>
        /// The value is stored exactly as given, with no trimming, length limit or null
        /// replacement. Whitespace-only text is kept and compared like any other string.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// A bool starts as false, so setting false on a new instance is silent. Only a flip
        /// between true and false notifies listeners. The class itself does nothing else with this
        /// flag.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        private bool _iS_DELETED;
    
        /// <summary>
        /// No clamping is applied: 150 or -5 is stored and announced as given. The value is not
        /// derived from PROJECT_REQUIREMENT_COUNT or any other property in this class.
        /// </summary>
        [DataMember]
        public int PERCENT_COMPLETE
        {
            get
            {
                return _pERCENT_COMPLETE;
            }
            set
            {
                if (_pERCENT_COMPLETE != value)
                {
                    OnComplexPropertyChanging();
                    _pERCENT_COMPLETE = value;
                    OnPropertyChanged("PERCENT_COMPLETE");
                }
            }
        }
        private int _pERCENT_COMPLETE;
    
        /// <summary>
        /// An independent counter with no link to PERCENT_COMPLETE inside the class. Changing one
        /// never recalculates or notifies for the other.
        /// </summary>
        [DataMember]
        public int PROJECT_REQUIREMENT_COUNT
        {
            get
            {
                return _pROJECT_REQUIREMENT_COUNT;
            }
            set
            {
                if (_pROJECT_REQUIREMENT_COUNT != value)
                {
                    OnComplexPropertyChanging();
                    _pROJECT_REQUIREMENT_COUNT = value;
                    OnPropertyChanged("PROJECT_REQUIREMENT_COUNT");
                }
            }
        }
        private int _pROJECT_REQUIREMENT_COUNT;
    
        /// <summary>
        /// Held as text rather than a number, so no parsing happens. "2" and "02" compare as
        /// different values and each assignment between them raises both events.
        /// </summary>
        [DataMember]
        public string INDENT_LEVEL
        {
            get
            {
                return _iNDENT_LEVEL;
            }
            set
            {
                if (_iNDENT_LEVEL != value)
                {
                    OnComplexPropertyChanging();
                    _iNDENT_LEVEL = value;
                    OnPropertyChanged("INDENT_LEVEL");
                }
            }
        }
        private string _iNDENT_LEVEL;
    
        /// <summary>
        /// Guid inequality compares the value, not the instance. Assigning a Guid with the same
        /// value raises nothing, and any different value raises both events.
        /// </summary>
        [DataMember]
        public System.Guid CONCURRENCY_GUID
        {
            get
            {
                return _cONCURRENCY_GUID;
            }
            set
            {
                if (_cONCURRENCY_GUID != value)
                {
                    OnComplexPropertyChanging();
                    _cONCURRENCY_GUID = value;
                    OnPropertyChanged("CONCURRENCY_GUID");
                }
            }
        }
        private System.Guid _cONCURRENCY_GUID;
    
        /// <summary>
        /// Non-nullable, in contrast to OWNER_ID below, so a record always carries some creator id,
        /// 0 if never assigned. CREATOR_NAME is a separate property and is not filled from this id.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cREATOR_ID = value;
                    OnPropertyChanged("CREATOR_ID");
                }
            }
        }
        private int _cREATOR_ID;
    
        /// <summary>
        /// Nullable, so null is a distinct state from 0. Going from null to 0 counts as a change
        /// and raises both events.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _oWNER_ID = value;
                    OnPropertyChanged("OWNER_ID");
                }
            }
        }
        private Nullable<int> _oWNER_ID;
    
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. Suppose the field holds a Local
        /// time and the same tick count arrives marked Utc: the guard sees no change and the old
        /// Kind is kept.
        /// </summary>
        [DataMember]
        public System.DateTime CREATION_DATE
        {
            get
            {
                return _cREATION_DATE;
            }
            set
            {
                // Because of the ticks-only comparison above, a value that differs only in Kind
                // never reaches the assignment and is never announced.
                if (_cREATION_DATE != value)
                {
                    OnComplexPropertyChanging();
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private System.DateTime _cREATION_DATE;
    
        /// <summary>
        /// No setter in the class touches this value automatically. Changing any other property
        /// leaves it as it was until a caller assigns it explicitly.
        /// </summary>
        [DataMember]
        public System.DateTime LAST_UPDATED_DATE
        {
            get
            {
                return _lAST_UPDATED_DATE;
            }
            set
            {
                if (_lAST_UPDATED_DATE != value)
                {
                    OnComplexPropertyChanging();
                    _lAST_UPDATED_DATE = value;
                    OnPropertyChanged("LAST_UPDATED_DATE");
                }
            }
        }
        private System.DateTime _lAST_UPDATED_DATE;
    
        /// <summary>
        /// A non-nullable flag that starts false. Like the other flags, it has no effect on any
        /// other property of the class.
        /// </summary>
        [DataMember]
        public bool IS_SUMMARY
        {
            get
            {
                return _iS_SUMMARY;
            }
            set
            {
                if (_iS_SUMMARY != value)
                {
                    OnComplexPropertyChanging();
                    _iS_SUMMARY = value;
                    OnPropertyChanged("IS_SUMMARY");
                }
            }
        }
        private bool _iS_SUMMARY;
    
        /// <summary>
        /// Starts the STATUS_ group of name, flags and position. These are stored separately from
        /// STATUS_ID and only change when assigned one by one.
        /// </summary>
        [DataMember]
        public string STATUS_NAME
        {
            get
            {
                return _sTATUS_NAME;
            }
            set
            {
                if (_sTATUS_NAME != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_NAME = value;
                    OnPropertyChanged("STATUS_NAME");
                }
            }
        }
        private string _sTATUS_NAME;
    
        /// <summary>
        /// A non-nullable bool, so there is no unknown state: an unset instance reads false. This
        /// differs from PRIORITY_IS_ACTIVE, which can be null.
        /// </summary>
        [DataMember]
        public bool STATUS_IS_ACTIVE
        {
            get
            {
                return _sTATUS_IS_ACTIVE;
            }
            set
            {
                if (_sTATUS_IS_ACTIVE != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_IS_ACTIVE = value;
                    OnPropertyChanged("STATUS_IS_ACTIVE");
                }
            }
        }
        private bool _sTATUS_IS_ACTIVE;
    
        [DataMember]
        public bool STATUS_IS_OPEN
        {
            get
            {
                return _sTATUS_IS_OPEN;
            }
            set
            {
                if (_sTATUS_IS_OPEN != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_IS_OPEN = value;
                    OnPropertyChanged("STATUS_IS_OPEN");
                }
            }
        }
        private bool _sTATUS_IS_OPEN;
    
        [DataMember]
        public bool STATUS_IS_DEFAULT
        {
            get
            {
                return _sTATUS_IS_DEFAULT;
            }
            set
            {
                if (_sTATUS_IS_DEFAULT != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_IS_DEFAULT = value;
                    OnPropertyChanged("STATUS_IS_DEFAULT");
                }
            }
        }
        private bool _sTATUS_IS_DEFAULT;
    
        /// <summary>
        /// An independent flag. Setting it does not alter STATUS_IS_OPEN, STATUS_IS_ACTIVE or
        /// STATUS_IS_DEFAULT.
        /// </summary>
        [DataMember]
        public bool STATUS_ON_BOARD
        {
            get
            {
                return _sTATUS_ON_BOARD;
            }
            set
            {
                if (_sTATUS_ON_BOARD != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_ON_BOARD = value;
                    OnPropertyChanged("STATUS_ON_BOARD");
                }
            }
        }
        private bool _sTATUS_ON_BOARD;
    
        /// <summary>
        /// An int with no ordering rule or uniqueness check. Two records may carry the same
        /// position, and any int, including negatives, is accepted.
        /// </summary>
        [DataMember]
        public int STATUS_POSITION
        {
            get
            {
                return _sTATUS_POSITION;
            }
            set
            {
                if (_sTATUS_POSITION != value)
                {
                    OnComplexPropertyChanging();
                    _sTATUS_POSITION = value;
                    OnPropertyChanged("STATUS_POSITION");
                }
            }
        }
        private int _sTATUS_POSITION;
    
        /// <summary>
        /// Like the status group, the type name is stored apart from TYPE_ID and is not looked up
        /// or validated when the id changes.
        /// </summary>
        [DataMember]
        public string TYPE_NAME
        {
            get
            {
                return _tYPE_NAME;
            }
            set
            {
                if (_tYPE_NAME != value)
                {
                    OnComplexPropertyChanging();
                    _tYPE_NAME = value;
                    OnPropertyChanged("TYPE_NAME");
                }
            }
        }
        private string _tYPE_NAME;
    
        [DataMember]
        public bool TYPE_IS_ACTIVE
        {
            get
            {
                return _tYPE_IS_ACTIVE;
            }
            set
            {
                if (_tYPE_IS_ACTIVE != value)
                {
                    OnComplexPropertyChanging();
                    _tYPE_IS_ACTIVE = value;
                    OnPropertyChanged("TYPE_IS_ACTIVE");
                }
            }
        }
        private bool _tYPE_IS_ACTIVE;
    
        [DataMember]
        public bool TYPE_IS_DEFAULT
        {
            get
            {
                return _tYPE_IS_DEFAULT;
            }
            set
            {
                if (_tYPE_IS_DEFAULT != value)
                {
                    OnComplexPropertyChanging();
                    _tYPE_IS_DEFAULT = value;
                    OnPropertyChanged("TYPE_IS_DEFAULT");
                }
            }
        }
        private bool _tYPE_IS_DEFAULT;
    
        [DataMember]
        public string PRIORITY_NAME
        {
            get
            {
                return _pRIORITY_NAME;
            }
            set
            {
                if (_pRIORITY_NAME != value)
                {
                    OnComplexPropertyChanging();
                    _pRIORITY_NAME = value;
                    OnPropertyChanged("PRIORITY_NAME");
                }
            }
        }
        private string _pRIORITY_NAME;
    
        /// <summary>
        /// A three-state flag: null, false or true. Each move between the three states counts as a
        /// change, while re-assigning the same state, including null to null, is silent.
        /// </summary>
        [DataMember]
        public Nullable<bool> PRIORITY_IS_ACTIVE
        {
            get
            {
                return _pRIORITY_IS_ACTIVE;
            }
            set
            {
                if (_pRIORITY_IS_ACTIVE != value)
                {
                    OnComplexPropertyChanging();
                    _pRIORITY_IS_ACTIVE = value;
                    OnPropertyChanged("PRIORITY_IS_ACTIVE");
                }
            }
        }
        private Nullable<bool> _pRIORITY_IS_ACTIVE;
    
        /// <summary>
        /// Stored as free text with no format check, so any string or null is accepted and compared
        /// ordinally.
        /// </summary>
        [DataMember]
        public string PRIORITY_COLOR
        {
            get
            {
                return _pRIORITY_COLOR;
            }
            set
            {
                if (_pRIORITY_COLOR != value)
                {
                    OnComplexPropertyChanging();
                    _pRIORITY_COLOR = value;
                    OnPropertyChanged("PRIORITY_COLOR");
                }
            }
        }
        private string _pRIORITY_COLOR;
    
        /// <summary>
        /// A nullable int. A record without a score holds null rather than 0, and moving between
        /// the two fires the events.
        /// </summary>
        [DataMember]
        public Nullable<int> PRIORITY_SCORE
        {
            get
            {
                return _pRIORITY_SCORE;
            }
            set
            {
                if (_pRIORITY_SCORE != value)
                {
                    OnComplexPropertyChanging();
                    _pRIORITY_SCORE = value;
                    OnPropertyChanged("PRIORITY_SCORE");
                }
            }
        }
        private Nullable<int> _pRIORITY_SCORE;
    
        /// <summary>
        /// Filled independently of CREATOR_ID. Changing the id does not change this name, and the
        /// reverse holds too.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cREATOR_NAME = value;
                    OnPropertyChanged("CREATOR_NAME");
                }
            }
        }
        private string _cREATOR_NAME;
    
        /// <summary>
        /// Can be set even while OWNER_ID is null. The class places no rule on how the two relate.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _oWNER_NAME = value;
                    OnPropertyChanged("OWNER_NAME");
                }
            }
        }
        private string _oWNER_NAME;
    
        /// <summary>
        /// First of thirty free-text slots that all behave the same: ordinal string comparison, no
        /// validation, one PropertyChanged per real change carrying the slot's own name.
        /// </summary>
        [DataMember]
        public string CUST_01
        {
            get
            {
                return _cUST_01;
            }
            set
            {
                if (_cUST_01 != value)
                {
                    OnComplexPropertyChanging();
                    _cUST_01 = value;
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        private string _cUST_01;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_02 = value;
                    OnPropertyChanged("CUST_02");
                }
            }
        }
        private string _cUST_02;
    
        /// <summary>
        /// The property name, the PropertyChanged argument and the tracker key all use "Custom_03",
        /// not the CUST_nn pattern of the neighbouring slots. Name-based code must use that exact
        /// spelling.
        /// </summary>
        [DataMember]
        public string Custom_03
        {
            get
            {
                return _custom_03;
            }
            // The setter is otherwise identical to the CUST_ slots. Only the name string passed to
            // OnPropertyChanged differs in form.
            set
            {
                if (_custom_03 != value)
                {
                    OnComplexPropertyChanging();
                    _custom_03 = value;
                    OnPropertyChanged("Custom_03");
                }
            }
        }
        private string _custom_03;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_04 = value;
                    OnPropertyChanged("CUST_04");
                }
            }
        }
        private string _cUST_04;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_05 = value;
                    OnPropertyChanged("CUST_05");
                }
            }
        }
        private string _cUST_05;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_06 = value;
                    OnPropertyChanged("CUST_06");
                }
            }
        }
        private string _cUST_06;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_07 = value;
                    OnPropertyChanged("CUST_07");
                }
            }
        }
        private string _cUST_07;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_08 = value;
                    OnPropertyChanged("CUST_08");
                }
            }
        }
        private string _cUST_08;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_09 = value;
                    OnPropertyChanged("CUST_09");
                }
            }
        }
        private string _cUST_09;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_10 = value;
                    OnPropertyChanged("CUST_10");
                }
            }
        }
        private string _cUST_10;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_11 = value;
                    OnPropertyChanged("CUST_11");
                }
            }
        }
        private string _cUST_11;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_12 = value;
                    OnPropertyChanged("CUST_12");
                }
            }
        }
        private string _cUST_12;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_13 = value;
                    OnPropertyChanged("CUST_13");
                }
            }
        }
        private string _cUST_13;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_14 = value;
                    OnPropertyChanged("CUST_14");
                }
            }
        }
        private string _cUST_14;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_15 = value;
                    OnPropertyChanged("CUST_15");
                }
            }
        }
        private string _cUST_15;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_16 = value;
                    OnPropertyChanged("CUST_16");
                }
            }
        }
        private string _cUST_16;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_17 = value;
                    OnPropertyChanged("CUST_17");
                }
            }
        }
        private string _cUST_17;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_18 = value;
                    OnPropertyChanged("CUST_18");
                }
            }
        }
        private string _cUST_18;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_19 = value;
                    OnPropertyChanged("CUST_19");
                }
            }
        }
        private string _cUST_19;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_20 = value;
                    OnPropertyChanged("CUST_20");
                }
            }
        }
        private string _cUST_20;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_21 = value;
                    OnPropertyChanged("CUST_21");
                }
            }
        }
        private string _cUST_21;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_22 = value;
                    OnPropertyChanged("CUST_22");
                }
            }
        }
        private string _cUST_22;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_23 = value;
                    OnPropertyChanged("CUST_23");
                }
            }
        }
        private string _cUST_23;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_24 = value;
                    OnPropertyChanged("CUST_24");
                }
            }
        }
        private string _cUST_24;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_25 = value;
                    OnPropertyChanged("CUST_25");
                }
            }
        }
        private string _cUST_25;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_26 = value;
                    OnPropertyChanged("CUST_26");
                }
            }
        }
        private string _cUST_26;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_27 = value;
                    OnPropertyChanged("CUST_27");
                }
            }
        }
        private string _cUST_27;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_28 = value;
                    OnPropertyChanged("CUST_28");
                }
            }
        }
        private string _cUST_28;
    
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_29 = value;
                    OnPropertyChanged("CUST_29");
                }
            }
        }
        private string _cUST_29;
    
        /// <summary>
        /// Last of the thirty text slots. Each slot, this one included, has its own line in
        /// RecordComplexOriginalValues.
        /// </summary>
        [DataMember]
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
                    OnComplexPropertyChanging();
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        /// <summary>
        /// Nullable bool, so null, false and true are three distinct states. A new instance starts
        /// at null rather than false.
        /// </summary>
        [DataMember]
        public Nullable<bool> IS_COLLAPSED
        {
            get
            {
                return _iS_COLLAPSED;
            }
            set
            {
                if (_iS_COLLAPSED != value)
                {
                    OnComplexPropertyChanging();
                    _iS_COLLAPSED = value;
                    OnPropertyChanged("IS_COLLAPSED");
                }
            }
        }
        private Nullable<bool> _iS_COLLAPSED;
    
        /// <summary>
        /// Same three-state behaviour as IS_COLLAPSED. The two flags are independent, and setting
        /// one never changes or notifies for the other.
        /// </summary>
        [DataMember]
        public Nullable<bool> IS_HIDDEN
        {
            get
            {
                return _iS_HIDDEN;
            }
            set
            {
                if (_iS_HIDDEN != value)
                {
                    OnComplexPropertyChanging();
                    _iS_HIDDEN = value;
                    OnPropertyChanged("IS_HIDDEN");
                }
            }
        }
        private Nullable<bool> _iS_HIDDEN;

        #endregion
        #region Complex Type Instance Methods
    
        /// <summary>
        /// A single delegate field shared by every setter. All subscribers added through the
        /// interface end up combined here and are invoked together by OnComplexPropertyChanging.
        /// </summary>
        private event EventHandler _complexPropertyChanging;
        /// <summary>
        /// Implemented explicitly, so the event is only reachable through an
        /// INotifyComplexPropertyChanging reference, not through a variable typed as this class.
        /// </summary>
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add
            {
                // Delegate combination with a null handler leaves the field as it was, so adding
                // null is harmless. Removing a handler that was never added is also a no-op.
                _complexPropertyChanging += value;
            }
            remove
            {
                _complexPropertyChanging -= value;
            }
        }
    
        /// <summary>
        /// Raises the ComplexPropertyChanging event.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            // With no subscribers the field is null, and the call returns without allocating
            // anything. Setters therefore cost little when nothing is listening.
            if (_complexPropertyChanging != null)
            {
                // Sends a fresh, empty EventArgs carrying no property name. A listener learns only
                // that some property of this sender is about to change.
                _complexPropertyChanging(this, new EventArgs());
            }
        }
    
        #endregion
        #region Instance Methods
    
        /// <summary>
        /// Backing delegate for PropertyChanged. Like the complex-changing field, it is written
        /// only through the explicit accessors below and read only by OnPropertyChanged.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit implementation means subscribers must go through an INotifyPropertyChanged
        /// reference, which is how the setters' notifications reach listeners.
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
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        private void OnPropertyChanged(String propertyName)
        {
            // Skipping the raise when nobody listens avoids creating a PropertyChangedEventArgs
            // for every assignment.
            if (_propertyChanged != null)
            {
                // The name passed in is wrapped unchanged, so the string each setter supplies is
                // exactly what handlers see in PropertyName.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region Extension Methods
    
        /// <summary>
        /// Records the original values of all properties of an instance of the <see cref="Branonor.ElsaLix.DataModel.ProjectGroup_RefreshRequirementCompletion_Result" /> class.
        /// </summary>
        /// <param name="parentPropertyName">
        /// Name of the property that references the current type 
        /// </param>
        /// <param name="complexObject">
        /// Complex object instance whose values are recorded
        /// </param>
        /// <param name="changeTracker">
        /// Tracks the changes to the complex object instance
        /// </param>
        public static void RecordComplexOriginalValues(global::System.String parentPropertyName, Branonor.ElsaLix.DataModel.ProjectGroup_RefreshRequirementCompletion_Result complexObject, ObjectChangeTracker changeTracker)
        {
            // Both arguments are checked before any tracker call, so a bad argument records
            // nothing. A whitespace-only name such as " " passes this check and becomes part of
            // every key.
            if (string.IsNullOrEmpty(parentPropertyName))
            {
               throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            }
            // A null tracker is rejected, but a null complexObject is not. In that case every key
            // is still recorded, each with a null value.
            if (changeTracker == null)
            {
                throw new ArgumentNullException("changeTracker");
            }
            // Keys are formatted with the invariant culture. Given parentPropertyName "Result",
            // this records the key "Result.PROJECT_GROUP_REQUIREMENT_ID" with the int boxed as an
            // object.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PROJECT_GROUP_REQUIREMENT_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PROJECT_GROUP_REQUIREMENT_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PROJECT_GROUP_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PROJECT_GROUP_ID);
            // Boxing a Nullable<int> that has no value yields null. A null MILESTONE_ID and a null
            // complexObject therefore both record null under this key and cannot be told apart.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.MILESTONE_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.MILESTONE_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.TYPE_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.TYPE_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PRIORITY_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PRIORITY_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.NAME);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.DESCRIPTION", parentPropertyName), complexObject == null? (object) null : (object)complexObject.DESCRIPTION);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.IS_DELETED", parentPropertyName), complexObject == null? (object) null : (object)complexObject.IS_DELETED);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PERCENT_COMPLETE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PERCENT_COMPLETE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PROJECT_REQUIREMENT_COUNT", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PROJECT_REQUIREMENT_COUNT);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.INDENT_LEVEL", parentPropertyName), complexObject == null? (object) null : (object)complexObject.INDENT_LEVEL);
            // The Guid is boxed by value, so changing the property afterwards does not alter what
            // was handed to the tracker.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CONCURRENCY_GUID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CONCURRENCY_GUID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CREATOR_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CREATOR_ID);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.OWNER_ID", parentPropertyName), complexObject == null? (object) null : (object)complexObject.OWNER_ID);
            // The boxed DateTime keeps its ticks and Kind as they were at this moment, so later
            // assignments to CREATION_DATE do not affect the recorded value.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CREATION_DATE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CREATION_DATE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.LAST_UPDATED_DATE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.LAST_UPDATED_DATE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.IS_SUMMARY", parentPropertyName), complexObject == null? (object) null : (object)complexObject.IS_SUMMARY);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_NAME);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_IS_ACTIVE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_IS_ACTIVE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_IS_OPEN", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_IS_OPEN);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_IS_DEFAULT", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_IS_DEFAULT);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_ON_BOARD", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_ON_BOARD);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.STATUS_POSITION", parentPropertyName), complexObject == null? (object) null : (object)complexObject.STATUS_POSITION);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.TYPE_NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.TYPE_NAME);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.TYPE_IS_ACTIVE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.TYPE_IS_ACTIVE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.TYPE_IS_DEFAULT", parentPropertyName), complexObject == null? (object) null : (object)complexObject.TYPE_IS_DEFAULT);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PRIORITY_NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PRIORITY_NAME);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PRIORITY_IS_ACTIVE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PRIORITY_IS_ACTIVE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PRIORITY_COLOR", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PRIORITY_COLOR);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PRIORITY_SCORE", parentPropertyName), complexObject == null? (object) null : (object)complexObject.PRIORITY_SCORE);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CREATOR_NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CREATOR_NAME);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.OWNER_NAME", parentPropertyName), complexObject == null? (object) null : (object)complexObject.OWNER_NAME);
            // The thirty text slots are recorded in declaration order. Strings are passed as they
            // are, so a null slot records null just as a null complexObject does.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_01", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_01);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_02", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_02);
            // The key here ends in ".Custom_03", matching the property name, so lookups must use
            // that spelling.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.Custom_03", parentPropertyName), complexObject == null? (object) null : (object)complexObject.Custom_03);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_04", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_04);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_05", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_05);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_06", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_06);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_07", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_07);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_08", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_08);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_09", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_09);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_10", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_10);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_11", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_11);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_12", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_12);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_13", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_13);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_14", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_14);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_15", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_15);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_16", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_16);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_17", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_17);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_18", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_18);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_19", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_19);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_20", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_20);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_21", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_21);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_22", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_22);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_23", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_23);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_24", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_24);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_25", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_25);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_26", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_26);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_27", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_27);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_28", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_28);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_29", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_29);
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CUST_30", parentPropertyName), complexObject == null? (object) null : (object)complexObject.CUST_30);
            // The nullable flags record null when unset, false or true otherwise. This keeps their
            // three states distinct in the tracker.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.IS_COLLAPSED", parentPropertyName), complexObject == null? (object) null : (object)complexObject.IS_COLLAPSED);
            // Last of the 65 calls, one per property, in declaration order. A property added to
            // the class needs its own line here, or its original value is never recorded.
            changeTracker.RecordOriginalValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.IS_HIDDEN", parentPropertyName), complexObject == null? (object) null : (object)complexObject.IS_HIDDEN);
        }

        #endregion
    }
}
