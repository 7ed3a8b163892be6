/*
 * Holds one row of a per-project group summary as a complex-type value: project ids, name,
 * description, a task count, and nullable percentage and effort figures. Every setter follows the
 * same sequence. It compares with the stored value, and only when the value differs it raises
 * ComplexPropertyChanging, writes the field, then raises PropertyChanged with the property name.
 * Both events are explicit interface implementations backed by private events. The static
 * RecordComplexOriginalValues copies every current value into an ObjectChangeTracker under a
 * dotted key built from the owning property's name.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    /// <summary>
    /// Has no change tracker of its own. An owner snapshots its values through the static
    /// RecordComplexOriginalValues and can follow edits through the two interface events.
    /// </summary>
    public class TASK_RETRIEVE_GROUP_SUMMARY_BY_PROJECT_Result: INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public global::System.Int32 PROJECT_GROUP_ID
        {
            get
            {
                return _pROJECT_GROUP_ID;
            }
            set
            {
                // Equal values return without raising any event. For example, assigning 7 when the
                // field already holds 7 produces no notifications at all.
                if (_pROJECT_GROUP_ID != value)
                {
                    // The changing notification fires before the field is written, so a listener
                    // at that moment still reads the old value. The changed notification after the
                    // write sees the new one.
                    OnComplexPropertyChanging();
                    _pROJECT_GROUP_ID = value;
                    // The string must match the property name exactly, because PropertyChanged
                    // listeners identify the property by this text.
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private global::System.Int32 _pROJECT_GROUP_ID;
    
        [DataMemberAttribute()]
        public global::System.Int32 PROJECT_ID
        {
            get
            {
                return _pROJECT_ID;
            }
            set
            {
                if (_pROJECT_ID != value)
                {
                    OnComplexPropertyChanging();
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private global::System.Int32 _pROJECT_ID;
    
        [DataMemberAttribute()]
        public global::System.String PROJECT_NAME
        {
            get
            {
                return _pROJECT_NAME;
            }
            set
            {
                // String != compares contents, not references, so an equal copy of the same text
                // is not a change. Null and "" are different values here, so changing null to ""
                // raises both events.
                if (_pROJECT_NAME != value)
                {
                    OnComplexPropertyChanging();
                    _pROJECT_NAME = value;
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        private global::System.String _pROJECT_NAME;
    
        [DataMemberAttribute()]
        public global::System.String PROJECT_DESCRIPTION
        {
            get
            {
                return _pROJECT_DESCRIPTION;
            }
            set
            {
                if (_pROJECT_DESCRIPTION != value)
                {
                    OnComplexPropertyChanging();
                    _pROJECT_DESCRIPTION = value;
                    OnPropertyChanged("PROJECT_DESCRIPTION");
                }
            }
        }
        private global::System.String _pROJECT_DESCRIPTION;
    
        [DataMemberAttribute()]
        public global::System.Int32 TASK_COUNT
        {
            get
            {
                return _tASK_COUNT;
            }
            set
            {
                if (_tASK_COUNT != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_COUNT = value;
                    OnPropertyChanged("TASK_COUNT");
                }
            }
        }
        private global::System.Int32 _tASK_COUNT;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_PERCENT_ON_TIME
        {
            get
            {
                return _tASK_PERCENT_ON_TIME;
            }
            set
            {
                // This is a lifted comparison on Nullable<int>. Null against any number counts as
                // a change and two nulls are equal, so clearing a value that is already null
                // raises nothing.
                if (_tASK_PERCENT_ON_TIME != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_PERCENT_ON_TIME = value;
                    OnPropertyChanged("TASK_PERCENT_ON_TIME");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_PERCENT_ON_TIME;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_PERCENT_LATE_FINISH
        {
            get
            {
                return _tASK_PERCENT_LATE_FINISH;
            }
            set
            {
                if (_tASK_PERCENT_LATE_FINISH != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_PERCENT_LATE_FINISH = value;
                    OnPropertyChanged("TASK_PERCENT_LATE_FINISH");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_PERCENT_LATE_FINISH;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_PERCENT_NOT_START
        {
            get
            {
                return _tASK_PERCENT_NOT_START;
            }
            set
            {
                if (_tASK_PERCENT_NOT_START != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_PERCENT_NOT_START = value;
                    OnPropertyChanged("TASK_PERCENT_NOT_START");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_PERCENT_NOT_START;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_PERCENT_LATE_START
        {
            get
            {
                return _tASK_PERCENT_LATE_START;
            }
            set
            {
                if (_tASK_PERCENT_LATE_START != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_PERCENT_LATE_START = value;
                    OnPropertyChanged("TASK_PERCENT_LATE_START");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_PERCENT_LATE_START;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_ESTIMATED_EFFORT
        {
            get
            {
                return _tASK_ESTIMATED_EFFORT;
            }
            set
            {
                if (_tASK_ESTIMATED_EFFORT != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_ESTIMATED_EFFORT = value;
                    OnPropertyChanged("TASK_ESTIMATED_EFFORT");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_ESTIMATED_EFFORT;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_ACTUAL_EFFORT
        {
            get
            {
                return _tASK_ACTUAL_EFFORT;
            }
            set
            {
                if (_tASK_ACTUAL_EFFORT != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_ACTUAL_EFFORT = value;
                    OnPropertyChanged("TASK_ACTUAL_EFFORT");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_ACTUAL_EFFORT;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_REMAINING_EFFORT
        {
            get
            {
                return _tASK_REMAINING_EFFORT;
            }
            set
            {
                if (_tASK_REMAINING_EFFORT != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_REMAINING_EFFORT = value;
                    OnPropertyChanged("TASK_REMAINING_EFFORT");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_REMAINING_EFFORT;
    
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TASK_PROJECTED_EFFORT
        {
            get
            {
                return _tASK_PROJECTED_EFFORT;
            }
            set
            {
                if (_tASK_PROJECTED_EFFORT != value)
                {
                    OnComplexPropertyChanging();
                    _tASK_PROJECTED_EFFORT = value;
                    OnPropertyChanged("TASK_PROJECTED_EFFORT");
                }
            }
        }
        private global::System.Nullable<global::System.Int32> _tASK_PROJECTED_EFFORT;

        #endregion
        #region Complex Property Changed Tracking Code
    
        /// <summary>
        /// Raises the changing event with an empty EventArgs that carries no property name. A
        /// listener therefore learns only that some value of this object is about to change, not
        /// which one.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if (_complexPropertyChanging != null)
            {
                _complexPropertyChanging(this, new EventArgs());
            }
        }
    
        /// <summary>
        /// Called only after the field has been updated. It does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Reachable only through a reference typed as INotifyComplexPropertyChanging. Add and
        /// remove forward to the private backing event that OnComplexPropertyChanging raises.
        /// </summary>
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
        /// <summary>
        /// Reachable only through INotifyPropertyChanged. Subscriptions go to the private event
        /// raised by OnPropertyChanged.
        /// </summary>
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
        /// Records all thirteen properties of complexObject as original values, each keyed by
        /// parentPropertyName, a dot and the property name. A null complexObject records null under
        /// every key instead of skipping them, so the tracker still receives all thirteen entries.
        /// </summary>
        public static void RecordComplexOriginalValues(string parentPropertyName, TASK_RETRIEVE_GROUP_SUMMARY_BY_PROJECT_Result complexObject,
            ObjectChangeTracker changeTracker)
        {
            // Rejects both null and "" before any entry is written, so a failing call leaves the
            // tracker untouched. An empty prefix would otherwise yield keys such as ".PROJECT_ID".
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            // Checked after the name, so when both arguments are bad the ArgumentException for the
            // name is the one thrown.
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
            // Invariant culture keeps the key text independent of the thread culture. With
            // parentPropertyName "Summary" this key is "Summary.PROJECT_GROUP_ID". The cast to
            // Int32? lets the conditional yield null for a missing object while passing the int
            // value otherwise.
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.PROJECT_GROUP_ID",
                parentPropertyName), (complexObject == null ? (global::System.Int32?) null : complexObject.PROJECT_GROUP_ID));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.PROJECT_ID",
                parentPropertyName), (complexObject == null ? (global::System.Int32?) null : complexObject.PROJECT_ID));
            // Both branches are already string, so no cast to a nullable type is needed. A null
            // object and a null PROJECT_NAME record the same null and cannot be told apart from
            // this entry alone.
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.PROJECT_NAME",
                parentPropertyName), (complexObject == null ? (global::System.String) null : complexObject.PROJECT_NAME));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.PROJECT_DESCRIPTION",
                parentPropertyName), (complexObject == null ? (global::System.String) null : complexObject.PROJECT_DESCRIPTION));
            // TASK_COUNT is a plain int, so a recorded null here can only mean the whole
            // complexObject was null. For the nullable properties that follow, null may also be a
            // real stored value.
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_COUNT",
                parentPropertyName), (complexObject == null ? (global::System.Int32?) null : complexObject.TASK_COUNT));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_PERCENT_ON_TIME",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_PERCENT_ON_TIME));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_PERCENT_LATE_FINISH",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_PERCENT_LATE_FINISH));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_PERCENT_NOT_START",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_PERCENT_NOT_START));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_PERCENT_LATE_START",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_PERCENT_LATE_START));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_ESTIMATED_EFFORT",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_ESTIMATED_EFFORT));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_ACTUAL_EFFORT",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_ACTUAL_EFFORT));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_REMAINING_EFFORT",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_REMAINING_EFFORT));
            changeTracker.RecordOriginalValue(String.Format(CultureInfo.InvariantCulture, "{0}.TASK_PROJECTED_EFFORT",
                parentPropertyName), (complexObject == null ? (global::System.Nullable<global::System.Int32>) null : complexObject.TASK_PROJECTED_EFFORT));
        }
        #endregion
    
    }
}
