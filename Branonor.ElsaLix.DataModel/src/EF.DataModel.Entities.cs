/*
 * Holds one record as a WCF-serializable entity whose property setters report each change to an
 * ObjectChangeTracker and to INotifyPropertyChanged subscribers. Every setter ignores a value
 * equal to the current one; otherwise it either throws when tracking is on and the object is not
 * Added, or records the old value with the tracker before storing the new one. Both kinds of
 * setter then call OnPropertyChanged, which moves an Unchanged or Modified object to Modified and
 * raises PropertyChanged. The tracker is created on first access and hooked so that a move to
 * Deleted calls ClearNavigationProperties. Deserialization turns tracking on once the object has
 * been filled in.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write each instance once per graph and
    /// use references after that, so the same object reached twice, or a cycle, comes back as one
    /// shared instance. The class combines change tracking through IObjectWithChangeTracker with
    /// change notification through INotifyPropertyChanged.
    /// </summary>
    [DataContract(IsReference = true)]
    public class R_ProjectGroup_Milestone: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// This is the first of the guarded setters. A new value is accepted while tracking is off
        /// or while the tracker is in the Added state. Once tracking is on and the object is in any
        /// other state, a different value throws InvalidOperationException, and the field, the
        /// tracker state and the event are all left unchanged.
        /// </summary>
        [DataMember]
        public int PROJECT_GROUP_MILESTONE_ID
        {
            get { return _pROJECT_GROUP_MILESTONE_ID; }
            set
            {
                // An equal value returns at once, with no exception, no state change and no event.
                // Assigning 5 to a property that already holds 5 is therefore harmless, even on a
                // tracked object in the Unchanged state.
                if (_pROJECT_GROUP_MILESTONE_ID != value)
                {
                    // Reading ChangeTracker here creates a tracker if none exists yet. For
                    // example, tracking enabled and state Unchanged gives true && true, so the
                    // setter throws. State Added gives true && false, so the change goes through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PROJECT_GROUP_MILESTONE_ID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is assigned before OnPropertyChanged runs, so PropertyChanged
                    // handlers that read the property back see the new value.
                    _pROJECT_GROUP_MILESTONE_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_MILESTONE_ID");
                }
            }
        }
        /// <summary>
        /// Backing field for PROJECT_GROUP_MILESTONE_ID. It is written only through the guarded
        /// setter, so code that assigns it directly bypasses both the tracker and the event.
        /// </summary>
        private int _pROJECT_GROUP_MILESTONE_ID;
    
        /// <summary>
        /// Follows the same guarded pattern: freely settable while untracked or Added, and throws
        /// on a different value otherwise.
        /// </summary>
        [DataMember]
        public int PROJECT_GROUP_ID
        {
            get { return _pROJECT_GROUP_ID; }
            set
            {
                if (_pROJECT_GROUP_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PROJECT_GROUP_ID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        [DataMember]
        public int TYPE_ID
        {
            get { return _tYPE_ID; }
            set
            {
                if (_tYPE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TYPE_ID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tYPE_ID = value;
                    OnPropertyChanged("TYPE_ID");
                }
            }
        }
        private int _tYPE_ID;
    
        [DataMember]
        public int STATUS_ID
        {
            get { return _sTATUS_ID; }
            set
            {
                if (_sTATUS_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "STATUS_ID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sTATUS_ID = value;
                    OnPropertyChanged("STATUS_ID");
                }
            }
        }
        private int _sTATUS_ID;
    
        /// <summary>
        /// String != compares contents ordinally, so assigning an equal but separate string
        /// instance is a no-op. Null and "" count as different, so changing one to the other on a
        /// tracked object that is not Added throws.
        /// </summary>
        [DataMember]
        public string NAME
        {
            get { return _nAME; }
            set
            {
                if (_nAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "NAME" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        private string _nAME;
    
        /// <summary>
        /// This is the first of the recording setters. It never throws: the tracker's
        /// RecordOriginalValue receives the property name and the value being replaced, and then
        /// the new value is stored. Only the recording setters can be changed after the object is
        /// tracked and no longer Added.
        /// </summary>
        [DataMember]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                if (_dESCRIPTION != value)
                {
                    // The old value has to be handed over before the assignment on the next line,
                    // because afterwards the field already holds the new value and the previous
                    // one is lost.
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// Setting this flag is an ordinary guarded property change. OnPropertyChanged marks the
        /// object Modified (or leaves it Added or Deleted); it never moves the tracker to the
        /// Deleted state.
        /// </summary>
        [DataMember]
        public bool IS_DELETED
        {
            get { return _iS_DELETED; }
            set
            {
                if (_iS_DELETED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IS_DELETED" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        private bool _iS_DELETED;
    
        /// <summary>
        /// DateTime != compares ticks only and ignores Kind. Assigning the same tick count with a
        /// different Kind counts as equal, so the setter neither stores the new Kind nor raises an
        /// event.
        /// </summary>
        [DataMember]
        public System.DateTime START_DATE
        {
            get { return _sTART_DATE; }
            set
            {
                if (_sTART_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "START_DATE" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sTART_DATE = value;
                    OnPropertyChanged("START_DATE");
                }
            }
        }
        private System.DateTime _sTART_DATE;
    
        [DataMember]
        public System.DateTime END_DATE
        {
            get { return _eND_DATE; }
            set
            {
                if (_eND_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "END_DATE" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eND_DATE = value;
                    OnPropertyChanged("END_DATE");
                }
            }
        }
        private System.DateTime _eND_DATE;
    
        /// <summary>
        /// Any int is stored as given. The setter does not clamp or validate, so -5 or 250 goes
        /// through the same guarded path as 50.
        /// </summary>
        [DataMember]
        public int PERCENT_COMPLETE
        {
            get { return _pERCENT_COMPLETE; }
            set
            {
                if (_pERCENT_COMPLETE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PERCENT_COMPLETE" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pERCENT_COMPLETE = value;
                    OnPropertyChanged("PERCENT_COMPLETE");
                }
            }
        }
        private int _pERCENT_COMPLETE;
    
        /// <summary>
        /// For Nullable&lt;DateTime&gt;, the lifted != treats two nulls as equal and null versus
        /// any date as different. Clearing the value to null is therefore recorded like any other
        /// change.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> CHILDREN_START_DATE
        {
            get { return _cHILDREN_START_DATE; }
            set
            {
                // Example: the field holds null and the value is a date. null != date is true, so
                // RecordOriginalValue receives null as the old value before the date is stored.
                if (_cHILDREN_START_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("CHILDREN_START_DATE", _cHILDREN_START_DATE);
                    _cHILDREN_START_DATE = value;
                    OnPropertyChanged("CHILDREN_START_DATE");
                }
            }
        }
        private Nullable<System.DateTime> _cHILDREN_START_DATE;
    
        [DataMember]
        public Nullable<System.DateTime> CHILDREN_END_DATE
        {
            get { return _cHILDREN_END_DATE; }
            set
            {
                if (_cHILDREN_END_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("CHILDREN_END_DATE", _cHILDREN_END_DATE);
                    _cHILDREN_END_DATE = value;
                    OnPropertyChanged("CHILDREN_END_DATE");
                }
            }
        }
        private Nullable<System.DateTime> _cHILDREN_END_DATE;
    
        [DataMember]
        public int PROJECT_RELEASE_COUNT
        {
            get { return _pROJECT_RELEASE_COUNT; }
            set
            {
                if (_pROJECT_RELEASE_COUNT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PROJECT_RELEASE_COUNT" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_RELEASE_COUNT = value;
                    OnPropertyChanged("PROJECT_RELEASE_COUNT");
                }
            }
        }
        private int _pROJECT_RELEASE_COUNT;
    
        [DataMember]
        public int PROJECT_GROUP_REQUIREMENT_COUNT
        {
            get { return _pROJECT_GROUP_REQUIREMENT_COUNT; }
            set
            {
                if (_pROJECT_GROUP_REQUIREMENT_COUNT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PROJECT_GROUP_REQUIREMENT_COUNT" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_REQUIREMENT_COUNT = value;
                    OnPropertyChanged("PROJECT_GROUP_REQUIREMENT_COUNT");
                }
            }
        }
        private int _pROJECT_GROUP_REQUIREMENT_COUNT;
    
        /// <summary>
        /// CONCURRENCY_GUID uses the guarded setter, so a tracked object that is not Added cannot
        /// take a new GUID through this property.
        /// </summary>
        [DataMember]
        public System.Guid CONCURRENCY_GUID
        {
            get { return _cONCURRENCY_GUID; }
            set
            {
                if (_cONCURRENCY_GUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "CONCURRENCY_GUID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_GUID = value;
                    OnPropertyChanged("CONCURRENCY_GUID");
                }
            }
        }
        private System.Guid _cONCURRENCY_GUID;
    
        [DataMember]
        public int CREATOR_ID
        {
            get { return _cREATOR_ID; }
            set
            {
                if (_cREATOR_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "CREATOR_ID" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATOR_ID = value;
                    OnPropertyChanged("CREATOR_ID");
                }
            }
        }
        private int _cREATOR_ID;
    
        /// <summary>
        /// This is a nullable int with a recording setter. Moving from 3 to null, or from null to
        /// 3, is recorded with the previous value. Assigning null when it is already null does
        /// nothing.
        /// </summary>
        [DataMember]
        public Nullable<int> OWNER_ID
        {
            get { return _oWNER_ID; }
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
    
        [DataMember]
        public System.DateTime CREATION_DATE
        {
            get { return _cREATION_DATE; }
            set
            {
                if (_cREATION_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "CREATION_DATE" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private System.DateTime _cREATION_DATE;
    
        [DataMember]
        public System.DateTime LAST_UPDATED_DATE
        {
            get { return _lAST_UPDATED_DATE; }
            set
            {
                if (_lAST_UPDATED_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "LAST_UPDATED_DATE" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATED_DATE = value;
                    OnPropertyChanged("LAST_UPDATED_DATE");
                }
            }
        }
        private System.DateTime _lAST_UPDATED_DATE;
    
        [DataMember]
        public string STATUS_NAME
        {
            get { return _sTATUS_NAME; }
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
        /// Three states are possible here: true, false and null. Each transition among them, for
        /// example false to null, counts as a change and is recorded.
        /// </summary>
        [DataMember]
        public Nullable<bool> STATUS_IS_OPEN
        {
            get { return _sTATUS_IS_OPEN; }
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
        private Nullable<bool> _sTATUS_IS_OPEN;
    
        /// <summary>
        /// TYPE_NAME uses the guarded setter, unlike STATUS_NAME, CREATOR_NAME and OWNER_NAME,
        /// which record and never throw. The two kinds of setter cannot be told apart by the
        /// property's type.
        /// </summary>
        [DataMember]
        public string TYPE_NAME
        {
            get { return _tYPE_NAME; }
            set
            {
                if (_tYPE_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TYPE_NAME" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tYPE_NAME = value;
                    OnPropertyChanged("TYPE_NAME");
                }
            }
        }
        private string _tYPE_NAME;
    
        [DataMember]
        public string CREATOR_NAME
        {
            get { return _cREATOR_NAME; }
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
    
        [DataMember]
        public string OWNER_NAME
        {
            get { return _oWNER_NAME; }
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
    
        [DataMember]
        public string PROJECT_GROUP_NAME
        {
            get { return _pROJECT_GROUP_NAME; }
            set
            {
                if (_pROJECT_GROUP_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "PROJECT_GROUP_NAME" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_NAME = value;
                    OnPropertyChanged("PROJECT_GROUP_NAME");
                }
            }
        }
        private string _pROJECT_GROUP_NAME;
    
        /// <summary>
        /// CUST_01 through CUST_30 are thirty string properties, and all use the recording setter.
        /// Each passes its own name to RecordOriginalValue and OnPropertyChanged, so a copied block
        /// must have both string literals updated along with the field.
        /// </summary>
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
        /// CUST_30 is the last of the recorded string slots and follows exactly the same compare,
        /// record, assign and notify order as CUST_01.
        /// </summary>
        [DataMember]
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

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Called by every property setter after the field changes. The state update happens first,
        /// and then subscribers are notified. Derived classes can override this, and an override
        /// that skips the base call loses both the state update and the event.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Worked through: Unchanged becomes Modified, and Modified stays Modified. Added stays
            // Added, so a new object is not downgraded, and Deleted stays Deleted. Assigning State
            // can make the tracker raise ObjectStateChanging, which reaches
            // HandleObjectStateChanging.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // When nothing has subscribed, the tracker state still changes and only the
            // notification is skipped.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, so announcing a navigation
        /// property change leaves an Unchanged object Unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    	
        #region INotifyPropertyChanged Members
    	
        /// <summary>
        /// Private backing event for the explicit interface event below. It has no DataMember, so
        /// subscribers are not serialized, and a deserialized instance starts with none.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Implemented explicitly, so callers must cast the entity to INotifyPropertyChanged to
        /// subscribe. The add and remove accessors only forward to the private event.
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
    	
        #endregion
        #region IObjectWithChangeTracker Members
        
        /// <summary>
        /// Marked DataMember, so the tracker travels with the entity when it is serialized. Setters
        /// and OnPropertyChanged always go through this property rather than the field, which
        /// guarantees a tracker exists before it is used.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first read. It is subscribed right away so that a
                // later move to Deleted reaches HandleObjectStateChanging even on objects that
                // were never given a tracker explicitly.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the outgoing tracker stops it from calling this entity's
                // handler after it has been replaced, and it also prevents a double subscription
                // if the same tracker is assigned again.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null is accepted and leaves no subscription in place. The next read of
                // ChangeTracker then creates and hooks a new tracker.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Backing field for ChangeTracker. It is null until the first read or an explicit
        /// assignment.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        #endregion
        #endregion
    
        #region ComplexType ChangeTracking
        /// <summary>
        /// Reacts only to a NewState of Deleted, and ignores every other transition. Because this
        /// runs from the state-changing notification, ClearNavigationProperties is called as part
        /// of the move to Deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Derived classes can
        /// read it, but only this class can set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
                
        /// <summary>
        /// The serializer calls this before it fills in any data member, which marks the window in
        /// which properties are being restored.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        /// <summary>
        /// The serializer calls this after all data members are set. Tracking is enabled only at
        /// this point, so any guarded setter on a deserialized object that is not Added throws on a
        /// later change.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Reading ChangeTracker creates a tracker if none was deserialized, so a deserialized
            // entity always ends up with one that has tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        

        #endregion

        #region ClearNavigationProperties

        /// <summary>
        /// Has an empty body here and is called from HandleObjectStateChanging when the object
        /// moves to Deleted. A derived class can override it to release related objects.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    }
}
