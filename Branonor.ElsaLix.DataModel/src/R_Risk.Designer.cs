namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class R_Risk : global::System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RISK_ID
        {
            get { return _rISK_ID; }
            set
            {
                if (_rISK_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_ID = value;
                    OnPropertyChanged("RISK_ID");
                }
            }
        }
        private int _rISK_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_IMPACT_ID
        {
            get { return _rISK_IMPACT_ID; }
            set
            {
                if (_rISK_IMPACT_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_IMPACT_ID", _rISK_IMPACT_ID);
                    _rISK_IMPACT_ID = value;
                    OnPropertyChanged("RISK_IMPACT_ID");
                }
            }
        }
        private global::System.Nullable<int> _rISK_IMPACT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RISK_STATUS_ID
        {
            get { return _rISK_STATUS_ID; }
            set
            {
                if (_rISK_STATUS_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_STATUS_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_STATUS_ID = value;
                    OnPropertyChanged("RISK_STATUS_ID");
                }
            }
        }
        private int _rISK_STATUS_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_PROBABILITY_ID
        {
            get { return _rISK_PROBABILITY_ID; }
            set
            {
                if (_rISK_PROBABILITY_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_PROBABILITY_ID", _rISK_PROBABILITY_ID);
                    _rISK_PROBABILITY_ID = value;
                    OnPropertyChanged("RISK_PROBABILITY_ID");
                }
            }
        }
        private global::System.Nullable<int> _rISK_PROBABILITY_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RISK_TYPE_ID
        {
            get { return _rISK_TYPE_ID; }
            set
            {
                if (_rISK_TYPE_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_TYPE_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_TYPE_ID = value;
                    OnPropertyChanged("RISK_TYPE_ID");
                }
            }
        }
        private int _rISK_TYPE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_ID
        {
            get { return _pROJECT_ID; }
            set
            {
                if (_pROJECT_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'PROJECT_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_ID = value;
                    OnPropertyChanged("PROJECT_ID");
                }
            }
        }
        private int _pROJECT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CREATOR_ID
        {
            get { return _cREATOR_ID; }
            set
            {
                if (_cREATOR_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CREATOR_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cREATOR_ID = value;
                    OnPropertyChanged("CREATOR_ID");
                }
            }
        }
        private int _cREATOR_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> OWNER_ID
        {
            get { return _oWNER_ID; }
            set
            {
                if (_oWNER_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("OWNER_ID", _oWNER_ID);
                    _oWNER_ID = value;
                    OnPropertyChanged("OWNER_ID");
                }
            }
        }
        private global::System.Nullable<int> _oWNER_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PROJECT_GROUP_ID
        {
            get { return _pROJECT_GROUP_ID; }
            set
            {
                if (_pROJECT_GROUP_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("PROJECT_GROUP_ID", _pROJECT_GROUP_ID);
                    _pROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_GROUP_ID");
                }
            }
        }
        private global::System.Nullable<int> _pROJECT_GROUP_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RELEASE_ID
        {
            get { return _rELEASE_ID; }
            set
            {
                if (_rELEASE_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RELEASE_ID", _rELEASE_ID);
                    _rELEASE_ID = value;
                    OnPropertyChanged("RELEASE_ID");
                }
            }
        }
        private global::System.Nullable<int> _rELEASE_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> COMPONENT_ID
        {
            get { return _cOMPONENT_ID; }
            set
            {
                if (_cOMPONENT_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("COMPONENT_ID", _cOMPONENT_ID);
                    _cOMPONENT_ID = value;
                    OnPropertyChanged("COMPONENT_ID");
                }
            }
        }
        private global::System.Nullable<int> _cOMPONENT_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME
        {
            get { return _nAME; }
            set
            {
                if (_nAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _nAME = value;
                    OnPropertyChanged("NAME");
                }
            }
        }
        private string _nAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DESCRIPTION
        {
            get { return _dESCRIPTION; }
            set
            {
                if (_dESCRIPTION != value)
                {
                    ChangeTracker.RecordOriginalValue("DESCRIPTION", _dESCRIPTION);
                    _dESCRIPTION = value;
                    OnPropertyChanged("DESCRIPTION");
                }
            }
        }
        private string _dESCRIPTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_DELETED
        {
            get { return _iS_DELETED; }
            set
            {
                if (_iS_DELETED != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IS_DELETED' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_DELETED = value;
                    OnPropertyChanged("IS_DELETED");
                }
            }
        }
        private bool _iS_DELETED;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CREATION_DATE
        {
            get { return _cREATION_DATE; }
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LAST_UPDATE_DATE
        {
            get { return _lAST_UPDATE_DATE; }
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CONCURRENCY_DATE
        {
            get { return _cONCURRENCY_DATE; }
            set
            {
                if (_cONCURRENCY_DATE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CONCURRENCY_DATE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cONCURRENCY_DATE = value;
                    OnPropertyChanged("CONCURRENCY_DATE");
                }
            }
        }
        private global::System.DateTime _cONCURRENCY_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> REVIEW_DATE
        {
            get { return _rEVIEW_DATE; }
            set
            {
                if (_rEVIEW_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("REVIEW_DATE", _rEVIEW_DATE);
                    _rEVIEW_DATE = value;
                    OnPropertyChanged("REVIEW_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _rEVIEW_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> GOAL_ID
        {
            get { return _gOAL_ID; }
            set
            {
                if (_gOAL_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("GOAL_ID", _gOAL_ID);
                    _gOAL_ID = value;
                    OnPropertyChanged("GOAL_ID");
                }
            }
        }
        private global::System.Nullable<int> _gOAL_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CLOSED_DATE
        {
            get { return _cLOSED_DATE; }
            set
            {
                if (_cLOSED_DATE != value)
                {
                    ChangeTracker.RecordOriginalValue("CLOSED_DATE", _cLOSED_DATE);
                    _cLOSED_DATE = value;
                    OnPropertyChanged("CLOSED_DATE");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _cLOSED_DATE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_ATTACHMENTS
        {
            get { return _iS_ATTACHMENTS; }
            set
            {
                if (_iS_ATTACHMENTS != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IS_ATTACHMENTS' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iS_ATTACHMENTS = value;
                    OnPropertyChanged("IS_ATTACHMENTS");
                }
            }
        }
        private bool _iS_ATTACHMENTS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_PROBABILITY_NAME
        {
            get { return _rISK_PROBABILITY_NAME; }
            set
            {
                if (_rISK_PROBABILITY_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_PROBABILITY_NAME", _rISK_PROBABILITY_NAME);
                    _rISK_PROBABILITY_NAME = value;
                    OnPropertyChanged("RISK_PROBABILITY_NAME");
                }
            }
        }
        private string _rISK_PROBABILITY_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_PROBABILITY_COLOR
        {
            get { return _rISK_PROBABILITY_COLOR; }
            set
            {
                if (_rISK_PROBABILITY_COLOR != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_PROBABILITY_COLOR", _rISK_PROBABILITY_COLOR);
                    _rISK_PROBABILITY_COLOR = value;
                    OnPropertyChanged("RISK_PROBABILITY_COLOR");
                }
            }
        }
        private string _rISK_PROBABILITY_COLOR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_PROBABILITY_SCORE
        {
            get { return _rISK_PROBABILITY_SCORE; }
            set
            {
                if (_rISK_PROBABILITY_SCORE != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_PROBABILITY_SCORE", _rISK_PROBABILITY_SCORE);
                    _rISK_PROBABILITY_SCORE = value;
                    OnPropertyChanged("RISK_PROBABILITY_SCORE");
                }
            }
        }
        private global::System.Nullable<int> _rISK_PROBABILITY_SCORE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_IMPACT_NAME
        {
            get { return _rISK_IMPACT_NAME; }
            set
            {
                if (_rISK_IMPACT_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_IMPACT_NAME", _rISK_IMPACT_NAME);
                    _rISK_IMPACT_NAME = value;
                    OnPropertyChanged("RISK_IMPACT_NAME");
                }
            }
        }
        private string _rISK_IMPACT_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_IMPACT_COLOR
        {
            get { return _rISK_IMPACT_COLOR; }
            set
            {
                if (_rISK_IMPACT_COLOR != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_IMPACT_COLOR", _rISK_IMPACT_COLOR);
                    _rISK_IMPACT_COLOR = value;
                    OnPropertyChanged("RISK_IMPACT_COLOR");
                }
            }
        }
        private string _rISK_IMPACT_COLOR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_IMPACT_SCORE
        {
            get { return _rISK_IMPACT_SCORE; }
            set
            {
                if (_rISK_IMPACT_SCORE != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_IMPACT_SCORE", _rISK_IMPACT_SCORE);
                    _rISK_IMPACT_SCORE = value;
                    OnPropertyChanged("RISK_IMPACT_SCORE");
                }
            }
        }
        private global::System.Nullable<int> _rISK_IMPACT_SCORE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_EXPOSURE
        {
            get { return _rISK_EXPOSURE; }
            set
            {
                if (_rISK_EXPOSURE != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_EXPOSURE", _rISK_EXPOSURE);
                    _rISK_EXPOSURE = value;
                    OnPropertyChanged("RISK_EXPOSURE");
                }
            }
        }
        private global::System.Nullable<int> _rISK_EXPOSURE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_STATUS_NAME
        {
            get { return _rISK_STATUS_NAME; }
            set
            {
                if (_rISK_STATUS_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_STATUS_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_STATUS_NAME = value;
                    OnPropertyChanged("RISK_STATUS_NAME");
                }
            }
        }
        private string _rISK_STATUS_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RISK_STATUS_IS_OPEN
        {
            get { return _rISK_STATUS_IS_OPEN; }
            set
            {
                if (_rISK_STATUS_IS_OPEN != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_STATUS_IS_OPEN' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_STATUS_IS_OPEN = value;
                    OnPropertyChanged("RISK_STATUS_IS_OPEN");
                }
            }
        }
        private bool _rISK_STATUS_IS_OPEN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RISK_TYPE_NAME
        {
            get { return _rISK_TYPE_NAME; }
            set
            {
                if (_rISK_TYPE_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'RISK_TYPE_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _rISK_TYPE_NAME = value;
                    OnPropertyChanged("RISK_TYPE_NAME");
                }
            }
        }
        private string _rISK_TYPE_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CREATOR_NAME
        {
            get { return _cREATOR_NAME; }
            set
            {
                if (_cREATOR_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("CREATOR_NAME", _cREATOR_NAME);
                    _cREATOR_NAME = value;
                    OnPropertyChanged("CREATOR_NAME");
                }
            }
        }
        private string _cREATOR_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OWNER_NAME
        {
            get { return _oWNER_NAME; }
            set
            {
                if (_oWNER_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("OWNER_NAME", _oWNER_NAME);
                    _oWNER_NAME = value;
                    OnPropertyChanged("OWNER_NAME");
                }
            }
        }
        private string _oWNER_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RELEASE_VERSION_NUMBER
        {
            get { return _rELEASE_VERSION_NUMBER; }
            set
            {
                if (_rELEASE_VERSION_NUMBER != value)
                {
                    ChangeTracker.RecordOriginalValue("RELEASE_VERSION_NUMBER", _rELEASE_VERSION_NUMBER);
                    _rELEASE_VERSION_NUMBER = value;
                    OnPropertyChanged("RELEASE_VERSION_NUMBER");
                }
            }
        }
        private string _rELEASE_VERSION_NUMBER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RELEASE_NAME
        {
            get { return _rELEASE_NAME; }
            set
            {
                if (_rELEASE_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("RELEASE_NAME", _rELEASE_NAME);
                    _rELEASE_NAME = value;
                    OnPropertyChanged("RELEASE_NAME");
                }
            }
        }
        private string _rELEASE_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string COMPONENT_NAME
        {
            get { return _cOMPONENT_NAME; }
            set
            {
                if (_cOMPONENT_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("COMPONENT_NAME", _cOMPONENT_NAME);
                    _cOMPONENT_NAME = value;
                    OnPropertyChanged("COMPONENT_NAME");
                }
            }
        }
        private string _cOMPONENT_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GOAL_NAME
        {
            get { return _gOAL_NAME; }
            set
            {
                if (_gOAL_NAME != value)
                {
                    ChangeTracker.RecordOriginalValue("GOAL_NAME", _gOAL_NAME);
                    _gOAL_NAME = value;
                    OnPropertyChanged("GOAL_NAME");
                }
            }
        }
        private string _gOAL_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PROJECT_IS_ACTIVE
        {
            get { return _pROJECT_IS_ACTIVE; }
            set
            {
                if (_pROJECT_IS_ACTIVE != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'PROJECT_IS_ACTIVE' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_IS_ACTIVE = value;
                    OnPropertyChanged("PROJECT_IS_ACTIVE");
                }
            }
        }
        private bool _pROJECT_IS_ACTIVE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PROJECT_PROJECT_GROUP_ID
        {
            get { return _pROJECT_PROJECT_GROUP_ID; }
            set
            {
                if (_pROJECT_PROJECT_GROUP_ID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'PROJECT_PROJECT_GROUP_ID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_PROJECT_GROUP_ID = value;
                    OnPropertyChanged("PROJECT_PROJECT_GROUP_ID");
                }
            }
        }
        private int _pROJECT_PROJECT_GROUP_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PROJECT_NAME
        {
            get { return _pROJECT_NAME; }
            set
            {
                if (_pROJECT_NAME != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'PROJECT_NAME' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pROJECT_NAME = value;
                    OnPropertyChanged("PROJECT_NAME");
                }
            }
        }
        private string _pROJECT_NAME;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_01
        {
            get { return _cUST_01; }
            set
            {
                if (_cUST_01 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_01", _cUST_01);
                    _cUST_01 = value;
                    OnPropertyChanged("CUST_01");
                }
            }
        }
        private string _cUST_01;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_02
        {
            get { return _cUST_02; }
            set
            {
                if (_cUST_02 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_02", _cUST_02);
                    _cUST_02 = value;
                    OnPropertyChanged("CUST_02");
                }
            }
        }
        private string _cUST_02;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_03
        {
            get { return _cUST_03; }
            set
            {
                if (_cUST_03 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_03", _cUST_03);
                    _cUST_03 = value;
                    OnPropertyChanged("CUST_03");
                }
            }
        }
        private string _cUST_03;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_04
        {
            get { return _cUST_04; }
            set
            {
                if (_cUST_04 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_04", _cUST_04);
                    _cUST_04 = value;
                    OnPropertyChanged("CUST_04");
                }
            }
        }
        private string _cUST_04;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_05
        {
            get { return _cUST_05; }
            set
            {
                if (_cUST_05 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_05", _cUST_05);
                    _cUST_05 = value;
                    OnPropertyChanged("CUST_05");
                }
            }
        }
        private string _cUST_05;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_06
        {
            get { return _cUST_06; }
            set
            {
                if (_cUST_06 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_06", _cUST_06);
                    _cUST_06 = value;
                    OnPropertyChanged("CUST_06");
                }
            }
        }
        private string _cUST_06;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_07
        {
            get { return _cUST_07; }
            set
            {
                if (_cUST_07 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_07", _cUST_07);
                    _cUST_07 = value;
                    OnPropertyChanged("CUST_07");
                }
            }
        }
        private string _cUST_07;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_08
        {
            get { return _cUST_08; }
            set
            {
                if (_cUST_08 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_08", _cUST_08);
                    _cUST_08 = value;
                    OnPropertyChanged("CUST_08");
                }
            }
        }
        private string _cUST_08;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_09
        {
            get { return _cUST_09; }
            set
            {
                if (_cUST_09 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_09", _cUST_09);
                    _cUST_09 = value;
                    OnPropertyChanged("CUST_09");
                }
            }
        }
        private string _cUST_09;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_10
        {
            get { return _cUST_10; }
            set
            {
                if (_cUST_10 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_10", _cUST_10);
                    _cUST_10 = value;
                    OnPropertyChanged("CUST_10");
                }
            }
        }
        private string _cUST_10;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_11
        {
            get { return _cUST_11; }
            set
            {
                if (_cUST_11 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_11", _cUST_11);
                    _cUST_11 = value;
                    OnPropertyChanged("CUST_11");
                }
            }
        }
        private string _cUST_11;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_12
        {
            get { return _cUST_12; }
            set
            {
                if (_cUST_12 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_12", _cUST_12);
                    _cUST_12 = value;
                    OnPropertyChanged("CUST_12");
                }
            }
        }
        private string _cUST_12;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_13
        {
            get { return _cUST_13; }
            set
            {
                if (_cUST_13 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_13", _cUST_13);
                    _cUST_13 = value;
                    OnPropertyChanged("CUST_13");
                }
            }
        }
        private string _cUST_13;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_14
        {
            get { return _cUST_14; }
            set
            {
                if (_cUST_14 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_14", _cUST_14);
                    _cUST_14 = value;
                    OnPropertyChanged("CUST_14");
                }
            }
        }
        private string _cUST_14;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_15
        {
            get { return _cUST_15; }
            set
            {
                if (_cUST_15 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_15", _cUST_15);
                    _cUST_15 = value;
                    OnPropertyChanged("CUST_15");
                }
            }
        }
        private string _cUST_15;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_16
        {
            get { return _cUST_16; }
            set
            {
                if (_cUST_16 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_16", _cUST_16);
                    _cUST_16 = value;
                    OnPropertyChanged("CUST_16");
                }
            }
        }
        private string _cUST_16;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_17
        {
            get { return _cUST_17; }
            set
            {
                if (_cUST_17 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_17", _cUST_17);
                    _cUST_17 = value;
                    OnPropertyChanged("CUST_17");
                }
            }
        }
        private string _cUST_17;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_18
        {
            get { return _cUST_18; }
            set
            {
                if (_cUST_18 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_18", _cUST_18);
                    _cUST_18 = value;
                    OnPropertyChanged("CUST_18");
                }
            }
        }
        private string _cUST_18;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_19
        {
            get { return _cUST_19; }
            set
            {
                if (_cUST_19 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_19", _cUST_19);
                    _cUST_19 = value;
                    OnPropertyChanged("CUST_19");
                }
            }
        }
        private string _cUST_19;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_20
        {
            get { return _cUST_20; }
            set
            {
                if (_cUST_20 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_20", _cUST_20);
                    _cUST_20 = value;
                    OnPropertyChanged("CUST_20");
                }
            }
        }
        private string _cUST_20;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_21
        {
            get { return _cUST_21; }
            set
            {
                if (_cUST_21 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_21", _cUST_21);
                    _cUST_21 = value;
                    OnPropertyChanged("CUST_21");
                }
            }
        }
        private string _cUST_21;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_22
        {
            get { return _cUST_22; }
            set
            {
                if (_cUST_22 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_22", _cUST_22);
                    _cUST_22 = value;
                    OnPropertyChanged("CUST_22");
                }
            }
        }
        private string _cUST_22;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_23
        {
            get { return _cUST_23; }
            set
            {
                if (_cUST_23 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_23", _cUST_23);
                    _cUST_23 = value;
                    OnPropertyChanged("CUST_23");
                }
            }
        }
        private string _cUST_23;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_24
        {
            get { return _cUST_24; }
            set
            {
                if (_cUST_24 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_24", _cUST_24);
                    _cUST_24 = value;
                    OnPropertyChanged("CUST_24");
                }
            }
        }
        private string _cUST_24;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_25
        {
            get { return _cUST_25; }
            set
            {
                if (_cUST_25 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_25", _cUST_25);
                    _cUST_25 = value;
                    OnPropertyChanged("CUST_25");
                }
            }
        }
        private string _cUST_25;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_26
        {
            get { return _cUST_26; }
            set
            {
                if (_cUST_26 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_26", _cUST_26);
                    _cUST_26 = value;
                    OnPropertyChanged("CUST_26");
                }
            }
        }
        private string _cUST_26;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_27
        {
            get { return _cUST_27; }
            set
            {
                if (_cUST_27 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_27", _cUST_27);
                    _cUST_27 = value;
                    OnPropertyChanged("CUST_27");
                }
            }
        }
        private string _cUST_27;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_28
        {
            get { return _cUST_28; }
            set
            {
                if (_cUST_28 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_28", _cUST_28);
                    _cUST_28 = value;
                    OnPropertyChanged("CUST_28");
                }
            }
        }
        private string _cUST_28;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_29
        {
            get { return _cUST_29; }
            set
            {
                if (_cUST_29 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_29", _cUST_29);
                    _cUST_29 = value;
                    OnPropertyChanged("CUST_29");
                }
            }
        }
        private string _cUST_29;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_30
        {
            get { return _cUST_30; }
            set
            {
                if (_cUST_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_30", _cUST_30);
                    _cUST_30 = value;
                    OnPropertyChanged("CUST_30");
                }
            }
        }
        private string _cUST_30;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RISK_DETECTABILITY_ID
        {
            get { return _rISK_DETECTABILITY_ID; }
            set
            {
                if (_rISK_DETECTABILITY_ID != value)
                {
                    ChangeTracker.RecordOriginalValue("RISK_DETECTABILITY_ID", _rISK_DETECTABILITY_ID);
                    _rISK_DETECTABILITY_ID = value;
                    OnPropertyChanged("RISK_DETECTABILITY_ID");
                }
            }
        }
        private global::System.Nullable<int> _rISK_DETECTABILITY_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_31
        {
            get { return _cUST_31; }
            set
            {
                if (_cUST_31 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_31", _cUST_31);
                    _cUST_31 = value;
                    OnPropertyChanged("CUST_31");
                }
            }
        }
        private string _cUST_31;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_32
        {
            get { return _cUST_32; }
            set
            {
                if (_cUST_32 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_32", _cUST_32);
                    _cUST_32 = value;
                    OnPropertyChanged("CUST_32");
                }
            }
        }
        private string _cUST_32;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_33
        {
            get { return _cUST_33; }
            set
            {
                if (_cUST_33 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_33", _cUST_33);
                    _cUST_33 = value;
                    OnPropertyChanged("CUST_33");
                }
            }
        }
        private string _cUST_33;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_34
        {
            get { return _cUST_34; }
            set
            {
                if (_cUST_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_34", _cUST_34);
                    _cUST_34 = value;
                    OnPropertyChanged("CUST_34");
                }
            }
        }
        private string _cUST_34;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_35
        {
            get { return _cUST_35; }
            set
            {
                if (_cUST_35 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_35", _cUST_35);
                    _cUST_35 = value;
                    OnPropertyChanged("CUST_35");
                }
            }
        }
        private string _cUST_35;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_36
        {
            get { return _cUST_36; }
            set
            {
                if (_cUST_36 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_36", _cUST_36);
                    _cUST_36 = value;
                    OnPropertyChanged("CUST_36");
                }
            }
        }
        private string _cUST_36;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_37
        {
            get { return _cUST_37; }
            set
            {
                if (_cUST_37 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_37", _cUST_37);
                    _cUST_37 = value;
                    OnPropertyChanged("CUST_37");
                }
            }
        }
        private string _cUST_37;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_38
        {
            get { return _cUST_38; }
            set
            {
                if (_cUST_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_38", _cUST_38);
                    _cUST_38 = value;
                    OnPropertyChanged("CUST_38");
                }
            }
        }
        private string _cUST_38;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_39
        {
            get { return _cUST_39; }
            set
            {
                if (_cUST_39 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_39", _cUST_39);
                    _cUST_39 = value;
                    OnPropertyChanged("CUST_39");
                }
            }
        }
        private string _cUST_39;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_40
        {
            get { return _cUST_40; }
            set
            {
                if (_cUST_40 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_40", _cUST_40);
                    _cUST_40 = value;
                    OnPropertyChanged("CUST_40");
                }
            }
        }
        private string _cUST_40;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_41
        {
            get { return _cUST_41; }
            set
            {
                if (_cUST_41 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_41", _cUST_41);
                    _cUST_41 = value;
                    OnPropertyChanged("CUST_41");
                }
            }
        }
        private string _cUST_41;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_42
        {
            get { return _cUST_42; }
            set
            {
                if (_cUST_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_42", _cUST_42);
                    _cUST_42 = value;
                    OnPropertyChanged("CUST_42");
                }
            }
        }
        private string _cUST_42;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_43
        {
            get { return _cUST_43; }
            set
            {
                if (_cUST_43 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_43", _cUST_43);
                    _cUST_43 = value;
                    OnPropertyChanged("CUST_43");
                }
            }
        }
        private string _cUST_43;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_44
        {
            get { return _cUST_44; }
            set
            {
                if (_cUST_44 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_44", _cUST_44);
                    _cUST_44 = value;
                    OnPropertyChanged("CUST_44");
                }
            }
        }
        private string _cUST_44;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_45
        {
            get { return _cUST_45; }
            set
            {
                if (_cUST_45 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_45", _cUST_45);
                    _cUST_45 = value;
                    OnPropertyChanged("CUST_45");
                }
            }
        }
        private string _cUST_45;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_46
        {
            get { return _cUST_46; }
            set
            {
                if (_cUST_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_46", _cUST_46);
                    _cUST_46 = value;
                    OnPropertyChanged("CUST_46");
                }
            }
        }
        private string _cUST_46;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_47
        {
            get { return _cUST_47; }
            set
            {
                if (_cUST_47 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_47", _cUST_47);
                    _cUST_47 = value;
                    OnPropertyChanged("CUST_47");
                }
            }
        }
        private string _cUST_47;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_48
        {
            get { return _cUST_48; }
            set
            {
                if (_cUST_48 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_48", _cUST_48);
                    _cUST_48 = value;
                    OnPropertyChanged("CUST_48");
                }
            }
        }
        private string _cUST_48;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_49
        {
            get { return _cUST_49; }
            set
            {
                if (_cUST_49 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_49", _cUST_49);
                    _cUST_49 = value;
                    OnPropertyChanged("CUST_49");
                }
            }
        }
        private string _cUST_49;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_50
        {
            get { return _cUST_50; }
            set
            {
                if (_cUST_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_50", _cUST_50);
                    _cUST_50 = value;
                    OnPropertyChanged("CUST_50");
                }
            }
        }
        private string _cUST_50;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_51
        {
            get { return _cUST_51; }
            set
            {
                if (_cUST_51 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_51", _cUST_51);
                    _cUST_51 = value;
                    OnPropertyChanged("CUST_51");
                }
            }
        }
        private string _cUST_51;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_52
        {
            get { return _cUST_52; }
            set
            {
                if (_cUST_52 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_52", _cUST_52);
                    _cUST_52 = value;
                    OnPropertyChanged("CUST_52");
                }
            }
        }
        private string _cUST_52;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_53
        {
            get { return _cUST_53; }
            set
            {
                if (_cUST_53 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_53", _cUST_53);
                    _cUST_53 = value;
                    OnPropertyChanged("CUST_53");
                }
            }
        }
        private string _cUST_53;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_54
        {
            get { return _cUST_54; }
            set
            {
                if (_cUST_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_54", _cUST_54);
                    _cUST_54 = value;
                    OnPropertyChanged("CUST_54");
                }
            }
        }
        private string _cUST_54;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_55
        {
            get { return _cUST_55; }
            set
            {
                if (_cUST_55 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_55", _cUST_55);
                    _cUST_55 = value;
                    OnPropertyChanged("CUST_55");
                }
            }
        }
        private string _cUST_55;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_56
        {
            get { return _cUST_56; }
            set
            {
                if (_cUST_56 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_56", _cUST_56);
                    _cUST_56 = value;
                    OnPropertyChanged("CUST_56");
                }
            }
        }
        private string _cUST_56;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_57
        {
            get { return _cUST_57; }
            set
            {
                if (_cUST_57 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_57", _cUST_57);
                    _cUST_57 = value;
                    OnPropertyChanged("CUST_57");
                }
            }
        }
        private string _cUST_57;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_58
        {
            get { return _cUST_58; }
            set
            {
                if (_cUST_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_58", _cUST_58);
                    _cUST_58 = value;
                    OnPropertyChanged("CUST_58");
                }
            }
        }
        private string _cUST_58;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_59
        {
            get { return _cUST_59; }
            set
            {
                if (_cUST_59 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_59", _cUST_59);
                    _cUST_59 = value;
                    OnPropertyChanged("CUST_59");
                }
            }
        }
        private string _cUST_59;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_60
        {
            get { return _cUST_60; }
            set
            {
                if (_cUST_60 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_60", _cUST_60);
                    _cUST_60 = value;
                    OnPropertyChanged("CUST_60");
                }
            }
        }
        private string _cUST_60;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_61
        {
            get { return _cUST_61; }
            set
            {
                if (_cUST_61 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_61", _cUST_61);
                    _cUST_61 = value;
                    OnPropertyChanged("CUST_61");
                }
            }
        }
        private string _cUST_61;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_62
        {
            get { return _cUST_62; }
            set
            {
                if (_cUST_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_62", _cUST_62);
                    _cUST_62 = value;
                    OnPropertyChanged("CUST_62");
                }
            }
        }
        private string _cUST_62;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_63
        {
            get { return _cUST_63; }
            set
            {
                if (_cUST_63 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_63", _cUST_63);
                    _cUST_63 = value;
                    OnPropertyChanged("CUST_63");
                }
            }
        }
        private string _cUST_63;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_64
        {
            get { return _cUST_64; }
            set
            {
                if (_cUST_64 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_64", _cUST_64);
                    _cUST_64 = value;
                    OnPropertyChanged("CUST_64");
                }
            }
        }
        private string _cUST_64;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_65
        {
            get { return _cUST_65; }
            set
            {
                if (_cUST_65 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_65", _cUST_65);
                    _cUST_65 = value;
                    OnPropertyChanged("CUST_65");
                }
            }
        }
        private string _cUST_65;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_66
        {
            get { return _cUST_66; }
            set
            {
                if (_cUST_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_66", _cUST_66);
                    _cUST_66 = value;
                    OnPropertyChanged("CUST_66");
                }
            }
        }
        private string _cUST_66;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_67
        {
            get { return _cUST_67; }
            set
            {
                if (_cUST_67 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_67", _cUST_67);
                    _cUST_67 = value;
                    OnPropertyChanged("CUST_67");
                }
            }
        }
        private string _cUST_67;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_68
        {
            get { return _cUST_68; }
            set
            {
                if (_cUST_68 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_68", _cUST_68);
                    _cUST_68 = value;
                    OnPropertyChanged("CUST_68");
                }
            }
        }
        private string _cUST_68;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_69
        {
            get { return _cUST_69; }
            set
            {
                if (_cUST_69 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_69", _cUST_69);
                    _cUST_69 = value;
                    OnPropertyChanged("CUST_69");
                }
            }
        }
        private string _cUST_69;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_70
        {
            get { return _cUST_70; }
            set
            {
                if (_cUST_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_70", _cUST_70);
                    _cUST_70 = value;
                    OnPropertyChanged("CUST_70");
                }
            }
        }
        private string _cUST_70;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_71
        {
            get { return _cUST_71; }
            set
            {
                if (_cUST_71 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_71", _cUST_71);
                    _cUST_71 = value;
                    OnPropertyChanged("CUST_71");
                }
            }
        }
        private string _cUST_71;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_72
        {
            get { return _cUST_72; }
            set
            {
                if (_cUST_72 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_72", _cUST_72);
                    _cUST_72 = value;
                    OnPropertyChanged("CUST_72");
                }
            }
        }
        private string _cUST_72;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_73
        {
            get { return _cUST_73; }
            set
            {
                if (_cUST_73 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_73", _cUST_73);
                    _cUST_73 = value;
                    OnPropertyChanged("CUST_73");
                }
            }
        }
        private string _cUST_73;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_74
        {
            get { return _cUST_74; }
            set
            {
                if (_cUST_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_74", _cUST_74);
                    _cUST_74 = value;
                    OnPropertyChanged("CUST_74");
                }
            }
        }
        private string _cUST_74;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_75
        {
            get { return _cUST_75; }
            set
            {
                if (_cUST_75 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_75", _cUST_75);
                    _cUST_75 = value;
                    OnPropertyChanged("CUST_75");
                }
            }
        }
        private string _cUST_75;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_76
        {
            get { return _cUST_76; }
            set
            {
                if (_cUST_76 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_76", _cUST_76);
                    _cUST_76 = value;
                    OnPropertyChanged("CUST_76");
                }
            }
        }
        private string _cUST_76;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_77
        {
            get { return _cUST_77; }
            set
            {
                if (_cUST_77 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_77", _cUST_77);
                    _cUST_77 = value;
                    OnPropertyChanged("CUST_77");
                }
            }
        }
        private string _cUST_77;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_78
        {
            get { return _cUST_78; }
            set
            {
                if (_cUST_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_78", _cUST_78);
                    _cUST_78 = value;
                    OnPropertyChanged("CUST_78");
                }
            }
        }
        private string _cUST_78;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_79
        {
            get { return _cUST_79; }
            set
            {
                if (_cUST_79 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_79", _cUST_79);
                    _cUST_79 = value;
                    OnPropertyChanged("CUST_79");
                }
            }
        }
        private string _cUST_79;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_80
        {
            get { return _cUST_80; }
            set
            {
                if (_cUST_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_80", _cUST_80);
                    _cUST_80 = value;
                    OnPropertyChanged("CUST_80");
                }
            }
        }
        private string _cUST_80;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_81
        {
            get { return _cUST_81; }
            set
            {
                if (_cUST_81 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_81", _cUST_81);
                    _cUST_81 = value;
                    OnPropertyChanged("CUST_81");
                }
            }
        }
        private string _cUST_81;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_82
        {
            get { return _cUST_82; }
            set
            {
                if (_cUST_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_82", _cUST_82);
                    _cUST_82 = value;
                    OnPropertyChanged("CUST_82");
                }
            }
        }
        private string _cUST_82;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_83
        {
            get { return _cUST_83; }
            set
            {
                if (_cUST_83 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_83", _cUST_83);
                    _cUST_83 = value;
                    OnPropertyChanged("CUST_83");
                }
            }
        }
        private string _cUST_83;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_84
        {
            get { return _cUST_84; }
            set
            {
                if (_cUST_84 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_84", _cUST_84);
                    _cUST_84 = value;
                    OnPropertyChanged("CUST_84");
                }
            }
        }
        private string _cUST_84;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_85
        {
            get { return _cUST_85; }
            set
            {
                if (_cUST_85 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_85", _cUST_85);
                    _cUST_85 = value;
                    OnPropertyChanged("CUST_85");
                }
            }
        }
        private string _cUST_85;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_86
        {
            get { return _cUST_86; }
            set
            {
                if (_cUST_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_86", _cUST_86);
                    _cUST_86 = value;
                    OnPropertyChanged("CUST_86");
                }
            }
        }
        private string _cUST_86;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_87
        {
            get { return _cUST_87; }
            set
            {
                if (_cUST_87 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_87", _cUST_87);
                    _cUST_87 = value;
                    OnPropertyChanged("CUST_87");
                }
            }
        }
        private string _cUST_87;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_88
        {
            get { return _cUST_88; }
            set
            {
                if (_cUST_88 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_88", _cUST_88);
                    _cUST_88 = value;
                    OnPropertyChanged("CUST_88");
                }
            }
        }
        private string _cUST_88;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_89
        {
            get { return _cUST_89; }
            set
            {
                if (_cUST_89 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_89", _cUST_89);
                    _cUST_89 = value;
                    OnPropertyChanged("CUST_89");
                }
            }
        }
        private string _cUST_89;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_90
        {
            get { return _cUST_90; }
            set
            {
                if (_cUST_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_90", _cUST_90);
                    _cUST_90 = value;
                    OnPropertyChanged("CUST_90");
                }
            }
        }
        private string _cUST_90;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_91
        {
            get { return _cUST_91; }
            set
            {
                if (_cUST_91 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_91", _cUST_91);
                    _cUST_91 = value;
                    OnPropertyChanged("CUST_91");
                }
            }
        }
        private string _cUST_91;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_92
        {
            get { return _cUST_92; }
            set
            {
                if (_cUST_92 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_92", _cUST_92);
                    _cUST_92 = value;
                    OnPropertyChanged("CUST_92");
                }
            }
        }
        private string _cUST_92;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_93
        {
            get { return _cUST_93; }
            set
            {
                if (_cUST_93 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_93", _cUST_93);
                    _cUST_93 = value;
                    OnPropertyChanged("CUST_93");
                }
            }
        }
        private string _cUST_93;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_94
        {
            get { return _cUST_94; }
            set
            {
                if (_cUST_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_94", _cUST_94);
                    _cUST_94 = value;
                    OnPropertyChanged("CUST_94");
                }
            }
        }
        private string _cUST_94;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_95
        {
            get { return _cUST_95; }
            set
            {
                if (_cUST_95 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_95", _cUST_95);
                    _cUST_95 = value;
                    OnPropertyChanged("CUST_95");
                }
            }
        }
        private string _cUST_95;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_96
        {
            get { return _cUST_96; }
            set
            {
                if (_cUST_96 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_96", _cUST_96);
                    _cUST_96 = value;
                    OnPropertyChanged("CUST_96");
                }
            }
        }
        private string _cUST_96;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_97
        {
            get { return _cUST_97; }
            set
            {
                if (_cUST_97 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_97", _cUST_97);
                    _cUST_97 = value;
                    OnPropertyChanged("CUST_97");
                }
            }
        }
        private string _cUST_97;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_98
        {
            get { return _cUST_98; }
            set
            {
                if (_cUST_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_98", _cUST_98);
                    _cUST_98 = value;
                    OnPropertyChanged("CUST_98");
                }
            }
        }
        private string _cUST_98;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CUST_99
        {
            get { return _cUST_99; }
            set
            {
                if (_cUST_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("CUST_99", _cUST_99);
                    _cUST_99 = value;
                    OnPropertyChanged("CUST_99");
                }
            }
        }
        private string _cUST_99;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RANK
        {
            get { return _rANK; }
            set
            {
                if (_rANK != value)
                {
                    ChangeTracker.RecordOriginalValue("RANK", _rANK);
                    _rANK = value;
                    OnPropertyChanged("RANK");
                }
            }
        }
        private global::System.Nullable<int> _rANK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TAGS
        {
            get { return _tAGS; }
            set
            {
                if (_tAGS != value)
                {
                    ChangeTracker.RecordOriginalValue("TAGS", _tAGS);
                    _tAGS = value;
                    OnPropertyChanged("TAGS");
                }
            }
        }
        private string _tAGS;

        #endregion

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily construct ObjectChangeTracker
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // This is the fixup code for after deserialization.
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
        /// No Metadata Documentation available.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #region Deserialization Methods
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion
    }
}
