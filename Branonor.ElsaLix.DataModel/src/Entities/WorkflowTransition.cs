/*
 * Self-tracking entity for a transition tied to one Workflow, holding both the WorkflowId key and
 * the Workflow reference and keeping them in step. Setting Workflow runs FixupWorkflow. That
 * method moves this transition between the old and new workflow's Transitions collections, copies
 * the workflow's id into WorkflowId, and records the previous reference as an original value.
 * Setting WorkflowId to a value the current Workflow lacks drops the reference. Turning Deleted
 * clears Workflow through the same fixup.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Workflow))]
    public class WorkflowTransition : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int WorkflowTransitionId
        {
            get { return _workflowTransitionId; }
            set
            {
                if (_workflowTransitionId != value)
                {
                    // Key guard. The id can change only when untracked or still Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'WorkflowTransitionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _workflowTransitionId = value;
                    OnPropertyChanged("WorkflowTransitionId");
                }
            }
        }
        private int _workflowTransitionId;

        [DataMember]
        public int WorkflowId
        {
            get { return _workflowId; }
            set
            {
                if (_workflowId != value)
                {
                    // Keeps only the value from before the first change. Nothing is recorded while
                    // untracked or Added.
                    ChangeTracker.RecordOriginalValue("WorkflowId", _workflowId);
                    // A key that no longer matches drops the reference. For example, with Workflow
                    // id 5, setting WorkflowId to 6 nulls Workflow first. During deserialization
                    // the reference is kept whichever member arrives first.
                    if (!IsDeserializing)
                    {
                        if (Workflow != null && Workflow.WorkflowId != value)
                        {
                            Workflow = null;
                        }
                    }
                    _workflowId = value;
                    OnPropertyChanged("WorkflowId");
                }
            }
        }
        private int _workflowId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Workflow Workflow
        {
            get { return _workflow; }
            set
            {
                if (!ReferenceEquals(_workflow, value))
                {
                    // The field is assigned before the fixup runs, so FixupWorkflow sees the new
                    // value through Workflow and the old one as its argument.
                    var previousValue = _workflow;
                    _workflow = value;
                    FixupWorkflow(previousValue);
                    OnNavigationPropertyChanged("Workflow");
                }
            }
        }
        private Workflow _workflow;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Deletion detaches the transition from its workflow.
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
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are filled, so the key guard does not trip
            // during deserialization.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Setting Workflow to null runs FixupWorkflow, which removes this transition from the
        /// workflow's Transitions.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Workflow = null;
        }

        #endregion

        #region Association Fixup

        private void FixupWorkflow(Workflow previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlinks from the previous workflow's collection.
            if (previousValue != null && previousValue.Transitions.Contains(this))
            {
                previousValue.Transitions.Remove(this);
            }

            if (Workflow != null)
            {
                // Adds this transition to the new workflow's collection only if it is not already
                // there.
                if (!Workflow.Transitions.Contains(this))
                {
                    Workflow.Transitions.Add(this);
                }
                // Keeps the key in step with the reference. For example, a workflow with id 9 sets
                // WorkflowId from 5 to 9, and 5 is recorded as the original value.
                if (WorkflowId != Workflow.WorkflowId)
                {
                    WorkflowId = Workflow.WorkflowId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the original reference forgets the recorded change. For example, A
                // to B records A, and B back to A removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Workflow")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Workflow"], Workflow))
                {
                    ChangeTracker.OriginalValues.Remove("Workflow");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Workflow", previousValue);
                }
                // A newly referenced workflow starts tracking too, so its changes are recorded.
                if (Workflow != null && !Workflow.ChangeTracker.ChangeTrackingEnabled)
                {
                    Workflow.StartTracking();
                }
            }
        }

        #endregion
    }
}
