/*
 * Models a plugin page as a serializable, self-tracking entity with a few scalars, a reference to
 * its page type and three child collections (menus, columns and contents). Scalar setters hand old
 * values to the ObjectChangeTracker and mark an unchanged page Modified. Assigning Type runs a
 * fixup that moves the page between the types' Pages collections and copies the type's key. Each
 * child collection is created on demand and wired to a CollectionChanged handler that points added
 * items' Page at this page, clears Page on removed items, and records both changes while tracking
 * is on. Deserialization suppresses these fixups until the OnDeserialized callback, which switches
 * tracking on. Moving to the Deleted state clears every association.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// A page provided by a plugin, with self-tracking change support
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginMenu))]
    [KnownType(typeof(PluginPageColumn))]
    [KnownType(typeof(PluginPageContent))]
    [KnownType(typeof(PluginPageType))]
    public class PluginPage : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Backing fields are changed only through the setters, so edits reach the tracker and the
        /// type fixup.
        /// </summary>
        private int _pluginPageId;
        private int _pluginPageTypeId;
        private string _name;
        private string _description;
        private bool _isActive;

        /// <summary>
        /// Key property: no original value is recorded, and a change throws once tracking is on
        /// unless the page is Added.
        /// </summary>
        [DataMember]
        public int PluginPageId
        {
            get { return _pluginPageId; }
            set
            {
                if (_pluginPageId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginPageId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginPageId = value;
                    OnPropertyChanged("PluginPageId");
                }
            }
        }

        [DataMember]
        public int PluginPageTypeId
        {
            get { return _pluginPageTypeId; }
            set
            {
                if (_pluginPageTypeId != value)
                {
                    // The old key is recorded before the Type reference may be dropped.
                    ChangeTracker.RecordOriginalValue("PluginPageTypeId", _pluginPageTypeId);
                    // Example: Type has id 4 and the key is set to 9, so Type is cleared and
                    // FixupType removes this page from that type's Pages. When FixupType itself
                    // sets the key to 4, the ids match and Type stays.
                    if (!IsDeserializing && Type != null && Type.PluginPageTypeId != value)
                    {
                        Type = null;
                    }
                    _pluginPageTypeId = value;
                    OnPropertyChanged("PluginPageTypeId");
                }
            }
        }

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
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Child collections start null and are created by their getters, so reading Menus, Columns
        /// or Contents never returns null.
        /// </summary>
        private TrackableCollection<PluginMenu> _menus;
        private TrackableCollection<PluginPageColumn> _columns;
        private TrackableCollection<PluginPageContent> _contents;
        private PluginPageType _type;

        [DataMember]
        public TrackableCollection<PluginMenu> Menus
        {
            get
            {
                if (_menus == null)
                {
                    // A new collection is hooked to its fixup handler before being returned, so
                    // even the first Add is synchronised.
                    _menus = new TrackableCollection<PluginMenu>();
                    _menus.CollectionChanged += FixupMenus;
                }
                return _menus;
            }
            set
            {
                if (_menus != value)
                {
                    // The whole collection can only be replaced while tracking is off, for example
                    // by the serializer before OnDeserialized. Afterwards, callers must edit the
                    // existing collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves to the new collection so edits to a discarded collection
                    // no longer affect this page. Items already in a replacement collection raise
                    // no event and so get no fixup.
                    if (_menus != null)
                    {
                        _menus.CollectionChanged -= FixupMenus;
                    }
                    _menus = value;
                    if (_menus != null)
                    {
                        _menus.CollectionChanged += FixupMenus;
                    }
                    OnNavigationPropertyChanged("Menus");
                }
            }
        }

        [DataMember]
        public TrackableCollection<PluginPageColumn> Columns
        {
            get
            {
                if (_columns == null)
                {
                    // Same lazy creation and handler wiring as Menus, for FixupColumns.
                    _columns = new TrackableCollection<PluginPageColumn>();
                    _columns.CollectionChanged += FixupColumns;
                }
                return _columns;
            }
            set
            {
                if (_columns != value)
                {
                    // Same rule as Menus: no replacement once tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_columns != null)
                    {
                        _columns.CollectionChanged -= FixupColumns;
                    }
                    _columns = value;
                    if (_columns != null)
                    {
                        _columns.CollectionChanged += FixupColumns;
                    }
                    OnNavigationPropertyChanged("Columns");
                }
            }
        }

        [DataMember]
        public TrackableCollection<PluginPageContent> Contents
        {
            get
            {
                if (_contents == null)
                {
                    // Same lazy creation and handler wiring, for FixupContents.
                    _contents = new TrackableCollection<PluginPageContent>();
                    _contents.CollectionChanged += FixupContents;
                }
                return _contents;
            }
            set
            {
                if (_contents != value)
                {
                    // Same rule: replacing Contents throws while tracking is enabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_contents != null)
                    {
                        _contents.CollectionChanged -= FixupContents;
                    }
                    _contents = value;
                    if (_contents != null)
                    {
                        _contents.CollectionChanged += FixupContents;
                    }
                    OnNavigationPropertyChanged("Contents");
                }
            }
        }

        [DataMember]
        public PluginPageType Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    // The field is written first so FixupType sees the new type through Type and
                    // the old one as its argument.
                    PluginPageType previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    // Raises PropertyChanged without changing the tracker state; the key change
                    // inside FixupType is what marks the page Modified.
                    OnNavigationPropertyChanged("Type");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Created lazily by the ChangeTracker getter or assigned through its setter.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted are kept as they are.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface event, so subscribers need an INotifyPropertyChanged reference.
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
                // Any property access on a new page creates its tracker and hooks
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
                // Moves the state-changing handler to the new tracker, including the one the
                // serializer assigns, since ChangeTracker is a DataMember.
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
            // Detaching happens only on the move to Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized. The fixups check it and leave items and
        /// keys untouched while the serializer fills the page.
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
            // Once tracking is on, collection replacement and key changes throw, and collection
            // edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clear empties each collection. Items are detached only through whatever
            // CollectionChanged events the collection raises, handled by the Fixup methods.
            // Setting Type to null removes the page from the old type's Pages but leaves
            // PluginPageTypeId.
            Menus.Clear();
            Columns.Clear();
            Contents.Clear();
            Type = null;
        }

        #endregion

        #region Association Fixup

        private void FixupType(PluginPageType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check avoids a Remove when the old type no longer lists this page.
            if (previousValue != null && previousValue.Pages.Contains(this))
            {
                previousValue.Pages.Remove(this);
            }

            if (Type != null)
            {
                if (!Type.Pages.Contains(this))
                {
                    Type.Pages.Add(this);
                }
                // Re-enters the PluginPageTypeId setter, which keeps Type since the ids are equal.
                // A null Type leaves the key unchanged.
                PluginPageTypeId = Type.PluginPageTypeId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the originally recorded type drops its original-value entry; any other
                // change hands the previous type to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Type") && ChangeTracker.OriginalValues["Type"] == Type)
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                // A newly attached type whose tracker is off has StartTracking called on it, but
                // only while this page is tracking.
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every change to Menus. NewItems and OldItems are each processed when present, so
        /// a replace event handles both sides.
        /// </summary>
        private void FixupMenus(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PluginMenu item in e.NewItems)
                {
                    // Pointing the added menu back at this page keeps both ends of the association
                    // consistent.
                    item.Page = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added menu whose tracker is off has StartTracking called on it, and
                        // the addition is recorded under "Menus".
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Menus", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginMenu item in e.OldItems)
                {
                    // Page is cleared only if the menu still points here, so a menu already
                    // assigned to another page keeps that page.
                    if (item.Page == this)
                    {
                        item.Page = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded only while tracking; untracked removals leave no
                        // trace in the tracker.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Menus", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupMenus, applied to PluginPageColumn items and recorded under
        /// "Columns".
        /// </summary>
        private void FixupColumns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PluginPageColumn item in e.NewItems)
                {
                    item.Page = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Columns", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginPageColumn item in e.OldItems)
                {
                    if (item.Page == this)
                    {
                        item.Page = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Columns", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupMenus, applied to PluginPageContent items and recorded under
        /// "Contents".
        /// </summary>
        private void FixupContents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PluginPageContent item in e.NewItems)
                {
                    item.Page = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Contents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginPageContent item in e.OldItems)
                {
                    if (item.Page == this)
                    {
                        item.Page = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Contents", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Nothing to initialise: collections and the tracker are created lazily on first access.
        /// </summary>
        public PluginPage()
        {
        }
    }
}
