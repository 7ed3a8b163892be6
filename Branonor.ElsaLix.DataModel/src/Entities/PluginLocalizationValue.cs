/*
 * Defines a serializable entity with an integer key. It refers to one PluginLocalizationToken both
 * by the id PluginLocalizationTokenId and by the Token reference, and keeps these in agreement
 * with the token's Values collection. Setting Token runs FixupToken. FixupToken moves this object
 * from the old token's Values to the new token's Values, copies the token's id into the foreign
 * key and, while tracking is on, records the old reference. Setting the id to a value that does
 * not match the current Token drops the reference. A change to Deleted clears Token, and
 * IsDeserializing holds off fixup until the serializer finishes, after which tracking is switched
 * on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference lets the mutual link, with this value pointing to its token and the token's
    /// Values holding this value, be written once instead of looping. KnownType admits
    /// PluginLocalizationToken into the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginLocalizationToken))]
    public class PluginLocalizationValue : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginLocalizationValueId
        {
            get { return _pluginLocalizationValueId; }
            set
            {
                if (_pluginLocalizationValueId != value)
                {
                    // A change is refused once tracking is on unless the state is Added; an
                    // unchanged value skips the whole block.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PluginLocalizationValueId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginLocalizationValueId = value;
                    OnPropertyChanged("PluginLocalizationValueId");
                }
            }
        }
        private int _pluginLocalizationValueId;

        [DataMember]
        public int PluginLocalizationTokenId
        {
            get { return _pluginLocalizationTokenId; }
            set
            {
                if (_pluginLocalizationTokenId != value)
                {
                    // The old id is passed to RecordOriginalValue before anything else changes, so
                    // the tracker receives the value as it was.
                    ChangeTracker.RecordOriginalValue("PluginLocalizationTokenId", _pluginLocalizationTokenId);
                    // During deserialization the id and Token are filled independently, so no
                    // consistency check runs then.
                    if (!IsDeserializing)
                    {
                        // A Token whose id differs from the new value no longer matches, so it is
                        // dropped. Setting Token to null runs FixupToken, which takes this object
                        // out of the token's Values but leaves this non-nullable id alone.
                        if (Token != null && Token.PluginLocalizationTokenId != value)
                        {
                            Token = null;
                        }
                    }
                    _pluginLocalizationTokenId = value;
                    OnPropertyChanged("PluginLocalizationTokenId");
                }
            }
        }
        private int _pluginLocalizationTokenId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public PluginLocalizationToken Token
        {
            get { return _token; }
            set
            {
                // Only a different object counts as a change. The old reference is kept so
                // FixupToken can detach from it after the field already holds the new one.
                if (!ReferenceEquals(_token, value))
                {
                    var previousValue = _token;
                    _token = value;
                    FixupToken(previousValue);
                    OnNavigationPropertyChanged("Token");
                }
            }
        }
        private PluginLocalizationToken _token;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A change to either id marks the entity Modified unless it is pending insert or
            // delete.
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
                    // The tracker is built lazily and hooked to HandleObjectStateChanging, so the
                    // cleanup on delete is wired however the tracker came to exist.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // The replaced tracker is unhooked so its state changes can no longer clear
                    // this object's Token.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Deleting this value clears Token, which through FixupToken removes it from its
            // token's Values.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Suspends FixupToken while the serializer sets Token directly.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts after the read, so later key changes on a deserialized value are
            // refused unless it is Added.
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
            Token = null;
        }

        #endregion

        #region Association Fixup

        private void FixupToken(PluginLocalizationToken previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks keep each value in a token's Values at most once, however the
            // two sides are set.
            if (previousValue != null && previousValue.Values.Contains(this))
            {
                previousValue.Values.Remove(this);
            }

            if (Token != null)
            {
                if (!Token.Values.Contains(this))
                {
                    Token.Values.Add(this);
                }
                // Example: a value with id 3 that is given a Token whose id is 7 gets
                // PluginLocalizationTokenId set to 7. Inside that setter the Token's id equals 7,
                // so the Token just assigned is kept.
                if (PluginLocalizationTokenId != Token.PluginLocalizationTokenId)
                {
                    PluginLocalizationTokenId = Token.PluginLocalizationTokenId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // When the recorded original for Token is the object now assigned, the link is
                // back where it started and the entry is removed; otherwise the previous token is
                // recorded. Example: set A to B, which passes A to RecordOriginalValue, then set
                // it back to A; this second call finds A stored and A current, and deletes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Token")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Token"], Token))
                {
                    ChangeTracker.OriginalValues.Remove("Token");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Token", previousValue);
                }
                // A newly assigned token that is not yet tracked is started, so changes made
                // through it are recorded too.
                if (Token != null && !Token.ChangeTracker.ChangeTrackingEnabled)
                {
                    Token.StartTracking();
                }
            }
        }

        #endregion
    }
}
