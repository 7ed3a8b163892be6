/*
 * Defines two bindable result objects that each hold a few field-description values and report
 * every real change through two events. Each property setter compares the new value with the
 * stored one and, only when they differ, raises ComplexPropertyChanging, stores the value, then
 * raises PropertyChanged with the property's name. Both events are reachable only through their
 * interfaces and are backed by private event fields. The static RecordComplexOriginalValues
 * methods copy a current snapshot of each property into an ObjectChangeTracker, keyed by the
 * parent property name plus a dot and the property name.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Represents the complex object for SystemArtifactRetrieveAllFields_Result
    /// </summary>
    public class SystemArtifactRetrieveAllFields_Result : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every property in both classes follows this setter pattern, so a repeated assignment of
        /// the same value raises no events and changes nothing.
        /// </summary>
        [DataMember()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // For strings, != compares contents rather than references. Null and "" count as
                // different, so setting "" over null raises both events.
                if ((_name != value))
                {
                    // This is raised before the field is written, so a handler reading Name at
                    // that moment still sees the old value.
                    this.OnComplexPropertyChanging();
                    this._name = value;
                    // The name is passed as a literal string. Renaming the property without
                    // editing this text would make listeners receive a name that no longer
                    // matches.
                    this.OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember()]
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                if ((_caption != value))
                {
                    this.OnComplexPropertyChanging();
                    this._caption = value;
                    this.OnPropertyChanged("Caption");
                }
            }
        }
        private string _caption;

        [DataMember()]
        public int ArtifactFieldTypeId
        {
            get
            {
                return _artifactFieldTypeId;
            }
            set
            {
                // A plain int comparison, so 0 over the default 0 raises nothing on a fresh
                // object.
                if ((_artifactFieldTypeId != value))
                {
                    this.OnComplexPropertyChanging();
                    this._artifactFieldTypeId = value;
                    this.OnPropertyChanged("ArtifactFieldTypeId");
                }
            }
        }
        private int _artifactFieldTypeId;

        [DataMember()]
        public string LookupProperty
        {
            get
            {
                return _lookupProperty;
            }
            set
            {
                if ((_lookupProperty != value))
                {
                    this.OnComplexPropertyChanging();
                    this._lookupProperty = value;
                    this.OnPropertyChanged("LookupProperty");
                }
            }
        }
        private string _lookupProperty;

        [DataMember()]
        public Nullable<bool> IsHistoryRecorded
        {
            get
            {
                return _isHistoryRecorded;
            }
            set
            {
                // Nullable comparison is lifted. Null and false are unequal here, so setting false
                // on a fresh object (whose value is null) raises both events, while null over null
                // does not.
                if ((_isHistoryRecorded != value))
                {
                    this.OnComplexPropertyChanging();
                    this._isHistoryRecorded = value;
                    this.OnPropertyChanged("IsHistoryRecorded");
                }
            }
        }
        private Nullable<bool> _isHistoryRecorded;

        /// <summary>
        /// Raises the event with an empty EventArgs. When no handler is attached the delegate is
        /// null and the call does nothing.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if ((this._complexPropertyChanging != null))
            {
                this._complexPropertyChanging(this, new EventArgs());
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so callers must hold the object as
        /// INotifyComplexPropertyChanging to subscribe. The accessors just forward to the private
        /// event below.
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
        /// <summary>
        /// Holds the combined handlers added through the interface event. It stays null until the
        /// first subscription.
        /// </summary>
        private event EventHandler _complexPropertyChanging;

        /// <summary>
        /// The same null check as OnComplexPropertyChanging applies, so with no subscribers a
        /// change is stored silently.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is also an explicit implementation, so data binding or other code must reach it
        /// through INotifyPropertyChanged.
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

        /// <summary>
        /// Initializes this complex object's original values.
        /// </summary>
        /// <param name="parentPropertyName">This complex object's property name in the parent entity.</param>
        /// <param name="complexObject">The complex object to use to initialize original values.</param>
        /// <param name="changeTracker">The parent entity's change tracker.</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, SystemArtifactRetrieveAllFields_Result complexObject, ObjectChangeTracker changeTracker)
        {
            // Both arguments are validated before any call to the tracker, so a bad argument
            // throws without recording anything.
            if ((string.IsNullOrEmpty(parentPropertyName)))
            {
                throw new System.ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            }
            if ((changeTracker == null))
            {
                throw new System.ArgumentNullException("changeTracker");
            }
            // With parentPropertyName "Field", this records under "Field.Name". A null
            // complexObject is allowed and records null for every key instead of throwing.
            changeTracker.RecordOriginalValue((parentPropertyName + ".Name"), ((complexObject == null) ? null : complexObject.Name));
            changeTracker.RecordOriginalValue((parentPropertyName + ".Caption"), ((complexObject == null) ? null : complexObject.Caption));
            // The cast to object gives the conditional a common type with null. Without it, the
            // int and null branches would not form a valid expression.
            changeTracker.RecordOriginalValue((parentPropertyName + ".ArtifactFieldTypeId"), ((complexObject == null) ? null : (System.Object)complexObject.ArtifactFieldTypeId));
            changeTracker.RecordOriginalValue((parentPropertyName + ".LookupProperty"), ((complexObject == null) ? null : complexObject.LookupProperty));
            // A Nullable<bool> with no value boxes to a null reference. The tracker therefore gets
            // null both when complexObject is null and when IsHistoryRecorded is null, and cannot
            // tell the two apart.
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsHistoryRecorded"), ((complexObject == null) ? null : (System.Object)complexObject.IsHistoryRecorded));
        }
    }

    /// <summary>
    /// Represents the complex object for SystemArtifactRetrieveListFields_Result
    /// </summary>
    public class SystemArtifactRetrieveListFields_Result : INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The list variant repeats the same change-notification pattern and adds IsVisible,
        /// ListPosition and Width to the shared fields.
        /// </summary>
        [DataMember()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if ((_name != value))
                {
                    this.OnComplexPropertyChanging();
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember()]
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                if ((_caption != value))
                {
                    this.OnComplexPropertyChanging();
                    this._caption = value;
                    this.OnPropertyChanged("Caption");
                }
            }
        }
        private string _caption;

        [DataMember()]
        public int ArtifactFieldTypeId
        {
            get
            {
                return _artifactFieldTypeId;
            }
            set
            {
                if ((_artifactFieldTypeId != value))
                {
                    this.OnComplexPropertyChanging();
                    this._artifactFieldTypeId = value;
                    this.OnPropertyChanged("ArtifactFieldTypeId");
                }
            }
        }
        private int _artifactFieldTypeId;

        [DataMember()]
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                // Bool compare; because the default is false, assigning false to a fresh object
                // raises no events.
                if ((_isVisible != value))
                {
                    this.OnComplexPropertyChanging();
                    this._isVisible = value;
                    this.OnPropertyChanged("IsVisible");
                }
            }
        }
        private bool _isVisible;

        [DataMember()]
        public Nullable<int> ListPosition
        {
            get
            {
                return _listPosition;
            }
            set
            {
                // This is a lifted comparison like IsHistoryRecorded: null and 0 are distinct, so
                // moving from null to position 0 fires both events.
                if ((_listPosition != value))
                {
                    this.OnComplexPropertyChanging();
                    this._listPosition = value;
                    this.OnPropertyChanged("ListPosition");
                }
            }
        }
        private Nullable<int> _listPosition;

        [DataMember()]
        public string LookupProperty
        {
            get
            {
                return _lookupProperty;
            }
            set
            {
                if ((_lookupProperty != value))
                {
                    this.OnComplexPropertyChanging();
                    this._lookupProperty = value;
                    this.OnPropertyChanged("LookupProperty");
                }
            }
        }
        private string _lookupProperty;

        [DataMember()]
        public Nullable<bool> IsHistoryRecorded
        {
            get
            {
                return _isHistoryRecorded;
            }
            set
            {
                if ((_isHistoryRecorded != value))
                {
                    this.OnComplexPropertyChanging();
                    this._isHistoryRecorded = value;
                    this.OnPropertyChanged("IsHistoryRecorded");
                }
            }
        }
        private Nullable<bool> _isHistoryRecorded;

        [DataMember()]
        public Nullable<int> Width
        {
            get
            {
                return _width;
            }
            set
            {
                if ((_width != value))
                {
                    this.OnComplexPropertyChanging();
                    this._width = value;
                    this.OnPropertyChanged("Width");
                }
            }
        }
        private Nullable<int> _width;

        /// <summary>
        /// As in the first class, the event fires before the field is assigned and is skipped when
        /// nothing is subscribed.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if ((this._complexPropertyChanging != null))
            {
                this._complexPropertyChanging(this, new EventArgs());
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

        /// <summary>
        /// Called only after the backing field already holds the new value, so handlers reading the
        /// property see the update.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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

        /// <summary>
        /// Initializes this complex object's original values.
        /// </summary>
        /// <param name="parentPropertyName">This complex object's property name in the parent entity.</param>
        /// <param name="complexObject">The complex object to use to initialize original values.</param>
        /// <param name="changeTracker">The parent entity's change tracker.</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, SystemArtifactRetrieveListFields_Result complexObject, ObjectChangeTracker changeTracker)
        {
            // The checks match the first class: an empty or null name or a null tracker throws
            // before any value is recorded.
            if ((string.IsNullOrEmpty(parentPropertyName)))
            {
                throw new System.ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            }
            if ((changeTracker == null))
            {
                throw new System.ArgumentNullException("changeTracker");
            }
            // Eight keys are recorded, one per property, in declaration order, each prefixed with
            // the parent name and a dot.
            changeTracker.RecordOriginalValue((parentPropertyName + ".Name"), ((complexObject == null) ? null : complexObject.Name));
            changeTracker.RecordOriginalValue((parentPropertyName + ".Caption"), ((complexObject == null) ? null : complexObject.Caption));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ArtifactFieldTypeId"), ((complexObject == null) ? null : (System.Object)complexObject.ArtifactFieldTypeId));
            // IsVisible is a non-nullable bool, so whenever complexObject exists this records a
            // boxed true or false and never null.
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsVisible"), ((complexObject == null) ? null : (System.Object)complexObject.IsVisible));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ListPosition"), ((complexObject == null) ? null : (System.Object)complexObject.ListPosition));
            changeTracker.RecordOriginalValue((parentPropertyName + ".LookupProperty"), ((complexObject == null) ? null : complexObject.LookupProperty));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsHistoryRecorded"), ((complexObject == null) ? null : (System.Object)complexObject.IsHistoryRecorded));
            // Width boxes to null when it has no value, just as ListPosition and IsHistoryRecorded
            // do, matching what a null complexObject would record.
            changeTracker.RecordOriginalValue((parentPropertyName + ".Width"), ((complexObject == null) ? null : (System.Object)complexObject.Width));
        }
    }
}
