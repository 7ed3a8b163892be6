/*
 * Represents one attachment record as a data-contract object whose property setters drive a
 * per-instance change tracker and raise property-change events. Every setter ignores an equal
 * value. Otherwise a key-guarded property throws when tracking is on and the object is not Added,
 * while a recorded property hands its old value to RecordOriginalValue before storing the new one.
 * Each accepted change ends in OnPropertyChanged, which marks the object Modified unless it is
 * Added or Deleted and then notifies subscribers. The tracker is created on first access, rewired
 * when replaced and enabled after deserialization, and a move to Deleted triggers an overridable
 * clearing hook.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and emit
    /// references for repeats, so an instance shared within a graph, or reached through a cycle,
    /// comes back as one object rather than as copies. The data members are declared on properties,
    /// not fields, so deserialization assigns through the setters below, with their comparisons,
    /// tracker calls and notifications.
    /// </summary>
    [DataContract(IsReference=true)]
    public class R_Attachment : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key-guarded: once ChangeTrackingEnabled is true, a different value is accepted only
        /// while the state is Added. Example: a freshly added object can go from 0 to 42. The same
        /// object in any other state throws on 42 to 43, keeps 42 and raises no event.
        /// </summary>
        [DataMember]
        public int ATTACHMENT_ID
        {
            get { return _aTTACHMENT_ID; }
            set
            {
                // The equality test comes first, so reassigning the current value never reaches
                // the key guard. Setting 42 on an object already holding 42 succeeds silently even
                // where a change would be refused, and nothing is notified.
                if (_aTTACHMENT_ID != value)
                {
                    // ChangeTracker is read through its getter, which builds a tracker on first
                    // use, so this check never sees a null tracker. With tracking disabled the
                    // guard is skipped whatever the state is, including Deleted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ATTACHMENT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before OnPropertyChanged so that handlers reading the
                    // property see the new value. Unlike the recorded properties, a guarded
                    // property hands no original value to the tracker.
                    _aTTACHMENT_ID = value;
                    // Even on an untracked object this moves any state other than Added or Deleted
                    // to Modified.
                    OnPropertyChanged("ATTACHMENT_ID");
                }
            }
        }
        private int _aTTACHMENT_ID;
    
        /// <summary>
        /// Same rule as ATTACHMENT_ID. After tracking is switched on, only an Added object may take
        /// a new value. Any other state, Deleted included, throws InvalidOperationException and
        /// leaves the stored value untouched.
        /// </summary>
        [DataMember]
        public int ATTACHMENT_TYPE_ID
        {
            get { return _aTTACHMENT_TYPE_ID; }
            set
            {
                if (_aTTACHMENT_TYPE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ATTACHMENT_TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _aTTACHMENT_TYPE_ID = value;
                    OnPropertyChanged("ATTACHMENT_TYPE_ID");
                }
            }
        }
        private int _aTTACHMENT_TYPE_ID;
    
        /// <summary>
        /// Guarded as a key, although the matching AUTHOR_NAME is freely editable. On a tracked
        /// object that is not Added, changing this id throws, while changing the name is recorded
        /// and accepted.
        /// </summary>
        [DataMember]
        public int AUTHOR_ID
        {
            get { return _aUTHOR_ID; }
            set
            {
                if (_aUTHOR_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AUTHOR_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _aUTHOR_ID = value;
                    OnPropertyChanged("AUTHOR_ID");
                }
            }
        }
        private int _aUTHOR_ID;
    
        /// <summary>
        /// EDITOR_NAME can be changed at any time, but this id follows the key rule. Code that
        /// reassigns the editor on a tracked object that is not Added must expect an exception here
        /// and set the id while the object is Added or untracked.
        /// </summary>
        [DataMember]
        public int EDITOR_ID
        {
            get { return _eDITOR_ID; }
            set
            {
                if (_eDITOR_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'EDITOR_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eDITOR_ID = value;
                    OnPropertyChanged("EDITOR_ID");
                }
            }
        }
        private int _eDITOR_ID;
    
        /// <summary>
        /// Strings compare by value here, so assigning an equal but separate string instance is a
        /// no-op. A change from null to an empty string does count as different and meets the key
        /// guard.
        /// </summary>
        [DataMember]
        public string FILENAME
        {
            get { return _fILENAME; }
            set
            {
                if (_fILENAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'FILENAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _fILENAME = value;
                    OnPropertyChanged("FILENAME");
                }
            }
        }
        private string _fILENAME;
    
        /// <summary>
        /// Editable in every state. The previous text goes to RecordOriginalValue before it is
        /// overwritten, so the tracker gets the old value, never the new one. Example: with the
        /// object neither Added nor Deleted, 'a' to 'b' records ('DESCRIPTION', 'a'), stores 'b',
        /// sets Modified and raises DESCRIPTION.
        /// </summary>
        [DataMember]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                if (_dESCRIPTION != value)
                {
                    // This call must stay ahead of the assignment, because afterwards the field
                    // would already hold the new value. It runs whether or not
                    // ChangeTrackingEnabled is set. What happens to the value then is left to
                    // ObjectChangeTracker.
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// DateTime inequality compares ticks only and ignores Kind. A value with the same ticks
        /// but a different Kind therefore counts as no change: nothing is stored, and the old Kind
        /// stays. A value never assigned reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime UPLOAD_DATE
        {
            get { return _uPLOAD_DATE; }
            set
            {
                if (_uPLOAD_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UPLOAD_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uPLOAD_DATE = value;
                    OnPropertyChanged("UPLOAD_DATE");
                }
            }
        }
        private System.DateTime _uPLOAD_DATE;
    
        /// <summary>
        /// Also key-guarded. Stamping a new edit time on a tracked object that is not Added throws,
        /// so such stamps have to be set while the object is Added or before tracking is enabled.
        /// </summary>
        [DataMember]
        public System.DateTime EDITED_DATE
        {
            get { return _eDITED_DATE; }
            set
            {
                if (_eDITED_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'EDITED_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eDITED_DATE = value;
                    OnPropertyChanged("EDITED_DATE");
                }
            }
        }
        private System.DateTime _eDITED_DATE;
    
        /// <summary>
        /// A plain int with no range check. Zero or negative sizes are stored as given, limited
        /// only by the equality test and the key guard.
        /// </summary>
        [DataMember]
        public int SIZE
        {
            get { return _sIZE; }
            set
            {
                if (_sIZE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SIZE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sIZE = value;
                    OnPropertyChanged("SIZE");
                }
            }
        }
        private int _sIZE;
    
        /// <summary>
        /// Held as text, so versions compare character by character. '1.0' and '1.00' are different
        /// values, and replacing one with the other on a tracked object that is not Added throws.
        /// </summary>
        [DataMember]
        public string CURRENT_VERSION
        {
            get { return _cURRENT_VERSION; }
            set
            {
                if (_cURRENT_VERSION != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CURRENT_VERSION' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cURRENT_VERSION = value;
                    OnPropertyChanged("CURRENT_VERSION");
                }
            }
        }
        private string _cURRENT_VERSION;
    
        /// <summary>
        /// Key-guarded like the other ids. Moving a tracked object to another project id is refused
        /// unless it is Added or tracking is off.
        /// </summary>
        [DataMember]
        public int PROJECT_ID
        {
            get { return _pROJECT_ID; }
            set
            {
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
    
        /// <summary>
        /// The folder id is guarded as well. Refiling a tracked object that is not Added into
        /// another folder id throws, even though it is a plain int with no other checks.
        /// </summary>
        [DataMember]
        public int PROJECT_ATTACHMENT_FOLDER_ID
        {
            get { return _pROJECT_ATTACHMENT_FOLDER_ID; }
            set
            {
                if (_pROJECT_ATTACHMENT_FOLDER_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_ATTACHMENT_FOLDER_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ATTACHMENT_FOLDER_ID = value;
                    OnPropertyChanged("PROJECT_ATTACHMENT_FOLDER_ID");
                }
            }
        }
        private int _pROJECT_ATTACHMENT_FOLDER_ID;
    
        /// <summary>
        /// Compared by ticks like the other dates. A tracked object outside Added cannot take a new
        /// value, so refreshing it needs tracking disabled or the object in the Added state.
        /// </summary>
        [DataMember]
        public System.DateTime CONCURRENCY_DATE
        {
            get { return _cONCURRENCY_DATE; }
            set
            {
                if (_cONCURRENCY_DATE != value)
                {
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
    
        /// <summary>
        /// Guarded as a key. A status id change on a tracked object that is not Added throws before
        /// DOCUMENT_STATUS_NAME or DOCUMENT_STATUS_IS_OPEN_STATUS could be brought into line.
        /// </summary>
        [DataMember]
        public int DOCUMENT_STATUS_ID
        {
            get { return _dOCUMENT_STATUS_ID; }
            set
            {
                if (_dOCUMENT_STATUS_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DOCUMENT_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dOCUMENT_STATUS_ID = value;
                    OnPropertyChanged("DOCUMENT_STATUS_ID");
                }
            }
        }
        private int _dOCUMENT_STATUS_ID;
    
        /// <summary>
        /// Same guard. Any differing type id on a tracked object that is not Added throws, and the
        /// object keeps its earlier id.
        /// </summary>
        [DataMember]
        public int DOCUMENT_TYPE_ID
        {
            get { return _dOCUMENT_TYPE_ID; }
            set
            {
                if (_dOCUMENT_TYPE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DOCUMENT_TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dOCUMENT_TYPE_ID = value;
                    OnPropertyChanged("DOCUMENT_TYPE_ID");
                }
            }
        }
        private int _dOCUMENT_TYPE_ID;
    
        /// <summary>
        /// A status name kept beside its id and guarded the same way. A display-only rename on a
        /// tracked object that is not Added still throws.
        /// </summary>
        [DataMember]
        public string DOCUMENT_STATUS_NAME
        {
            get { return _dOCUMENT_STATUS_NAME; }
            set
            {
                if (_dOCUMENT_STATUS_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DOCUMENT_STATUS_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dOCUMENT_STATUS_NAME = value;
                    OnPropertyChanged("DOCUMENT_STATUS_NAME");
                }
            }
        }
        private string _dOCUMENT_STATUS_NAME;
    
        /// <summary>
        /// Guarded as a key. 'Report' and 'report' are different values under the string
        /// comparison, so a change of case alone trips the guard.
        /// </summary>
        [DataMember]
        public string DOCUMENT_TYPE_NAME
        {
            get { return _dOCUMENT_TYPE_NAME; }
            set
            {
                if (_dOCUMENT_TYPE_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DOCUMENT_TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dOCUMENT_TYPE_NAME = value;
                    OnPropertyChanged("DOCUMENT_TYPE_NAME");
                }
            }
        }
        private string _dOCUMENT_TYPE_NAME;
    
        /// <summary>
        /// Recorded rather than guarded. Example: null to 'x;y' passes null to RecordOriginalValue,
        /// stores 'x;y' and raises TAGS. The string is stored whole, and nothing here splits or
        /// checks it.
        /// </summary>
        [DataMember]
        public string TAGS
        {
            get { return _tAGS; }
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
    
        /// <summary>
        /// No key guard here: any differing value is accepted in every state, with the old value
        /// handed to RecordOriginalValue first. Example: null to 'A' passes null as the original.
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
    
        /// <summary>
        /// Assigning the text it already holds, say 'B' over 'B', exits at the comparison: no
        /// tracker call, no state change, no event.
        /// </summary>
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
    
        /// <summary>
        /// The comparison is ordinal and case-sensitive, so replacing 'abc' with 'ABC' is a change.
        /// The tracker gets 'abc' and CUST_03 is raised.
        /// </summary>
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
    
        /// <summary>
        /// Null and the empty string are different values here. Clearing '' to null records '' as
        /// the original and marks an object that is neither Added nor Deleted Modified.
        /// </summary>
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
    
        /// <summary>
        /// On an Added object, editing 'x' to 'y' records 'x' and stores 'y', but OnPropertyChanged
        /// keeps the state at Added.
        /// </summary>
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
    
        /// <summary>
        /// On a Deleted object the edit still goes through. The old value is recorded and
        /// overwritten, yet the state remains Deleted.
        /// </summary>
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
    
        /// <summary>
        /// Two edits in a row, 'a' to 'b' and then 'b' to 'c', make two tracker calls, passing 'a'
        /// and then 'b'. Which one the tracker keeps is its own rule.
        /// </summary>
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
    
        /// <summary>
        /// The tracker call happens whether or not ChangeTrackingEnabled is set, so even an
        /// untracked object reports its previous value here.
        /// </summary>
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
    
        /// <summary>
        /// Whitespace counts: 'v' and 'v ' differ, so trimming a value before writing it back
        /// registers as a change and raises CUST_09.
        /// </summary>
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
    
        /// <summary>
        /// Because members deserialize through setters, the first value read into a fresh instance
        /// reports null, the field's starting value, as the original.
        /// </summary>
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
    
        /// <summary>
        /// No length or format check is made, and any string, however long, is stored as given.
        /// </summary>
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
    
        /// <summary>
        /// The notification name is the literal 'CUST_12', matching the property, so listeners
        /// keyed on the property name pick it up.
        /// </summary>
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
    
        /// <summary>
        /// Setting null over null is a no-op, so clearing a field that is already empty never marks
        /// the object Modified.
        /// </summary>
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
    
        /// <summary>
        /// The steps run in this order: record the old value, assign, notify. Handlers therefore
        /// read the new value, while the tracker has already been given the old one.
        /// </summary>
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
    
        /// <summary>
        /// Example on a tracked object that is neither Added nor Deleted: '1' to '2' passes '1' to
        /// the tracker, stores '2' and sets the state to Modified.
        /// </summary>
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
    
        /// <summary>
        /// Unlike the guarded members, this setter itself contains no throw. The only outside call
        /// before the assignment is RecordOriginalValue.
        /// </summary>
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
    
        /// <summary>
        /// Setting 'p' when CUST_17 is already 'p' leaves the state and any recorded originals
        /// exactly as they were.
        /// </summary>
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
    
        /// <summary>
        /// Equal content in different string instances compares equal, so a value rebuilt by
        /// concatenation does not count as an edit.
        /// </summary>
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
    
        /// <summary>
        /// A handler that writes CUST_19 inside its own PropertyChanged callback re-enters this
        /// setter. The equality test ends that chain once the value written is the one already
        /// stored.
        /// </summary>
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
    
        /// <summary>
        /// A round trip, 'm' to 'n' and back to 'm', makes two tracker calls ('m', then 'n'). The
        /// state is left Modified, because nothing in this class sets it back.
        /// </summary>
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
    
        /// <summary>
        /// Emptying a value, 'q' to '', counts as a change. The tracker gets 'q', and the field
        /// holds the empty string, not null.
        /// </summary>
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
    
        /// <summary>
        /// Free-form text with no key status, so it can be edited after load, unlike FILENAME or
        /// PROJECT_NAME, which throw once tracking is on and the object is not Added.
        /// </summary>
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
    
        /// <summary>
        /// If the ChangeTracker property has been set to null, the getter used here builds a new
        /// tracker first, so this call never sees a null tracker.
        /// </summary>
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
    
        /// <summary>
        /// On an Added object, null to 'r' still reports null as the original, and the state stays
        /// Added.
        /// </summary>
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
    
        /// <summary>
        /// Only the single event CUST_25 is raised, and no other property is notified when this one
        /// changes.
        /// </summary>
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
    
        /// <summary>
        /// Strings that look alike but differ in Unicode form compare unequal under the ordinal
        /// test and are treated as edits.
        /// </summary>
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
    
        /// <summary>
        /// The setter does not consult IsDeserializing, so assignments made while deserializing
        /// take the same path as any other.
        /// </summary>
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
    
        /// <summary>
        /// Example with tracking disabled and the object neither Added nor Deleted: 's' to 't'
        /// still sets the state to Modified.
        /// </summary>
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
    
        /// <summary>
        /// Content is not inspected, so markup, separators or numbers held as text go in unchanged.
        /// </summary>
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
        /// Each custom slot has its own field, so editing CUST_30 never records or notifies any
        /// other slot.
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
    
        /// <summary>
        /// A bool defaulting to false, but still key-guarded. Flipping it to true on a tracked
        /// object that is not Added throws, and the flag stays false.
        /// </summary>
        [DataMember]
        public bool IS_KEY_DOCUMENT
        {
            get { return _iS_KEY_DOCUMENT; }
            set
            {
                if (_iS_KEY_DOCUMENT != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IS_KEY_DOCUMENT' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_KEY_DOCUMENT = value;
                    OnPropertyChanged("IS_KEY_DOCUMENT");
                }
            }
        }
        private bool _iS_KEY_DOCUMENT;
    
        /// <summary>
        /// Guarded like the status id and name it sits beside. A status change that has to update
        /// this flag too must happen while the object is Added or untracked.
        /// </summary>
        [DataMember]
        public bool DOCUMENT_STATUS_IS_OPEN_STATUS
        {
            get { return _dOCUMENT_STATUS_IS_OPEN_STATUS; }
            set
            {
                if (_dOCUMENT_STATUS_IS_OPEN_STATUS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DOCUMENT_STATUS_IS_OPEN_STATUS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dOCUMENT_STATUS_IS_OPEN_STATUS = value;
                    OnPropertyChanged("DOCUMENT_STATUS_IS_OPEN_STATUS");
                }
            }
        }
        private bool _dOCUMENT_STATUS_IS_OPEN_STATUS;
    
        /// <summary>
        /// Key-guarded bool. Setting false over false is a no-op and never throws, but toggling it
        /// on a tracked object that is not Added does throw.
        /// </summary>
        [DataMember]
        public bool PROJECT_IS_ACTIVE
        {
            get { return _pROJECT_IS_ACTIVE; }
            set
            {
                if (_pROJECT_IS_ACTIVE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_IS_ACTIVE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_IS_ACTIVE = value;
                    OnPropertyChanged("PROJECT_IS_ACTIVE");
                }
            }
        }
        private bool _pROJECT_IS_ACTIVE;
    
        /// <summary>
        /// Group id guarded as a key. 0 to 5 works on an Added object. On a tracked object in any
        /// other state the same assignment throws.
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
                        throw new InvalidOperationException("The property 'PROJECT_GROUP_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_GROUP_ID;
    
        /// <summary>
        /// Project name guarded as a key. Any textual difference, case or spacing included, counts
        /// as a change and meets the guard.
        /// </summary>
        [DataMember]
        public string PROJECT_NAME
        {
            get { return _pROJECT_NAME; }
            set
            {
                if (_pROJECT_NAME != value)
                {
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

        /// <summary>
        /// Recorded, not guarded, even though AUTHOR_ID is. Example: 'Ann' to 'Bea' on a tracked
        /// object that is neither Added nor Deleted passes 'Ann' to the tracker, stores 'Bea' and
        /// sets Modified without touching AUTHOR_ID.
        /// </summary>
        [DataMember]
        public string AUTHOR_NAME
        {
            get { return _aUTHOR_NAME; }
            set
            {
                if (_aUTHOR_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("AUTHOR_NAME", _aUTHOR_NAME);
                    _aUTHOR_NAME = value;
                    OnPropertyChanged("AUTHOR_NAME");
                }
            }
        }
        private string _aUTHOR_NAME;
    
        /// <summary>
        /// Recorded, not guarded, so the name can drift from EDITOR_ID. Nothing here keeps the two
        /// in step, and each setter only checks its own field.
        /// </summary>
        [DataMember]
        public string EDITOR_NAME
        {
            get { return _eDITOR_NAME; }
            set
            {
                if (_eDITOR_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("EDITOR_NAME", _eDITOR_NAME);
                    _eDITOR_NAME = value;
                    OnPropertyChanged("EDITOR_NAME");
                }
            }
        }
        private string _eDITOR_NAME;
    
        /// <summary>
        /// The attachment type name is guarded as a key. Renaming it on a tracked object that is
        /// not Added throws, even when ATTACHMENT_TYPE_ID is unchanged.
        /// </summary>
        [DataMember]
        public string ATTACHMENT_TYPE_NAME
        {
            get { return _aTTACHMENT_TYPE_NAME; }
            set
            {
                if (_aTTACHMENT_TYPE_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ATTACHMENT_TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _aTTACHMENT_TYPE_NAME = value;
                    OnPropertyChanged("ATTACHMENT_TYPE_NAME");
                }
            }
        }
        private string _aTTACHMENT_TYPE_NAME;
    
        /// <summary>
        /// The folder name is guarded as a key alongside PROJECT_ATTACHMENT_FOLDER_ID. Either one
        /// changed on a tracked object that is not Added throws on its own.
        /// </summary>
        [DataMember]
        public string PROJECT_ATTACHMENT_FOLDER_NAME
        {
            get { return _pROJECT_ATTACHMENT_FOLDER_NAME; }
            set
            {
                if (_pROJECT_ATTACHMENT_FOLDER_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PROJECT_ATTACHMENT_FOLDER_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ATTACHMENT_FOLDER_NAME = value;
                    OnPropertyChanged("PROJECT_ATTACHMENT_FOLDER_NAME");
                }
            }
        }
        private string _pROJECT_ATTACHMENT_FOLDER_NAME;
    
        /// <summary>
        /// Example: null to 'k1' reports null to RecordOriginalValue, stores 'k1' and raises
        /// CUST_31.
        /// </summary>
        [DataMember]
        public string CUST_31
        {
            get { return _cUST_31; }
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
    
        /// <summary>
        /// Writing the current value again, for example 'k2' over 'k2', does nothing at all.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Replacing 'K3' with 'k3' is a change under the case-sensitive comparison.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// '' to null is a change, and the tracker receives '' as the previous value.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// On an Added object, 'u' to 'w' records 'u', but the state stays Added.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// On a Deleted object the value still changes and is recorded, and the state stays
        /// Deleted.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Edits 'e' to 'f' to 'g' call the tracker twice, first with 'e' and then with 'f'.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The tracker is called even when ChangeTrackingEnabled is false.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// 'z' and ' z' differ, so a leading space makes this an edit.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// During deserialization the first assignment reports null, the field's initial value, as
        /// the original.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// No length, pattern or null check is made, and any string is accepted.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The event name is the exact property name, CUST_42.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Null over null returns at the comparison without touching the state.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Record, assign, notify: handlers see the new value after the tracker has been given the
        /// old one.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Example with the object neither Added nor Deleted: '7' to '8' records '7' and sets
        /// Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The setter contains no throw because the property is not key-guarded.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Re-setting an identical value makes no tracker call, so no further original is passed
        /// on.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Equal text in distinct string instances counts as unchanged.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A handler that writes back the value already stored stops at the equality test.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Changing 'h' to 'i' and back to 'h' leaves the state Modified, because nothing here
        /// resets it.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// 'j' to '' stores the empty string, not null, and records 'j'.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Editable after load, unlike key-guarded members such as PROJECT_NAME.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The ChangeTracker getter supplies a tracker even if the property was set to null.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// On an Added object, null to 'l' reports null and leaves the object Added.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Only CUST_55 is raised, and no other property is notified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Composed and decomposed forms of the same accented letter differ ordinally and count as
        /// a change.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// IsDeserializing is not checked, so this behaves the same during deserialization.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// With tracking disabled and the object neither Added nor Deleted, an edit still sets
        /// Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Numbers held as text compare as text, so '5' and '05' differ.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Has its own field, so editing it records and notifies only CUST_60.
        /// </summary>
        [DataMember]
        public string CUST_60
        {
            get { return _cUST_60; }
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
    
        /// <summary>
        /// Example: null to 'n61' hands null to RecordOriginalValue before the new text is stored.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Assigning 'same' over 'same' skips the tracker call, the state change and the event.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// 'Q' over 'q' is treated as an edit because the comparison is ordinal.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Null replacing '' is an edit, and '' is recorded.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// An Added object stays Added after 'o' becomes 'p'.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A Deleted object accepts 'r' to 's', records 'r' and stays Deleted.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Each distinct assignment makes its own tracker call, passing the value held just before
        /// it.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// RecordOriginalValue runs regardless of ChangeTrackingEnabled.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A trailing tab or space makes two values unequal, and nothing is trimmed.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The first deserialized value reports null as its original.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// No maximum length is enforced before storage.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Raises exactly 'CUST_72', so listeners that go by name must use that spelling.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Clearing a field that is already null is a no-op.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The tracker is given the old value before the field changes, and listeners see the new
        /// one.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// '10' to '11' on an object that is neither Added nor Deleted records '10' and sets
        /// Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Not key-guarded, so tracked objects may change it freely.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A repeated identical write passes nothing new to the tracker.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Value equality, not reference identity, decides whether anything happens.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A PropertyChanged handler that writes back the stored value stops here.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Reverting to an earlier value still counts as a change and leaves the object Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Setting '' over 'x81' records 'x81' and stores ''.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Can be edited after deserialization has enabled tracking.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// A null ChangeTracker is replaced with a new one through the getter before this call.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Null to 'a84' on an Added object records null, and the state stays Added.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The change notifies CUST_85 alone.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Strings that look the same but have different code points are different values here.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Behaves the same whether IsDeserializing is true or false.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// With tracking off, a change still moves an object that is neither Added nor Deleted to
        /// Modified.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Text compares as text, so '1.0' and '1' differ.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Independent field: no other custom slot is recorded or notified.
        /// </summary>
        [DataMember]
        public string CUST_90
        {
            get { return _cUST_90; }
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
    
        /// <summary>
        /// Example: 'b91' to 'c91' passes 'b91' as the original value.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// An identical reassignment returns before RecordOriginalValue is called.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// 'Yes' and 'yes' are different values.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Switching from null to '' is a change, with null recorded.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The Added state is kept through this edit.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The Deleted state is kept through this edit, yet the new value is stored.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Three distinct edits make three tracker calls.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// Disabled tracking does not skip the original-value call.
        /// </summary>
        [DataMember]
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
    
        /// <summary>
        /// The last custom slot. Like the others, it records the old value and notifies under its
        /// exact name.
        /// </summary>
        [DataMember]
        public string CUST_99
        {
            get { return _cUST_99; }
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

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Every primitive setter ends here after its field is written. The state is updated first
        /// and subscribers are notified second, so a handler that reads ChangeTracker.State already
        /// sees Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left alone, so a pending insert stays Added and a pending
            // delete stays Deleted even when recorded properties are edited afterwards. Any other
            // state becomes Modified. The getter also builds a tracker if none exists yet.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the private event is null, so only the state update happens.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Notifies under the given name without touching ChangeTracker.State. A change reported
        /// this way does not by itself mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must reach it through INotifyPropertyChanged. The
        /// accessors forward to the private _propertyChanged event that both notification methods
        /// raise.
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
        /// Backing delegate for the explicit event, null while nothing is subscribed, which is why
        /// both raisers test it first.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Null until the ChangeTracker getter creates a tracker or the setter assigns one. It is
        /// read only through ChangeTracker, which keeps the handler wiring consistent.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the object, so the tracker and its state travel with the data. Reading
        /// it never returns null.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read of the property builds a tracker, including the
                // reads made by every setter, so the object always has one when a setter runs.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here means a Deleted transition on a lazily created tracker also
                    // reaches HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the outgoing tracker stops it from calling back into this object
                // after it has been replaced. Without this, a shared or reused tracker would keep
                // clearing this object on Deleted.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted. The next read of ChangeTracker then builds a new tracker, and
                // nothing from the previous one carries over into it.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    // Each tracker assigned here, including one supplied by deserialization, is
                    // wired to this object's handler. A tracker created lazily by an earlier
                    // setter is detached by the step above.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Reacts only to a transition whose new state is Deleted and ignores every other state
        /// reported by the tracker.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On Deleted the object drops whatever ClearNavigationProperties clears. Here that
            // hook is empty, so the call has an effect only when an override supplies one.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. The setter is private, so
        /// only those two callbacks change it, and derived code can read it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before any member is assigned, so the flag is raised before
        /// the first setter runs.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag is raised here and lowered only in OnDeserializedMethod.
            IsDeserializing = true;
        }
    
        /// <summary>
        /// The serializer calls this after every member has been assigned, so tracking is switched
        /// on only once the whole object has been filled.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is lowered before tracking is enabled, so the flag is already false by the
            // time ChangeTrackingEnabled is set.
            IsDeserializing = false;
            // Reading ChangeTracker creates a tracker if none was deserialized. From here on,
            // guarded properties throw on change unless the state is Added, and recorded ones keep
            // reporting originals.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Called on a Deleted transition. The body is empty because this class declares no
        /// navigation properties, and a derived class can override it to release related objects.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }
}
