/*
 * Defines a system-wide custom property definition entity with self-tracking change support, plus
 * a Clone extension for the matching artifact property value object. Scalar setters record the
 * original value and mark the object Modified, and foreign key setters also drop a loaded
 * reference whose id no longer matches the new value. Reference setters call a fixup that moves
 * this object between the related objects' collections, copies the related id back into the key
 * field and records the previous reference. Collection edits flow through CollectionChanged fixups
 * that set back references, start tracking and record additions and removals. Deserialization
 * suppresses all fixups until it ends, and helper properties derive the type name, the Custom_NN
 * position name and the report field type.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference preserves object identity, so the two-way links to the artifact type, type, list
    /// and child collections serialize as references; KnownType lists the related types the
    /// serializer must recognise.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ArtifactType))]
    [KnownType(typeof(CustomPropertyType))]
    [KnownType(typeof(SystemCustomList))]
    [KnownType(typeof(SystemCustomPropertyOption))]
    [KnownType(typeof(SystemHistoryDetails))]
    public class SystemCustomPropertyDefinition : Entity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Enums

        /// <summary>
        /// The different types of custom properties supported
        /// </summary>
        public enum CustomPropertyTypeEnum
        {
            /// <summary>
            /// FieldTypeId compares CustomPropertyTypeId against these numbers, so changing a value
            /// changes which stored ids map to which type.
            /// </summary>
            Text = 1,
            Integer = 2, 
            Decimal = 3,
            Boolean = 4, 
            Date = 5,
            List = 6,
            MultiList = 7,
            Password = 9,
            DateTime = 11
        }

        #endregion

        #region Member Variables

        private int _customPropertyId;
        private int _customPropertyTypeId;
        private int _artifactTypeId;
        private string _name;
        private int _propertyNumber;
        private bool _isDeleted;
        private Nullable<int> _customPropertyListId;
        private Nullable<int> _position;
        private string _helpText;
        private ArtifactType _artifactType;
        private CustomPropertyType _type;
        private SystemCustomList _list;
        private TrackableCollection<SystemCustomPropertyOption> _optionValues;
        /// <summary>
        /// Backing field for TST_GLOBAL_HISTORY_DETAILS; the same name appears in the strings
        /// recorded with the tracker.
        /// </summary>
        private TrackableCollection<SystemHistoryDetails> _tST_GLOBAL_HISTORY_DETAILS;

        #endregion

        #region Primitive Properties
    
        [DataMember]
        public int CustomPropertyId
        {
            get
            { 
                return _customPropertyId; 
            }
            set
            {
                if (_customPropertyId != value)
                {
                    // Key rule: once tracking is on, the id may change only while the object is
                    // Added; any other tracked state throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CustomPropertyId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _customPropertyId = value;
                    OnPropertyChanged("CustomPropertyId");
                }
            }
        }

        [DataMember]
        public int CustomPropertyTypeId
        {
            get
            { 
                return _customPropertyTypeId; 
            }
            set
            {
                if (_customPropertyTypeId != value)
                {
                    // The old value is recorded before anything changes, so the tracker keeps what
                    // the field held before this edit.
                    ChangeTracker.RecordOriginalValue("CustomPropertyTypeId", _customPropertyTypeId);
                    if (!IsDeserializing)
                    {
                        // A loaded Type whose id differs from the new value is dropped, so the
                        // reference and the key cannot disagree; while deserializing, both are
                        // kept exactly as sent.
                        if (Type != null && Type.CustomPropertyTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    // Example: Type has id 2 and the new value is 4. Type is set to null, whose
                    // fixup removes this object from the old type's GlobalCustomProperties. The
                    // field then becomes 4 and the object is marked Modified.
                    _customPropertyTypeId = value;
                    OnPropertyChanged("CustomPropertyTypeId");
                }
            }
        }

        [DataMember]
        public int ArtifactTypeId
        {
            get
            { 
                return _artifactTypeId; 
            }
            set
            {
                if (_artifactTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
                    if (!IsDeserializing)
                    {
                        // Same rule for ArtifactType: a reference to a different artifact type is
                        // released before the key changes.
                        if (ArtifactType != null && ArtifactType.ArtifactTypeId != value)
                        {
                            ArtifactType = null;
                        }
                    }
                    _artifactTypeId = value;
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
    
        [DataMember]
        public string Name
        {
            get
            { 
                    return _name; 
            }
            set
            {
                // C# compares strings by value, so assigning an equal string records no original
                // value and does not mark the object Modified.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public int PropertyNumber
        {
            get
            { 
                    return _propertyNumber; 
            }
            set
            {
                if (_propertyNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("PropertyNumber", _propertyNumber);
                    _propertyNumber = value;
                    OnPropertyChanged("PropertyNumber");
                }
            }
        }

        [DataMember]
        public bool IsDeleted
        {
            get
            { 
                    return _isDeleted; 
            }
            set
            {
                if (_isDeleted != value)
                {
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
    
        [DataMember]
        public Nullable<int> CustomPropertyListId
        {
            get
            { 
                return _customPropertyListId; 
            }
            set
            {
                if (_customPropertyListId != value)
                {
                    ChangeTracker.RecordOriginalValue("CustomPropertyListId", _customPropertyListId);
                    if (!IsDeserializing)
                    {
                        // A loaded List with a different id is released, including when the new
                        // value is null and the list's id is not.
                        if (List != null && List.CustomPropertyListId != value)
                        {
                            List = null;
                        }
                    }
                    _customPropertyListId = value;
                    OnPropertyChanged("CustomPropertyListId");
                }
            }
        }
    
        [DataMember]
        public Nullable<int> Position
        {
            get
            { 
                    return _position; 
            }
            set
            {
                if (_position != value)
                {
                    ChangeTracker.RecordOriginalValue("Position", _position);
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }

        [DataMember]
        public string HelpText
        {
            get
            { 
                    return _helpText; 
            }
            set
            {
                if (_helpText != value)
                {
                    ChangeTracker.RecordOriginalValue("HelpText", _helpText);
                    _helpText = value;
                    OnPropertyChanged("HelpText");
                }
            }
        }
        #endregion
        #region Navigation Properties
    
        [DataMember]
        public ArtifactType ArtifactType
        {
            get { return _artifactType; }
            set
            {
                if (!ReferenceEquals(_artifactType, value))
                {
                    // The previous reference is kept so the fixup can detach this object from the
                    // old side after the field already points at the new one.
                    var previousValue = _artifactType;
                    _artifactType = value;
                    // The fixup runs before PropertyChanged is raised, so listeners see the key
                    // and the related collections already updated.
                    FixupArtifactType(previousValue);
                    OnNavigationPropertyChanged("ArtifactType");
                }
            }
        }

        [DataMember]
        public CustomPropertyType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }

        [DataMember]
        public SystemCustomList List
        {
            get { return _list; }
            set
            {
                if (!ReferenceEquals(_list, value))
                {
                    var previousValue = _list;
                    _list = value;
                    FixupList(previousValue);
                    OnNavigationPropertyChanged("List");
                }
            }
        }
    
        [DataMember]
        public TrackableCollection<SystemCustomPropertyOption> OptionValues
        {
            get
            {
                if (_optionValues == null)
                {
                    _optionValues = new TrackableCollection<SystemCustomPropertyOption>();
                    _optionValues.CollectionChanged += FixupOptionValues;
                }
                return _optionValues;
            }
            set
            {
                if (!ReferenceEquals(_optionValues, value))
                {
                    // Replacing the whole collection is blocked once tracking is on; before that,
                    // cascade subscriptions move from the old items to the new ones.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_optionValues != null)
                    {
                        _optionValues.CollectionChanged -= FixupOptionValues;
                        foreach (var item in _optionValues)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _optionValues = value;
                    if (_optionValues != null)
                    {
                        _optionValues.CollectionChanged += FixupOptionValues;
                        foreach (var item in _optionValues)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("OptionValues");
                }
            }
        }
    
        [DataMember]
        public TrackableCollection<SystemHistoryDetails> TST_GLOBAL_HISTORY_DETAILS
        {
            get
            {
                if (_tST_GLOBAL_HISTORY_DETAILS == null)
                {
                    _tST_GLOBAL_HISTORY_DETAILS = new TrackableCollection<SystemHistoryDetails>();
                    _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged += FixupTST_GLOBAL_HISTORY_DETAILS;
                }
                return _tST_GLOBAL_HISTORY_DETAILS;
            }
            set
            {
                if (!ReferenceEquals(_tST_GLOBAL_HISTORY_DETAILS, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The history collection moves only its CollectionChanged hook; its items are
                    // not subscribed for cascade delete.
                    if (_tST_GLOBAL_HISTORY_DETAILS != null)
                    {
                        _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged -= FixupTST_GLOBAL_HISTORY_DETAILS;
                    }
                    _tST_GLOBAL_HISTORY_DETAILS = value;
                    if (_tST_GLOBAL_HISTORY_DETAILS != null)
                    {
                        _tST_GLOBAL_HISTORY_DETAILS.CollectionChanged += FixupTST_GLOBAL_HISTORY_DETAILS;
                    }
                    OnNavigationPropertyChanged("TST_GLOBAL_HISTORY_DETAILS");
                }
            }
        }

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are kept; any other state becomes Modified on the first
            // scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Reference and collection changes notify listeners without changing state; the fixups
            // record them in OriginalValues or in the collection records instead.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // Created lazily and always wired to HandleObjectStateChanging, so the delete
                    // hook exists even before tracking is enabled.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted clears every reference and collection, so the setters and fixups
            // detach this definition from its artifact type, type and list.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;

            // Tracking is switched on only after the graph is rebuilt, so the restored values are
            // not themselves recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment goes through its setter, whose fixup removes this object from
            // the related collection. The ArtifactTypeId and CustomPropertyTypeId keys keep their
            // values, while the List fixup also nulls CustomPropertyListId.
            ArtifactType = null;
            Type = null;
            List = null;
            OptionValues.Clear();
            TST_GLOBAL_HISTORY_DETAILS.Clear();
        }

        #endregion
        #region Association Fixup
    
        private void FixupArtifactType(ArtifactType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // Removing this object from the old artifact type's collection first means the old
            // side stops listing this definition.
            if (previousValue != null && previousValue.GlobalCustomProperties.Contains(this))
            {
                previousValue.GlobalCustomProperties.Remove(this);
            }

            if (ArtifactType != null)
            {
                // The Contains guard stops a second add when the collection already holds this
                // object.
                if (!ArtifactType.GlobalCustomProperties.Contains(this))
                {
                    ArtifactType.GlobalCustomProperties.Add(this);
                }
                // Copying the id back runs the ArtifactTypeId setter, which finds a matching
                // reference and leaves it in place, so the key stays in step with the reference.
                ArtifactTypeId = ArtifactType.ArtifactTypeId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A change that returns the reference to its recorded original removes the entry;
                // otherwise the previous reference is recorded. Example: set from A to B, and A is
                // recorded; set back to A, and the stored A equals the current value, so the entry
                // is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactType")
                    && (ChangeTracker.OriginalValues["ArtifactType"] == ArtifactType))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactType", previousValue);
                }
                // A newly linked artifact type is brought under tracking, so its own edits are
                // recorded alongside this one.
                if (ArtifactType != null && !ArtifactType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ((IObjectWithChangeTracker)ArtifactType).StartTracking();
                }
            }
        }

        private void FixupType(CustomPropertyType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.GlobalCustomProperties.Contains(this))
            {
                previousValue.GlobalCustomProperties.Remove(this);
            }

            if (Type != null)
            {
                if (!Type.GlobalCustomProperties.Contains(this))
                {
                    Type.GlobalCustomProperties.Add(this);
                }
                // Same pattern as the artifact type: the CustomPropertyTypeId setter finds the
                // matching Type and does not clear it.
                CustomPropertyTypeId = Type.CustomPropertyTypeId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && (ChangeTracker.OriginalValues["Type"] == Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    ((IObjectWithChangeTracker)Type).StartTracking();
                }
            }
        }

        /// <summary>
        /// skipKeys lets a caller keep CustomPropertyListId when the list is detached; the List
        /// setter passes only the previous value, so it defaults to false and the id is nulled.
        /// </summary>
        private void FixupList(SystemCustomList previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CustomProperties.Contains(this))
            {
                previousValue.CustomProperties.Remove(this);
            }

            if (List != null)
            {
                if (!List.CustomProperties.Contains(this))
                {
                    List.CustomProperties.Add(this);
                }
                CustomPropertyListId = List.CustomPropertyListId;
            }
            else if (!skipKeys)
            {
                // The list id is nullable, so detaching the list also clears the id; the setter
                // then finds List already null and has nothing further to release.
                CustomPropertyListId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("List") && (ChangeTracker.OriginalValues["List"] == List))
                {
                    ChangeTracker.OriginalValues.Remove("List");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("List", previousValue);
                }
                if (List != null && !List.ChangeTracker.ChangeTrackingEnabled)
                {
                    ((IObjectWithChangeTracker)List).StartTracking();
                }
            }
        }

        private void FixupOptionValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SystemCustomPropertyOption item in e.NewItems)
                {
                    // Links each new option to this definition, starts tracking on it if needed
                    // and subscribes it to cascade delete.
                    item.CustomProperty = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("OptionValues", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SystemCustomPropertyOption item in e.OldItems)
                {
                    if (ReferenceEquals(item.CustomProperty, this))
                    {
                        item.CustomProperty = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("OptionValues", item);
                        // A removed option that is still Added is simply dropped; any other option
                        // is marked deleted, and in both cases its cascade subscription is
                        // removed.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupTST_GLOBAL_HISTORY_DETAILS(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SystemHistoryDetails item in e.NewItems)
                {
                    // History rows are linked through CustomPropertyDefinition. On removal only
                    // the removal is recorded; they are not marked deleted and are never
                    // subscribed for cascade delete.
                    item.CustomPropertyDefinition = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ((IObjectWithChangeTracker)item).StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_GLOBAL_HISTORY_DETAILS", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (SystemHistoryDetails item in e.OldItems)
                {
                    if (ReferenceEquals(item.CustomPropertyDefinition, this))
                    {
                        item.CustomPropertyDefinition = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_GLOBAL_HISTORY_DETAILS", item);
                    }
                }
            }
        }

        #endregion

        #region Helper Properties (Not Saved to DB)

        /// <summary>
        /// Returns a friendly name for the custom property type
        /// </summary>
        public string CustomPropertyTypeName
        {
            get
            {
                // Reads the name only from the loaded Type, not from CustomPropertyTypeId, and
                // returns an empty string rather than null when Type is not loaded.
                if (Type != null)
                {
                    return this.Type.Name;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns a formatted property name to get/set the value of the custom property
        /// </summary>
        public string CustomPropertyPositionName
        {
            get
            {
                // Pads to at least two digits: PropertyNumber 3 gives Custom_03, 12 gives
                // Custom_12 and 105 gives Custom_105.
                return "Custom_" + this.PropertyNumber.ToString("00");
            }
        }

        /// <summary>
        /// Returns the corresponding report field type id
        /// </summary>
        public Artifact.ArtifactFieldTypeEnum FieldTypeId
        {
            get
            {
                // Switches on the stored id rather than the Type reference, so the result does not
                // depend on Type being loaded.
                switch (this.CustomPropertyTypeId)
                {
                    case (int)CustomPropertyTypeEnum.Text: 
                        //Check custom attributes to see if its a long text field
                        if (this.OptionValues.Where(cpo => cpo.CustomPropertyOptionId == 4).Count() > 0)
                        {
                            // Requires exactly one option with id 4 at this point, which Single
                            // enforces by throwing otherwise.
                            SystemCustomPropertyOption option = this.OptionValues.Where(cpo => cpo.CustomPropertyOptionId == 4).Single();
                            // The option's stored value is parsed as a Boolean. True gives Html,
                            // while false or a value that parses to nothing gives Text.
                            if (option != null && option.Value.FromDatabaseSerialization_Boolean().GetValueOrDefault(false))
                            {
                                return Artifact.ArtifactFieldTypeEnum.Html;
                            }
                            else
                            {
                                return Artifact.ArtifactFieldTypeEnum.Text;
                            }
                        }
                        else
                        {
                            return Artifact.ArtifactFieldTypeEnum.Text;
                        }
                       
                    // Password properties are reported as plain text fields.
                    case (int)CustomPropertyTypeEnum.Password:
                        return Artifact.ArtifactFieldTypeEnum.Text;

                    case (int)CustomPropertyTypeEnum.Integer: return Artifact.ArtifactFieldTypeEnum.Integer;
                    case (int)CustomPropertyTypeEnum.Decimal: return Artifact.ArtifactFieldTypeEnum.Decimal;
                    case (int)CustomPropertyTypeEnum.Boolean: return Artifact.ArtifactFieldTypeEnum.Flag;

                    //Note we need two options, one for global/product and one for release
                    case (int)CustomPropertyTypeEnum.Date: return Artifact.ArtifactFieldTypeEnum.CustomPropertyDate;
                    case (int)CustomPropertyTypeEnum.DateTime: return Artifact.ArtifactFieldTypeEnum.DateTime;

                    case (int)CustomPropertyTypeEnum.List: return Artifact.ArtifactFieldTypeEnum.Lookup;
                    case (int)CustomPropertyTypeEnum.MultiList: return Artifact.ArtifactFieldTypeEnum.CustomPropertyMultiList;
                    // Any id not listed, including ids outside the enum, is treated as Text.
                    default: return Artifact.ArtifactFieldTypeEnum.Text;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Extension methods for system custom property value objects
    /// </summary>
    public static class SystemCustomPropertyHelper
    {
        /// <summary>
        /// Clone the dictionary of custom property values from the specified custom properties object
        /// </summary>
        /// <returns>The cloned custom property object</returns>
        public static SystemArtifactCustomProperty Clone(this SystemArtifactCustomProperty custProps)
        {
            // Starts from a new value object and copies, through the indexer, only properties that
            // can be both read and written.
            SystemArtifactCustomProperty clonedCustProps = new SystemArtifactCustomProperty();
            foreach (KeyValuePair<String, System.Reflection.PropertyInfo> entry in custProps.Properties)
            {
                System.Reflection.PropertyInfo prop = entry.Value;
                if (prop.CanRead && prop.CanWrite)
                {
                    // Keeps primitives, strings, enums, DateTime and nullable value types; for
                    // example, Nullable<int> has TypeCode.Object but is a value type. Other
                    // reference types, such as related entities or collections, are skipped.
                    if (Type.GetTypeCode(prop.PropertyType) != TypeCode.Object || prop.PropertyType.IsValueType)
                    {
                        clonedCustProps[entry.Key] = custProps[entry.Key];
                    }
                    else
                    {
                        //Must be a navigation property
                        continue;
                    }
                }
            }
            // Skipped properties (read-only, write-only or reference-typed) keep whatever values
            // the new object starts with.
            return clonedCustProps;
        }
    }
}
