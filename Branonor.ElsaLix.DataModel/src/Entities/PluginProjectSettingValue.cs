/*
 * Holds one value row belonging to a PluginProjectSetting, keeping the PluginProjectSettingId
 * foreign key, the Setting reference and that setting's Values collection consistent. Changing
 * Setting goes through FixupSetting, which removes this row from the old setting's Values, adds it
 * to the new one, copies the new key and updates the tracker's originals. Changing the key to one
 * that no longer matches the current Setting drops the reference. Serialization callbacks set
 * IsDeserializing so that none of this cross-updating runs while the object is being rebuilt, and
 * then turn tracking on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// KnownType lets the serializer accept a PluginProjectSetting in the Setting member;
    /// IsReference keeps the row and its setting as shared instances so the back-link through
    /// Values can be written.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginProjectSetting))]
    public class PluginProjectSettingValue : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginProjectSettingValueId
        {
            get { return _pluginProjectSettingValueId; }
            set
            {
                if (_pluginProjectSettingValueId != value)
                {
                    // Once tracked and past Added, the key is frozen and a change throws
                    // InvalidOperationException; a value equal to the current one never reaches
                    // this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PluginProjectSettingValueId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginProjectSettingValueId = value;
                    OnPropertyChanged("PluginProjectSettingValueId");
                }
            }
        }
        private int _pluginProjectSettingValueId;

        [DataMember]
        public int PluginProjectSettingId
        {
            get { return _pluginProjectSettingId; }
            set
            {
                if (_pluginProjectSettingId != value)
                {
                    // The tracker receives the old key first, before the reference below may be
                    // cleared by the change.
                    ChangeTracker.RecordOriginalValue("PluginProjectSettingId", _pluginProjectSettingId);
                    if (!IsDeserializing)
                    {
                        // Example: Setting has id 8 and the caller assigns 8, so nothing is
                        // cleared; assigning 9 clears Setting, and the nested FixupSetting with a
                        // null Setting does not touch this key.
                        if (Setting != null && Setting.PluginProjectSettingId != value)
                        {
                            Setting = null;
                        }
                    }
                    _pluginProjectSettingId = value;
                    OnPropertyChanged("PluginProjectSettingId");
                }
            }
        }
        private int _pluginProjectSettingId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public PluginProjectSetting Setting
        {
            get { return _setting; }
            set
            {
                // Reference comparison, not equality: only a different instance triggers fixup and
                // notification.
                if (!ReferenceEquals(_setting, value))
                {
                    var previousValue = _setting;
                    _setting = value;
                    FixupSetting(previousValue);
                    OnNavigationPropertyChanged("Setting");
                }
            }
        }
        private PluginProjectSetting _setting;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Scalar edits mark an Unchanged or Modified row as Modified; Added and Deleted rows
            // keep their state.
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
        /// Raises the event only; the tracker state moves only through the key assignment
        /// FixupSetting may make.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When the tracker moves to Deleted, the Setting reference is cleared, which through
        /// FixupSetting takes this row out of that setting's Values.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read in, so the setters and FixupSetting store incoming
            // data without cross-updating related objects.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            Setting = null;
        }

        #endregion

        #region Association Fixup

        private void FixupSetting(PluginProjectSetting previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Contains checks keep Values free of duplicates and make the removal harmless when
            // this row was never listed.
            if (previousValue != null && previousValue.Values.Contains(this))
            {
                previousValue.Values.Remove(this);
            }

            if (Setting != null)
            {
                if (!Setting.Values.Contains(this))
                {
                    Setting.Values.Add(this);
                }
                // The key is copied only when it differs, so a Setting whose id already matches
                // causes no key assignment and no Modified transition.
                if (PluginProjectSettingId != Setting.PluginProjectSettingId)
                {
                    PluginProjectSettingId = Setting.PluginProjectSettingId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original for Setting is the instance just assigned, the row is
                // back to its starting reference and the entry is removed; otherwise the previous
                // Setting, possibly null, is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Setting")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Setting"], Setting))
                {
                    ChangeTracker.OriginalValues.Remove("Setting");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Setting", previousValue);
                }
                // Starting tracking on an untracked new Setting keeps both ends of the link
                // recorded.
                if (Setting != null && !Setting.ChangeTracker.ChangeTrackingEnabled)
                {
                    Setting.StartTracking();
                }
            }
        }

        #endregion
    }
}
