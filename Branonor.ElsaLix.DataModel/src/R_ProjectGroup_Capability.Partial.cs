/*
 * Holds one row of data about a capability inside a project group: numeric ids, display names,
 * status and priority details, dates, thirty free-form custom strings and login names, all exposed
 * as data-contract members. Each property setter follows one of two patterns. Guarded properties
 * refuse to change once the entity is tracked and not in the Added state. Recorded properties
 * first hand their old value to the change tracker and then accept the new one. Both patterns end
 * in OnPropertyChanged, which moves the tracker's state to Modified where allowed and raises
 * PropertyChanged. The tracker is created on first use, can be swapped, and is enabled again after
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;


namespace Branonor.ElsaLix.DataModel
{   
    /// <summary>
    /// IsReference=true makes the data-contract serializer write each instance once and refer back
    /// to it by id, so shared references and cycles survive a round trip as the same object rather
    /// than as duplicates.
    /// </summary>
    [DataContract(IsReference=true)]
    public class R_ProjectGroup_Capability: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// First of the guarded properties. Its setter only succeeds while change tracking is off
        /// or the tracker reports Added. Every other guarded property below repeats the same three
        /// steps, so that pattern is described only once here.
        /// </summary>
        [DataMember]
        public int CAPABILITY_ID
        {
            get
            {
                return _cAPABILITY_ID;
            }
            set
            {
                // Assigning the value already held returns at once. It does not throw, record or
                // notify, so writing the same id back to a tracked entity is harmless.
                if (_cAPABILITY_ID != value)
                {
                    // The exception is raised only when both parts hold. For example, with
                    // tracking enabled and state Unchanged, setting 5 over 3 throws and the field
                    // keeps 3. With tracking disabled, or with state Added, the same call stores
                    // 5.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CAPABILITY_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before OnPropertyChanged, so listeners that read the
                    // property in their handler already see the new value.
                    _cAPABILITY_ID = value;
                    OnPropertyChanged("CAPABILITY_ID");
                }
            }
        }
        /// <summary>
        /// Starts at 0 until the serializer or a caller assigns a value.
        /// </summary>
        private int _cAPABILITY_ID;
    
        /// <summary>
        /// Guarded in the same way as CAPABILITY_ID: once the entity is tracked and past Added, any
        /// different value throws instead of being stored.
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
        /// First of the recorded properties. A change here never throws; it is passed to the
        /// tracker as an original value and then stored.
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
                // The comparison on Nullable<int> is lifted: null against null counts as equal and
                // skips the setter body, while null against 7, or 7 against null, counts as a
                // change.
                if (_mILESTONE_ID != value)
                {
                    // This must run before the assignment below, because afterwards the old value
                    // is gone. The tracker receives the value the field held just before this
                    // change, under the literal property name.
                    ChangeTracker.RecordOriginalValue("MILESTONE_ID", _mILESTONE_ID);
                    _mILESTONE_ID = value;
                    OnPropertyChanged("MILESTONE_ID");
                }
            }
        }
        /// <summary>
        /// Null until set, meaning no value is present.
        /// </summary>
        private Nullable<int> _mILESTONE_ID;
    
        /// <summary>
        /// Guarded, so on a tracked entity past Added this value is fixed, even though STATUS_NAME
        /// below stays freely editable.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sTATUS_ID = value;
                    OnPropertyChanged("STATUS_ID");
                }
            }
        }
        private int _sTATUS_ID;
    
        /// <summary>
        /// Guarded; TYPE_NAME below uses the same guard, so the type id and its name can only
        /// change together while tracking allows it.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tYPE_ID = value;
                    OnPropertyChanged("TYPE_ID");
                }
            }
        }
        private int _tYPE_ID;
    
        /// <summary>
        /// Recorded property; the name and score fields further down are recorded in the same way,
        /// so none of the priority-related values throw on change.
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
                    ChangeTracker.RecordOriginalValue("PRIORITY_ID", _pRIORITY_ID);
                    _pRIORITY_ID = value;
                    OnPropertyChanged("PRIORITY_ID");
                }
            }
        }
        private Nullable<int> _pRIORITY_ID;
    
        /// <summary>
        /// Guarded string property. Strings are compared by value with the string inequality
        /// operator, so "A" replacing a different "A" instance is not a change, while null and ""
        /// are different and count as one.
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
                // Because comparison is ordinal value equality, a change only in letter case, such
                // as "abc" to "ABC", still counts as a change and can throw on a tracked entity.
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
        /// Recorded string property. Setting null over text, or text over null, records the old
        /// value and marks the entity changed.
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
                // The old text is kept in the tracker before it is overwritten, so a later step
                // can see what it was before the edit.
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
        /// Guarded flag. On a tracked entity that is past Added, switching it from false to true
        /// throws like any other guarded change, so it cannot be toggled in place there.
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
                // Bool comparison: only a real flip between true and false reaches the guard;
                // writing the same value is ignored.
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
        /// Guarded integer with no range check here; values below 0 or above 100 are stored as
        /// given whenever the guard lets the change through.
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
                // The check only rejects changes on tracked entities past Added; it never
                // validates the number itself.
                if (_pERCENT_COMPLETE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PERCENT_COMPLETE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pERCENT_COMPLETE = value;
                    OnPropertyChanged("PERCENT_COMPLETE");
                }
            }
        }
        private int _pERCENT_COMPLETE;
    
        /// <summary>
        /// Guarded count; like the other guarded ints it starts at 0 and is fixed after tracking
        /// starts unless the state is Added.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PROJECT_REQUIREMENT_COUNT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_REQUIREMENT_COUNT = value;
                    OnPropertyChanged("PROJECT_REQUIREMENT_COUNT");
                }
            }
        }
        private int _pROJECT_REQUIREMENT_COUNT;
    
        /// <summary>
        /// Despite holding a level, this is a string, so "2" and "02" are different values here and
        /// a switch between them counts as a change.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'INDENT_LEVEL' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iNDENT_LEVEL = value;
                    OnPropertyChanged("INDENT_LEVEL");
                }
            }
        }
        private string _iNDENT_LEVEL;
    
        /// <summary>
        /// Guarded Guid value, fixed in the same way as the ids once the entity is tracked past
        /// Added.
        /// </summary>
        [DataMember]
        public global::System.Guid CONCURRENCY_GUID
        {
            get
            {
                return _cONCURRENCY_GUID;
            }
            set
            {
                // Guid inequality compares all sixteen bytes, so any single differing byte counts
                // as a change.
                if (_cONCURRENCY_GUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CONCURRENCY_GUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_GUID = value;
                    OnPropertyChanged("CONCURRENCY_GUID");
                }
            }
        }
        private global::System.Guid _cONCURRENCY_GUID;
    
        /// <summary>
        /// Guarded creator id, while OWNER_ID below is recorded; on a tracked entity the owner can
        /// change but the creator cannot.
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
        /// Recorded nullable id; null stands for no owner, and moving between null and a number
        /// records the old value.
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
                // Lifted comparison as for MILESTONE_ID: null to null is no change, null to 4 is a
                // change.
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
        /// Guarded date property. DateTime inequality compares ticks only, so the same instant
        /// tagged with a different Kind counts as no change and is ignored.
        /// </summary>
        [DataMember]
        public global::System.DateTime CREATION_DATE
        {
            get
            {
                return _cREATION_DATE;
            }
            set
            {
                // Because Kind is ignored, replacing a local time with a UTC value of the same
                // ticks neither throws nor notifies.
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
        /// Guarded like the others, so once the entity is tracked past Added this date cannot be
        /// refreshed through the setter; any new value throws.
        /// </summary>
        [DataMember]
        public global::System.DateTime LAST_UPDATED_DATE
        {
            get
            {
                return _lAST_UPDATED_DATE;
            }
            set
            {
                if (_lAST_UPDATED_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'LAST_UPDATED_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATED_DATE = value;
                    OnPropertyChanged("LAST_UPDATED_DATE");
                }
            }
        }
        private global::System.DateTime _lAST_UPDATED_DATE;
    
        /// <summary>
        /// Guarded flag, set while the entity is untracked or Added.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IS_SUMMARY' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_SUMMARY = value;
                    OnPropertyChanged("IS_SUMMARY");
                }
            }
        }
        private bool _iS_SUMMARY;
    
        /// <summary>
        /// Recorded property, unlike STATUS_ID, so the status text can change on a tracked entity
        /// while the status id stays fixed.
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
                    ChangeTracker.RecordOriginalValue("STATUS_NAME", _sTATUS_NAME);
                    _sTATUS_NAME = value;
                    OnPropertyChanged("STATUS_NAME");
                }
            }
        }
        private string _sTATUS_NAME;
    
        /// <summary>
        /// Recorded flag; a flip between true and false sends the old bool to the tracker before
        /// storing the new one.
        /// </summary>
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
                    ChangeTracker.RecordOriginalValue("STATUS_IS_OPEN", _sTATUS_IS_OPEN);
                    _sTATUS_IS_OPEN = value;
                    OnPropertyChanged("STATUS_IS_OPEN");
                }
            }
        }
        private bool _sTATUS_IS_OPEN;
    
        /// <summary>
        /// Guarded name string; it changes under the same rule as TYPE_ID above.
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
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tYPE_NAME = value;
                    OnPropertyChanged("TYPE_NAME");
                }
            }
        }
        private string _tYPE_NAME;
    
        /// <summary>
        /// Recorded string, changeable at any tracker state.
        /// </summary>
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
                    ChangeTracker.RecordOriginalValue("PRIORITY_NAME", _pRIORITY_NAME);
                    _pRIORITY_NAME = value;
                    OnPropertyChanged("PRIORITY_NAME");
                }
            }
        }
        private string _pRIORITY_NAME;
    
        /// <summary>
        /// Stored as plain text without any format check; any string, including null or "", is
        /// accepted.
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
                    ChangeTracker.RecordOriginalValue("PRIORITY_COLOR", _pRIORITY_COLOR);
                    _pRIORITY_COLOR = value;
                    OnPropertyChanged("PRIORITY_COLOR");
                }
            }
        }
        private string _pRIORITY_COLOR;
    
        /// <summary>
        /// Recorded nullable score; null and 0 are different values here, so changing between them
        /// counts as a change.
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
                    ChangeTracker.RecordOriginalValue("PRIORITY_SCORE", _pRIORITY_SCORE);
                    _pRIORITY_SCORE = value;
                    OnPropertyChanged("PRIORITY_SCORE");
                }
            }
        }
        private Nullable<int> _pRIORITY_SCORE;
    
        /// <summary>
        /// Recorded display name; the recorded names here and below can change regardless of
        /// tracker state.
        /// </summary>
        [DataMember]
        public string MILESTONE_NAME
        {
            get
            {
                return _mILESTONE_NAME;
            }
            set
            {
                if (_mILESTONE_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("MILESTONE_NAME", _mILESTONE_NAME);
                    _mILESTONE_NAME = value;
                    OnPropertyChanged("MILESTONE_NAME");
                }
            }
        }
        private string _mILESTONE_NAME;
    
        /// <summary>
        /// Recorded name string; its id, CREATOR_ID, is guarded, so on a tracked entity the name
        /// can change while the id cannot.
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
                    ChangeTracker.RecordOriginalValue("CREATOR_NAME", _cREATOR_NAME);
                    _cREATOR_NAME = value;
                    OnPropertyChanged("CREATOR_NAME");
                }
            }
        }
        private string _cREATOR_NAME;
    
        /// <summary>
        /// Recorded name string, matching OWNER_ID, which is also recorded.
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
                    ChangeTracker.RecordOriginalValue("OWNER_NAME", _oWNER_NAME);
                    _oWNER_NAME = value;
                    OnPropertyChanged("OWNER_NAME");
                }
            }
        }
        private string _oWNER_NAME;
    
        /// <summary>
        /// Guarded name string, though PROJECT_GROUP_ID is the value the other guarded ids sit
        /// beside; both follow the same rule.
        /// </summary>
        [DataMember]
        public string PROJECT_GROUP_NAME
        {
            get
            {
                return _pROJECT_GROUP_NAME;
            }
            set
            {
                if (_pROJECT_GROUP_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PROJECT_GROUP_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_NAME = value;
                    OnPropertyChanged("PROJECT_GROUP_NAME");
                }
            }
        }
        private string _pROJECT_GROUP_NAME;
    
        /// <summary>
        /// First of thirty custom string slots, CUST_01 to CUST_30. Each is a recorded property
        /// with the same setter: compare by value, send the old value to the tracker, store, then
        /// notify.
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
                // Same string rules as elsewhere: null and "" differ, and equal text in another
                // instance is not a change.
                if (_cUST_01 != value)
                {
                    // The string passed to the tracker must match the property name exactly; each
                    // slot passes its own name.
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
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
                    ChangeTracker.RecordOriginalValue("CUST_02", _cUST_02);
                    _cUST_02 = value;
                    OnPropertyChanged("CUST_02");
                }
            }
        }
        private string _cUST_02;
    
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CUST_04", _cUST_04);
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
                    ChangeTracker.RecordOriginalValue("CUST_05", _cUST_05);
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
                    ChangeTracker.RecordOriginalValue("CUST_06", _cUST_06);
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
                    ChangeTracker.RecordOriginalValue("CUST_07", _cUST_07);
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
                    ChangeTracker.RecordOriginalValue("CUST_08", _cUST_08);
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
                    ChangeTracker.RecordOriginalValue("CUST_09", _cUST_09);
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
                    ChangeTracker.RecordOriginalValue("CUST_10", _cUST_10);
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
                    ChangeTracker.RecordOriginalValue("CUST_11", _cUST_11);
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
                    ChangeTracker.RecordOriginalValue("CUST_12", _cUST_12);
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
                    ChangeTracker.RecordOriginalValue("CUST_13", _cUST_13);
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
                    ChangeTracker.RecordOriginalValue("CUST_14", _cUST_14);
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
                    ChangeTracker.RecordOriginalValue("CUST_15", _cUST_15);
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
                    ChangeTracker.RecordOriginalValue("CUST_16", _cUST_16);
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
                    ChangeTracker.RecordOriginalValue("CUST_17", _cUST_17);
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
                    ChangeTracker.RecordOriginalValue("CUST_18", _cUST_18);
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
                    ChangeTracker.RecordOriginalValue("CUST_19", _cUST_19);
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
                    ChangeTracker.RecordOriginalValue("CUST_20", _cUST_20);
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
                    ChangeTracker.RecordOriginalValue("CUST_21", _cUST_21);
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
                    ChangeTracker.RecordOriginalValue("CUST_22", _cUST_22);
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
                    ChangeTracker.RecordOriginalValue("CUST_23", _cUST_23);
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
                    ChangeTracker.RecordOriginalValue("CUST_24", _cUST_24);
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
                    ChangeTracker.RecordOriginalValue("CUST_25", _cUST_25);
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
                    ChangeTracker.RecordOriginalValue("CUST_26", _cUST_26);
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
                    ChangeTracker.RecordOriginalValue("CUST_27", _cUST_27);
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
                    ChangeTracker.RecordOriginalValue("CUST_28", _cUST_28);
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
                    ChangeTracker.RecordOriginalValue("CUST_29", _cUST_29);
                    _cUST_29 = value;
                    OnPropertyChanged("CUST_29");
                }
            }
        }
        private string _cUST_29;
    
        /// <summary>
        /// Last custom slot; a new slot would need a field, a property with its own name string and
        /// a DataMember attribute to be serialized.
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
                    ChangeTracker.RecordOriginalValue("CUST_30", _cUST_30);
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        /// <summary>
        /// Recorded login string; unlike CREATOR_ID it can change at any tracker state.
        /// </summary>
        [DataMember]
        public string CREATOR_LOGIN
        {
            get
            {
                return _cREATOR_LOGIN;
            }
            set
            {
                if (_cREATOR_LOGIN != value)
                {
                    ChangeTracker.RecordOriginalValue("CREATOR_LOGIN", _cREATOR_LOGIN);
                    _cREATOR_LOGIN = value;
                    OnPropertyChanged("CREATOR_LOGIN");
                }
            }
        }
        private string _cREATOR_LOGIN;
    
        /// <summary>
        /// Recorded login string, the last primitive property; it follows the same
        /// record-then-store order as the others.
        /// </summary>
        [DataMember]
        public string OWNER_LOGIN
        {
            get
            {
                return _oWNER_LOGIN;
            }
            set
            {
                if (_oWNER_LOGIN != value)
                {
                    ChangeTracker.RecordOriginalValue("OWNER_LOGIN", _oWNER_LOGIN);
                    _oWNER_LOGIN = value;
                    OnPropertyChanged("OWNER_LOGIN");
                }
            }
        }
        private string _oWNER_LOGIN;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Shared tail of every primitive setter. It runs only after a value really changed and
        /// after any guard has passed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left alone, so a new entity stays Added and a deleted one
            // stays Deleted. Any other state becomes Modified. For example, editing DESCRIPTION on
            // an Unchanged entity makes it Modified. This does not check ChangeTrackingEnabled, so
            // a change made while tracking is off still marks an Unchanged entity Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The backing event is null when no handler is attached, so the check avoids a null
            // call when nobody listens.
            if (_propertyChanged != null)
            {
                // The event is raised with this entity as sender and the exact property name
                // string, which binding code uses to refresh that one value.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the same event as OnPropertyChanged but never touches the tracker state, so
        /// raising it alone does not mark the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface; the class itself exposes no public PropertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Adding and removing handlers go straight to the private event, so both raising
            // methods above reach the same list of handlers.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Private backing event; only code inside this class can raise it.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// DataMember here means the tracker is written and read along with the entity's values, so
        /// its state travels with the entity when serialized.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access so a newly constructed or deserialized entity always has
                // a tracker; every setter above reads this property and would otherwise need its
                // own null check.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here ties the new tracker's state changes to this entity, so a
                    // later move to Deleted reaches HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the subscription from the old one to the new one, so
            // only the current tracker's state changes reach this entity.
            set
            {
                // Unsubscribing first stops a discarded tracker from still calling into this
                // entity after it has been replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // A null value is allowed; the getter then builds and subscribes a fresh tracker
                // on the next read.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Runs when the tracker announces a state change. Only a move into Deleted triggers any
        /// work; every other new state is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Calls the virtual clear step, which is empty here, so this class does nothing
                // more on delete unless a subclass overrides ClearNavigationProperties.
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between the two serialization callbacks below; the setter is private, so only
        /// those callbacks change it, while subclasses can read it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// This method is called before an instance of R_ProjectGroup_Capability is deserialized.
        /// </summary>
        /// <param name="context">The serialization context.</param>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read back, so code running during member population can
            // tell it is inside deserialization.
            IsDeserializing = true;
        }

        /// <summary>
        /// This method is called after an instance of R_ProjectGroup_Capability is deserialized.
        /// </summary>
        /// <param name="context">The serialization context.</param>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Cleared once every data member, including the tracker, has been populated.
            IsDeserializing = false;
            // Tracking is turned on only after all values are in place, so from here on guarded
            // setters throw on changes unless the tracker's state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Clears all navigation properties for this instance of R_ProjectGroup_Capability
        ///  in preparation for entering the Deleted state.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    
        #endregion
    }
}
