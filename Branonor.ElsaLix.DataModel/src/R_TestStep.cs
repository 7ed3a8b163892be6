/*
 * Holds one test step's column values as a serializable object that tracks its own edits. Every
 * property setter returns at once when the new value equals the stored one. Otherwise it either
 * throws once change tracking is on and the object is not in the Added state, or passes the old
 * value to the tracker's RecordOriginalValue; it then stores the value and calls
 * OnPropertyChanged. OnPropertyChanged marks the tracker Modified unless the object is Added or
 * Deleted, then raises PropertyChanged. The tracker is created on first use and wired so that a
 * move to Deleted clears navigation properties, and data-contract deserialization turns tracking
 * on after all members are read.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the data-contract serializer write each instance once and refer back
    /// to it, so an entity reached twice in one graph comes back as one object. Only members marked
    /// DataMember, including ChangeTracker, are written.
    /// </summary>
    [DataContract(IsReference=true)]
    public class R_TestStep: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Because DataMember sits on the property, not the field, the serializer reads through the
        /// getter and writes through the setter, so the guard and notification logic below also
        /// runs while an instance is deserialized.
        /// </summary>
        [DataMember()]
        public int TEST_STEP_ID
        {
            // The getter returns the backing field directly and never touches ChangeTracker, so
            // reading a value never creates a tracker.
            get { return _tEST_STEP_ID; }
            // The setters of this property and of the other guarded properties follow one pattern:
            // compare, refuse if locked, assign, notify. If the order changes, the field can end
            // up holding a value that was refused.
            set
            {
                // Assigning the value already held is a no-op. There is no exception even when the
                // object is locked, no state change and no PropertyChanged event.
                if (_tEST_STEP_ID != value)
                {
                    // The change is allowed when tracking is disabled or the state is Added, and
                    // refused in every other case. Reading ChangeTracker here creates a tracker on
                    // a fresh instance. Example: tracking on, state Modified, 5 to 6 throws;
                    // tracking off, 5 to 6 is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // The exception is thrown before the field is written, so a refused
                        // assignment leaves the value, the tracker state and all listeners
                        // untouched. Nothing in this class catches it, so it reaches the caller of
                        // the setter.
                        throw new InvalidOperationException("The property '" +
                                    "TEST_STEP_ID" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The value is stored only after the guard passes.
                    _tEST_STEP_ID = value;
                    // Notification comes after the assignment, so a handler that reads
                    // TEST_STEP_ID inside its PropertyChanged callback already sees the new value.
                    OnPropertyChanged("TEST_STEP_ID");
                }
            }
        }
        /// <summary>
        /// Holds 0 until a value is assigned, so setting 0 on a fresh instance hits the equality
        /// check and does nothing.
        /// </summary>
        private int _tEST_STEP_ID;
    
        [DataMember()]
        public int TEST_CASE_ID
        {
            get { return _tEST_CASE_ID; }
            set
            {
                // Integer comparison by value; only a different number reaches the guard.
                if (_tEST_CASE_ID != value)
                {
                    // Same lock as TEST_STEP_ID. Example: an instance whose tracker is in the
                    // Added state can move TEST_CASE_ID from 10 to 12, and OnPropertyChanged then
                    // leaves it Added rather than marking it Modified.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "TEST_CASE_ID" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tEST_CASE_ID = value;
                    // The literal must match the property name exactly, because PropertyChanged
                    // listeners match on this string; a stale name would notify the wrong
                    // property.
                    OnPropertyChanged("TEST_CASE_ID");
                }
            }
        }
        private int _tEST_CASE_ID;
    
        [DataMember()]
        public int EXECUTION_STATUS_ID
        {
            // Returns the stored status number as is; no lookup of the matching name happens here.
            get { return _eXECUTION_STATUS_ID; }
            set
            {
                if (_eXECUTION_STATUS_ID != value)
                {
                    // Once OnDeserializedMethod has enabled tracking, a deserialized instance
                    // refuses a new status number unless its tracker state is first set to Added
                    // or tracking is turned off.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "EXECUTION_STATUS_ID" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Stored only after the lock passes, so an exception above leaves the old
                    // status number in place.
                    _eXECUTION_STATUS_ID = value;
                    OnPropertyChanged("EXECUTION_STATUS_ID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 on a new instance.
        /// </summary>
        private int _eXECUTION_STATUS_ID;
    
        [DataMember()]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                // String inequality here compares contents, ordinal and case-sensitive, so "Step"
                // to "step" is a change, while setting an equal string held by a different
                // instance is a no-op. Null and the empty string count as different.
                if (_dESCRIPTION != value)
                {
                    // Although it holds free text, DESCRIPTION uses the lock rather than
                    // RecordOriginalValue, so editing it on a tracked, non-Added instance throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "DESCRIPTION" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dESCRIPTION = value;
                    // Raises PropertyChanged with "DESCRIPTION" and, through OnPropertyChanged,
                    // may move the tracker state to Modified.
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _dESCRIPTION;
    
        [DataMember()]
        public Nullable<int> LINKED_TEST_CASE_ID
        {
            get { return _lINKED_TEST_CASE_ID; }
            set
            {
                // Lifted comparison on Nullable<int>: null to null and 7 to 7 are no-ops, while
                // null to 7 or 7 to null count as changes and carry on below.
                if (_lINKED_TEST_CASE_ID != value)
                {
                    // This property has no lock; it hands the tracker its name and the value held
                    // before the write. The call has to come before the assignment on the next
                    // line, or the new value would be passed as the original.
                    ChangeTracker.RecordOriginalValue("LINKED_TEST_CASE_ID", _lINKED_TEST_CASE_ID);
                    // Stored in any tracker state, including Deleted and with tracking disabled.
                    _lINKED_TEST_CASE_ID = value;
                    // OnPropertyChanged moves a non-Added, non-Deleted object to Modified whether
                    // or not ChangeTrackingEnabled is set, since it checks only the state.
                    OnPropertyChanged("LINKED_TEST_CASE_ID");
                }
            }
        }
        /// <summary>
        /// Null until assigned, meaning no linked value.
        /// </summary>
        private Nullable<int> _lINKED_TEST_CASE_ID;
    
        [DataMember()]
        public int POSITION
        {
            get { return _pOSITION; }
            set
            {
                // Positions compare as plain ints, so 3 to 3 does nothing.
                if (_pOSITION != value)
                {
                    // Worked case: POSITION is 3. With tracking on and state not Added, setting 4
                    // throws and POSITION stays 3. With tracking off, 4 is stored, the tracker
                    // moves to Modified unless Added or Deleted, and "POSITION" is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "POSITION" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pOSITION = value;
                    // Listeners re-sorting steps by position learn of the change through this
                    // event only after the new number is stored.
                    OnPropertyChanged("POSITION");
                }
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private int _pOSITION;
    
        [DataMember()]
        public string EXPECTED_RESULT
        {
            get { return _eXPECTED_RESULT; }
            set
            {
                // Ordinal, case-sensitive string comparison; null to "" counts as a change.
                if (_eXPECTED_RESULT != value)
                {
                    // Called on every differing assignment. Successive edits "a", then "b", then
                    // "c" call RecordOriginalValue twice, with "a" and then "b"; which of these
                    // the tracker keeps is decided inside the tracker.
                    ChangeTracker.RecordOriginalValue("EXPECTED_RESULT", _eXPECTED_RESULT);
                    // Written after recording, so the tracker was handed the old text, not the
                    // new.
                    _eXPECTED_RESULT = value;
                    OnPropertyChanged("EXPECTED_RESULT");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _eXPECTED_RESULT;
    
        [DataMember()]
        public string SAMPLE_DATA
        {
            get { return _sAMPLE_DATA; }
            set
            {
                // A switch from null to the empty string passes this check, so the tracker
                // receives null as the original value.
                if (_sAMPLE_DATA != value)
                {
                    // If RecordOriginalValue throws, the field keeps its old text and no event is
                    // raised, because both follow this call.
                    ChangeTracker.RecordOriginalValue("SAMPLE_DATA", _sAMPLE_DATA);
                    _sAMPLE_DATA = value;
                    // Raised even when the object is Deleted; in that state OnPropertyChanged
                    // leaves the state alone.
                    OnPropertyChanged("SAMPLE_DATA");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _sAMPLE_DATA;
    
        [DataMember()]
        public System.DateTime LAST_UPDATE_DATE
        {
            get { return _lAST_UPDATE_DATE; }
            set
            {
                // DateTime inequality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind is treated as no change and the stored Kind is
                // kept.
                if (_lAST_UPDATE_DATE != value)
                {
                    // Guarded like the key-style integers: a tracked, non-Added instance cannot
                    // take a new update date through this setter.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "LAST_UPDATE_DATE" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATE_DATE = value;
                    // Raised after the new date is stored.
                    OnPropertyChanged("LAST_UPDATE_DATE");
                }
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue on a new instance.
        /// </summary>
        private System.DateTime _lAST_UPDATE_DATE;
    
        [DataMember()]
        public bool IS_DELETED
        {
            get { return _iS_DELETED; }
            set
            {
                // Bool comparison; true to true is a no-op.
                if (_iS_DELETED != value)
                {
                    // Setting this flag is separate from the tracker's Deleted state. It passes
                    // only when tracking is off or the state is Added, and OnPropertyChanged then
                    // sets Modified or leaves Added, never Deleted, so HandleObjectStateChanging
                    // is not triggered by it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "IS_DELETED" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_DELETED = value;
                    // Listeners are told of the flag change like any other column.
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        /// <summary>
        /// False by default.
        /// </summary>
        private bool _iS_DELETED;
    
        [DataMember()]
        public string EXECUTION_STATUS_NAME
        {
            get { return _eXECUTION_STATUS_NAME; }
            set
            {
                // Case-sensitive comparison; a name that differs only in case still goes through
                // the lock below.
                if (_eXECUTION_STATUS_NAME != value)
                {
                    // Because the guard throws rather than ignoring, code that copies values onto
                    // a tracked, non-Added instance has to skip the locked properties or assign
                    // them before tracking is enabled.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "EXECUTION_STATUS_NAME" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eXECUTION_STATUS_NAME = value;
                    // The event is raised synchronously, before the setter returns.
                    OnPropertyChanged("EXECUTION_STATUS_NAME");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _eXECUTION_STATUS_NAME;
    
        [DataMember()]
        public string TEST_CASE_NAME
        {
            get { return _tEST_CASE_NAME; }
            set
            {
                // An equal name is ignored before the lock, so repeating a load of identical
                // values onto a locked instance does not throw.
                if (_tEST_CASE_NAME != value)
                {
                    // The refusal is an InvalidOperationException whose text contains the property
                    // name "TEST_CASE_NAME".
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "TEST_CASE_NAME" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tEST_CASE_NAME = value;
                    // Raised only after a successful store.
                    OnPropertyChanged("TEST_CASE_NAME");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _tEST_CASE_NAME;
    
        [DataMember()]
        public int PROJECT_ID
        {
            get { return _pROJECT_ID; }
            set
            {
                // Plain int comparison; 0 on a fresh instance equals the default and is ignored.
                if (_pROJECT_ID != value)
                {
                    // Locked like the other identifier columns once tracking is on and the object
                    // is not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "PROJECT_ID" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ID = value;
                    // The literal "PROJECT_ID" must stay in step with the property name for
                    // listeners that match on it.
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private int _pROJECT_ID;
    
        [DataMember()]
        public string PROJECT_NAME
        {
            get { return _pROJECT_NAME; }
            set
            {
                // String comparison by content, case-sensitive.
                if (_pROJECT_NAME != value)
                {
                    // A project name cannot be edited on a tracked, non-Added instance; it throws
                    // rather than recording an original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "PROJECT_NAME" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_NAME = value;
                    // Raised after the new name is stored.
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _pROJECT_NAME;
    
        [DataMember()]
        public int PROJECT_GROUP_ID
        {
            get { return _pROJECT_GROUP_ID; }
            set
            {
                // Int comparison by value.
                if (_pROJECT_GROUP_ID != value)
                {
                    // Locked under the same condition; a value arriving through deserialization
                    // goes through this same check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "PROJECT_GROUP_ID" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_ID = value;
                    // Raised after the new number is stored.
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private int _pROJECT_GROUP_ID;
    
        [DataMember()]
        public string CUST_01
        {
            // The CUST_ properties all have the same shape: a string with no lock, recorded
            // through the tracker before each change.
            get { return _cUST_01; }
            set
            {
                // Ordinal string comparison; null, empty and whitespace are all different values
                // here.
                if (_cUST_01 != value)
                {
                    // Unlike the locked properties, this setter never throws for tracking reasons
                    // and accepts a change in any state; it records the old text first. Example:
                    // "a" to "b" passes "a", stores "b", sets Modified unless Added or Deleted,
                    // and raises "CUST_01".
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    // One event per actual change, so filling all the CUST_ slots one by one can
                    // raise an event and a RecordOriginalValue call for each slot that really
                    // changes.
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        /// <summary>
        /// Null until assigned; no length or content check is made anywhere in the setter.
        /// </summary>
        private string _cUST_01;
    
        [DataMember()]
        public string CUST_02
        {
            get { return _cUST_02; }
            set
            {
                if (_cUST_02 != value)
                {
                    // The name "CUST_02" appears in the property, in RecordOriginalValue and in
                    // OnPropertyChanged, and all three must agree or the original value and the
                    // event would be filed under a different name.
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
                    // Stored after recording, in every state.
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
                    // On a Deleted object the change is still stored and recorded, and
                    // OnPropertyChanged keeps the state Deleted.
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
    
        [DataMember()]
        public string CUST_10
        {
            get { return _cUST_10; }
            set
            {
                if (_cUST_10 != value)
                {
                    // With an Added tracker, a change here is recorded and stored and the state
                    // stays Added; OnPropertyChanged does not promote Added to Modified.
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
    
        [DataMember()]
        public string CUST_15
        {
            get { return _cUST_15; }
            set
            {
                if (_cUST_15 != value)
                {
                    // The value is recorded even when ChangeTrackingEnabled is false, because the
                    // call is unconditional; what the tracker does with it then is up to the
                    // tracker.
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
    
        [DataMember()]
        public string CUST_20
        {
            get { return _cUST_20; }
            set
            {
                if (_cUST_20 != value)
                {
                    // If a PropertyChanged handler throws during this call, the field and tracker
                    // state have already been updated, and the exception leaves the setter.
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
    
        [DataMember()]
        public string CUST_30
        {
            get { return _cUST_30; }
            set
            {
                // Last slot of the first block of custom columns; the locked IS_ATTACHMENTS
                // follows.
                if (_cUST_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_30", _cUST_30);
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        [DataMember()]
        public bool IS_ATTACHMENTS
        {
            get { return _iS_ATTACHMENTS; }
            set
            {
                // Bool comparison; re-asserting the same flag does nothing.
                if (_iS_ATTACHMENTS != value)
                {
                    // This flag is locked, so a tracked, non-Added instance throws when it is
                    // changed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "IS_ATTACHMENTS" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_ATTACHMENTS = value;
                    // Raised after the new flag is stored.
                    OnPropertyChanged("IS_ATTACHMENTS");
                }
            }
        }
        /// <summary>
        /// False by default.
        /// </summary>
        private bool _iS_ATTACHMENTS;
    
        [DataMember()]
        public System.DateTime CONCURRENCY_DATE
        {
            get { return _cONCURRENCY_DATE; }
            set
            {
                // Tick comparison as for LAST_UPDATE_DATE; a differing Kind alone is not a change.
                if (_cONCURRENCY_DATE != value)
                {
                    // A new concurrency date can only be stored while tracking is off or the state
                    // is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" +
                                    "CONCURRENCY_DATE" + "' is part of the object's key and cannot be changed. Changes to key "+
                                    "properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_DATE = value;
                    OnPropertyChanged("CONCURRENCY_DATE");
                }
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue.
        /// </summary>
        private System.DateTime _cONCURRENCY_DATE;
    
        [DataMember()]
        public string PRECONDITION
        {
            get { return _pRECONDITION; }
            set
            {
                // Compared by content; PRECONDITION is unlocked like the custom slots.
                if (_pRECONDITION != value)
                {
                    // The text held before the write is passed to the tracker.
                    ChangeTracker.RecordOriginalValue("PRECONDITION", _pRECONDITION);
                    _pRECONDITION = value;
                    OnPropertyChanged("PRECONDITION");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string _pRECONDITION;
    
        [DataMember()]
        public string CUST_31
        {
            get { return _cUST_31; }
            set
            {
                if (_cUST_31 != value)
                {
                    // Second block of custom slots begins, with the same record, write, notify
                    // order.
                    ChangeTracker.RecordOriginalValue("CUST_31", _cUST_31);
                    _cUST_31 = value;
                    OnPropertyChanged("CUST_31");
                }
            }
        }
        private string _cUST_31;
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_36
        {
            get { return _cUST_36; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_40
        {
            get { return _cUST_40; }
            set
            {
                if (_cUST_40 != value)
                {
                    // Reading ChangeTracker here on a brand-new instance creates the tracker and
                    // subscribes HandleObjectStateChanging before recording.
                    ChangeTracker.RecordOriginalValue("CUST_40", _cUST_40);
                    _cUST_40 = value;
                    OnPropertyChanged("CUST_40");
                }
            }
        }
        private string _cUST_40;
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_42
        {
            get { return _cUST_42; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_48
        {
            get { return _cUST_48; }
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_50
        {
            get { return _cUST_50; }
            set
            {
                if (_cUST_50 != value)
                {
                    // Recording precedes the write; swapping the two lines would hand the tracker
                    // the new value as if it were the original.
                    ChangeTracker.RecordOriginalValue("CUST_50", _cUST_50);
                    _cUST_50 = value;
                    OnPropertyChanged("CUST_50");
                }
            }
        }
        private string _cUST_50;
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_54
        {
            get { return _cUST_54; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_60
        {
            get { return _cUST_60; }
            set
            {
                if (_cUST_60 != value)
                {
                    // Null to null is equal, so clearing an already-empty slot records nothing and
                    // raises nothing.
                    ChangeTracker.RecordOriginalValue("CUST_60", _cUST_60);
                    _cUST_60 = value;
                    OnPropertyChanged("CUST_60");
                }
            }
        }
        private string _cUST_60;
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_66
        {
            get { return _cUST_66; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_70
        {
            get { return _cUST_70; }
            set
            {
                if (_cUST_70 != value)
                {
                    // Any string, including very long text, is accepted; limits, if any, are
                    // applied outside this class.
                    ChangeTracker.RecordOriginalValue("CUST_70", _cUST_70);
                    _cUST_70 = value;
                    OnPropertyChanged("CUST_70");
                }
            }
        }
        private string _cUST_70;
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_72
        {
            get { return _cUST_72; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_78
        {
            get { return _cUST_78; }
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_80
        {
            get { return _cUST_80; }
            set
            {
                if (_cUST_80 != value)
                {
                    // Raised synchronously on the caller's thread.
                    ChangeTracker.RecordOriginalValue("CUST_80", _cUST_80);
                    _cUST_80 = value;
                    OnPropertyChanged("CUST_80");
                }
            }
        }
        private string _cUST_80;
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_84
        {
            get { return _cUST_84; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_90
        {
            get { return _cUST_90; }
            set
            {
                if (_cUST_90 != value)
                {
                    // Same shape as CUST_01; no lock.
                    ChangeTracker.RecordOriginalValue("CUST_90", _cUST_90);
                    _cUST_90 = value;
                    OnPropertyChanged("CUST_90");
                }
            }
        }
        private string _cUST_90;
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_96
        {
            get { return _cUST_96; }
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
        public string CUST_99
        {
            get { return _cUST_99; }
            set
            {
                if (_cUST_99 != value)
                {
                    // Last custom slot; the change-notification helpers follow.
                    ChangeTracker.RecordOriginalValue("CUST_99", _cUST_99);
                    _cUST_99 = value;
                    OnPropertyChanged("CUST_99");
                }
            }
        }
        private string _cUST_99;
    
        /// <summary>
        /// PropertyChanged event
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // State rule: Added stays Added, Deleted stays Deleted, and any other state becomes
            // Modified. ChangeTrackingEnabled is not consulted here, so a change made with
            // tracking off still marks the object Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Set on every notified change, even if the state is already Modified.
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the backing event is null, and raising is skipped.
            if (_propertyChanged != null)
            {
                // A new PropertyChangedEventArgs carrying the property name is built for each
                // raise.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// PropertyChanged event
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Raises PropertyChanged without touching the tracker state, so a change announced
            // through this method does not mark the object Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged Implementation
        /// <summary>
        /// PropertyChanged event
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // The event is implemented explicitly, so subscribers must go through an
            // INotifyPropertyChanged reference; handlers are added to the private backing event.
            add { _propertyChanged += value; }
            // Removing a handler that was never added leaves the delegate unchanged.
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Backing delegate that OnPropertyChanged and OnNavigationPropertyChanged invoke.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region ChangeTracker
    
        /// <summary>
        /// Null until ChangeTracker is first read or assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the entity, so state and recorded values travel with the data.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read of ChangeTracker, including one made inside any
                // setter, builds a tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing at creation ensures that a later move to Deleted reaches
                    // HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the outgoing tracker stops it from clearing this entity's
                // navigation properties after it has been replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null may be assigned; the next read then creates a fresh, subscribed tracker.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    // The incoming tracker is subscribed so its Deleted transitions reach this
                    // entity.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Runs when the tracker raises ObjectStateChanging; only the new state is inspected.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted reacts; every other transition is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                // Calls the virtual hook, which a derived class may override.
                ClearNavigationProperties();
            }
        }
        #endregion
            
        #region Association Fixup
        
        /// <summary>
        /// True between the two serialization callbacks below; the getter is protected, so derived
        /// classes can check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Runs before the serializer populates any member.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Marks that member setters are now being driven by deserialization.
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after every member, including ChangeTracker, has been read.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Deserialization is finished, so the flag is cleared.
            IsDeserializing = false;
            // Tracking is switched on only now, so setters run during deserialization are checked
            // against whatever tracker state existed then, while later edits to locked properties
            // throw unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Empty here; called on a move to Deleted through HandleObjectStateChanging, so a derived
        /// class can override it to drop its references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion
    
        #endregion
    }
}
