/*
 * Holds one automation host record as a serializable data object whose property setters feed an
 * ObjectChangeTracker and raise PropertyChanged. The 112 data properties take one of two paths.
 * Eleven of them refuse a different value once tracking is enabled and the tracker is not in
 * Added. The other 101 hand their old value to RecordOriginalValue before assigning. Both paths
 * end in OnPropertyChanged, which moves the tracker to Modified unless it is Added or Deleted,
 * then notifies listeners. The tracker is created on first read and subscribed so that a move to
 * Deleted calls ClearNavigationProperties, and the deserialization callbacks switch tracking on
 * once loading ends.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference makes the data contract serializer write each instance once and refer back to it
    /// wherever it appears again. Shared or cyclic references to this object therefore come back as
    /// one object after a round trip, not as copies.
    /// </summary>
    [DataContract(IsReference = true)]
    public class R_AutomationHost: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// The data contract serializer assigns DataMember properties through their setters, so the
        /// equality check, the key guard and the notification below run when an object is loaded as
        /// well as on ordinary assignment.
        /// </summary>
        [DataMember]
        public int AUTOMATION_HOST_ID
        {
            get
            {
                return _aUTOMATION_HOST_ID;
            }
            set
            {
                // Equal values return at once without reading ChangeTracker. Assigning 0 to a
                // fresh object, whose int field starts at 0, neither throws, nor creates a
                // tracker, nor raises an event.
                if (_aUTOMATION_HOST_ID != value)
                {
                    // Key guard: a change passes only when tracking is off or the tracker is in
                    // Added. With tracking on and state Modified, setting 5 to 7 throws and the
                    // field keeps 5. In Added the same assignment succeeds and the state stays
                    // Added. Reading ChangeTracker here creates a tracker if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // Throwing before the assignment leaves the field, the tracker state and
                        // the listeners untouched, so a caller that catches this exception still
                        // has the object exactly as it was.
                        throw new InvalidOperationException("The property 'AUTOMATION_HOST_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Key setters record no original value, unlike the non-key setters further
                    // down. Once the guard lets a change through, only the new value is kept here.
                    _aUTOMATION_HOST_ID = value;
                    // Notification comes after the field is written, so a handler that reads
                    // AUTOMATION_HOST_ID sees the new value rather than the old one.
                    OnPropertyChanged("AUTOMATION_HOST_ID");
                }
            }
        }
        /// <summary>
        /// Backing field, written only by the setter above, which starts as 0 on a new object.
        /// </summary>
        private int _aUTOMATION_HOST_ID;
    
        [DataMember]
        public int PROJECT_ID
        {
            get
            {
                return _pROJECT_ID;
            }
            set
            {
                // In an Added object this can be changed freely, for example 3 to 4 and back to 3.
                // Each step raises PropertyChanged and the state stays Added, because
                // OnPropertyChanged never leaves Added.
                if (_pROJECT_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private int _pROJECT_ID;
    
        [DataMember]
        public string NAME
        {
            get
            {
                return _nAME;
            }
            set
            {
                // String != compares contents ordinally, not references. 'Host' to 'host' is a
                // change and goes through the guard, while an equal string built elsewhere is
                // ignored. Null and the empty string differ, so replacing null with '' counts as a
                // change too.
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
    
        [DataMember]
        public string DESCRIPTION
        {
            get
            {
                return _dESCRIPTION;
            }
            set
            {
                // Non-key path: the current value goes to RecordOriginalValue before it is
                // overwritten; swapping these two steps would pass the new value instead. No guard
                // applies, so this changes in any state. In Deleted the value still changes while
                // OnPropertyChanged leaves the state Deleted.
                if (_dESCRIPTION != value)
                {
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        [DataMember]
        public string TOKEN
        {
            get
            {
                return _tOKEN;
            }
            set
            {
                // Guarded like the other key properties. Once the object is tracked and not Added,
                // this setter offers no way to replace the value except turning tracking off or
                // moving the tracker to Added first.
                if (_tOKEN != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TOKEN' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tOKEN = value;
                    OnPropertyChanged("TOKEN");
                }
            }
        }
        private string _tOKEN;
    
        [DataMember]
        public System.DateTime LAST_UPDATE_DATE
        {
            get
            {
                return _lAST_UPDATE_DATE;
            }
            set
            {
                // DateTime != compares tick counts only and ignores Kind. Assigning the same ticks
                // with a different Kind is treated as no change, and the stored Kind is kept. A
                // different tick count on a tracked, non-Added object throws like any other key.
                if (_lAST_UPDATE_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'LAST_UPDATE_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATE_DATE = value;
                    OnPropertyChanged("LAST_UPDATE_DATE");
                }
            }
        }
        /// <summary>
        /// Starts as DateTime.MinValue on a new object, so the first real date assigned always
        /// counts as a change.
        /// </summary>
        private System.DateTime _lAST_UPDATE_DATE;
    
        [DataMember]
        public bool IS_DELETED
        {
            get
            {
                return _iS_DELETED;
            }
            set
            {
                // A plain bool guarded as a key: on a tracked object outside Added, flipping false
                // to true throws. This class ties it to nothing else, so setting it does not move
                // the tracker to Deleted.
                if (_iS_DELETED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_DELETED' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        /// <summary>
        /// Backing field for IS_DELETED, false until assigned.
        /// </summary>
        private bool _iS_DELETED;
    
        /// <summary>
        /// CUST_01 through CUST_99 are string properties that all follow the DESCRIPTION pattern:
        /// compare, record the old value, assign, notify. No guard applies, so they can be edited
        /// in any tracker state.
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
                // Example: current null, new ''. The values differ, so RecordOriginalValue
                // receives null, the field becomes '', and PropertyChanged fires with 'CUST_01'.
                if (_cUST_01 != value)
                {
                    // This string literal is all that pairs the recorded value with this member,
                    // so it has to match the property name exactly.
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    // The event uses the same literal as the recording call above, so a rename
                    // must update both strings along with the property.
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
                // Setting the same string twice in a row records and notifies only once: the
                // second assignment finds the values equal and returns before reaching the
                // tracker.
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
                // Repeated edits each pass the value current at that moment: 'a' to 'b' to 'c'
                // calls RecordOriginalValue with 'a' and then with 'b'. What the tracker keeps
                // from those two calls is decided inside ObjectChangeTracker.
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
                // The old value is recorded even in Added or Deleted state, because this setter
                // never looks at the state; only OnPropertyChanged does.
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
                // Nothing in this setter throws on its own account. An exception can only come
                // from the tracker call or from a PropertyChanged handler.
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
                // A handler that throws from PropertyChanged propagates out of this setter after
                // the field and the tracker state have already been updated, so the new value
                // stays in place.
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
                // Assigning null clears the value. Null differs from any non-null string, so the
                // previous text is recorded and listeners are told.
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
                // Comparison is exact: ' x' and 'x' differ, as do 'X' and 'x', so trimming or
                // recasing a value records a change and raises the event.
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
                // On a Deleted object this still assigns and notifies. OnPropertyChanged keeps the
                // state Deleted, so the edit leaves no Modified mark.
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
                // On an Added object the old value is still handed to the tracker, and the state
                // stays Added after the edit.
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
                // On a Modified object the state is assigned Modified again and the event fires
                // once more for each further change.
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
                // If no tracker exists yet, the ChangeTracker read in this block creates one and
                // subscribes HandleObjectStateChanging before the old value is recorded.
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
                    // The setter does not check IsDeserializing. When the serializer assigns this
                    // during loading, the same recording, state change and notification run then
                    // too.
                    ChangeTracker.RecordOriginalValue("CUST_30", _cUST_30);
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        [DataMember]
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
                    // Held as its own string next to PROJECT_ID; this class does not keep the two
                    // in step. Each is set separately and each is guarded as a key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_NAME = value;
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        private string _pROJECT_NAME;
    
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
                    // Order matters when building a tracked object. Set this and the other guarded
                    // properties while the tracker is in Added or tracking is off, because the
                    // same assignments throw once the state has moved on.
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
    
        [DataMember]
        public bool IS_ACTIVE
        {
            get
            {
                return _iS_ACTIVE;
            }
            set
            {
                if (_iS_ACTIVE != value)
                {
                    // Toggling true to false on a tracked object in Modified state throws. To
                    // change it, the state must be Added or tracking must be off before the
                    // assignment.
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
    
        [DataMember]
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
                    // Comparison is on the bool value. Assigning true when it is already true does
                    // nothing, even on a tracked non-Added object; only a real flip reaches the
                    // guard.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_ATTACHMENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_ATTACHMENTS = value;
                    OnPropertyChanged("IS_ATTACHMENTS");
                }
            }
        }
        private bool _iS_ATTACHMENTS;
    
        [DataMember]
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
                    // Guarded like the other keys. A tracked, non-Added instance keeps its current
                    // value, and any different tick count assigned later throws rather than being
                    // stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CONCURRENCY_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_DATE = value;
                    OnPropertyChanged("CONCURRENCY_DATE");
                }
            }
        }
        private System.DateTime _cONCURRENCY_DATE;
    
        [DataMember]
        public Nullable<System.DateTime> LAST_CONTACT_DATE
        {
            get
            {
                return _lAST_CONTACT_DATE;
            }
            set
            {
                // Lifted != on Nullable<DateTime>: null to null is equal and ignored, null to a
                // date or a date to null is a change, and two dates compare by ticks alone.
                // Clearing it with null records the old date and raises the event.
                if (_lAST_CONTACT_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("LAST_CONTACT_DATE", _lAST_CONTACT_DATE);
                    _lAST_CONTACT_DATE = value;
                    OnPropertyChanged("LAST_CONTACT_DATE");
                }
            }
        }
        /// <summary>
        /// Starts null, unlike the two non-nullable dates above, which start at DateTime.MinValue.
        /// </summary>
        private Nullable<System.DateTime> _lAST_CONTACT_DATE;
    
        [DataMember]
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
                    // Returning to an earlier value is still a change: 'a' to 'b' to 'a' records
                    // twice. OnPropertyChanged never moves the state back to anything other than
                    // Modified.
                    ChangeTracker.RecordOriginalValue("CUST_31", _cUST_31);
                    _cUST_31 = value;
                    OnPropertyChanged("CUST_31");
                }
            }
        }
        private string _cUST_31;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
                    // This class applies no length limit or content check; any string, including a
                    // very long one, is stored as given.
                    ChangeTracker.RecordOriginalValue("CUST_34", _cUST_34);
                    _cUST_34 = value;
                    OnPropertyChanged("CUST_34");
                }
            }
        }
        private string _cUST_34;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_38
        {
            get
            {
                return _cUST_38;
            }
            set
            {
                // Comparison is ordinal, not culture-aware. Two strings that render the same but
                // use different character sequences count as different and trigger a change.
                if (_cUST_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_38", _cUST_38);
                    _cUST_38 = value;
                    OnPropertyChanged("CUST_38");
                }
            }
        }
        private string _cUST_38;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_42
        {
            get
            {
                return _cUST_42;
            }
            set
            {
                // The event arguments carry only the property name. A listener that needs the
                // value must read the property, which already holds the new value by then.
                if (_cUST_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_42", _cUST_42);
                    _cUST_42 = value;
                    OnPropertyChanged("CUST_42");
                }
            }
        }
        private string _cUST_42;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_46
        {
            get
            {
                return _cUST_46;
            }
            set
            {
                // The order is record, assign, notify. When listeners run, the tracker has already
                // been moved to Modified (unless Added or Deleted) and the field holds the new
                // value.
                if (_cUST_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_46", _cUST_46);
                    _cUST_46 = value;
                    OnPropertyChanged("CUST_46");
                }
            }
        }
        private string _cUST_46;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_50
        {
            get
            {
                return _cUST_50;
            }
            set
            {
                // No Order is set on DataMember, so the data contract serializer writes members in
                // alphabetical order. Moving this declaration does not change the serialized
                // order.
                if (_cUST_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_50", _cUST_50);
                    _cUST_50 = value;
                    OnPropertyChanged("CUST_50");
                }
            }
        }
        private string _cUST_50;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_54
        {
            get
            {
                return _cUST_54;
            }
            set
            {
                // DataMember has no Name, so the serialized element name is the property name.
                // Renaming the property changes the serialized form that other ends must read.
                if (_cUST_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_54", _cUST_54);
                    _cUST_54 = value;
                    OnPropertyChanged("CUST_54");
                }
            }
        }
        private string _cUST_54;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_58
        {
            get
            {
                return _cUST_58;
            }
            set
            {
                // With no subscribers the event step creates no arguments, but the tracker state
                // still moves to Modified, so state tracking does not depend on anyone listening.
                if (_cUST_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_58", _cUST_58);
                    _cUST_58 = value;
                    OnPropertyChanged("CUST_58");
                }
            }
        }
        private string _cUST_58;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_62
        {
            get
            {
                return _cUST_62;
            }
            set
            {
                // Each assignment reads ChangeTracker several times. All those reads return the
                // same tracker unless another assignment to ChangeTracker intervenes.
                if (_cUST_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_62", _cUST_62);
                    _cUST_62 = value;
                    OnPropertyChanged("CUST_62");
                }
            }
        }
        private string _cUST_62;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_66
        {
            get
            {
                return _cUST_66;
            }
            set
            {
                // An assignment that differs only by reference but not content, such as a new
                // string copied from the current one, returns early and leaves the tracker
                // untouched.
                if (_cUST_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_66", _cUST_66);
                    _cUST_66 = value;
                    OnPropertyChanged("CUST_66");
                }
            }
        }
        private string _cUST_66;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_70
        {
            get
            {
                return _cUST_70;
            }
            set
            {
                // Several edits across different CUST properties each call RecordOriginalValue
                // with their own name. Keeping them apart relies on the distinct literal names.
                if (_cUST_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_70", _cUST_70);
                    _cUST_70 = value;
                    OnPropertyChanged("CUST_70");
                }
            }
        }
        private string _cUST_70;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_74
        {
            get
            {
                return _cUST_74;
            }
            set
            {
                // The state assignment in OnPropertyChanged happens on every real change. Ten
                // edits to this property assign Modified ten times, as long as the object is
                // neither Added nor Deleted.
                if (_cUST_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_74", _cUST_74);
                    _cUST_74 = value;
                    OnPropertyChanged("CUST_74");
                }
            }
        }
        private string _cUST_74;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_78
        {
            get
            {
                return _cUST_78;
            }
            set
            {
                // Because no guard exists here, these properties stay editable on a tracked object
                // whose key properties would already throw.
                if (_cUST_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_78", _cUST_78);
                    _cUST_78 = value;
                    OnPropertyChanged("CUST_78");
                }
            }
        }
        private string _cUST_78;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_82
        {
            get
            {
                return _cUST_82;
            }
            set
            {
                // Setting a value equal to the current one is the only way to assign without side
                // effects; any other value always reaches the tracker and the event.
                if (_cUST_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_82", _cUST_82);
                    _cUST_82 = value;
                    OnPropertyChanged("CUST_82");
                }
            }
        }
        private string _cUST_82;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_86
        {
            get
            {
                return _cUST_86;
            }
            set
            {
                // When the ChangeTracker setter has installed a different tracker, the original
                // value goes to that new tracker, not to the one the object had before.
                if (_cUST_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_86", _cUST_86);
                    _cUST_86 = value;
                    OnPropertyChanged("CUST_86");
                }
            }
        }
        private string _cUST_86;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_90
        {
            get
            {
                return _cUST_90;
            }
            set
            {
                // The event is raised synchronously on the calling thread, so the setter returns
                // only after every handler has finished.
                if (_cUST_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_90", _cUST_90);
                    _cUST_90 = value;
                    OnPropertyChanged("CUST_90");
                }
            }
        }
        private string _cUST_90;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_94
        {
            get
            {
                return _cUST_94;
            }
            set
            {
                // Empty to empty is equal, as is null to null, so neither records anything. Only a
                // move between null, empty and text is treated as an edit.
                if (_cUST_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_94", _cUST_94);
                    _cUST_94 = value;
                    OnPropertyChanged("CUST_94");
                }
            }
        }
        private string _cUST_94;
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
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
    
        [DataMember]
        public string CUST_98
        {
            get
            {
                return _cUST_98;
            }
            set
            {
                // Like every CUST property, this one is serialized with the object, so its value
                // travels with the recorded tracker state.
                if (_cUST_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_98", _cUST_98);
                    _cUST_98 = value;
                    OnPropertyChanged("CUST_98");
                }
            }
        }
        private string _cUST_98;
    
        [DataMember]
        public string CUST_99
        {
            get
            {
                return _cUST_99;
            }
            set
            {
                // This is the last CUST property and follows the same pattern as CUST_01, with no
                // special handling for the end of the range.
                if (_cUST_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_99", _cUST_99);
                    _cUST_99 = value;
                    OnPropertyChanged("CUST_99");
                }
            }
        }
        private string _cUST_99;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Shared end point of all 112 data setters. Being virtual, a derived class can add work
        /// here, but an override that skips the base call would stop the state change and the
        /// event.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, since assigning Modified would overwrite
            // them; every other state becomes Modified. ChangeTrackingEnabled is not checked, so
            // the state moves even when tracking is off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // A null delegate means nobody has subscribed, so no event arguments are created.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Unlike OnPropertyChanged, this leaves the tracker state alone. Calling it reports a
        /// change to listeners without marking the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation: subscribing needs an INotifyPropertyChanged
        /// reference, for example ((INotifyPropertyChanged)host).PropertyChanged += handler. The
        /// accessors forward to the private event below.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Has no DataMember attribute, so subscribers are not serialized, and a deserialized
        /// object starts with no listeners.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Starts null and is filled by the getter on demand. The field itself is not a DataMember,
        /// but the ChangeTracker property is, so the tracker travels with the object.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read creates a tracker and subscribes
                // HandleObjectStateChanging. Every path that reads ChangeTracker, the setters
                // included, therefore gets a non-null tracker with the handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing first keeps exactly one subscription when the same tracker is
                // assigned again: -= followed by += leaves one handler, not two.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted; the next read of ChangeTracker then creates a fresh tracker,
                // so any state held by the old one is not carried over.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    // The serializer restores the tracker through this setter, so a deserialized
                    // tracker also gets the handler attached.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move into Deleted matters here; every other state change is ignored, and the
            // sender and other event data are not used.
            if (e.NewState == ObjectState.Deleted)
            {
                // ClearNavigationProperties is empty in this class, so for a plain
                // R_AutomationHost this call has no effect. A derived class can override it.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. The private setter means
        /// only those two methods change it, while derived classes can read it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The serializer calls this before reading any member of this object. Because it does
            // not run a constructor, the fields still hold their default values at this point.
            IsDeserializing = true;
        }
    
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Cleared first, so anything that runs after the load no longer sees the object as
            // being deserialized.
            IsDeserializing = false;
            // Runs after all members, ChangeTracker included, have been restored. Every
            // deserialized object comes back with tracking enabled whatever value was serialized,
            // and a tracker is created here if the stream carried none.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Hook for the move to Deleted, called from HandleObjectStateChanging. This base body does
        /// nothing.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }

}
