/*
 * Represents one OAuth provider, keyed by a Guid, together with the notification web hooks that
 * use it, and records edits in a ChangeTracker. The WebHooks collection is created lazily and
 * wired to FixupWebHooks. That handler points each added hook's OAuthProvider here and unlinks
 * removed hooks that still point here, recording both when tracking is on. A move to Deleted
 * empties the collection. Deserialization callbacks suspend fixup and then enable tracking.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps hook-to-provider cycles from being written twice, and KnownType lets the
    /// hooks in WebHooks be read back.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(NotificationEventWebHook))]
    public class GlobalOAuthProvider : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public global::System.Guid OAuthProviderId
        {
            get { return _oAuthProviderId; }
            set
            {
                // Guid equality decides whether anything changed. A new key on a tracked provider
                // that is not Added throws, so a provider's Guid must be set before tracking
                // starts or while it is still Added.
                if (_oAuthProviderId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'OAuthProviderId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _oAuthProviderId = value;
                    OnPropertyChanged("OAuthProviderId");
                }
            }
        }
        private global::System.Guid _oAuthProviderId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<NotificationEventWebHook> WebHooks
        {
            get
            {
                // The collection is created on first read with FixupWebHooks attached, so WebHooks
                // is never null when read.
                if (_webHooks == null)
                {
                    _webHooks = new TrackableCollection<NotificationEventWebHook>();
                    _webHooks.CollectionChanged += FixupWebHooks;
                }
                return _webHooks;
            }
            set
            {
                if (!ReferenceEquals(_webHooks, value))
                {
                    // Replacing the collection is refused while tracking is on. Otherwise the
                    // handler moves to the new instance; hooks already in it get no fixup, and
                    // assigning null yields a fresh empty collection on the next read.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_webHooks != null)
                    {
                        _webHooks.CollectionChanged -= FixupWebHooks;
                    }
                    _webHooks = value;
                    if (_webHooks != null)
                    {
                        _webHooks.CollectionChanged += FixupWebHooks;
                    }
                    OnNavigationPropertyChanged("WebHooks");
                }
            }
        }
        private TrackableCollection<NotificationEventWebHook> _webHooks;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Pending inserts and deletes keep their Added or Deleted state; any other state
            // becomes Modified.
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
                // The tracker is built lazily with the delete handler attached, and the setter
                // moves that handler, so only the current tracker empties WebHooks.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a move to Deleted the hooks are removed, so they stop referring to this provider.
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
            // Tracking starts once reading finishes, so later collection swaps throw and key edits
            // throw unless the provider is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            WebHooks.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupWebHooks(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, the serializer fills WebHooks and no links or records are
            // changed.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (NotificationEventWebHook item in e.NewItems)
                {
                    // Each new hook is pointed at this provider. If the provider is tracking, an
                    // untracked hook starts tracking before the addition is recorded.
                    item.OAuthProvider = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("WebHooks", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (NotificationEventWebHook item in e.OldItems)
                {
                    // A removed hook is unlinked only while it still points here, so a hook
                    // already moved to another provider keeps it. The removal is recorded when
                    // tracking is on.
                    if (ReferenceEquals(item.OAuthProvider, this))
                    {
                        item.OAuthProvider = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WebHooks", item);
                    }
                }
            }
        }

        #endregion
    }
}
