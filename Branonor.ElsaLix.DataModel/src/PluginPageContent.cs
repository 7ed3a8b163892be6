/*
 * Holds a plugin page's named content, with head and content text, as a serializable,
 * change-tracked entity linked to one page and one plugin. Each link is held both as an id and as
 * an object reference. Assigning a reference registers this item in the page's Contents or the
 * plugin's PageContents and copies the id, and assigning an id that doesn't match drops the
 * reference. Scalar setters move the tracker to Modified and raise PropertyChanged; reference
 * setters raise PropertyChanged and keep original-reference entries. Fixups are skipped during
 * data contract deserialization, tracking is switched on when it ends, and a move to Deleted
 * clears both references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Represents the content for plugin provided pages that are associated with ElsaLix/Team/Plan
    /// </summary>
    [DataContract (IsReference=true)]
    [KnownType(typeof(PluginPage))]
    [KnownType(typeof(Plugin))]
    public class PluginPageContent : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key property. While tracking is enabled it may change only in the Added state; otherwise
        /// an InvalidOperationException leaves the value unchanged.
        /// </summary>
        [DataMember]
        public int PluginPageContentId
        {
            get { return _pluginPageContentId; }
            set
            {
                if (_pluginPageContentId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginPageContentId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginPageContentId = value;
                    OnPropertyChanged("PluginPageContentId");
                }
            }
        }
        private int _pluginPageContentId;
    
        [DataMember]
        public int PluginPageId
        {
            get { return _pluginPageId; }
            set
            {
                if (_pluginPageId != value)
                {
                    // The old id is recorded first, before the page check or the assignment can
                    // change anything.
                    ChangeTracker.RecordOriginalValue("PluginPageId", _pluginPageId);
                    if (!IsDeserializing)
                    {
                        // A page with a different id is detached. Page's setter then removes this
                        // item from that page's Contents, and no page is left pointing at the
                        // wrong row. The check is skipped while deserializing.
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
        private string _name;
    
        [DataMember]
        public string Content
        {
            get { return _content; }
            set
            {
                // Text comparison, so reassigning equal content records no original value and
                // marks nothing Modified.
                if (_content != value)
                {
                    ChangeTracker.RecordOriginalValue("Content", _content);
                    _content = value;
                    OnPropertyChanged("Content");
                }
            }
        }
        private string _content;
    
        [DataMember]
        public string Head
        {
            get { return _head; }
            set
            {
                if (_head != value)
                {
                    ChangeTracker.RecordOriginalValue("Head", _head);
                    _head = value;
                    OnPropertyChanged("Head");
                }
            }
        }
        private string _head;
    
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
                        // Detaching a mismatched plugin removes this item from its PageContents
                        // before the new id is stored.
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public PluginPage Page
        {
            get { return _page; }
            set
            {
                // Reference comparison, so an equal but distinct page instance still triggers the
                // fixup.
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
    
        [DataMember]
        public Plugin Plugin
        {
            get { return _plugin; }
            set
            {
                if (!ReferenceEquals(_plugin, value))
                {
                    var previousValue = _plugin;
                    _plugin = value;
                    FixupPlugin(previousValue);
                    OnNavigationPropertyChanged("Plugin");
                }
            }
        }
        private Plugin _plugin;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// States other than Added and Deleted become Modified; those two are kept so pending
        /// inserts and deletes are not turned into updates.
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
        /// Reference changes raise the event only; the tracker state moves when the fixup assigns
        /// the id property.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Lazily created and subscribed on first read. Replacing it unsubscribes the old tracker,
        /// so a Deleted transition on the old one no longer clears this item's references.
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
        /// A move to Deleted detaches the page and plugin, taking this item out of both related
        /// collections.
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
        /// Set only by the two serialization callbacks below.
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
            // Tracking is on after every deserialization, whatever the serialized tracker held.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// The ids stay as they are, because the fixups assign an id only when the new reference is
        /// non-null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Page = null;
            Plugin = null;
        }
    
        /// <summary>
        /// Called after the Page field changes. It detaches from the old page's Contents, attaches
        /// to the new one, copies the key, then updates the tracker's original values.
        /// </summary>
        private void FixupPage(PluginPage previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Contents.Contains(this))
            {
                previousValue.Contents.Remove(this);
            }
    
            if (Page != null)
            {
                // The Contains guard prevents a duplicate entry when the page already lists this
                // item.
                if (!Page.Contents.Contains(this))
                {
                    Page.Contents.Add(this);
                }
                // A page with PluginPageId 12 sets PluginPageId to 12. The id setter then sees
                // matching ids and keeps Page.
                PluginPageId = Page.PluginPageId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original is the page now assigned, the change has been reverted
                // and the entry is removed. Otherwise the previous page is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Page") 
                    && ReferenceEquals(ChangeTracker.OriginalValues["Page"], Page))
                {
                    ChangeTracker.OriginalValues.Remove("Page");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Page", previousValue);
                }
                // Starts tracking on a newly attached page that was not tracked yet.
                if (Page != null && !Page.ChangeTracker.ChangeTrackingEnabled)
                {
                    Page.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupPage, but works on the plugin's PageContents collection and copies
        /// PluginId.
        /// </summary>
        private void FixupPlugin(Plugin previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.PageContents.Contains(this))
            {
                previousValue.PageContents.Remove(this);
            }
    
            if (Plugin != null)
            {
                if (!Plugin.PageContents.Contains(this))
                {
                    Plugin.PageContents.Add(this);
                }
                PluginId = Plugin.PluginId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Plugin") 
                    && ReferenceEquals(ChangeTracker.OriginalValues["Plugin"], Plugin))
                {
                    ChangeTracker.OriginalValues.Remove("Plugin");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Plugin", previousValue);
                }
                if (Plugin != null && !Plugin.ChangeTracker.ChangeTrackingEnabled)
                {
                    Plugin.StartTracking();
                }
            }
        }

        #endregion
    }
}
