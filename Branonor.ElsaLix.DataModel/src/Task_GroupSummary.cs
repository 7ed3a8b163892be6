/*
 * Holds one progress bucket of a task group summary as a complex-type value: an order id, a
 * caption and a nullable task count. Each setter compares with the stored value, and only on a
 * change raises ComplexPropertyChanging, writes the field, then raises PropertyChanged with the
 * property name. Both events are explicit interface implementations over private events.
 * RecordComplexOriginalValues writes the three current values into a tracker under keys prefixed
 * with the owner's property name.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    public class Task_GroupSummary: INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public global::System.Int32 ProgressOrderId
        {
            get
            {
                return _progressOrderId;
            }
            set
            {
                // Assigning the current value raises no events. Otherwise the changing event fires
                // before the write and PropertyChanged after it.
                if (_progressOrderId != value)
                {
                    OnComplexPropertyChanging();
                    _progressOrderId = value;
                    OnPropertyChanged("ProgressOrderId");
                }
            }
        }
        private global::System.Int32 _progressOrderId;
    
        [DataMemberAttribute()]
        public global::System.String ProgressCaption
        {
            get
            {
                return _progressCaption;
            }
            set
            {
                // String != compares text, so an equal copy is not a change, while null to "" is
                // one.
                if (_progressCaption != value)
                {
                    OnComplexPropertyChanging();
                    _progressCaption = value;
                    OnPropertyChanged("ProgressCaption");
                }
            }
        }
        private global::System.String _progressCaption;
        
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TaskCount
        {
            get
            {
                return _taskCount;
            }
            set
            {
                // Nullable comparison: null against a number is a change, and null against null is
                // not.
                if (_taskCount != value)
                {
                    OnComplexPropertyChanging();
                    _taskCount = value;
                    OnPropertyChanged("TaskCount");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _taskCount;

        #endregion
        #region Complex Property Changed Tracking Code
    
        /// <summary>
        /// Carries an empty EventArgs, so listeners cannot tell which of the three properties is
        /// about to change.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if (_complexPropertyChanging != null)
            {
                _complexPropertyChanging(this, new EventArgs());
            }
        }
    
        private void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add
            {
                _complexPropertyChanging += value;
            }
            remove
            {
                _complexPropertyChanging -= value;
            }
        }
        private event EventHandler _complexPropertyChanging;
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region Change Tracking Methods

        /// <summary>
        /// Records the three values under "parent.ProgressOrderId", "parent.ProgressCaption" and
        /// "parent.TaskCount". For example, with parentPropertyName "Summary" the first key is
        /// "Summary.ProgressOrderId". A null complexObject records null under all three keys.
        /// </summary>
        public static void RecordComplexOriginalValues(string parentPropertyName, Task_GroupSummary complexObject,
            ObjectChangeTracker changeTracker)
        {
            // Both arguments are checked before anything is recorded, so a failing call writes no
            // entries.
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
            // The Int32? cast lets a missing object record null. A null here can only mean
            // complexObject was null, since ProgressOrderId itself is a plain int.
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.ProgressOrderId",
                parentPropertyName), (complexObject == null ? (global::System.Int32?) null : complexObject.ProgressOrderId));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.ProgressCaption",
                parentPropertyName), (complexObject == null ? (global::System.String) null : complexObject.ProgressCaption));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TaskCount",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TaskCount));
        }
        #endregion
    
    }
}
