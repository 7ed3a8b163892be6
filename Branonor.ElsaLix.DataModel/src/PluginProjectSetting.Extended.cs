/*
 * A plugin project-setting entity that can be serialized as a data contract and whose changes are
 * tracked by its `ObjectChangeTracker`. Scalar setters record the old value, store the new one and
 * raise `PropertyChanged`, which marks the entity Modified. Navigation setters store the new
 * reference and then call a Fixup method. That method moves this object from the old parent's
 * collection to the new one, copies the parent's key into the matching foreign-key property and
 * records the navigation change. Foreign-key setters in turn drop a loaded reference whose key no
 * longer matches. All of this is suspended while `IsDeserializing` is set, and moving to the
 * Deleted state clears every navigation property.
 */
namespace Branonor.ElsaLix.DataModel
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// `IsReference = true` makes the serializer keep object identity, so the cycles built by the
	/// fixups are written once instead of recursing. The `KnownType` list covers the types
	/// reachable through the navigation properties.
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Plugin))]
	[KnownType(typeof(PluginProjectSettingValue))]
	[KnownType(typeof(PluginSettingType))]
	[KnownType(typeof(ArtifactType))]
	[KnownType(typeof(PluginSettingGroup))]
	[KnownType(typeof(PluginLocalizationToken))]
	public class PluginProjectSetting : IObjectWithChangeTracker, INotifyPropertyChanged
	{
		private int _pluginProjectSettingId;
		private int _pluginId;
		private string _name;
		private bool _isSecure;
		private string _placeholder;
		private string _tooltip;
		private int _pluginSettingTypeId;
		private string _caption;
		private int? _position;
		private int? _pluginSettingGroupId;
		private int? _artifactTypeId;
		/// <summary>
		/// Holds the key of the tooltip token, exposed as `TOOLTIP_TOKEN_ID` and paired with
		/// `_tooltipToken` and `TST_PLUGIN_LOCALIZATION_TOKEN1`.
		/// </summary>
		private int? _tooltipTokenId;
		/// <summary>
		/// Holds the key of the caption token, exposed as `CAPTION_TOKEN_ID` and paired with
		/// `_captionToken` and `TST_PLUGIN_LOCALIZATION_TOKEN`.
		/// </summary>
		private int? _captionTokenId;
		private Plugin _plugin;
		private TrackableCollection<PluginProjectSettingValue> _values;
		private PluginSettingType _type;
		private ArtifactType _artifactType;
		private PluginSettingGroup _group;
		private PluginLocalizationToken _captionToken;
		private PluginLocalizationToken _tooltipToken;
		/// <summary>
		/// Created lazily by the `ChangeTracker` getter, which also subscribes
		/// `HandleObjectStateChanging`.
		/// </summary>
		private ObjectChangeTracker _changeTracker;

		public PluginProjectSetting()
		{
		}

		[DataMember]
		public int PluginProjectSettingId
		{
			get { return _pluginProjectSettingId; }
			set
			{
				// Assigning the same value returns here, so no original value is recorded and the
				// state is not set to Modified.
				if (_pluginProjectSettingId == value)
				{
					return;
				}
				// The key may change only while tracking is disabled or while the entity is still
				// in the Added state; otherwise the assignment throws and the field keeps its
				// value.
				if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
				{
					throw new InvalidOperationException("The property 'PluginProjectSettingId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
				}
				_pluginProjectSettingId = value;
				OnPropertyChanged("PluginProjectSettingId");
			}
		}

		[DataMember]
		public int PluginId
		{
			get { return _pluginId; }
			set
			{
				if (_pluginId == value)
				{
					return;
				}
				// The old value is recorded before the field is overwritten, so the tracker can
				// still report what the property held before the change.
				ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
				// This keeps the key and the reference consistent. For example, with a loaded
				// `Plugin` whose `PluginId` is 5, setting `PluginId` to 7 sets `Plugin` to null,
				// which detaches this object from that plugin's `ProjectSettings`; `_pluginId`
				// then becomes 7.
				if (!IsDeserializing && Plugin != null && Plugin.PluginId != value)
				{
					Plugin = null;
				}
				_pluginId = value;
				OnPropertyChanged("PluginId");
			}
		}

		[DataMember]
		public string Name
		{
			get { return _name; }
			set
			{
				if (_name == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("Name", _name);
				_name = value;
				OnPropertyChanged("Name");
			}
		}

		[DataMember]
		public bool IsSecure
		{
			get { return _isSecure; }
			set
			{
				if (_isSecure == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("IsSecure", _isSecure);
				_isSecure = value;
				OnPropertyChanged("IsSecure");
			}
		}

		[DataMember]
		public string Placeholder
		{
			get { return _placeholder; }
			set
			{
				if (_placeholder == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("Placeholder", _placeholder);
				_placeholder = value;
				OnPropertyChanged("Placeholder");
			}
		}

		[DataMember]
		public string Tooltip
		{
			get { return _tooltip; }
			set
			{
				if (_tooltip == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("Tooltip", _tooltip);
				_tooltip = value;
				OnPropertyChanged("Tooltip");
			}
		}

		[DataMember]
		public int PluginSettingTypeId
		{
			get { return _pluginSettingTypeId; }
			set
			{
				if (_pluginSettingTypeId == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("PluginSettingTypeId", _pluginSettingTypeId);
				if (!IsDeserializing && Type != null && Type.PluginSettingTypeId != value)
				{
					Type = null;
				}
				_pluginSettingTypeId = value;
				OnPropertyChanged("PluginSettingTypeId");
			}
		}

		[DataMember]
		public string Caption
		{
			get { return _caption; }
			set
			{
				if (_caption == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("Caption", _caption);
				_caption = value;
				OnPropertyChanged("Caption");
			}
		}

		[DataMember]
		public int? Position
		{
			get { return _position; }
			set
			{
				// Nullable comparison: null equals null, and null never equals a number, so moving
				// between null and a value always counts as a change.
				if (_position == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("Position", _position);
				_position = value;
				OnPropertyChanged("Position");
			}
		}

		[DataMember]
		public int? PluginSettingGroupId
		{
			get { return _pluginSettingGroupId; }
			set
			{
				if (_pluginSettingGroupId == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("PluginSettingGroupId", _pluginSettingGroupId);
				// Setting `Group` to null runs `FixupGroup`, whose else branch re-enters this
				// setter with null. For example, moving from group 4 to 9 briefly sets the key to
				// null, and the assignment below then stores 9.
				if (!IsDeserializing && Group != null && Group.PluginSettingGroupId != value)
				{
					Group = null;
				}
				_pluginSettingGroupId = value;
				OnPropertyChanged("PluginSettingGroupId");
			}
		}

		[DataMember]
		public int? ArtifactTypeId
		{
			get { return _artifactTypeId; }
			set
			{
				if (_artifactTypeId == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
				// Same re-entrant sequence as for the group: clearing `ArtifactType` makes
				// `FixupArtifactType` set this key to null, and the outer assignment then stores
				// the requested value.
				if (!IsDeserializing && ArtifactType != null && ArtifactType.ArtifactTypeId != value)
				{
					ArtifactType = null;
				}
				_artifactTypeId = value;
				OnPropertyChanged("ArtifactTypeId");
			}
		}

		[DataMember]
		public int? TOOLTIP_TOKEN_ID
		{
			get { return _tooltipTokenId; }
			set
			{
				if (_tooltipTokenId == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("TOOLTIP_TOKEN_ID", _tooltipTokenId);
				// Clearing the tooltip token runs `FixupTST_PLUGIN_LOCALIZATION_TOKEN1`, which
				// sets this key to null before the outer assignment stores `value`.
				if (!IsDeserializing && TST_PLUGIN_LOCALIZATION_TOKEN1 != null && TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId != value)
				{
					TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
				}
				_tooltipTokenId = value;
				OnPropertyChanged("TOOLTIP_TOKEN_ID");
			}
		}

		[DataMember]
		public int? CAPTION_TOKEN_ID
		{
			get { return _captionTokenId; }
			set
			{
				if (_captionTokenId == value)
				{
					return;
				}
				ChangeTracker.RecordOriginalValue("CAPTION_TOKEN_ID", _captionTokenId);
				// Clearing the caption token runs `FixupTST_PLUGIN_LOCALIZATION_TOKEN`, which sets
				// this key to null before the outer assignment stores `value`.
				if (!IsDeserializing && TST_PLUGIN_LOCALIZATION_TOKEN != null && TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId != value)
				{
					TST_PLUGIN_LOCALIZATION_TOKEN = null;
				}
				_captionTokenId = value;
				OnPropertyChanged("CAPTION_TOKEN_ID");
			}
		}

		[DataMember]
		public Plugin Plugin
		{
			get { return _plugin; }
			set
			{
				// Only reassigning the same instance is a no-op; a different but equal object
				// still triggers the fixup.
				if (ReferenceEquals(_plugin, value))
				{
					return;
				}
				var previousValue = _plugin;
				// The field is assigned before the fixup runs because `FixupPlugin` reads the new
				// reference through the `Plugin` property and needs `previousValue` to detach from
				// the old plugin.
				_plugin = value;
				FixupPlugin(previousValue);
				// Unlike `OnPropertyChanged`, this does not mark the entity Modified; the key
				// change made inside the fixup does that.
				OnNavigationPropertyChanged("Plugin");
			}
		}

		[DataMember]
		public TrackableCollection<PluginProjectSettingValue> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new TrackableCollection<PluginProjectSettingValue>();
					// The handler keeps each item's `Setting` reference, the tracker records and
					// the cascade-delete subscriptions in step with additions and removals.
					_values.CollectionChanged += FixupValues;
				}
				return _values;
			}
			set
			{
				if (ReferenceEquals(_values, value))
				{
					return;
				}
				// The whole collection can be replaced only while tracking is off.
				if (ChangeTracker.ChangeTrackingEnabled)
				{
					throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
				}
				// Handlers are moved from the old collection to the new one. Items in the new
				// collection do not pass through `FixupValues`, so their `Setting` is not assigned
				// here.
				if (_values != null)
				{
					_values.CollectionChanged -= FixupValues;
					foreach (PluginProjectSettingValue item in _values)
					{
						ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
					}
				}
				_values = value;
				if (_values != null)
				{
					_values.CollectionChanged += FixupValues;
					foreach (PluginProjectSettingValue item in _values)
					{
						ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
					}
				}
				OnNavigationPropertyChanged("Values");
			}
		}

		[DataMember]
		public PluginSettingType Type
		{
			get { return _type; }
			set
			{
				if (ReferenceEquals(_type, value))
				{
					return;
				}
				var previousValue = _type;
				_type = value;
				FixupType(previousValue);
				OnNavigationPropertyChanged("Type");
			}
		}

		[DataMember]
		public ArtifactType ArtifactType
		{
			get { return _artifactType; }
			set
			{
				if (ReferenceEquals(_artifactType, value))
				{
					return;
				}
				var previousValue = _artifactType;
				_artifactType = value;
				FixupArtifactType(previousValue);
				OnNavigationPropertyChanged("ArtifactType");
			}
		}

		[DataMember]
		public PluginSettingGroup Group
		{
			get { return _group; }
			set
			{
				if (ReferenceEquals(_group, value))
				{
					return;
				}
				var previousValue = _group;
				_group = value;
				FixupGroup(previousValue);
				OnNavigationPropertyChanged("Group");
			}
		}

		[DataMember]
		public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN
		{
			get { return _captionToken; }
			set
			{
				if (ReferenceEquals(_captionToken, value))
				{
					return;
				}
				var previousValue = _captionToken;
				_captionToken = value;
				FixupTST_PLUGIN_LOCALIZATION_TOKEN(previousValue);
				OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN");
			}
		}

		[DataMember]
		public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN1
		{
			get { return _tooltipToken; }
			set
			{
				if (ReferenceEquals(_tooltipToken, value))
				{
					return;
				}
				var previousValue = _tooltipToken;
				_tooltipToken = value;
				FixupTST_PLUGIN_LOCALIZATION_TOKEN1(previousValue);
				OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN1");
			}
		}

		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
			get
			{
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			// Replacing the tracker moves the `HandleObjectStateChanging` subscription to the new
			// instance.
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

		/// <summary>
		/// True between `OnDeserializingMethod` and `OnDeserializedMethod`. While true, fixups and
		/// the foreign-key mismatch checks are skipped.
		/// </summary>
		protected bool IsDeserializing { get; private set; }

		private event PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// Implemented explicitly, so the event is reachable only through an
		/// `INotifyPropertyChanged` reference.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _propertyChanged += value; }
			remove { _propertyChanged -= value; }
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Unchanged or already Modified entities become Modified; Added and Deleted are kept,
			// so a new entity stays an insert and a deleted one stays a delete.
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
			{
				ChangeTracker.State = ObjectState.Modified;
			}
			_propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			_propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// Entering Deleted detaches this object from every related entity so no parent
			// collection still holds it.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}

		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			IsDeserializing = true;
		}

		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			IsDeserializing = false;
			// Tracking starts only after the whole object graph has been read, so values set
			// during deserialization are not recorded as changes.
			ChangeTracker.ChangeTrackingEnabled = true;
		}

		protected virtual void ClearNavigationProperties()
		{
			Plugin = null;
			// Clearing `Values` goes through `FixupValues` for any removed items the collection
			// reports, which may mark them deleted.
			Values.Clear();
			Type = null;
			ArtifactType = null;
			Group = null;
			TST_PLUGIN_LOCALIZATION_TOKEN = null;
			TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
		}

		/// <summary>
		/// Records the previous value of a navigation property and starts tracking the new one.
		/// </summary>
		private void TrackNavigationChange(string propertyName, object previousValue, object currentValue, IObjectWithChangeTracker currentEntity)
		{
			// With tracking off, navigation changes are neither recorded nor propagated to the new
			// entity.
			if (!ChangeTracker.ChangeTrackingEnabled)
			{
				return;
			}
			// This comparison uses reference equality on `object`. If the new reference is the
			// recorded original, the change has been undone, so the entry is removed. For example,
			// A→B records A; a later B→A removes the entry.
			if (ChangeTracker.OriginalValues.ContainsKey(propertyName) && ChangeTracker.OriginalValues[propertyName] == currentValue)
			{
				ChangeTracker.OriginalValues.Remove(propertyName);
			}
			else
			{
				ChangeTracker.RecordOriginalValue(propertyName, previousValue);
			}
			// A newly referenced entity that is not yet tracked is made to start tracking.
			if (currentEntity != null && !currentEntity.ChangeTracker.ChangeTrackingEnabled)
			{
				currentEntity.StartTracking();
			}
		}

		private void FixupPlugin(Plugin previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
			// The `Contains` checks stop this object from being added to or removed from a
			// parent's list more than once.
			if (previousValue != null && previousValue.ProjectSettings.Contains(this))
			{
				previousValue.ProjectSettings.Remove(this);
			}
			if (Plugin != null)
			{
				if (!Plugin.ProjectSettings.Contains(this))
				{
					Plugin.ProjectSettings.Add(this);
				}
				// There is no else branch, so clearing `Plugin` leaves `PluginId` unchanged,
				// unlike the nullable keys cleared by the other fixups.
				PluginId = Plugin.PluginId;
			}
			TrackNavigationChange("Plugin", previousValue, Plugin, Plugin);
		}

		private void FixupType(PluginSettingType previousValue)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (previousValue != null && previousValue.ProjectSettings.Contains(this))
			{
				previousValue.ProjectSettings.Remove(this);
			}
			if (Type != null)
			{
				if (!Type.ProjectSettings.Contains(this))
				{
					Type.ProjectSettings.Add(this);
				}
				PluginSettingTypeId = Type.PluginSettingTypeId;
			}
			TrackNavigationChange("Type", previousValue, Type, Type);
		}

		/// <summary>
		/// No call shown here passes `skipKeys`, so a null `ArtifactType` always resets
		/// `ArtifactTypeId` to null.
		/// </summary>
		private void FixupArtifactType(ArtifactType previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (previousValue != null && previousValue.PluginProjectSettings.Contains(this))
			{
				previousValue.PluginProjectSettings.Remove(this);
			}
			if (ArtifactType != null)
			{
				if (!ArtifactType.PluginProjectSettings.Contains(this))
				{
					ArtifactType.PluginProjectSettings.Add(this);
				}
				// Because the new reference already carries this key, the mismatch check in the
				// `ArtifactTypeId` setter does not null it back.
				ArtifactTypeId = ArtifactType.ArtifactTypeId;
			}
			else if (!skipKeys)
			{
				ArtifactTypeId = null;
			}
			TrackNavigationChange("ArtifactType", previousValue, ArtifactType, ArtifactType);
		}

		private void FixupGroup(PluginSettingGroup previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (previousValue != null && previousValue.ProjectSettings.Contains(this))
			{
				previousValue.ProjectSettings.Remove(this);
			}
			if (Group != null)
			{
				if (!Group.ProjectSettings.Contains(this))
				{
					Group.ProjectSettings.Add(this);
				}
				// Because `Group.PluginSettingGroupId` equals the assigned value, the
				// `PluginSettingGroupId` setter keeps `Group`.
				PluginSettingGroupId = Group.PluginSettingGroupId;
			}
			else if (!skipKeys)
			{
				PluginSettingGroupId = null;
			}
			TrackNavigationChange("Group", previousValue, Group, Group);
		}

		private void FixupTST_PLUGIN_LOCALIZATION_TOKEN(PluginLocalizationToken previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (previousValue != null && previousValue.TST_PLUGIN_PROJECT_SETTING.Contains(this))
			{
				previousValue.TST_PLUGIN_PROJECT_SETTING.Remove(this);
			}
			if (TST_PLUGIN_LOCALIZATION_TOKEN != null)
			{
				if (!TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_PROJECT_SETTING.Contains(this))
				{
					TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_PROJECT_SETTING.Add(this);
				}
				// The caption token's key is copied into `CAPTION_TOKEN_ID`, which keeps this
				// reference because the keys match.
				CAPTION_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId;
			}
			else if (!skipKeys)
			{
				CAPTION_TOKEN_ID = null;
			}
			TrackNavigationChange("TST_PLUGIN_LOCALIZATION_TOKEN", previousValue, TST_PLUGIN_LOCALIZATION_TOKEN, TST_PLUGIN_LOCALIZATION_TOKEN);
		}

		private void FixupTST_PLUGIN_LOCALIZATION_TOKEN1(PluginLocalizationToken previousValue, bool skipKeys = false)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (previousValue != null && previousValue.TST_PLUGIN_PROJECT_SETTING1.Contains(this))
			{
				previousValue.TST_PLUGIN_PROJECT_SETTING1.Remove(this);
			}
			if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null)
			{
				if (!TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_PROJECT_SETTING1.Contains(this))
				{
					TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_PROJECT_SETTING1.Add(this);
				}
				// The tooltip token's key is copied into `TOOLTIP_TOKEN_ID`, which keeps this
				// reference because the keys match.
				TOOLTIP_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId;
			}
			else if (!skipKeys)
			{
				TOOLTIP_TOKEN_ID = null;
			}
			TrackNavigationChange("TST_PLUGIN_LOCALIZATION_TOKEN1", previousValue, TST_PLUGIN_LOCALIZATION_TOKEN1, TST_PLUGIN_LOCALIZATION_TOKEN1);
		}

		private void FixupValues(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (e.NewItems != null)
			{
				foreach (PluginProjectSettingValue item in e.NewItems)
				{
					// Every added item is pointed back at this setting and subscribed to its state
					// changes, so deleting the setting cascades to the item.
					item.Setting = this;
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						if (!item.ChangeTracker.ChangeTrackingEnabled)
						{
							item.StartTracking();
						}
						ChangeTracker.RecordAdditionToCollectionProperties("Values", item);
					}
					ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
				}
			}
			if (e.OldItems != null)
			{
				foreach (PluginProjectSettingValue item in e.OldItems)
				{
					// An item's `Setting` is cleared only if it still points here; an item already
					// moved to another setting keeps its new owner.
					if (ReferenceEquals(item.Setting, this))
					{
						item.Setting = null;
					}
					if (ChangeTracker.ChangeTrackingEnabled)
					{
						ChangeTracker.RecordRemovalFromCollectionProperties("Values", item);
						// A removed item that was already stored is marked for deletion, while an
						// item that was only ever Added is simply dropped.
						if (item.ChangeTracker.State != ObjectState.Added)
						{
							item.MarkAsDeleted();
						}
					}
					ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
				}
			}
		}
	}
}
