/*
 * Holds a nullable execution date and a nullable execution count, and raises two notifications
 * around each real change: a complex-property-changing event before the backing field is written,
 * then PropertyChanged with the property name after. Both events are exposed only through explicit
 * interface implementations, so callers must subscribe through the interface types. A static
 * helper copies the two current values into a change tracker under dotted keys built from the
 * parent property name.
 */
namespace Branonor.ElsaLix.DataModel {
    using System;
    using System.Runtime.Serialization;
    
    public class TestRun_DailyCount : INotifyComplexPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExecutionDate {
            get {
                return _executionDate;
            }
            set {
                // Nullable comparison is lifted, so null over null counts as no change and raises
                // nothing, while null against a value counts as a change.
                if ((_executionDate != value)) {
                    // Raised before the field is written, so listeners still see the old value at
                    // that point.
                    OnComplexPropertyChanging();
                    _executionDate = value;
                    OnPropertyChanged("ExecutionDate");
                }
            }
        }
        private System.Nullable<global::System.DateTime> _executionDate;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ExecutionCount {
            get {
                return _executionCount;
            }
            set {
                if ((_executionCount != value)) {
                    OnComplexPropertyChanging();
                    _executionCount = value;
                    OnPropertyChanged("ExecutionCount");
                }
            }
        }
        private Nullable<int> _executionCount;
        
        /// <summary>
        /// Called when a change is made to a property of a complex type property.
        /// </summary>
        private void OnComplexPropertyChanging() {
            // With no subscribers the delegate is null, and the event is skipped rather than
            // invoked.
            if ((_complexPropertyChanging != null)) {
                _complexPropertyChanging(this, new global::System.EventArgs());
            }
        }
        event global::System.EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging {
            add {
                // Combine builds a new multicast delegate each time, so adding the same handler
                // twice makes it run twice per change.
                _complexPropertyChanging = ((global::System.EventHandler)(global::System.Delegate.Combine(_complexPropertyChanging, value)));
            }
            remove {
                // Remove drops the last matching entry, and leaves the list unchanged if the
                // handler is not in it.
                _complexPropertyChanging = ((global::System.EventHandler)(global::System.Delegate.Remove(_complexPropertyChanging, value)));
            }
        }
        private event global::System.EventHandler _complexPropertyChanging;
        private void OnPropertyChanged(String propertyName) {
            if ((_propertyChanged != null)) {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged {
            add {
                _propertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(_propertyChanged, value)));
            }
            remove {
                _propertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(_propertyChanged, value)));
            }
        }
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        public static void RecordComplexOriginalValues(string parentPropertyName, TestRun_DailyCount complexObject, ObjectChangeTracker changeTracker) {
            if ((string.IsNullOrEmpty(parentPropertyName) == true)) {
                throw new global::System.ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            }
            if ((changeTracker == null)) {
                throw new global::System.ArgumentNullException("changeTracker");
            }
            // For parent "DailyCount" this key is "DailyCount.ExecutionDate". A null complexObject
            // records null for both members instead of throwing, but only after the name and
            // tracker checks above have passed.
            changeTracker.RecordOriginalValue(((parentPropertyName + ".") 
                            + "ExecutionDate"), (((complexObject == null)) 
                            ? null 
                            : complexObject.ExecutionDate));
            changeTracker.RecordOriginalValue(((parentPropertyName + ".") 
                            + "ExecutionCount"), (((complexObject == null)) 
                            ? null 
                            : complexObject.ExecutionCount));
        }
    }
}
