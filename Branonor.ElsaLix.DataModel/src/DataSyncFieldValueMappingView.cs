/*
 * Holds one row of sync field-value mapping data in eight nullable fields and tells listeners when
 * any of them changes. Each setter compares the new value with the stored one and does nothing
 * when they are equal; otherwise it raises ComplexPropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. Both events are reachable only through their
 * interfaces, as each is backed by a private event. A static helper copies the current values into
 * an ObjectChangeTracker under keys prefixed with the name of the parent property that holds this
 * object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Branonor.ElsaLix.DataModel;


namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Object that represents the EntityType named DataSyncFieldValueMappingView.
    /// </summary>
    public partial class DataSyncFieldValueMappingView : global::System.ComponentModel.INotifyPropertyChanged, INotifyComplexPropertyChanging
    {
        #region Properties
        [DataMember()]
        public Nullable<global::System.Int32> DataSyncSystemId
        {
            get
            {
                return _dataSyncSystemId;
            }
            set
            {
                // The lifted != on Nullable<int> counts two nulls as equal and null versus 5 as
                // different, so assigning the current value again raises no events.
                if (_dataSyncSystemId != value)
                {
    					OnComplexPropertyChanging();
    					_dataSyncSystemId = value;
    					// The string must match the property name exactly, since
    					// PropertyChangedEventArgs carries only this text for listeners to compare
    					// against.
    					OnPropertyChanged("DataSyncSystemId");
                }
            }
        }
        private Nullable<global::System.Int32> _dataSyncSystemId;
        [DataMember()]
        public Nullable<global::System.Int32> ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
    					// Same order as the other setters: changing notice, store, then changed
    					// notice.
    					OnComplexPropertyChanging();
    					_projectId = value;
    					OnPropertyChanged("ProjectId");
                }
            }
        }
        private Nullable<global::System.Int32> _projectId;
        [DataMember()]
        public Nullable<global::System.Int32> ArtifactFieldId
        {
            get
            {
                return _artifactFieldId;
            }
            set
            {
                if (_artifactFieldId != value)
                {
    					OnComplexPropertyChanging();
    					_artifactFieldId = value;
    					OnPropertyChanged("ArtifactFieldId");
                }
            }
        }
        private Nullable<global::System.Int32> _artifactFieldId;
        [DataMember()]
        public Nullable<global::System.Int32> ArtifactFieldValue
        {
            get
            {
                return _artifactFieldValue;
            }
            set
            {
                if (_artifactFieldValue != value)
                {
    					OnComplexPropertyChanging();
    					_artifactFieldValue = value;
    					OnPropertyChanged("ArtifactFieldValue");
                }
            }
        }
        private Nullable<global::System.Int32> _artifactFieldValue;
        [DataMember()]
        public global::System.String ExternalKey
        {
            get
            {
                return _externalKey;
            }
            set
            {
                // String != compares contents ordinally, not references, so "a" and "A" are
                // different and trigger both events, while two equal strings from different
                // sources do not.
                if (_externalKey != value)
                {
    					OnComplexPropertyChanging();
    					_externalKey = value;
    					OnPropertyChanged("ExternalKey");
                }
            }
        }
        private global::System.String _externalKey;
        [DataMember()]
        public global::System.String PrimaryYn
        {
            get
            {
                return _primaryYn;
            }
            set
            {
                // Any string is stored as given; the setter does no check on its content or
                // length.
                if (_primaryYn != value)
                {
    					OnComplexPropertyChanging();
    					_primaryYn = value;
    					OnPropertyChanged("PrimaryYn");
                }
            }
        }
        private global::System.String _primaryYn;
        [DataMember()]
        public global::System.String ArtifactFieldValueName
        {
            get
            {
                return _artifactFieldValueName;
            }
            set
            {
                if (_artifactFieldValueName != value)
                {
    					OnComplexPropertyChanging();
    					_artifactFieldValueName = value;
    					OnPropertyChanged("ArtifactFieldValueName");
                }
            }
        }
        private global::System.String _artifactFieldValueName;
        [DataMember()]
        public Nullable<global::System.Boolean> IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // The nullable bool has three states, and moving between null and false counts as
                // a change.
                if (_isActive != value)
                {
    					OnComplexPropertyChanging();
    					_isActive = value;
    					OnPropertyChanged("IsActive");
                }
            }
        }
        private Nullable<global::System.Boolean> _isActive;
        #endregion
        #region INotifyComplexPropertyChanging Members

        /// <summary>
        /// The event is raised with empty EventArgs, so a handler learns that some property of this
        /// object is about to change but not which one.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if (ComplexPropertyChanging != null)
            {
                ComplexPropertyChanging(this, new global::System.EventArgs());
            }
        }

        /// <summary>
        /// This explicit implementation only forwards add and remove to the private event, so
        /// callers must cast to INotifyComplexPropertyChanging to subscribe.
        /// </summary>
        event global::System.EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add
            {
                ComplexPropertyChanging += value;
            }
            remove
            {
                ComplexPropertyChanging -= value;
            }
        }
        private event global::System.EventHandler ComplexPropertyChanging;
        #endregion
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Does nothing when no handler is attached; otherwise it passes the given name through to
        /// every subscriber.
        /// </summary>
        private void OnPropertyChanged(global::System.String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanged is exposed only through the INotifyPropertyChanged interface, backed by
        /// the private event declared below.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                PropertyChanged += value;
            }
            remove
            {
                PropertyChanged -= value;
            }
        }
        private event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Change Tracking Methods
        /// <summary>
        /// Requires a non-empty parentPropertyName and a non-null changeTracker and throws before
        /// recording anything if either is missing. A null complexObject is allowed and stores null
        /// under all eight keys.
        /// </summary>
        public static void RecordComplexOriginalValues(String parentPropertyName, DataSyncFieldValueMappingView complexObject, ObjectChangeTracker changeTracker)
        {
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if (changeTracker == null)
                throw new ArgumentNullException("changeTracker");
            // The key is the parent name and the property name joined with a dot, so a parent
            // "Mapping" gives "Mapping.DataSyncSystemId". InvariantCulture keeps the key text the
            // same under any culture. The cast gives the conditional a single type when
            // complexObject is null.
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.DataSyncSystemId", parentPropertyName), (complexObject == null ? (Nullable<global::System.Int32>)null : complexObject.DataSyncSystemId));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ProjectId", parentPropertyName), (complexObject == null ? (Nullable<global::System.Int32>)null : complexObject.ProjectId));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ArtifactFieldId", parentPropertyName), (complexObject == null ? (Nullable<global::System.Int32>)null : complexObject.ArtifactFieldId));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ArtifactFieldValue", parentPropertyName), (complexObject == null ? (Nullable<global::System.Int32>)null : complexObject.ArtifactFieldValue));
            // String entries cast null to string for the same reason the numeric entries cast to
            // Nullable.
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ExternalKey", parentPropertyName), (complexObject == null ? (global::System.String)null : complexObject.ExternalKey));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.PrimaryYn", parentPropertyName), (complexObject == null ? (global::System.String)null : complexObject.PrimaryYn));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ArtifactFieldValueName", parentPropertyName), (complexObject == null ? (global::System.String)null : complexObject.ArtifactFieldValueName));
            // The eighth key, which completes the set; a new property on this class needs its own
            // line here, or its original value is never recorded.
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.IsActive", parentPropertyName), (complexObject == null ? (Nullable<global::System.Boolean>)null : complexObject.IsActive));
        }
        #endregion
    }
}
