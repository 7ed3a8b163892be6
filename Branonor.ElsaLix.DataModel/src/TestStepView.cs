/*
 * Holds one row of test-step data as a serializable object whose property setters feed a
 * per-object change tracker and raise property-change notifications. Every setter compares the new
 * value with the stored one and does nothing when they are equal. Otherwise it either refuses the
 * change while tracking is enabled and the object is not in the Added state, or records the old
 * value with the tracker, and then stores the value and calls OnPropertyChanged. OnPropertyChanged
 * moves the tracker's state to Modified unless it is Added or Deleted, and then notifies
 * subscribers. Deserialization ends by enabling tracking, and the Artifact overrides derive the
 * object's identity from TestStepId.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    ///  A view that represents the columns in the TestStep table
    /// </summary>
    [DataContract(IsReference=true)]
    public class TestStepView: Artifact, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Guarded property: once change tracking is enabled, a different value can only be
        /// assigned while the tracker's state is Added, and in any other state the setter throws
        /// before touching the field. ArtifactToken and ArtifactId below are built from it, so
        /// changing it also changes the artifact identity.
        /// </summary>
        [DataMember]
        public int TestStepId
        {
            // A plain read of the field that never touches ChangeTracker, so reading any property
            // never creates a tracker.
            get { return _testStepId; }
            set
            {
                // Comparing first makes re-assigning the current value a no-op, even on a tracked
                // Unchanged object. With TestStepId 5, setting 5 neither throws nor raises
                // PropertyChanged, while setting 6 throws.
                if (_testStepId != value)
                {
                    // Reading ChangeTracker here creates a tracker on first access, so this check
                    // never sees a null tracker. With tracking disabled, the assignment goes
                    // through whatever the state is.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // Nothing has been written yet when this throws, so the field and the
                        // tracker state keep their previous values.
                        throw new InvalidOperationException("The property 'TestStepId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The assignment must come before OnPropertyChanged so that subscribers
                    // reading the property inside their handler see the new value.
                    _testStepId = value;
                    // Unlike the tracked properties further down, guarded setters pass nothing to
                    // RecordOriginalValue. Only the state change made in OnPropertyChanged marks
                    // the edit.
                    OnPropertyChanged("TestStepId");
                }
            }
        }
        /// <summary>
        /// Defaults to 0, so ArtifactToken reads "TS:0" for a step whose id has not been assigned.
        /// </summary>
        private int _testStepId;
    
        /// <summary>
        /// Same guard as TestStepId: while tracking is enabled, reassigning it to a different value
        /// is only accepted in the Added state.
        /// </summary>
        [DataMember]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                if (_testCaseId != value)
                {
                    // Example: a deserialized object has tracking enabled by OnDeserializedMethod.
                    // If its state is Unchanged, changing TestCaseId from 3 to 4 throws
                    // InvalidOperationException and TestCaseId stays 3.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestCaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseId = value;
                    // When tracking is on, the state here can only be Added, which
                    // OnPropertyChanged keeps as it is. When tracking is off, an Unchanged object
                    // still becomes Modified.
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        private int _testCaseId;
    
        /// <summary>
        /// Guarded in the same way. ExecutionStatusName further down follows the same rule, and
        /// nothing in this class keeps the two in step when one of them changes.
        /// </summary>
        [DataMember]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                // This is an int comparison, so setting 0 on a fresh object, whose field is
                // already 0, produces no notification and no state change.
                if (_executionStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ExecutionStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        /// <summary>
        /// Although it holds text, it uses the guarded setter pattern: on a tracked object outside
        /// the Added state, any edit to it throws.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                // String inequality compares contents, not references, so assigning an equal
                // string built elsewhere is ignored. Null and an empty string count as different,
                // so switching between them does reach the guard.
                if (_description != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Description' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// Starts as null, so the first non-null assignment counts as a change and is subject to
        /// the guard.
        /// </summary>
        private string _description;
    
        /// <summary>
        /// Tracked rather than guarded: it can be changed in any state, and each change first hands
        /// the previous value to the tracker. Null is an accepted value.
        /// </summary>
        [DataMember]
        public Nullable<int> LinkedTestCaseId
        {
            get { return _linkedTestCaseId; }
            set
            {
                // This is a lifted comparison on Nullable<int>: null against null is equal and
                // skipped, while null against 7 is unequal. Clearing a link from 7 to null
                // therefore records 7 as the original value.
                if (_linkedTestCaseId != value)
                {
                    // This must run before the field is overwritten; swapping the two lines would
                    // hand the tracker the new value instead of the old one. It is called whatever
                    // ChangeTrackingEnabled is, so what gets kept while tracking is off is left to
                    // ObjectChangeTracker.
                    ChangeTracker.RecordOriginalValue("LinkedTestCaseId", _linkedTestCaseId);
                    _linkedTestCaseId = value;
                    // Marks the object Modified unless it is Added or Deleted. A Deleted object
                    // keeps its state, although the original value above was still recorded.
                    OnPropertyChanged("LinkedTestCaseId");
                }
            }
        }
        /// <summary>
        /// Starts as null on a new object.
        /// </summary>
        private Nullable<int> _linkedTestCaseId;
    
        /// <summary>
        /// Guarded int. A tracked object that is not Added cannot be reordered by assigning a new
        /// Position, because the assignment throws.
        /// </summary>
        [DataMember]
        public int Position
        {
            get { return _position; }
            set
            {
                // Example: in state Added, changing Position from 2 to 3 succeeds and the state
                // stays Added. The same assignment in state Modified with tracking on throws.
                if (_position != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Position' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }
        private int _position;
    
        /// <summary>
        /// Tracked string: edits are allowed in every state, and the previous text, possibly null,
        /// is passed to RecordOriginalValue before it is replaced.
        /// </summary>
        [DataMember]
        public string ExpectedResult
        {
            get { return _expectedResult; }
            set
            {
                if (_expectedResult != value)
                {
                    // This is reached only when the value really changes, so assigning identical
                    // text again never reaches the tracker.
                    ChangeTracker.RecordOriginalValue("ExpectedResult", _expectedResult);
                    _expectedResult = value;
                    OnPropertyChanged("ExpectedResult");
                }
            }
        }
        private string _expectedResult;
    
        /// <summary>
        /// Same pattern as ExpectedResult: the value is change-checked, the original value is
        /// recorded, and then the new value is stored and announced.
        /// </summary>
        [DataMember]
        public string SampleData
        {
            get { return _sampleData; }
            set
            {
                if (_sampleData != value)
                {
                    ChangeTracker.RecordOriginalValue("SampleData", _sampleData);
                    _sampleData = value;
                    OnPropertyChanged("SampleData");
                }
            }
        }
        private string _sampleData;
    
        /// <summary>
        /// Guarded bool. On a tracked object that is not Added, flipping it between true and false
        /// throws just as an id change does.
        /// </summary>
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                // Only a real flip passes this test; setting true on a field that is already true
                // does nothing.
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsAttachments' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        private bool _isAttachments;
    
        /// <summary>
        /// Guarded DateTime. A value that was never assigned holds DateTime.MinValue, the default
        /// for the type.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set
            {
                // DateTime inequality compares ticks only. Two values at the same instant but with
                // a different Kind are treated as equal, and the assignment is skipped.
                if (_lastUpdateDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'LastUpdateDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// A guarded bool held as data, separate from ObjectState.Deleted on the tracker. Setting
        /// it goes through OnPropertyChanged like any other property, so it can mark the object
        /// Modified but never Deleted, and it does not trigger HandleObjectStateChanging.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsDeleted' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        /// <summary>
        /// A guarded DateTime, compared by ticks like LastUpdateDate. On a tracked object outside
        /// the Added state, it cannot be refreshed through this setter.
        /// </summary>
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ConcurrencyDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private System.DateTime _concurrencyDate;
    
        /// <summary>
        /// Guarded string. A tracked object that is not Added rejects a new name even when
        /// ExecutionStatusId stays the same.
        /// </summary>
        [DataMember]
        public string ExecutionStatusName
        {
            get { return _executionStatusName; }
            set
            {
                if (_executionStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ExecutionStatusName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }
        private string _executionStatusName;
    
        /// <summary>
        /// A tracked string with the same prefix as LinkedTestCaseId. Each property records its own
        /// original value, so changing one leaves the other untouched.
        /// </summary>
        [DataMember]
        public string LinkedTestCaseName
        {
            get { return _linkedTestCaseName; }
            set
            {
                if (_linkedTestCaseName != value)
                {
                    // Example: changing the name from null to some text records null as the
                    // original value. The setter then stores the text and marks the object
                    // Modified unless it is Added or Deleted.
                    ChangeTracker.RecordOriginalValue("LinkedTestCaseName", _linkedTestCaseName);
                    _linkedTestCaseName = value;
                    OnPropertyChanged("LinkedTestCaseName");
                }
            }
        }
        private string _linkedTestCaseName;
    
        /// <summary>
        /// First of 99 numbered free-text slots, Custom_01 to Custom_99, each with the tracked
        /// pattern. A different value causes the old value to be recorded under the slot's exact
        /// property name, after which the new value is stored and PropertyChanged is raised with
        /// that same name.
        /// </summary>
        [DataMember]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
                if (_custom_01 != value)
                {
                    // The literal passed here and to OnPropertyChanged must match the property
                    // name, or the original value and the notification would be attributed to
                    // another slot.
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
        private string _custom_01;
    
        [DataMember]
        public string Custom_02
        {
            get { return _custom_02; }
            set
            {
                if (_custom_02 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_02", _custom_02);
                    _custom_02 = value;
                    OnPropertyChanged("Custom_02");
                }
            }
        }
        private string _custom_02;
    
        /// <summary>
        /// Setting null on a slot that already holds null is skipped, but setting an empty string
        /// on a null slot counts as a change and is recorded.
        /// </summary>
        [DataMember]
        public string Custom_03
        {
            get { return _custom_03; }
            set
            {
                if (_custom_03 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_03", _custom_03);
                    _custom_03 = value;
                    OnPropertyChanged("Custom_03");
                }
            }
        }
        private string _custom_03;
    
        [DataMember]
        public string Custom_04
        {
            get { return _custom_04; }
            set
            {
                if (_custom_04 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_04", _custom_04);
                    _custom_04 = value;
                    OnPropertyChanged("Custom_04");
                }
            }
        }
        private string _custom_04;
    
        /// <summary>
        /// Editing this slot on a Deleted object is still allowed; the original value is recorded
        /// and the state stays Deleted.
        /// </summary>
        [DataMember]
        public string Custom_05
        {
            get { return _custom_05; }
            set
            {
                if (_custom_05 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_05", _custom_05);
                    _custom_05 = value;
                    OnPropertyChanged("Custom_05");
                }
            }
        }
        private string _custom_05;
    
        [DataMember]
        public string Custom_06
        {
            get { return _custom_06; }
            set
            {
                if (_custom_06 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_06", _custom_06);
                    _custom_06 = value;
                    OnPropertyChanged("Custom_06");
                }
            }
        }
        private string _custom_06;
    
        /// <summary>
        /// On an Added object, the edit records the old value yet leaves the state at Added.
        /// </summary>
        [DataMember]
        public string Custom_07
        {
            get { return _custom_07; }
            set
            {
                if (_custom_07 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_07", _custom_07);
                    _custom_07 = value;
                    OnPropertyChanged("Custom_07");
                }
            }
        }
        private string _custom_07;
    
        [DataMember]
        public string Custom_08
        {
            get { return _custom_08; }
            set
            {
                if (_custom_08 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_08", _custom_08);
                    _custom_08 = value;
                    OnPropertyChanged("Custom_08");
                }
            }
        }
        private string _custom_08;
    
        /// <summary>
        /// Listeners only receive the change event through an INotifyPropertyChanged reference,
        /// because the event is implemented explicitly further down.
        /// </summary>
        [DataMember]
        public string Custom_09
        {
            get { return _custom_09; }
            set
            {
                if (_custom_09 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_09", _custom_09);
                    _custom_09 = value;
                    OnPropertyChanged("Custom_09");
                }
            }
        }
        private string _custom_09;
    
        [DataMember]
        public string Custom_10
        {
            get { return _custom_10; }
            set
            {
                if (_custom_10 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_10", _custom_10);
                    _custom_10 = value;
                    OnPropertyChanged("Custom_10");
                }
            }
        }
        private string _custom_10;
    
        /// <summary>
        /// The getter returns the field directly, so a slot that was never written reads as null,
        /// not as an empty string.
        /// </summary>
        [DataMember]
        public string Custom_11
        {
            get { return _custom_11; }
            set
            {
                if (_custom_11 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_11", _custom_11);
                    _custom_11 = value;
                    OnPropertyChanged("Custom_11");
                }
            }
        }
        private string _custom_11;
    
        [DataMember]
        public string Custom_12
        {
            get { return _custom_12; }
            set
            {
                if (_custom_12 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_12", _custom_12);
                    _custom_12 = value;
                    OnPropertyChanged("Custom_12");
                }
            }
        }
        private string _custom_12;
    
        /// <summary>
        /// Two assignments in a row, A and then B, reach RecordOriginalValue twice: first with the
        /// prior value and then with A. Which of them the tracker keeps is decided inside
        /// ObjectChangeTracker.
        /// </summary>
        [DataMember]
        public string Custom_13
        {
            get { return _custom_13; }
            set
            {
                if (_custom_13 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_13", _custom_13);
                    _custom_13 = value;
                    OnPropertyChanged("Custom_13");
                }
            }
        }
        private string _custom_13;
    
        [DataMember]
        public string Custom_14
        {
            get { return _custom_14; }
            set
            {
                if (_custom_14 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_14", _custom_14);
                    _custom_14 = value;
                    OnPropertyChanged("Custom_14");
                }
            }
        }
        private string _custom_14;
    
        /// <summary>
        /// The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" counts as a
        /// change and is recorded.
        /// </summary>
        [DataMember]
        public string Custom_15
        {
            get { return _custom_15; }
            set
            {
                if (_custom_15 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_15", _custom_15);
                    _custom_15 = value;
                    OnPropertyChanged("Custom_15");
                }
            }
        }
        private string _custom_15;
    
        [DataMember]
        public string Custom_16
        {
            get { return _custom_16; }
            set
            {
                if (_custom_16 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_16", _custom_16);
                    _custom_16 = value;
                    OnPropertyChanged("Custom_16");
                }
            }
        }
        private string _custom_16;
    
        /// <summary>
        /// An assignment touches ChangeTracker, so setting any slot on an object without a tracker
        /// creates one and subscribes HandleObjectStateChanging to it.
        /// </summary>
        [DataMember]
        public string Custom_17
        {
            get { return _custom_17; }
            set
            {
                if (_custom_17 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_17", _custom_17);
                    _custom_17 = value;
                    OnPropertyChanged("Custom_17");
                }
            }
        }
        private string _custom_17;
    
        [DataMember]
        public string Custom_18
        {
            get { return _custom_18; }
            set
            {
                if (_custom_18 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_18", _custom_18);
                    _custom_18 = value;
                    OnPropertyChanged("Custom_18");
                }
            }
        }
        private string _custom_18;
    
        /// <summary>
        /// No length or content check is applied, so any string, including null, is stored exactly
        /// as given.
        /// </summary>
        [DataMember]
        public string Custom_19
        {
            get { return _custom_19; }
            set
            {
                if (_custom_19 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_19", _custom_19);
                    _custom_19 = value;
                    OnPropertyChanged("Custom_19");
                }
            }
        }
        private string _custom_19;
    
        [DataMember]
        public string Custom_20
        {
            get { return _custom_20; }
            set
            {
                if (_custom_20 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_20", _custom_20);
                    _custom_20 = value;
                    OnPropertyChanged("Custom_20");
                }
            }
        }
        private string _custom_20;
    
        /// <summary>
        /// Unlike the guarded properties, this setter never throws because of the tracker state, so
        /// it can still be edited after deserialization has turned tracking on.
        /// </summary>
        [DataMember]
        public string Custom_21
        {
            get { return _custom_21; }
            set
            {
                if (_custom_21 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_21", _custom_21);
                    _custom_21 = value;
                    OnPropertyChanged("Custom_21");
                }
            }
        }
        private string _custom_21;
    
        [DataMember]
        public string Custom_22
        {
            get { return _custom_22; }
            set
            {
                if (_custom_22 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_22", _custom_22);
                    _custom_22 = value;
                    OnPropertyChanged("Custom_22");
                }
            }
        }
        private string _custom_22;
    
        /// <summary>
        /// Each accepted change raises exactly one PropertyChanged event, named "Custom_23".
        /// </summary>
        [DataMember]
        public string Custom_23
        {
            get { return _custom_23; }
            set
            {
                if (_custom_23 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_23", _custom_23);
                    _custom_23 = value;
                    OnPropertyChanged("Custom_23");
                }
            }
        }
        private string _custom_23;
    
        [DataMember]
        public string Custom_24
        {
            get { return _custom_24; }
            set
            {
                if (_custom_24 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_24", _custom_24);
                    _custom_24 = value;
                    OnPropertyChanged("Custom_24");
                }
            }
        }
        private string _custom_24;
    
        [DataMember]
        public string Custom_25
        {
            get { return _custom_25; }
            set
            {
                if (_custom_25 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_25", _custom_25);
                    _custom_25 = value;
                    OnPropertyChanged("Custom_25");
                }
            }
        }
        private string _custom_25;
    
        [DataMember]
        public string Custom_26
        {
            get { return _custom_26; }
            set
            {
                if (_custom_26 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_26", _custom_26);
                    _custom_26 = value;
                    OnPropertyChanged("Custom_26");
                }
            }
        }
        private string _custom_26;
    
        /// <summary>
        /// If a PropertyChanged handler throws, the exception leaves this setter after the field
        /// and the tracker state have already been updated.
        /// </summary>
        [DataMember]
        public string Custom_27
        {
            get { return _custom_27; }
            set
            {
                if (_custom_27 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_27", _custom_27);
                    _custom_27 = value;
                    OnPropertyChanged("Custom_27");
                }
            }
        }
        private string _custom_27;
    
        [DataMember]
        public string Custom_28
        {
            get { return _custom_28; }
            set
            {
                if (_custom_28 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_28", _custom_28);
                    _custom_28 = value;
                    OnPropertyChanged("Custom_28");
                }
            }
        }
        private string _custom_28;
    
        /// <summary>
        /// Trailing whitespace counts: "x" and "x " are unequal, so switching between them is
        /// recorded as a change.
        /// </summary>
        [DataMember]
        public string Custom_29
        {
            get { return _custom_29; }
            set
            {
                if (_custom_29 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_29", _custom_29);
                    _custom_29 = value;
                    OnPropertyChanged("Custom_29");
                }
            }
        }
        private string _custom_29;
    
        /// <summary>
        /// The last slot before IsLinkedTestCaseDeleted and Precondition. The numbered slots resume
        /// at Custom_31 after those two properties.
        /// </summary>
        [DataMember]
        public string Custom_30
        {
            get { return _custom_30; }
            set
            {
                if (_custom_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_30", _custom_30);
                    _custom_30 = value;
                    OnPropertyChanged("Custom_30");
                }
            }
        }
        private string _custom_30;
    
        /// <summary>
        /// A tracked nullable bool with three distinct values: null, false and true. Moving between
        /// any two of them counts as a change, so going from null to false records null as the
        /// original value.
        /// </summary>
        [DataMember]
        public Nullable<bool> IsLinkedTestCaseDeleted
        {
            get { return _isLinkedTestCaseDeleted; }
            set
            {
                if (_isLinkedTestCaseDeleted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsLinkedTestCaseDeleted", _isLinkedTestCaseDeleted);
                    _isLinkedTestCaseDeleted = value;
                    OnPropertyChanged("IsLinkedTestCaseDeleted");
                }
            }
        }
        private Nullable<bool> _isLinkedTestCaseDeleted;
    
        /// <summary>
        /// A tracked string placed among the custom slots. It follows the same record-then-store
        /// order and can be edited in any tracker state.
        /// </summary>
        [DataMember]
        public string Precondition
        {
            get { return _precondition; }
            set
            {
                if (_precondition != value)
                {
                    ChangeTracker.RecordOriginalValue("Precondition", _precondition);
                    _precondition = value;
                    OnPropertyChanged("Precondition");
                }
            }
        }
        private string _precondition;
    
        /// <summary>
        /// Resumes the numbered slots; Custom_31 to Custom_99 behave exactly as Custom_01 to
        /// Custom_30 do.
        /// </summary>
        [DataMember]
        public string Custom_31
        {
            get { return _custom_31; }
            set
            {
                if (_custom_31 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_31", _custom_31);
                    _custom_31 = value;
                    OnPropertyChanged("Custom_31");
                }
            }
        }
        private string _custom_31;
    
        [DataMember]
        public string Custom_32
        {
            get { return _custom_32; }
            set
            {
                if (_custom_32 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_32", _custom_32);
                    _custom_32 = value;
                    OnPropertyChanged("Custom_32");
                }
            }
        }
        private string _custom_32;
    
        [DataMember]
        public string Custom_33
        {
            get { return _custom_33; }
            set
            {
                if (_custom_33 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_33", _custom_33);
                    _custom_33 = value;
                    OnPropertyChanged("Custom_33");
                }
            }
        }
        private string _custom_33;
    
        [DataMember]
        public string Custom_34
        {
            get { return _custom_34; }
            set
            {
                if (_custom_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_34", _custom_34);
                    _custom_34 = value;
                    OnPropertyChanged("Custom_34");
                }
            }
        }
        private string _custom_34;
    
        /// <summary>
        /// A PropertyChanged handler that assigns the same value back returns at the inequality
        /// test, so it cannot start a notification loop.
        /// </summary>
        [DataMember]
        public string Custom_35
        {
            get { return _custom_35; }
            set
            {
                if (_custom_35 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_35", _custom_35);
                    _custom_35 = value;
                    OnPropertyChanged("Custom_35");
                }
            }
        }
        private string _custom_35;
    
        [DataMember]
        public string Custom_36
        {
            get { return _custom_36; }
            set
            {
                if (_custom_36 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_36", _custom_36);
                    _custom_36 = value;
                    OnPropertyChanged("Custom_36");
                }
            }
        }
        private string _custom_36;
    
        [DataMember]
        public string Custom_37
        {
            get { return _custom_37; }
            set
            {
                if (_custom_37 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_37", _custom_37);
                    _custom_37 = value;
                    OnPropertyChanged("Custom_37");
                }
            }
        }
        private string _custom_37;
    
        [DataMember]
        public string Custom_38
        {
            get { return _custom_38; }
            set
            {
                if (_custom_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_38", _custom_38);
                    _custom_38 = value;
                    OnPropertyChanged("Custom_38");
                }
            }
        }
        private string _custom_38;
    
        /// <summary>
        /// RecordOriginalValue is called even while ChangeTrackingEnabled is false, since this
        /// setter never looks at that flag.
        /// </summary>
        [DataMember]
        public string Custom_39
        {
            get { return _custom_39; }
            set
            {
                if (_custom_39 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_39", _custom_39);
                    _custom_39 = value;
                    OnPropertyChanged("Custom_39");
                }
            }
        }
        private string _custom_39;
    
        [DataMember]
        public string Custom_40
        {
            get { return _custom_40; }
            set
            {
                if (_custom_40 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_40", _custom_40);
                    _custom_40 = value;
                    OnPropertyChanged("Custom_40");
                }
            }
        }
        private string _custom_40;
    
        [DataMember]
        public string Custom_41
        {
            get { return _custom_41; }
            set
            {
                if (_custom_41 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_41", _custom_41);
                    _custom_41 = value;
                    OnPropertyChanged("Custom_41");
                }
            }
        }
        private string _custom_41;
    
        [DataMember]
        public string Custom_42
        {
            get { return _custom_42; }
            set
            {
                if (_custom_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_42", _custom_42);
                    _custom_42 = value;
                    OnPropertyChanged("Custom_42");
                }
            }
        }
        private string _custom_42;
    
        /// <summary>
        /// On an Unchanged object, the first edit to this slot moves the state to Modified; later
        /// edits leave it at Modified.
        /// </summary>
        [DataMember]
        public string Custom_43
        {
            get { return _custom_43; }
            set
            {
                if (_custom_43 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_43", _custom_43);
                    _custom_43 = value;
                    OnPropertyChanged("Custom_43");
                }
            }
        }
        private string _custom_43;
    
        [DataMember]
        public string Custom_44
        {
            get { return _custom_44; }
            set
            {
                if (_custom_44 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_44", _custom_44);
                    _custom_44 = value;
                    OnPropertyChanged("Custom_44");
                }
            }
        }
        private string _custom_44;
    
        [DataMember]
        public string Custom_45
        {
            get { return _custom_45; }
            set
            {
                if (_custom_45 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_45", _custom_45);
                    _custom_45 = value;
                    OnPropertyChanged("Custom_45");
                }
            }
        }
        private string _custom_45;
    
        [DataMember]
        public string Custom_46
        {
            get { return _custom_46; }
            set
            {
                if (_custom_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_46", _custom_46);
                    _custom_46 = value;
                    OnPropertyChanged("Custom_46");
                }
            }
        }
        private string _custom_46;
    
        /// <summary>
        /// Assigning a different value and then the earlier one again raises two events and makes
        /// two RecordOriginalValue calls; the setter keeps no history of its own.
        /// </summary>
        [DataMember]
        public string Custom_47
        {
            get { return _custom_47; }
            set
            {
                if (_custom_47 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_47", _custom_47);
                    _custom_47 = value;
                    OnPropertyChanged("Custom_47");
                }
            }
        }
        private string _custom_47;
    
        [DataMember]
        public string Custom_48
        {
            get { return _custom_48; }
            set
            {
                if (_custom_48 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_48", _custom_48);
                    _custom_48 = value;
                    OnPropertyChanged("Custom_48");
                }
            }
        }
        private string _custom_48;
    
        [DataMember]
        public string Custom_49
        {
            get { return _custom_49; }
            set
            {
                if (_custom_49 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_49", _custom_49);
                    _custom_49 = value;
                    OnPropertyChanged("Custom_49");
                }
            }
        }
        private string _custom_49;
    
        [DataMember]
        public string Custom_50
        {
            get { return _custom_50; }
            set
            {
                if (_custom_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_50", _custom_50);
                    _custom_50 = value;
                    OnPropertyChanged("Custom_50");
                }
            }
        }
        private string _custom_50;
    
        /// <summary>
        /// Because the state check happens after the field is stored, a listener reading
        /// ChangeTracker.State in its handler already sees Modified for an object that was
        /// Unchanged.
        /// </summary>
        [DataMember]
        public string Custom_51
        {
            get { return _custom_51; }
            set
            {
                if (_custom_51 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_51", _custom_51);
                    _custom_51 = value;
                    OnPropertyChanged("Custom_51");
                }
            }
        }
        private string _custom_51;
    
        [DataMember]
        public string Custom_52
        {
            get { return _custom_52; }
            set
            {
                if (_custom_52 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_52", _custom_52);
                    _custom_52 = value;
                    OnPropertyChanged("Custom_52");
                }
            }
        }
        private string _custom_52;
    
        [DataMember]
        public string Custom_53
        {
            get { return _custom_53; }
            set
            {
                if (_custom_53 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_53", _custom_53);
                    _custom_53 = value;
                    OnPropertyChanged("Custom_53");
                }
            }
        }
        private string _custom_53;
    
        [DataMember]
        public string Custom_54
        {
            get { return _custom_54; }
            set
            {
                if (_custom_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_54", _custom_54);
                    _custom_54 = value;
                    OnPropertyChanged("Custom_54");
                }
            }
        }
        private string _custom_54;
    
        /// <summary>
        /// The property name string is repeated in three places in this property: the
        /// RecordOriginalValue call, the OnPropertyChanged call and the member name. All three must
        /// agree.
        /// </summary>
        [DataMember]
        public string Custom_55
        {
            get { return _custom_55; }
            set
            {
                if (_custom_55 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_55", _custom_55);
                    _custom_55 = value;
                    OnPropertyChanged("Custom_55");
                }
            }
        }
        private string _custom_55;
    
        [DataMember]
        public string Custom_56
        {
            get { return _custom_56; }
            set
            {
                if (_custom_56 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_56", _custom_56);
                    _custom_56 = value;
                    OnPropertyChanged("Custom_56");
                }
            }
        }
        private string _custom_56;
    
        [DataMember]
        public string Custom_57
        {
            get { return _custom_57; }
            set
            {
                if (_custom_57 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_57", _custom_57);
                    _custom_57 = value;
                    OnPropertyChanged("Custom_57");
                }
            }
        }
        private string _custom_57;
    
        [DataMember]
        public string Custom_58
        {
            get { return _custom_58; }
            set
            {
                if (_custom_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_58", _custom_58);
                    _custom_58 = value;
                    OnPropertyChanged("Custom_58");
                }
            }
        }
        private string _custom_58;
    
        /// <summary>
        /// Null is a legal assignment. Clearing the slot from "abc" to null records "abc" as the
        /// original value and announces "Custom_59".
        /// </summary>
        [DataMember]
        public string Custom_59
        {
            get { return _custom_59; }
            set
            {
                if (_custom_59 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_59", _custom_59);
                    _custom_59 = value;
                    OnPropertyChanged("Custom_59");
                }
            }
        }
        private string _custom_59;
    
        [DataMember]
        public string Custom_60
        {
            get { return _custom_60; }
            set
            {
                if (_custom_60 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_60", _custom_60);
                    _custom_60 = value;
                    OnPropertyChanged("Custom_60");
                }
            }
        }
        private string _custom_60;
    
        [DataMember]
        public string Custom_61
        {
            get { return _custom_61; }
            set
            {
                if (_custom_61 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_61", _custom_61);
                    _custom_61 = value;
                    OnPropertyChanged("Custom_61");
                }
            }
        }
        private string _custom_61;
    
        [DataMember]
        public string Custom_62
        {
            get { return _custom_62; }
            set
            {
                if (_custom_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_62", _custom_62);
                    _custom_62 = value;
                    OnPropertyChanged("Custom_62");
                }
            }
        }
        private string _custom_62;
    
        /// <summary>
        /// Marked [DataMember] like every slot, so its value is part of the serialized payload
        /// whether or not it has ever been set.
        /// </summary>
        [DataMember]
        public string Custom_63
        {
            get { return _custom_63; }
            set
            {
                if (_custom_63 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_63", _custom_63);
                    _custom_63 = value;
                    OnPropertyChanged("Custom_63");
                }
            }
        }
        private string _custom_63;
    
        [DataMember]
        public string Custom_64
        {
            get { return _custom_64; }
            set
            {
                if (_custom_64 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_64", _custom_64);
                    _custom_64 = value;
                    OnPropertyChanged("Custom_64");
                }
            }
        }
        private string _custom_64;
    
        [DataMember]
        public string Custom_65
        {
            get { return _custom_65; }
            set
            {
                if (_custom_65 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_65", _custom_65);
                    _custom_65 = value;
                    OnPropertyChanged("Custom_65");
                }
            }
        }
        private string _custom_65;
    
        [DataMember]
        public string Custom_66
        {
            get { return _custom_66; }
            set
            {
                if (_custom_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_66", _custom_66);
                    _custom_66 = value;
                    OnPropertyChanged("Custom_66");
                }
            }
        }
        private string _custom_66;
    
        /// <summary>
        /// Setting this slot after the tracker has been replaced through ChangeTracker's setter
        /// records the value on the new tracker, since every call reads the property afresh.
        /// </summary>
        [DataMember]
        public string Custom_67
        {
            get { return _custom_67; }
            set
            {
                if (_custom_67 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_67", _custom_67);
                    _custom_67 = value;
                    OnPropertyChanged("Custom_67");
                }
            }
        }
        private string _custom_67;
    
        [DataMember]
        public string Custom_68
        {
            get { return _custom_68; }
            set
            {
                if (_custom_68 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_68", _custom_68);
                    _custom_68 = value;
                    OnPropertyChanged("Custom_68");
                }
            }
        }
        private string _custom_68;
    
        [DataMember]
        public string Custom_69
        {
            get { return _custom_69; }
            set
            {
                if (_custom_69 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_69", _custom_69);
                    _custom_69 = value;
                    OnPropertyChanged("Custom_69");
                }
            }
        }
        private string _custom_69;
    
        [DataMember]
        public string Custom_70
        {
            get { return _custom_70; }
            set
            {
                if (_custom_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_70", _custom_70);
                    _custom_70 = value;
                    OnPropertyChanged("Custom_70");
                }
            }
        }
        private string _custom_70;
    
        /// <summary>
        /// No side effects beyond the tracker call, the field store and the notification; other
        /// slots and the guarded properties are left untouched.
        /// </summary>
        [DataMember]
        public string Custom_71
        {
            get { return _custom_71; }
            set
            {
                if (_custom_71 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_71", _custom_71);
                    _custom_71 = value;
                    OnPropertyChanged("Custom_71");
                }
            }
        }
        private string _custom_71;
    
        [DataMember]
        public string Custom_72
        {
            get { return _custom_72; }
            set
            {
                if (_custom_72 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_72", _custom_72);
                    _custom_72 = value;
                    OnPropertyChanged("Custom_72");
                }
            }
        }
        private string _custom_72;
    
        [DataMember]
        public string Custom_73
        {
            get { return _custom_73; }
            set
            {
                if (_custom_73 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_73", _custom_73);
                    _custom_73 = value;
                    OnPropertyChanged("Custom_73");
                }
            }
        }
        private string _custom_73;
    
        [DataMember]
        public string Custom_74
        {
            get { return _custom_74; }
            set
            {
                if (_custom_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_74", _custom_74);
                    _custom_74 = value;
                    OnPropertyChanged("Custom_74");
                }
            }
        }
        private string _custom_74;
    
        /// <summary>
        /// During deserialization, values restored through this setter also reach
        /// RecordOriginalValue and OnPropertyChanged, because the setter does not check
        /// IsDeserializing.
        /// </summary>
        [DataMember]
        public string Custom_75
        {
            get { return _custom_75; }
            set
            {
                if (_custom_75 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_75", _custom_75);
                    _custom_75 = value;
                    OnPropertyChanged("Custom_75");
                }
            }
        }
        private string _custom_75;
    
        [DataMember]
        public string Custom_76
        {
            get { return _custom_76; }
            set
            {
                if (_custom_76 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_76", _custom_76);
                    _custom_76 = value;
                    OnPropertyChanged("Custom_76");
                }
            }
        }
        private string _custom_76;
    
        [DataMember]
        public string Custom_77
        {
            get { return _custom_77; }
            set
            {
                if (_custom_77 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_77", _custom_77);
                    _custom_77 = value;
                    OnPropertyChanged("Custom_77");
                }
            }
        }
        private string _custom_77;
    
        [DataMember]
        public string Custom_78
        {
            get { return _custom_78; }
            set
            {
                if (_custom_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_78", _custom_78);
                    _custom_78 = value;
                    OnPropertyChanged("Custom_78");
                }
            }
        }
        private string _custom_78;
    
        /// <summary>
        /// Comparing strings with != never throws on null, so a null slot can be compared with any
        /// value without a guard.
        /// </summary>
        [DataMember]
        public string Custom_79
        {
            get { return _custom_79; }
            set
            {
                if (_custom_79 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_79", _custom_79);
                    _custom_79 = value;
                    OnPropertyChanged("Custom_79");
                }
            }
        }
        private string _custom_79;
    
        [DataMember]
        public string Custom_80
        {
            get { return _custom_80; }
            set
            {
                if (_custom_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_80", _custom_80);
                    _custom_80 = value;
                    OnPropertyChanged("Custom_80");
                }
            }
        }
        private string _custom_80;
    
        [DataMember]
        public string Custom_81
        {
            get { return _custom_81; }
            set
            {
                if (_custom_81 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_81", _custom_81);
                    _custom_81 = value;
                    OnPropertyChanged("Custom_81");
                }
            }
        }
        private string _custom_81;
    
        [DataMember]
        public string Custom_82
        {
            get { return _custom_82; }
            set
            {
                if (_custom_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_82", _custom_82);
                    _custom_82 = value;
                    OnPropertyChanged("Custom_82");
                }
            }
        }
        private string _custom_82;
    
        /// <summary>
        /// With no subscribers, the edit still updates the field and the tracker; only the event
        /// step is skipped.
        /// </summary>
        [DataMember]
        public string Custom_83
        {
            get { return _custom_83; }
            set
            {
                if (_custom_83 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_83", _custom_83);
                    _custom_83 = value;
                    OnPropertyChanged("Custom_83");
                }
            }
        }
        private string _custom_83;
    
        [DataMember]
        public string Custom_84
        {
            get { return _custom_84; }
            set
            {
                if (_custom_84 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_84", _custom_84);
                    _custom_84 = value;
                    OnPropertyChanged("Custom_84");
                }
            }
        }
        private string _custom_84;
    
        [DataMember]
        public string Custom_85
        {
            get { return _custom_85; }
            set
            {
                if (_custom_85 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_85", _custom_85);
                    _custom_85 = value;
                    OnPropertyChanged("Custom_85");
                }
            }
        }
        private string _custom_85;
    
        [DataMember]
        public string Custom_86
        {
            get { return _custom_86; }
            set
            {
                if (_custom_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_86", _custom_86);
                    _custom_86 = value;
                    OnPropertyChanged("Custom_86");
                }
            }
        }
        private string _custom_86;
    
        /// <summary>
        /// An edit on a Modified object leaves the state as Modified but still passes the pre-edit
        /// value to RecordOriginalValue.
        /// </summary>
        [DataMember]
        public string Custom_87
        {
            get { return _custom_87; }
            set
            {
                if (_custom_87 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_87", _custom_87);
                    _custom_87 = value;
                    OnPropertyChanged("Custom_87");
                }
            }
        }
        private string _custom_87;
    
        [DataMember]
        public string Custom_88
        {
            get { return _custom_88; }
            set
            {
                if (_custom_88 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_88", _custom_88);
                    _custom_88 = value;
                    OnPropertyChanged("Custom_88");
                }
            }
        }
        private string _custom_88;
    
        [DataMember]
        public string Custom_89
        {
            get { return _custom_89; }
            set
            {
                if (_custom_89 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_89", _custom_89);
                    _custom_89 = value;
                    OnPropertyChanged("Custom_89");
                }
            }
        }
        private string _custom_89;
    
        [DataMember]
        public string Custom_90
        {
            get { return _custom_90; }
            set
            {
                if (_custom_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_90", _custom_90);
                    _custom_90 = value;
                    OnPropertyChanged("Custom_90");
                }
            }
        }
        private string _custom_90;
    
        /// <summary>
        /// The same pattern as every other slot; treat a change to this setter's order of steps as
        /// a change to all 99.
        /// </summary>
        [DataMember]
        public string Custom_91
        {
            get { return _custom_91; }
            set
            {
                if (_custom_91 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_91", _custom_91);
                    _custom_91 = value;
                    OnPropertyChanged("Custom_91");
                }
            }
        }
        private string _custom_91;
    
        [DataMember]
        public string Custom_92
        {
            get { return _custom_92; }
            set
            {
                if (_custom_92 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_92", _custom_92);
                    _custom_92 = value;
                    OnPropertyChanged("Custom_92");
                }
            }
        }
        private string _custom_92;
    
        [DataMember]
        public string Custom_93
        {
            get { return _custom_93; }
            set
            {
                if (_custom_93 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_93", _custom_93);
                    _custom_93 = value;
                    OnPropertyChanged("Custom_93");
                }
            }
        }
        private string _custom_93;
    
        [DataMember]
        public string Custom_94
        {
            get { return _custom_94; }
            set
            {
                if (_custom_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_94", _custom_94);
                    _custom_94 = value;
                    OnPropertyChanged("Custom_94");
                }
            }
        }
        private string _custom_94;
    
        /// <summary>
        /// An empty string assigned over an empty string is skipped, because the comparison is by
        /// content and both are equal.
        /// </summary>
        [DataMember]
        public string Custom_95
        {
            get { return _custom_95; }
            set
            {
                if (_custom_95 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_95", _custom_95);
                    _custom_95 = value;
                    OnPropertyChanged("Custom_95");
                }
            }
        }
        private string _custom_95;
    
        [DataMember]
        public string Custom_96
        {
            get { return _custom_96; }
            set
            {
                if (_custom_96 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_96", _custom_96);
                    _custom_96 = value;
                    OnPropertyChanged("Custom_96");
                }
            }
        }
        private string _custom_96;
    
        [DataMember]
        public string Custom_97
        {
            get { return _custom_97; }
            set
            {
                if (_custom_97 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_97", _custom_97);
                    _custom_97 = value;
                    OnPropertyChanged("Custom_97");
                }
            }
        }
        private string _custom_97;
    
        [DataMember]
        public string Custom_98
        {
            get { return _custom_98; }
            set
            {
                if (_custom_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_98", _custom_98);
                    _custom_98 = value;
                    OnPropertyChanged("Custom_98");
                }
            }
        }
        private string _custom_98;
    
        /// <summary>
        /// The last numbered slot; its name is passed to both the tracker and the notification as
        /// "Custom_99".
        /// </summary>
        [DataMember]
        public string Custom_99
        {
            get { return _custom_99; }
            set
            {
                if (_custom_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_99", _custom_99);
                    _custom_99 = value;
                    OnPropertyChanged("Custom_99");
                }
            }
        }
        private string _custom_99;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every property setter after the field has been stored. It updates the tracker
        /// state first and notifies afterwards. Added and Deleted are left alone, so a new object
        /// stays Added and a deleted one stays Deleted however many properties change. It is
        /// virtual, so derived types can extend it.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Example: Unchanged becomes Modified, Modified stays Modified, and Added and Deleted
            // are kept. This check does not look at ChangeTrackingEnabled, so the state moves even
            // while tracking is switched off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The delegate is null while nobody has subscribed, so this check avoids a
            // NullReferenceException on objects that have no listeners.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the same event as OnPropertyChanged but leaves the tracker state as it is, so
        /// announcing a navigation change never marks the object Modified. It is protected and
        /// virtual, so derived types can call or override it.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation: the event is reachable only through an
        /// INotifyPropertyChanged reference. Both accessors forward to the private delegate that
        /// the two raising methods invoke.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Stays null until ChangeTracker is first read or assigned. Go through the property rather
        /// than this field so that lazy creation and handler wiring take place.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the object, so the tracker's data travels with it. The getter guarantees
        /// a non-null tracker, and the setter keeps the HandleObjectStateChanging subscription
        /// attached to one tracker at a time.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first setter call or state check on a fresh object builds the
                // tracker here. This is why the setters can dereference ChangeTracker without null
                // checks.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing ties the new tracker's state transitions to
                    // ClearNavigationProperties on this object.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked first, so once it has been replaced, a later Deleted
                // transition on it no longer reaches this object.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted here; the next read of ChangeTracker then creates a fresh
                // tracker with a new subscription.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Reacts only to a transition whose new state is Deleted, by calling
        /// ClearNavigationProperties; every other transition is ignored. It runs from the tracker's
        /// ObjectStateChanging event, so the clearing happens while the tracker is changing state.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. It is protected, so derived
        /// types can tell whether a deserialization pass is in progress.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before any data member is read, so the flag is already raised
        /// while property values are being assigned.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// The serializer calls this after all members have been populated. Because tracking is
        /// turned on here, a deserialized object rejects changes to its guarded properties from now
        /// on unless its state is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is lowered before tracking is enabled, so by the time tracking is on,
            // IsDeserializing already reports false.
            IsDeserializing = false;
    
            // This goes through the ChangeTracker getter, so an object whose tracker was absent
            // from the payload gets a new one here before tracking is switched on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Empty here, and invoked from HandleObjectStateChanging when the tracker moves to
        /// Deleted. It is virtual, so a derived type can override it to act on deletion.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        /// <summary>
        /// Returns the artifact prefix
        /// </summary>
        public override string ArtifactPrefix
        {
            // A constant, so every test step shares this prefix whatever its data.
            get { return "TS"; }
        }

        /// <summary>
        /// Returns the artifact type
        /// </summary>
        public override DataModel.Artifact.ArtifactTypeEnum ArtifactType
        {
            get { return Artifact.ArtifactTypeEnum.TestStep; }
        }

        /// <summary>
        /// Joins ArtifactPrefix and TestStepId with a colon.
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Example: TestStepId 42 gives "TS:42", and a step whose id is still 0 gives
                // "TS:0". The token is computed on every read, so it follows later changes to
                // TestStepId.
                return this.ArtifactPrefix + ":" + this.TestStepId.ToString();
            }
        }

        /// <summary>
        /// Returns TestStepId directly, the same number that follows the colon in ArtifactToken.
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                return this.TestStepId;

            }
        }
    }
}
