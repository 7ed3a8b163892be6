/*
 * Holds one grid column's data as a serializable, change-tracked entity with a key, foreign-key
 * ids and three related objects: a plugin, a page and a localization token. Each id and its
 * matching reference are kept in step both ways. Assigning a reference adds this column to the
 * related object's collection and copies that object's id, and assigning an id that no longer
 * matches drops the reference. Scalar setters mark the tracker Modified and raise PropertyChanged,
 * while reference setters raise PropertyChanged and keep the tracker's original-reference entries.
 * Fixups pause during data contract deserialization, tracking is switched on when it ends, and a
 * state change to Deleted detaches all three references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Represents an associated column within a grid display on a plugin provided page that is associated with ElsaLix/Team/Plan
    /// </summary>
    [DataContract (IsReference=true)]
    [KnownType(typeof(Plugin))]
    [KnownType(typeof(PluginPage))]
    [KnownType(typeof(PluginLocalizationToken))]
    public class PluginPageColumn : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Once tracking is enabled it may change only while the tracker state is
        /// Added; otherwise the setter throws and the old value stays.
        /// </summary>
        [DataMember]
        public int PluginPageColumnId
        {
            get { return _pluginPageColumnId; }
            set
            {
                if (_pluginPageColumnId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginPageColumnId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginPageColumnId = value;
                    OnPropertyChanged("PluginPageColumnId");
                }
            }
        }
        private int _pluginPageColumnId;
    
        [DataMember]
        public int PluginPageId
        {
            get { return _pluginPageId; }
            set
            {
                if (_pluginPageId != value)
                {
                    // The old id goes to RecordOriginalValue before anything else runs, so the
                    // recorded value is the one from before this assignment.
                    ChangeTracker.RecordOriginalValue("PluginPageId", _pluginPageId);
                    if (!IsDeserializing)
                    {
                        // A page whose id differs from the new value is dropped rather than left
                        // pointing at the wrong row. Setting Page to null runs FixupPage, which
                        // removes this column from that page's Columns. The check is skipped while
                        // deserializing because Page may not be filled in yet.
                        if (Page != null && Page.PluginPageId != value)
                        {
                            Page = null;
                        }
                    }
                    _pluginPageId = value;
                    OnPropertyChanged("PluginPageId");
                }
            }
        }
        private int _pluginPageId;
    
        [DataMember]
        public int PluginId
        {
            get { return _pluginId; }
            set
            {
                if (_pluginId != value)
                {
                    ChangeTracker.RecordOriginalValue("PluginId", _pluginId);
                    if (!IsDeserializing)
                    {
                        // Same rule as PluginPageId: a plugin carrying a different id is detached,
                        // which takes this column out of that plugin's Columns.
                        if (Plugin != null && Plugin.PluginId != value)
                        {
                            Plugin = null;
                        }
                    }
                    _pluginId = value;
                    OnPropertyChanged("PluginId");
                }
            }
        }
        private int _pluginId;
    
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String inequality compares text, so assigning an equal string records nothing
                // and raises no event.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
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
        private string _caption;
    
        [DataMember]
        public string Template
        {
            get { return _template; }
            set
            {
                if (_template != value)
                {
                    ChangeTracker.RecordOriginalValue("Template", _template);
                    _template = value;
                    OnPropertyChanged("Template");
                }
            }
        }
        private string _template;
    
        [DataMember]
        public Nullable<int> CAPTION_TOKEN_ID
        {
            get { return _cAPTION_TOKEN_ID; }
            set
            {
                // Lifted comparison: null against null counts as equal, and null against a number
                // counts as different.
                if (_cAPTION_TOKEN_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("CAPTION_TOKEN_ID", _cAPTION_TOKEN_ID);
                    if (!IsDeserializing)
                    {
                        // With token 5 attached and value 7, the token is cleared. Its fixup then
                        // sets CAPTION_TOKEN_ID to null through this same setter as a nested call,
                        // and afterwards this outer call assigns 7. Setting null also detaches any
                        // attached token, because a token id never equals null.
                        if (TST_PLUGIN_LOCALIZATION_TOKEN != null && TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId != value)
                        {
                            TST_PLUGIN_LOCALIZATION_TOKEN = null;
                        }
                    }
                    _cAPTION_TOKEN_ID = value;
                    OnPropertyChanged("CAPTION_TOKEN_ID");
                }
            }
        }
        private Nullable<int> _cAPTION_TOKEN_ID;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Plugin Plugin
        {
            get { return _plugin; }
            set
            {
                // Compares references, so a different instance that holds the same data still
                // counts as a change and runs the fixup.
                if (!ReferenceEquals(_plugin, value))
                {
                    var previousValue = _plugin;
                    // The field is set before the fixup, which reads the new plugin through the
                    // property and receives the old one as its argument.
                    _plugin = value;
                    FixupPlugin(previousValue);
                    OnNavigationPropertyChanged("Plugin");
                }
            }
        }
        private Plugin _plugin;
    
        [DataMember]
        public PluginPage Page
        {
            get { return _page; }
            set
            {
                if (!ReferenceEquals(_page, value))
                {
                    var previousValue = _page;
                    _page = value;
                    FixupPage(previousValue);
                    OnNavigationPropertyChanged("Page");
                }
            }
        }
        private PluginPage _page;
    
        /// <summary>
        /// Unlike Plugin and Page, clearing this reference also resets its id property (see
        /// FixupTST_PLUGIN_LOCALIZATION_TOKEN).
        /// </summary>
        [DataMember]
        public PluginLocalizationToken TST_PLUGIN_LOCALIZATION_TOKEN
        {
            get { return _tST_PLUGIN_LOCALIZATION_TOKEN; }
            set
            {
                if (!ReferenceEquals(_tST_PLUGIN_LOCALIZATION_TOKEN, value))
                {
                    var previousValue = _tST_PLUGIN_LOCALIZATION_TOKEN;
                    _tST_PLUGIN_LOCALIZATION_TOKEN = value;
                    FixupTST_PLUGIN_LOCALIZATION_TOKEN(previousValue);
                    OnNavigationPropertyChanged("TST_PLUGIN_LOCALIZATION_TOKEN");
                }
            }
        }
        private PluginLocalizationToken _tST_PLUGIN_LOCALIZATION_TOKEN;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Any scalar change moves the tracker to Modified unless it is Added or Deleted, so a new
        /// or removed column keeps that state. Setters call this after the field is assigned, so
        /// handlers read the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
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
        /// Reference changes leave State alone; the tracker state only moves when a fixup assigns
        /// the matching id property.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation, so subscribers attach through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Created on first read, so reading it never returns null. The setter moves the
        /// subscription to the new tracker, so only the current tracker's move to Deleted clears
        /// references. Assigning null is accepted, and the next read creates a fresh tracker.
        /// </summary>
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
            set
            {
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
        /// Clearing all three references on a move to Deleted takes this column out of each related
        /// collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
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
            // Every deserialized column ends with tracking on, whatever the serialized tracker
            // held.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Clearing Plugin and Page leaves PluginId and PluginPageId unchanged, but clearing the
        /// token also sets CAPTION_TOKEN_ID to null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Plugin = null;
            Page = null;
            TST_PLUGIN_LOCALIZATION_TOKEN = null;
        }
    
        /// <summary>
        /// Runs after the Plugin field changes. It removes this column from the old plugin, adds it
        /// to the new plugin and copies the key, then updates tracking.
        /// </summary>
        private void FixupPlugin(Plugin previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Columns.Contains(this))
            {
                previousValue.Columns.Remove(this);
            }
    
            if (Plugin != null)
            {
                // The Contains guard keeps the column from appearing twice when the collection
                // already holds it.
                if (!Plugin.Columns.Contains(this))
                {
                    Plugin.Columns.Add(this);
                }
                // Given a plugin with PluginId 3, PluginId becomes 3. The PluginId setter then
                // finds the ids equal and keeps Plugin.
                PluginId = Plugin.PluginId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the reference just assigned, the change has been
                // undone and the entry is dropped. Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Plugin") 
                    && ReferenceEquals(ChangeTracker.OriginalValues["Plugin"], Plugin))
                {
                    ChangeTracker.OriginalValues.Remove("Plugin");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Plugin", previousValue);
                }
                // A newly attached plugin that is not yet tracked starts tracking, so both ends
                // are tracked.
                if (Plugin != null && !Plugin.ChangeTracker.ChangeTrackingEnabled)
                {
                    Plugin.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupPlugin, using the page's Columns collection and PluginPageId.
        /// </summary>
        private void FixupPage(PluginPage previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Columns.Contains(this))
            {
                previousValue.Columns.Remove(this);
            }
    
            if (Page != null)
            {
                if (!Page.Columns.Contains(this))
                {
                    Page.Columns.Add(this);
                }
                PluginPageId = Page.PluginPageId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Page") 
                    && ReferenceEquals(ChangeTracker.OriginalValues["Page"], Page))
                {
                    ChangeTracker.OriginalValues.Remove("Page");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Page", previousValue);
                }
                if (Page != null && !Page.ChangeTracker.ChangeTrackingEnabled)
                {
                    Page.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// The skipKeys flag, when true and the token is null, keeps CAPTION_TOKEN_ID. The property
        /// setter always passes the default false.
        /// </summary>
        private void FixupTST_PLUGIN_LOCALIZATION_TOKEN(PluginLocalizationToken previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TST_PLUGIN_PAGE_COLUMN.Contains(this))
            {
                previousValue.TST_PLUGIN_PAGE_COLUMN.Remove(this);
            }
    
            if (TST_PLUGIN_LOCALIZATION_TOKEN != null)
            {
                if (!TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_PAGE_COLUMN.Contains(this))
                {
                    TST_PLUGIN_LOCALIZATION_TOKEN.TST_PLUGIN_PAGE_COLUMN.Add(this);
                }
                // A token with id 9 sets CAPTION_TOKEN_ID to 9, and the CAPTION_TOKEN_ID setter
                // then keeps the token because the ids match.
                CAPTION_TOKEN_ID = TST_PLUGIN_LOCALIZATION_TOKEN.PluginLocalizationTokenId;
                
            }
            else if (!skipKeys)
            {
                CAPTION_TOKEN_ID = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TST_PLUGIN_LOCALIZATION_TOKEN") 
                    && ReferenceEquals(ChangeTracker.OriginalValues["TST_PLUGIN_LOCALIZATION_TOKEN"], TST_PLUGIN_LOCALIZATION_TOKEN))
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

        #endregion
    }
}
