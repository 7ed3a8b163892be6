/*
 * Serializable allocation entity that carries only its key and a change tracker, with no
 * property-change notification. Its key may change only before tracking starts or while the row is
 * Added, and a parent's delete cascades to it through HandleCascadeDelete.
 */
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    public class AllocationActual : Entity, IObjectWithChangeTracker
    {
        #region Primitive Properties

        [DataMember]
        public int AllocationActualId
        {
            get { return _allocationActualId; }
            set
            {
                if (_allocationActualId != value)
                {
                    // Example: a tracked row in Unchanged or Modified state throws here when given
                    // a new id, while assigning the id it already has is a no-op because of the
                    // check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'AllocationActualId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _allocationActualId = value;
                }
            }
        }
        private int _allocationActualId;

        #endregion

        #region ChangeTracking

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, so an object deserialized without a tracker still gets one on
                // first access.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                }
                return _changeTracker;
            }
            set { _changeTracker = value; }
        }
        private ObjectChangeTracker _changeTracker;

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on after every deserialization, so a received object refuses
            // key changes from then on unless it is Added.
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

        #endregion
    }
}
