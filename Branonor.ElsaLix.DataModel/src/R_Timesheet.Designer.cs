namespace Branonor.ElsaLix.DataModel
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class R_Timesheet : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TIMESHEET_ID
        {
            get
            {
                return _tIMESHEET_ID;
            }
            set
            {
                if (_tIMESHEET_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'TIMESHEET_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tIMESHEET_ID = value;
                    OnPropertyChanged("TIMESHEET_ID");
                }
            }
        }
        private int _tIMESHEET_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SUBMITTER_USER_ID
        {
            get
            {
                return _sUBMITTER_USER_ID;
            }
            set
            {
                if (_sUBMITTER_USER_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'SUBMITTER_USER_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _sUBMITTER_USER_ID = value;
                    OnPropertyChanged("SUBMITTER_USER_ID");
                }
            }
        }
        private int _sUBMITTER_USER_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SUBMITTER_USER_NAME
        {
            get
            {
                return _sUBMITTER_USER_NAME;
            }
            set
            {
                if (_sUBMITTER_USER_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("SUBMITTER_USER_NAME", _sUBMITTER_USER_NAME);
                    _sUBMITTER_USER_NAME = value;
                    OnPropertyChanged("SUBMITTER_USER_NAME");
                }
            }
        }
        private string _sUBMITTER_USER_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> APPROVER_USER_ID
        {
            get
            {
                return _aPPROVER_USER_ID;
            }
            set
            {
                if (_aPPROVER_USER_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("APPROVER_USER_ID", _aPPROVER_USER_ID);
                    _aPPROVER_USER_ID = value;
                    OnPropertyChanged("APPROVER_USER_ID");
                }
            }
        }
        private global::System.Nullable<int> _aPPROVER_USER_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APPROVER_USER_NAME
        {
            get
            {
                return _aPPROVER_USER_NAME;
            }
            set
            {
                if (_aPPROVER_USER_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("APPROVER_USER_NAME", _aPPROVER_USER_NAME);
                    _aPPROVER_USER_NAME = value;
                    OnPropertyChanged("APPROVER_USER_NAME");
                }
            }
        }
        private string _aPPROVER_USER_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TIMESHEET_STATUS_ID
        {
            get
            {
                return _tIMESHEET_STATUS_ID;
            }
            set
            {
                if (_tIMESHEET_STATUS_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'TIMESHEET_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tIMESHEET_STATUS_ID = value;
                    OnPropertyChanged("TIMESHEET_STATUS_ID");
                }
            }
        }
        private int _tIMESHEET_STATUS_ID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TIMESHEET_STATUS_NAME
        {
            get
            {
                return _tIMESHEET_STATUS_NAME;
            }
            set
            {
                if (_tIMESHEET_STATUS_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("TIMESHEET_STATUS_NAME", _tIMESHEET_STATUS_NAME);
                    _tIMESHEET_STATUS_NAME = value;
                    OnPropertyChanged("TIMESHEET_STATUS_NAME");
                }
            }
        }
        private string _tIMESHEET_STATUS_NAME;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CREATION_DATE
        {
            get
            {
                return _cREATION_DATE;
            }
            set
            {
                if (_cREATION_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CREATION_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATION_DATE = value;
                    OnPropertyChanged("CREATION_DATE");
                }
            }
        }
        private global::System.DateTime _cREATION_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> APPROVAL_DATE
        {
            get
            {
                return _aPPROVAL_DATE;
            }
            set
            {
                if (_aPPROVAL_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("APPROVAL_DATE", _aPPROVAL_DATE);
                    _aPPROVAL_DATE = value;
                    OnPropertyChanged("APPROVAL_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _aPPROVAL_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LAST_UPDATE_DATE
        {
            get
            {
                return _lAST_UPDATE_DATE;
            }
            set
            {
                if (_lAST_UPDATE_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'LAST_UPDATE_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lAST_UPDATE_DATE = value;
                    OnPropertyChanged("LAST_UPDATE_DATE");
                }
            }
        }
        private global::System.DateTime _lAST_UPDATE_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> START_DATE
        {
            get
            {
                return _sTART_DATE;
            }
            set
            {
                if (_sTART_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("START_DATE", _sTART_DATE);
                    _sTART_DATE = value;
                    OnPropertyChanged("START_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _sTART_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> END_DATE
        {
            get
            {
                return _eND_DATE;
            }
            set
            {
                if (_eND_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("END_DATE", _eND_DATE);
                    _eND_DATE = value;
                    OnPropertyChanged("END_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _eND_DATE;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string COMMENTS
        {
            get
            {
                return _cOMMENTS;
            }
            set
            {
                if (_cOMMENTS != value)
                {
                    ChangeTracker.RecordOriginalValue("COMMENTS", _cOMMENTS);
                    _cOMMENTS = value;
                    OnPropertyChanged("COMMENTS");
                }
            }
        }
        private string _cOMMENTS;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APPROVER_COMMENTS
        {
            get
            {
                return _aPPROVER_COMMENTS;
            }
            set
            {
                if (_aPPROVER_COMMENTS != value)
                {
                    ChangeTracker.RecordOriginalValue("APPROVER_COMMENTS", _aPPROVER_COMMENTS);
                    _aPPROVER_COMMENTS = value;
                    OnPropertyChanged("APPROVER_COMMENTS");
                }
            }
        }
        private string _aPPROVER_COMMENTS;
    
        #endregion
        #region Change Tracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    }
}
