namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    
    #region Complex Objects
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class RequirementCoverageSummary : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Primitive Properties
        
        private int _CoverageStatusOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public int CoverageStatusOrder
        {
            get
            {
                return _CoverageStatusOrder;
            }
            set
            {
                // Assigning the current value raises neither event.
                if (_CoverageStatusOrder != value)
                {
                    // Raised before the field changes so listeners can still read the old value;
                    // PropertyChanged follows only after the assignment.
                    OnComplexPropertyChanging();
                    _CoverageStatusOrder = value;
                    OnPropertyChanged("CoverageStatusOrder");
                }
            }
        }
        private string _CoverageStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public string CoverageStatus
        {
            get
            {
                return _CoverageStatus;
            }
            set
            {
                // String inequality compares contents, so an equal string from another instance
                // raises no events.
                if (_CoverageStatus != value)
                {
                    OnComplexPropertyChanging();
                    _CoverageStatus = value;
                    OnPropertyChanged("CoverageStatus");
                }
            }
        }
        private Nullable<double> _CoverageCount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Nullable<double> CoverageCount
        {
            get
            {
                return _CoverageCount;
            }
            set
            {
                // Lifted comparison: null against null counts as no change, but NaN never equals
                // NaN, so assigning NaN over NaN still raises both events.
                if (_CoverageCount != value)
                {
                    OnComplexPropertyChanging();
                    _CoverageCount = value;
                    OnPropertyChanged("CoverageCount");
                }
            }
        }
        #endregion
        #region ComplexType Methods
        
        /// <summary>
        /// Method for recording the original values of a ComplexType instance.
        /// </summary>
        /// <param name="parentPropertyName">Name of the parent property</param>
        /// <param name="complexObject">Instance of the complex object that is being recorded</param>
        /// <param name="changeTracker">Instance of the change tracker to add the original values to</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, RequirementCoverageSummary complexObject, ObjectChangeTracker changeTracker)
        {
            // Both checks run before any recording, so a bad argument leaves the tracker
            // untouched.
            if (string.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
        
            // Keys are the parent name, a dot and the member name, e.g. "Summary" gives
            // "Summary.CoverageStatusOrder". A null complexObject records null for all three keys,
            // which is why the int is widened to int?.
            changeTracker.RecordOriginalValue(parentPropertyName + ".CoverageStatusOrder", (complexObject == null ? (int?) null : complexObject.CoverageStatusOrder));
            changeTracker.RecordOriginalValue(parentPropertyName + ".CoverageStatus", (complexObject == null ? (string) null : complexObject.CoverageStatus));
            changeTracker.RecordOriginalValue(parentPropertyName + ".CoverageCount", (complexObject == null ? (Nullable<double>) null : complexObject.CoverageCount));
        }
        #endregion
        #region INotifyComplexPropertyChanging
        /// <summary>
        /// Notifies listeners that a change is about to occur in a ComplexType instance.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            // With no subscribers no event args are created.
            if (_ComplexPropertyChanging != null)
            {
                _ComplexPropertyChanging(this, new EventArgs());
            }
        }
        private event EventHandler _ComplexPropertyChanging;

        /// <summary>
        /// Explicit implementation: subscribers reach this event only through the interface, not
        /// the class.
        /// </summary>
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add { _ComplexPropertyChanging += value; }
            remove { _ComplexPropertyChanging -= value; }
        }
        #endregion
        #region INotifyPropertyChanged
        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        /// <param name="propertyName">property name being changed</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (_PropertyChanged != null)
            {
                _PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private event PropertyChangedEventHandler _PropertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _PropertyChanged += value; }
            remove { _PropertyChanged -= value; }
        }
        #endregion
    }
    #endregion
}
