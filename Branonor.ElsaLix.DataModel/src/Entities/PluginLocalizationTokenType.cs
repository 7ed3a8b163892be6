/*
 * Defines a serializable entity, keyed by an integer, that owns a collection of
 * PluginLocalizationToken items and keeps both sides of that link in step. Adding a token to
 * Tokens triggers FixupTokens, which points the token's Type back at this object. While tracking
 * is on, FixupTokens also starts tracking the token and reports the addition to ChangeTracker.
 * Removing a token clears its back-reference only if it still points here. ChangeTracker is
 * created lazily, and its ObjectStateChanging event empties Tokens when the object moves to
 * Deleted. During data-contract deserialization IsDeserializing suppresses fixup, and tracking is
 * switched on once the graph is rebuilt.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference = true makes the serializer write a shared object once and refer back to it,
    /// which the cycle formed by each token's Type pointing back here requires. KnownType lets
    /// PluginLocalizationToken instances appear in the serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PluginLocalizationToken))]
    public class PluginLocalizationTokenType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PluginLocalizationTokenTypeId
        {
            get { return _pluginLocalizationTokenTypeId; }
            set
            {
                if (_pluginLocalizationTokenTypeId != value)
                {
                    // The key may change only while tracking is off or the object is still Added.
                    // A deserialized object has tracking turned on by OnDeserializedMethod, so
                    // unless it is marked Added it rejects any new id here. Assigning the id it
                    // already has never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PluginLocalizationTokenTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pluginLocalizationTokenTypeId = value;
                    // OnPropertyChanged switches the state to Modified unless it is Added or
                    // Deleted, then raises PropertyChanged.
                    OnPropertyChanged("PluginLocalizationTokenTypeId");
                }
            }
        }
        private int _pluginLocalizationTokenTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<PluginLocalizationToken> Tokens
        {
            get
            {
                // The collection is created on first read and wired to FixupTokens at once, so
                // tokens added to a fresh collection still get their back-reference set.
                if (_tokens == null)
                {
                    _tokens = new TrackableCollection<PluginLocalizationToken>();
                    _tokens.CollectionChanged += FixupTokens;
                }
                return _tokens;
            }
            set
            {
                if (!ReferenceEquals(_tokens, value))
                {
                    // Swapping the whole collection is allowed only before tracking starts,
                    // because such a swap would bypass the per-item additions and removals that
                    // FixupTokens records.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so edits made
                    // later to the detached collection no longer touch this object's tokens.
                    if (_tokens != null)
                    {
                        _tokens.CollectionChanged -= FixupTokens;
                    }
                    _tokens = value;
                    if (_tokens != null)
                    {
                        _tokens.CollectionChanged += FixupTokens;
                    }
                    // Navigation changes raise PropertyChanged but leave the tracked state
                    // untouched.
                    OnNavigationPropertyChanged("Tokens");
                }
            }
        }
        private TrackableCollection<PluginLocalizationToken> _tokens;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left as they are, so an edit cannot turn a pending insert or
            // delete into an update.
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
                // The tracker is created lazily and hooked to HandleObjectStateChanging, so the
                // delete cleanup works even when no tracker was ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the replaced tracker stops its later state changes from
                // clearing this object's tokens.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted is acted on; every other state change leaves Tokens alone.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is true, FixupTokens returns at once, so collections the serializer
            // is filling are not fixed up half-read.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every object that arrives through deserialization therefore comes back with tracking
            // on, which locks both the key and the Tokens setter.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Tokens.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTokens(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added token is pointed back at this type. If tracking is on, an untracked
                // token is started first and the addition is then recorded under the name Tokens.
                foreach (PluginLocalizationToken item in e.NewItems)
                {
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Tokens", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PluginLocalizationToken item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a token
                    // already moved to another type keeps that link.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Tokens", item);
                    }
                }
            }
        }

        #endregion
    }
}
