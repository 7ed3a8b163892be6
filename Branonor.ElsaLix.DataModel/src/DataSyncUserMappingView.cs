/*
 * A change-tracked value object that holds one row's five columns (a sync system id, a nullable
 * user id, an external key and the system's name and display name) and reports edits to listeners.
 * Each setter compares the old and new values, and only when they differ raises
 * ComplexPropertyChanging before the field is written and PropertyChanged after it. Both events
 * are explicit interface implementations backed by private events, so subscribers reach them only
 * through the interface types. RecordComplexOriginalValues copies the current values into an
 * ObjectChangeTracker under dotted keys built from a parent property name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Represents a row from the DataSyncUserMappingView
    /// </summary>
    public class DataSyncUserMappingView : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int DataSyncSystemId
        {
            get { return _dataSyncSystemId; }
            set
            {
                // Assigning the value the field already holds is a no-op, and neither event fires.
                if (_dataSyncSystemId != value)
                {
                    // Raised before the assignment, so a handler still reads the old value of the
                    // property.
                    OnComplexPropertyChanging();
                    _dataSyncSystemId = value;
                    OnPropertyChanged("DataSyncSystemId");
                }
            }
        }
        private int _dataSyncSystemId;

        [DataMember]
        public Nullable<int> UserId
        {
            get { return _userId; }
            set
            {
                // Lifted comparison: null to 5 counts as a change, but null to null and 5 to 5 do
                // not.
                if (_userId != value)
                {
                    OnComplexPropertyChanging();
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private Nullable<int> _userId;

        [DataMember]
        public string ExternalKey
        {
            get { return _externalKey; }
            set
            {
                // The string operator compares contents, so a different instance with the same
                // text raises no events.
                if (_externalKey != value)
                {
                    OnComplexPropertyChanging();
                    _externalKey = value;
                    OnPropertyChanged("ExternalKey");
                }
            }
        }
        private string _externalKey;

        [DataMember]
        public string DataSyncSystemName
        {
            get { return _dataSyncSystemName; }
            set
            {
                if (_dataSyncSystemName != value)
                {
                    OnComplexPropertyChanging();
                    _dataSyncSystemName = value;
                    OnPropertyChanged("DataSyncSystemName");
                }
            }
        }
        private string _dataSyncSystemName;

        [DataMember]
        public string DataSyncSystemDisplayName
        {
            get { return _dataSyncSystemDisplayName; }
            set
            {
                if (_dataSyncSystemDisplayName != value)
                {
                    OnComplexPropertyChanging();
                    _dataSyncSystemDisplayName = value;
                    OnPropertyChanged("DataSyncSystemDisplayName");
                }
            }
        }
        private string _dataSyncSystemDisplayName;



        #endregion
        #region INotifyComplexPropertyChanging Member

        /// <summary>
        /// Raises an event to inform the parent object (or context that the complex object is changed and needs updating
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            // With no subscribers the delegate field is null and nothing is raised.
            if (_complexPropertyChanging != null)
            {
                _complexPropertyChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// Subscribers must cast to INotifyComplexPropertyChanging to attach, and the accessors
        /// only forward to the private delegate field.
        /// </summary>
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add { _complexPropertyChanging += value; }
            remove { _complexPropertyChanging -= value; }
        }

        private event EventHandler _complexPropertyChanging;
        #endregion

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                // The setters pass their own property name, so handlers can tell which of the five
                // values changed.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit like the event above, so binding code must see this object as
        /// INotifyPropertyChanged to subscribe.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region Changetracking Methods

        /// <summary>
        /// Records the original values for the complex object
        /// </summary>
        /// <param name="parentPropertyName"></param>
        /// <param name="complexObject"></param>
        /// <param name="changeTracker"></param>
        public static void RecordComplexOriginalValues(String parentPropertyName, DataSyncUserMappingView complexObject, ObjectChangeTracker changeTracker)
        {
            // An empty parent name would produce keys that begin with a bare dot, such as
            // ".UserId".
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");

            // With parentPropertyName "Mapping" the key is "Mapping.DataSyncSystemId". The Object
            // cast gives both branches one type, so a null complexObject still records all five
            // keys, each with null.
            changeTracker.RecordOriginalValue((parentPropertyName + ".DataSyncSystemId"), (complexObject == null ? (Object) null : complexObject.DataSyncSystemId));
            changeTracker.RecordOriginalValue((parentPropertyName + ".UserId"), (complexObject == null ? (Object) null : complexObject.UserId));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ExternalKey"), (complexObject == null ? (Object) null : complexObject.ExternalKey));
            changeTracker.RecordOriginalValue((parentPropertyName + ".DataSyncSystemName"), (complexObject == null ? (Object) null : complexObject.DataSyncSystemName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".DataSyncSystemDisplayName"), (complexObject == null ? (Object) null : complexObject.DataSyncSystemDisplayName));
        }

        #endregion
    }
}
