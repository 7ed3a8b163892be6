/*
 * A self-tracking entity for one field-level history detail, serialized with
 * DataContractSerializer. Every non-key setter records the prior value in its ObjectChangeTracker
 * and raises PropertyChanged, and the entity becomes Modified unless it is Added or Deleted.
 * Foreign-key ids and navigation references are kept in step: setting a reference runs a Fixup
 * method that moves this object between the related objects' collections and copies the related
 * key into the id. Changing an id so it disagrees with the loaded reference clears that reference.
 * While deserializing, the IsDeserializing flag suppresses these fixups; afterwards tracking is
 * switched on, and moving to Deleted clears every reference.
 */
namespace Branonor.ElsaLix.DataModel
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// IsReference=true makes the serializer preserve object identity, so the cycle from this
	/// object to a Changeset and back through its HistoryDetails can be written and read.
	/// </summary>
	[DataContract(IsReference=true)]
	[KnownType(typeof(ArtifactFieldType))]
	[KnownType(typeof(SystemHistoryChangeset))]
	[KnownType(typeof(SystemCustomPropertyDefinition))]

	public class SystemHistoryDetails : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
	{
		#region Primitive Properties
	    
		/// <summary>
		/// Key property: once tracking is on, it can change only while the state is Added. For
		/// example, an entity deserialized and left Unchanged throws here. It records no original
		/// value.
		/// </summary>
		[DataMember]
	    public long HistoryId
	    {
	        get { return _historyId; }
	        set
	        {
	            if (_historyId != value)
	            {
	                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
	                {
	                    throw new InvalidOperationException("The property 'HistoryId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
	                }
	                _historyId = value;
	                OnPropertyChanged("HistoryId");
	            }
	        }
	    }
	    private long _historyId;
	    
		[DataMember]
	    public long ChangesetId
	    {
	        get { return _changesetId; }
	        set
	        {
	            if (_changesetId != value)
	            {
	                ChangeTracker.RecordOriginalValue("ChangesetId", _changesetId);
	                // Skipped during deserialization because the reference and the id arrive in no
	                // fixed order and may briefly disagree.
	                if (!IsDeserializing)
	                {
	                    // A loaded Changeset with another key is dropped; its setter runs
	                    // FixupChangeset, which removes this object from the old HistoryDetails
	                    // and leaves ChangesetId alone because Changeset is now null.
	                    if (Changeset != null && Changeset.ChangesetId != value)
	                    {
	                        Changeset = null;
	                    }
	                }
	                _changesetId = value;
	                OnPropertyChanged("ChangesetId");
	            }
	        }
	    }
	    private long _changesetId;
	    
		[DataMember]
	    public string FieldName
	    {
	        get { return _fieldName; }
	        set
	        {
	            // String inequality compares contents, so assigning an equal string raises no
	            // event.
	            if (_fieldName != value)
	            {
	                ChangeTracker.RecordOriginalValue("FieldName", _fieldName);
	                _fieldName = value;
	                OnPropertyChanged("FieldName");
	            }
	        }
	    }
	    private string _fieldName;
	    
		[DataMember]
	    public string OldValue
	    {
	        get { return _oldValue; }
	        set
	        {
	            if (_oldValue != value)
	            {
	                ChangeTracker.RecordOriginalValue("OldValue", _oldValue);
	                _oldValue = value;
	                OnPropertyChanged("OldValue");
	            }
	        }
	    }
	    private string _oldValue;
	    
		[DataMember]
	    public string NewValue
	    {
	        get { return _newValue; }
	        set
	        {
	            if (_newValue != value)
	            {
	                ChangeTracker.RecordOriginalValue("NewValue", _newValue);
	                _newValue = value;
	                OnPropertyChanged("NewValue");
	            }
	        }
	    }
	    private string _newValue;
	    
		[DataMember]
	    public int FieldTypeId
	    {
	        get { return _fieldTypeId; }
	        set
	        {
	            if (_fieldTypeId != value)
	            {
	                ChangeTracker.RecordOriginalValue("FieldTypeId", _fieldTypeId);
	                if (!IsDeserializing)
	                {
	                    // Same rule as ChangesetId: a FieldType whose ArtifactFieldTypeId differs
	                    // from the new id is detached, not kept.
	                    if (FieldType != null && FieldType.ArtifactFieldTypeId != value)
	                    {
	                        FieldType = null;
	                    }
	                }
	                _fieldTypeId = value;
	                OnPropertyChanged("FieldTypeId");
	            }
	        }
	    }
	    private int _fieldTypeId;
	    
		[DataMember]
	    public int DataType
	    {
	        get { return _dataType; }
	        set
	        {
	            if (_dataType != value)
	            {
	                ChangeTracker.RecordOriginalValue("DataType", _dataType);
	                _dataType = value;
	                OnPropertyChanged("DataType");
	            }
	        }
	    }
	    private int _dataType;
	    
		[DataMember]
	    public int FieldOrigin
	    {
	        get { return _fieldOrigin; }
	        set
	        {
	            if (_fieldOrigin != value)
	            {
	                ChangeTracker.RecordOriginalValue("FieldOrigin", _fieldOrigin);
	                _fieldOrigin = value;
	                OnPropertyChanged("FieldOrigin");
	            }
	        }
	    }
	    private int _fieldOrigin;
	    
		[DataMember]
	    public Nullable<int> CustomPropertyId
	    {
	        get { return _customPropertyId; }
	        set
	        {
	            // Lifted comparison: null against a value counts as a change, and setting null on
	            // a loaded definition clears it.
	            if (_customPropertyId != value)
	            {
	                ChangeTracker.RecordOriginalValue("CustomPropertyId", _customPropertyId);
	                if (!IsDeserializing)
	                {
	                    // Clearing the definition re-enters this setter through
	                    // FixupCustomPropertyDefinition, which sets the id to null before the
	                    // outer assignment runs. Example: the id goes 5 → null → 7, and both steps
	                    // raise CustomPropertyId.
	                    if (CustomPropertyDefinition != null && CustomPropertyDefinition.CustomPropertyId != value)
	                    {
	                        CustomPropertyDefinition = null;
	                    }
	                }
	                _customPropertyId = value;
	                OnPropertyChanged("CustomPropertyId");
	            }
	        }
	    }
	    private Nullable<int> _customPropertyId;

	    #endregion

		#region Navigation Properties
	
		[DataMember]
		public ArtifactFieldType FieldType 
		{
			get { return _fieldType; }
			set 
			{
				// Identity, not Equals, decides a change, so assigning the same instance again
				// runs no fixup.
				if (!ReferenceEquals(_fieldType, value))
				{
					var previousValue = _fieldType;
					_fieldType = value;
					// The field is assigned first so the fixup reads the new reference through the
					// getter and still has the old one as its argument.
					FixupFieldType(previousValue);
					OnNavigationPropertyChanged("FieldType");
				}
			}
		}
		private ArtifactFieldType _fieldType;
	
		[DataMember]
		public SystemHistoryChangeset Changeset 
		{
			get { return _changeset; }
			set 
			{
				if (!ReferenceEquals(_changeset, value))
				{
					var previousValue = _changeset;
					_changeset = value;
					FixupChangeset(previousValue);
					OnNavigationPropertyChanged("Changeset");
				}
			}
		}
		private SystemHistoryChangeset _changeset;
	
		[DataMember]
		public SystemCustomPropertyDefinition CustomPropertyDefinition 
		{
			get { return _customPropertyDefinition; }
			set 
			{
				if (!ReferenceEquals(_customPropertyDefinition, value))
				{
					var previousValue = _customPropertyDefinition;
					_customPropertyDefinition = value;
					FixupCustomPropertyDefinition(previousValue);
					OnNavigationPropertyChanged("CustomPropertyDefinition");
				}
			}
		}
		private SystemCustomPropertyDefinition _customPropertyDefinition;

		#endregion

		/// <summary>
		/// Added and Deleted are left as they are, so a new or deleted entity is not downgraded to
		/// Modified. Reading ChangeTracker here creates one if none exists.
		/// </summary>
		protected virtual void OnPropertyChanged(String propertyName)
		{
		    if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
		    {
		        ChangeTracker.State = ObjectState.Modified;
		    }
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises the event only. Reference changes reach the tracker through the original values
		/// recorded in the fixups, not through the state.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Explicit implementation: subscribers must go through the INotifyPropertyChanged
		/// interface.
		/// </summary>
		event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
	    {
	        add { _propertyChanged += value; }
	        remove { _propertyChanged -= value; }
	    }
	
	    private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
	    [DataMember]
	    public ObjectChangeTracker ChangeTracker
	    {
	        // Created lazily and hooked on first read, so HandleObjectStateChanging is attached
	        // before any state change.
	        get
	        {
	            if (_changeTracker == null)
	            {
	                _changeTracker = new ObjectChangeTracker();
	                _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
	            }
	            return _changeTracker;
	        }
	        set
	        {
	            // The handler is moved from the old tracker to the new one. This also happens when
	            // the serializer assigns a tracker, so the deletion hook survives deserialization.
	            if(_changeTracker != null)
	            {
	                _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
	            }
	            _changeTracker = value;
	            if(_changeTracker != null)
	            {
	                _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
	            }
	        }
	    }
	    private ObjectChangeTracker _changeTracker;

	    /// <summary>
	    /// When the state becomes Deleted, clearing the references removes this object from each
	    /// related collection through the fixups.
	    /// </summary>
	    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
	    {
	        if (e.NewState == ObjectState.Deleted)
	        {
	            ClearNavigationProperties();
	        }
	    }

		protected bool IsDeserializing { get; private set; }
	
		/// <summary>
		/// Runs before any member is populated, so every key setter and fixup skips cross-object
		/// work during loading.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}
	
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
	        // Tracking starts only after all members are loaded, so loading itself records no
	        // original values.
	        ChangeTracker.ChangeTrackingEnabled = true;
		}

	    /// <summary>
	    /// A handler for a related object's ObjectStateChanging: when that object moves to Deleted,
	    /// this one is marked deleted too.
	    /// </summary>
	    internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
	    {
	        if (e.NewState == ObjectState.Deleted)
	        {
	            this.MarkAsDeleted();
	        }
	    }

		/// <summary>
		/// Each setter runs its fixup. FieldTypeId and ChangesetId keep their values, while
		/// CustomPropertyId is set to null.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			FieldType = null;
			Changeset = null;
			CustomPropertyDefinition = null;
		}
	
		private void FixupFieldType(ArtifactFieldType previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			// Detach from the previous FieldType's collection first, so this object never sits in
			// two collections.
			if (previousValue != null && previousValue.TST_GLOBAL_HISTORY_DETAILS.Contains(this))
			{
				previousValue.TST_GLOBAL_HISTORY_DETAILS.Remove(this);
			}
	
			if (FieldType != null)
			{
				// The Contains guard prevents a second entry when the other side has already added
				// this object.
				if (!FieldType.TST_GLOBAL_HISTORY_DETAILS.Contains(this))
				{
					FieldType.TST_GLOBAL_HISTORY_DETAILS.Add(this);
				}
				// Goes through the FieldTypeId setter, which sees a matching reference and so does
				// not clear it.
				if (FieldTypeId != FieldType.ArtifactFieldTypeId)
				{
					FieldTypeId = FieldType.ArtifactFieldTypeId;
				}
			}
	
	        if (ChangeTracker.ChangeTrackingEnabled)
	        {
	            // If the reference returns to its recorded original, the entry is dropped because
	            // there is no net change. Example: A → B records A; B → A removes it.
	            if (ChangeTracker.OriginalValues.ContainsKey("FieldType")
	                && ReferenceEquals(ChangeTracker.OriginalValues["FieldType"], FieldType))
	            {
	                ChangeTracker.OriginalValues.Remove("FieldType");
	            }
	            else
	            {
	                // Track the original value
	                ChangeTracker.RecordOriginalValue("FieldType", previousValue);
	            }
	            // A newly attached object whose tracking is off has StartTracking called on it, so
	            // its own changes are recorded as well.
	            if (FieldType != null && !FieldType.ChangeTracker.ChangeTrackingEnabled)
	            {
	                FieldType.StartTracking();
	            }
	        }
		}
	
		/// <summary>
		/// Same steps as FixupFieldType, but for the Changeset side and its HistoryDetails
		/// collection.
		/// </summary>
		private void FixupChangeset(SystemHistoryChangeset previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			// Removal from the old Changeset keeps its HistoryDetails free of a detail that now
			// points elsewhere.
			if (previousValue != null && previousValue.HistoryDetails.Contains(this))
			{
				previousValue.HistoryDetails.Remove(this);
			}
	
			if (Changeset != null)
			{
				if (!Changeset.HistoryDetails.Contains(this))
				{
					Changeset.HistoryDetails.Add(this);
				}
				if (ChangesetId != Changeset.ChangesetId)
				{
					ChangesetId = Changeset.ChangesetId;
				}
			}
	
	        if (ChangeTracker.ChangeTrackingEnabled)
	        {
	            if (ChangeTracker.OriginalValues.ContainsKey("Changeset")
	                && ReferenceEquals(ChangeTracker.OriginalValues["Changeset"], Changeset))
	            {
	                ChangeTracker.OriginalValues.Remove("Changeset");
	            }
	            else
	            {
	                // Track the original value
	                ChangeTracker.RecordOriginalValue("Changeset", previousValue);
	            }
	            if (Changeset != null && !Changeset.ChangeTracker.ChangeTrackingEnabled)
	            {
	                Changeset.StartTracking();
	            }
	        }
		}
	
		/// <summary>
		/// skipKeys is false on the setter path. Passing true keeps CustomPropertyId when the
		/// definition is cleared.
		/// </summary>
		private void FixupCustomPropertyDefinition(SystemCustomPropertyDefinition previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
	
			if (previousValue != null && previousValue.TST_GLOBAL_HISTORY_DETAILS.Contains(this))
			{
				previousValue.TST_GLOBAL_HISTORY_DETAILS.Remove(this);
			}
	
			if (CustomPropertyDefinition != null)
			{
				if (!CustomPropertyDefinition.TST_GLOBAL_HISTORY_DETAILS.Contains(this))
				{
					CustomPropertyDefinition.TST_GLOBAL_HISTORY_DETAILS.Add(this);
				}
				if (CustomPropertyId != CustomPropertyDefinition.CustomPropertyId)
				{
					CustomPropertyId = CustomPropertyDefinition.CustomPropertyId;
				}
			}
			else if (!skipKeys)
	        {
	            // Only this fixup clears its id when the reference becomes null; the other ids are
	            // non-nullable and have no such branch.
	            CustomPropertyId = null;
	        }
	
	        if (ChangeTracker.ChangeTrackingEnabled)
	        {
	            if (ChangeTracker.OriginalValues.ContainsKey("CustomPropertyDefinition")
	                && ReferenceEquals(ChangeTracker.OriginalValues["CustomPropertyDefinition"], CustomPropertyDefinition))
	            {
	                // Setting a definition back to its recorded original removes the entry, as in
	                // the other fixups.
	                ChangeTracker.OriginalValues.Remove("CustomPropertyDefinition");
	            }
	            else
	            {
	                // Track the original value
	                ChangeTracker.RecordOriginalValue("CustomPropertyDefinition", previousValue);
	            }
	            if (CustomPropertyDefinition != null && !CustomPropertyDefinition.ChangeTracker.ChangeTrackingEnabled)
	            {
	                CustomPropertyDefinition.StartTracking();
	            }
	        }
		}

	}
}
