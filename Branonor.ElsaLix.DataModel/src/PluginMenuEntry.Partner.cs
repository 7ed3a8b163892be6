/*
 * Models one plugin menu entry as a serializable, self-tracking entity: scalar columns, four
 * references (an action type, the owning menu and two localization tokens), and an
 * ObjectChangeTracker that records original values and the entity's state. Scalar setters ignore
 * unchanged values, hand the old value to the tracker and raise PropertyChanged, which also moves
 * an unchanged entity to Modified. Reference setters call a Fixup method that moves this entry
 * between the related objects' collections and copies the related key into the matching
 * foreign-key scalar. In the other direction, a foreign-key setter drops a reference whose key no
 * longer matches. While the serializer is filling the object, IsDeserializing suppresses both
 * directions, and the OnDeserialized callback switches tracking on afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// A single entry in a plugin menu, with self-tracking change support
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginActionType))]
    [KnownType(typeof(PluginMenu))]
    [KnownType(typeof(PluginLocalizationToken))]
    public class PluginMenuEntry : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Backing fields are written only through the property setters below, so every change
        /// passes through the tracker and the association fixups.
        /// </summary>
        private int _pluginMenuEntryId;
        private int _pluginMenuId;
        private string _name;
        private string _caption;
        private string _tooltip;
        private bool _isActive;
        private string _iconClass;
        private int _pluginActionTypeId;
        private string _action;
        /// <summary>
        /// Nullable foreign keys for the caption and tooltip tokens; null means the entry has no
        /// token, while PluginMenuId and PluginActionTypeId are non-nullable and always hold some
        /// id.
        /// </summary>
        private int? _cAPTION_TOKEN_ID;
        private int? _tOOLTIP_TOKEN_ID;

        /// <summary>
        /// Primary key: unlike the other scalars it never calls RecordOriginalValue, and it can
        /// only be changed while tracking is off or the entity is still Added.
        /// </summary>
        [DataMember]
        public int PluginMenuEntryId
        {
            get { return _pluginMenuEntryId; }
            set
            {
                if (_pluginMenuEntryId != value)
                {
                    // Throws on a tracked Unchanged, Modified or Deleted entity, so assign the key
                    // before tracking starts or while the entity is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginMenuEntryId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginMenuEntryId = value;
                    OnPropertyChanged("PluginMenuEntryId");
                }
            }
        }

        [DataMember]
        public int PluginMenuId
        {
            get { return _pluginMenuId; }
            set
            {
                if (_pluginMenuId != value)
                {
                    // The old key is recorded before the reference is dropped and the field is
                    // overwritten, so the tracker sees the pre-change value.
                    ChangeTracker.RecordOriginalValue("PluginMenuId", _pluginMenuId);
                    // Example: Menu has PluginMenuId 3 and the key is set to 7, so Menu is cleared
                    // and FixupMenu removes this entry from that menu's Entries. If the key is set
                    // to 3 by FixupMenu itself, the ids match and Menu is kept, which stops the
                    // two setters from undoing each other.
                    if (!IsDeserializing && Menu != null && Menu.PluginMenuId != value)
                    {
                        Menu = null;
                    }
                    // The field is written only after the reference is cleared, because clearing
                    // runs a fixup that may itself assign this property.
                    _pluginMenuId = value;
                    OnPropertyChanged("PluginMenuId");
                }
            }
        }

        /// <summary>
        /// Plain scalar pattern used by Name, Caption, Tooltip, IsActive, IconClass and Action: no
        /// write and no event when the value is equal. For strings, C# != compares by content.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public string Caption
        {
            get { return _caption; }
            set
            {
                if (_caption != value)
                {
                    ChangeTracker.RecordOriginalValue("Caption", _caption);
                    _caption = value;
                    OnPropertyChanged("Caption");
                }
            }
        }

        [DataMember]
        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                if (_tooltip != value)
                {
                    ChangeTracker.RecordOriginalValue("Tooltip", _tooltip);
                    _tooltip = value;
                    OnPropertyChanged("Tooltip");
                }
            }
        }

        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive != value)
                {
                    ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }

        [DataMember]
        public string IconClass
        {
            get { return _iconClass; }
            set
            {
                if (_iconClass != value)
                {
                    ChangeTracker.RecordOriginalValue("IconClass", _iconClass);
                    _iconClass = value;
                    OnPropertyChanged("IconClass");
                }
            }
        }

        [DataMember]
        public int PluginActionTypeId
        {
            get { return _pluginActionTypeId; }
            set
            {
                if (_pluginActionTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("PluginActionTypeId", _pluginActionTypeId);
                    // Same rule as PluginMenuId: a new id that differs from the attached action
                    // type's id detaches that type before the field changes.
                    if (!IsDeserializing && Type != null && Type.PluginActionTypeId != value)
                    {
                        Type = null;
                    }
                    _pluginActionTypeId = value;
                    OnPropertyChanged("PluginActionTypeId");
                }
            }
        }

        [DataMember]
        public string Action
        {
            get { return _action; }
            set
            {
                if (_action != value)
                {
                    ChangeTracker.RecordOriginalValue("Action", _action);
                    _action = value;
                    OnPropertyChanged("Action");
                }
            }
        }

        [DataMember]
        public int? CAPTION_TOKEN_ID
        {
            get { return _cAPTION_TOKEN_ID; }
            set
            {
                // Lifted comparison on int?: null and 0 count as different, so changing null to 0
                // is a real change.
                if (_cAPTION_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("CAPTION_TOKEN_ID", _cAPTION_TOKEN_ID);
                    // Example: the token has id 2 and this is set to 5. Clearing the token runs
                    // its fixup, which assigns null here through a nested setter call. The outer
                    // setter then writes 5, so the final key is 5, not null.
                    if (!IsDeserializing && TST_PLUGIN_LOCALIZATION_TOKEN != null && TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId != value)
                    {
                        TST_PLUGIN_LOCALIZATION_TOKEN = null;
                    }
                    _cAPTION_TOKEN_ID = value;
                    OnPropertyChanged("CAPTION_TOKEN_ID");
                }
            }
        }

        [DataMember]
        public int? TOOLTIP_TOKEN_ID
        {
            get { return _tOOLTIP_TOKEN_ID; }
            set
            {
                if (_tOOLTIP_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("TOOLTIP_TOKEN_ID", _tOOLTIP_TOKEN_ID);
                    // Same rule for the tooltip key, checked against the second token reference.
                    if (!IsDeserializing && TST_PLUGIN_LOCALIZATION_TOKEN1 != null && TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId != value)
                    {
                        TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
                    }
                    _tOOLTIP_TOKEN_ID = value;
                    OnPropertyChanged("TOOLTIP_TOKEN_ID");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// References to related entities. The two tokens share a type but are kept apart by field
        /// and by which collection on the token holds this entry.
        /// </summary>
        private PluginActionType _type;
        private PluginMenu _menu;
        private PluginLocalizationToken _tST_PLUGIN_LOCALIZATION_TOKEN;
        private PluginLocalizationToken _tST_PLUGIN_LOCALIZATION_TOKEN1;

        [DataMember]
        public PluginActionType Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    // The field is updated before the fixup runs, so the fixup reads the new value
                    // through Type and gets the old one as its argument.
                    PluginActionType previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    // Navigation changes raise PropertyChanged without touching the tracker state.
                    // Any resulting key change goes through OnPropertyChanged via the foreign-key
                    // setter instead.
                    OnNavigationPropertyChanged("Type");
                }
            }
        }

        [DataMember]
        public PluginMenu Menu
        {
            get { return _menu; }
            set
            {
                if (_menu != value)
                {
                    PluginMenu previousValue = _menu;
                    _menu = value;
                    // FixupMenu moves this entry from the old menu's Entries to the new one and
                    // syncs PluginMenuId; see FixupMenu.
                    FixupMenu(previousValue);
                    OnNavigationPropertyChanged("Menu");
                }
            }
        }

        [DataMember]
        public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN
        {
            get { return _tST_PLUGIN_LOCALIZATION_TOKEN; }
            set
            {
                if (_tST_PLUGIN_LOCALIZATION_TOKEN != value)
                {
                    PluginLocalizationToken previousValue = _tST_PLUGIN_LOCALIZATION_TOKEN;
                    _tST_PLUGIN_LOCALIZATION_TOKEN = value;
                    // FixupTST_PLUGIN_LOCALIZATION_TOKEN is called with skipKeys left false, so
                    // clearing this reference also nulls CAPTION_TOKEN_ID.
                    FixupTST_PLUGIN_LOCALIZATION_TOKEN(previousValue);
                    OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
            }
        }

        [DataMember]
        public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN1
        {
            get { return _tST_PLUGIN_LOCALIZATION_TOKEN1; }
            set
            {
                if (_tST_PLUGIN_LOCALIZATION_TOKEN1 != value)
                {
                    PluginLocalizationToken previousValue = _tST_PLUGIN_LOCALIZATION_TOKEN1;
                    _tST_PLUGIN_LOCALIZATION_TOKEN1 = value;
                    FixupTST_PLUGIN_LOCALIZATION_TOKEN1(previousValue);
                    OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN1");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Created on first access to ChangeTracker or replaced through its setter, which also
        /// manages the state-changing subscription.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified. Added stays Added so the entity is still treated as new,
            // and Deleted stays Deleted so a later edit cannot revive it.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unlike OnPropertyChanged, this never changes ChangeTracker.State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so listeners must subscribe through an INotifyPropertyChanged
        /// reference. Both paths raise the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means any setter call creates a tracker, even on a freshly
                // constructed entry, and each new tracker is immediately hooked to
                // HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves from the old tracker to the new one, so only the current
                // tracker can trigger ClearNavigationProperties. Because ChangeTracker is a
                // DataMember, a deserialized tracker arrives through this setter and gets hooked
                // too.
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
            // Only a transition to Deleted detaches the entry from its related objects; other
            // state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the serializer's OnDeserializing and OnDeserialized callbacks. Foreign-key
        /// setters and fixups check it so members can be filled in any order without overwriting
        /// each other.
        /// </summary>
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
            // Once tracking is on, setting PluginMenuEntryId throws unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each assignment runs its fixup. Clearing Type and Menu leaves PluginActionTypeId and
        /// PluginMenuId as they were, while clearing the two tokens also sets CAPTION_TOKEN_ID and
        /// TOOLTIP_TOKEN_ID to null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Type = null;
            Menu = null;
            TST_PLUGIN_LOCALIZATION_TOKEN = null;
            TST_PLUGIN_LOCALIZATION_TOKEN1 = null;
        }

        #endregion

        #region Association Fixup

        private void FixupType(PluginActionType previousValue)
        {
            // During deserialization the inverse collections and keys are left to the serializer.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check keeps Remove from running when the old type no longer lists this
            // entry.
            if (previousValue != null && previousValue.MenuEntries.Contains(this))
            {
                previousValue.MenuEntries.Remove(this);
            }

            if (Type != null)
            {
                // Guarded so this entry is not added twice to the type's MenuEntries.
                if (!Type.MenuEntries.Contains(this))
                {
                    Type.MenuEntries.Add(this);
                }
                // This assignment re-enters the PluginActionTypeId setter, which keeps Type
                // because the ids now match. Setting Type to null leaves the key unchanged.
                PluginActionTypeId = Type.PluginActionTypeId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has been set back to the object recorded as original, the entry
                // is removed, as the change is undone; otherwise the previous reference is handed
                // to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Type") && ChangeTracker.OriginalValues["Type"] == Type)
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                // A newly attached related object whose tracker is off has StartTracking called on
                // it, but only while this entry is itself tracking.
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupType, applied to the menu's Entries collection and PluginMenuId.
        /// </summary>
        private void FixupMenu(PluginMenu previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Entries.Contains(this))
            {
                previousValue.Entries.Remove(this);
            }

            if (Menu != null)
            {
                if (!Menu.Entries.Contains(this))
                {
                    Menu.Entries.Add(this);
                }
                PluginMenuId = Menu.PluginMenuId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Menu") && ChangeTracker.OriginalValues["Menu"] == Menu)
                {
                    ChangeTracker.OriginalValues.Remove("Menu");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Menu", previousValue);
                }
                if (Menu != null && !Menu.ChangeTracker.ChangeTrackingEnabled)
                {
                    Menu.StartTracking();
                }
            }
        }

        /// <summary>
        /// With skipKeys true, a null reference leaves CAPTION_TOKEN_ID untouched; callers shown
        /// here leave it false. This entry is kept in the token's TST_PLUGIN_MENU_ENTRY collection.
        /// </summary>
        private void FixupTST_PLUGIN_LOCALIZATION_TOKEN(PluginLocalizationToken previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.TST_PLUGIN_MENU_ENTRY.Contains(this))
            {
                previousValue.TST_PLUGIN_MENU_ENTRY.Remove(this);
            }

            if (TST_PLUGIN_LOCALIZATION_TOKEN != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_MENU_ENTRY.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_MENU_ENTRY.Add(this);
                }
                // Re-enters the CAPTION_TOKEN_ID setter, which keeps the token because its id now
                // equals the value.
                CAPTION_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId;
            }
            else if (!skipKeys)
            {
                // Unlike Type and Menu, a removed token also clears its nullable key.
                CAPTION_TOKEN_ID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN") && ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN"] == TST_PLUGIN_LOCALIZATION_TOKEN)
                {
                    ChangeTracker.OriginalValues.Remove("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TST_PLUGIN_LOCALIZATION_TOKEN", previousValue);
                }
                if (TST_PLUGIN_LOCALIZATION_TOKEN != null && !TST_PLUGIN_LOCALIZATION_TOKEN.ChangeTracker.ChangeTrackingEnabled)
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirror of the caption fixup for the tooltip token, using TST_PLUGIN_MENU_ENTRY1 on the
        /// token and TOOLTIP_TOKEN_ID here.
        /// </summary>
        private void FixupTST_PLUGIN_LOCALIZATION_TOKEN1(PluginLocalizationToken previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.TST_PLUGIN_MENU_ENTRY1.Contains(this))
            {
                previousValue.TST_PLUGIN_MENU_ENTRY1.Remove(this);
            }

            if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_MENU_ENTRY1.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN1.TST_PLUGIN_MENU_ENTRY1.Add(this);
                }
                TOOLTIP_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN1.PluginLocalizationTokenId;
            }
            else if (!skipKeys)
            {
                TOOLTIP_TOKEN_ID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN1") && ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN1"] == TST_PLUGIN_LOCALIZATION_TOKEN1)
                {
                    ChangeTracker.OriginalValues.Remove("TST_PLUGIN_LOCALIZATION_TOKEN1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TST_PLUGIN_LOCALIZATION_TOKEN1", previousValue);
                }
                if (TST_PLUGIN_LOCALIZATION_TOKEN1 != null && !TST_PLUGIN_LOCALIZATION_TOKEN1.ChangeTracker.ChangeTrackingEnabled)
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN1.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Nothing to initialise: the tracker is created lazily and all references start null.
        /// </summary>
        public PluginMenuEntry()
        {
        }
    }
}
