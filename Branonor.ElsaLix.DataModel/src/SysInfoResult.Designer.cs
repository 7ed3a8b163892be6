using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class SysInfoResult : Entity, INotifyComplexPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string BuildClrVersion {
            get {
                return _buildClrVersion;
            }
            set {
                if ((_buildClrVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _buildClrVersion = value;
                    this.OnPropertyChanged("BuildClrVersion");
                }
            }
        }
        private string _buildClrVersion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string Collation {
            get {
                return _collation;
            }
            set {
                if ((_collation != value))
                {
                    this.OnComplexPropertyChanging();
                    _collation = value;
                    this.OnPropertyChanged("Collation");
                }
            }
        }
        private string _collation;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<long> CollationId {
            get {
                return _collationId;
            }
            set {
                if ((_collationId != value))
                {
                    this.OnComplexPropertyChanging();
                    _collationId = value;
                    this.OnPropertyChanged("CollationId");
                }
            }
        }
        private global::System.Nullable<long> _collationId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<long> ComparisonStyle {
            get {
                return _comparisonStyle;
            }
            set {
                if ((_comparisonStyle != value))
                {
                    this.OnComplexPropertyChanging();
                    _comparisonStyle = value;
                    this.OnPropertyChanged("ComparisonStyle");
                }
            }
        }
        private global::System.Nullable<long> _comparisonStyle;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ComputerNamePhysicalNetBIOS {
            get {
                return _computerNamePhysicalNetBIOS;
            }
            set {
                if ((_computerNamePhysicalNetBIOS != value))
                {
                    this.OnComplexPropertyChanging();
                    _computerNamePhysicalNetBIOS = value;
                    this.OnPropertyChanged("ComputerNamePhysicalNetBIOS");
                }
            }
        }
        private string _computerNamePhysicalNetBIOS;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string Edition {
            get {
                return _edition;
            }
            set {
                if ((_edition != value))
                {
                    this.OnComplexPropertyChanging();
                    _edition = value;
                    this.OnPropertyChanged("Edition");
                }
            }
        }
        private string _edition;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<long> EditionId {
            get {
                return _editionId;
            }
            set {
                if ((_editionId != value))
                {
                    this.OnComplexPropertyChanging();
                    _editionId = value;
                    this.OnPropertyChanged("EditionId");
                }
            }
        }
        private global::System.Nullable<long> _editionId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> EngineEdition {
            get {
                return _engineEdition;
            }
            set {
                if ((_engineEdition != value))
                {
                    this.OnComplexPropertyChanging();
                    _engineEdition = value;
                    this.OnPropertyChanged("EngineEdition");
                }
            }
        }
        private global::System.Nullable<int> _engineEdition;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<short> HadrManagerStatus {
            get {
                return _hadrManagerStatus;
            }
            set {
                if ((_hadrManagerStatus != value))
                {
                    this.OnComplexPropertyChanging();
                    _hadrManagerStatus = value;
                    this.OnPropertyChanged("HadrManagerStatus");
                }
            }
        }
        private global::System.Nullable<short> _hadrManagerStatus;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string InstanceDefaultDataPath {
            get {
                return _instanceDefaultDataPath;
            }
            set {
                if ((_instanceDefaultDataPath != value))
                {
                    this.OnComplexPropertyChanging();
                    _instanceDefaultDataPath = value;
                    this.OnPropertyChanged("InstanceDefaultDataPath");
                }
            }
        }
        private string _instanceDefaultDataPath;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string InstanceDefaultLogPath {
            get {
                return _instanceDefaultLogPath;
            }
            set {
                if ((_instanceDefaultLogPath != value))
                {
                    this.OnComplexPropertyChanging();
                    _instanceDefaultLogPath = value;
                    this.OnPropertyChanged("InstanceDefaultLogPath");
                }
            }
        }
        private string _instanceDefaultLogPath;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string InstanceName {
            get {
                return _instanceName;
            }
            set {
                if ((_instanceName != value))
                {
                    this.OnComplexPropertyChanging();
                    _instanceName = value;
                    this.OnPropertyChanged("InstanceName");
                }
            }
        }
        private string _instanceName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsAdvancedAnalyticsInstalled {
            get {
                return _isAdvancedAnalyticsInstalled;
            }
            set {
                if ((_isAdvancedAnalyticsInstalled != value))
                {
                    this.OnComplexPropertyChanging();
                    _isAdvancedAnalyticsInstalled = value;
                    this.OnPropertyChanged("IsAdvancedAnalyticsInstalled");
                }
            }
        }
        private global::System.Nullable<bool> _isAdvancedAnalyticsInstalled;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsClustered {
            get {
                return _isClustered;
            }
            set {
                if ((_isClustered != value))
                {
                    this.OnComplexPropertyChanging();
                    _isClustered = value;
                    this.OnPropertyChanged("IsClustered");
                }
            }
        }
        private global::System.Nullable<bool> _isClustered;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsFullTextInstalled {
            get {
                return _isFullTextInstalled;
            }
            set {
                if ((_isFullTextInstalled != value))
                {
                    this.OnComplexPropertyChanging();
                    _isFullTextInstalled = value;
                    this.OnPropertyChanged("IsFullTextInstalled");
                }
            }
        }
        private global::System.Nullable<bool> _isFullTextInstalled;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsHadrEnabled {
            get {
                return _isHadrEnabled;
            }
            set {
                if ((_isHadrEnabled != value))
                {
                    this.OnComplexPropertyChanging();
                    _isHadrEnabled = value;
                    this.OnPropertyChanged("IsHadrEnabled");
                }
            }
        }
        private global::System.Nullable<bool> _isHadrEnabled;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsIntegratedSecurityOnly {
            get {
                return _isIntegratedSecurityOnly;
            }
            set {
                if ((_isIntegratedSecurityOnly != value))
                {
                    this.OnComplexPropertyChanging();
                    _isIntegratedSecurityOnly = value;
                    this.OnPropertyChanged("IsIntegratedSecurityOnly");
                }
            }
        }
        private global::System.Nullable<bool> _isIntegratedSecurityOnly;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsLocalDB {
            get {
                return _isLocalDB;
            }
            set {
                if ((_isLocalDB != value))
                {
                    this.OnComplexPropertyChanging();
                    _isLocalDB = value;
                    this.OnPropertyChanged("IsLocalDB");
                }
            }
        }
        private global::System.Nullable<bool> _isLocalDB;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsPolybaseInstalled {
            get {
                return _isPolybaseInstalled;
            }
            set {
                if ((_isPolybaseInstalled != value))
                {
                    this.OnComplexPropertyChanging();
                    _isPolybaseInstalled = value;
                    this.OnPropertyChanged("IsPolybaseInstalled");
                }
            }
        }
        private global::System.Nullable<bool> _isPolybaseInstalled;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsSingleUser {
            get {
                return _isSingleUser;
            }
            set {
                if ((_isSingleUser != value))
                {
                    this.OnComplexPropertyChanging();
                    _isSingleUser = value;
                    this.OnPropertyChanged("IsSingleUser");
                }
            }
        }
        private global::System.Nullable<bool> _isSingleUser;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<bool> IsXTPSupported {
            get {
                return _isXTPSupported;
            }
            set {
                if ((_isXTPSupported != value))
                {
                    this.OnComplexPropertyChanging();
                    _isXTPSupported = value;
                    this.OnPropertyChanged("IsXTPSupported");
                }
            }
        }
        private global::System.Nullable<bool> _isXTPSupported;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> LCID {
            get {
                return _lCID;
            }
            set {
                if ((_lCID != value))
                {
                    this.OnComplexPropertyChanging();
                    _lCID = value;
                    this.OnPropertyChanged("LCID");
                }
            }
        }
        private global::System.Nullable<int> _lCID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string LicenseType {
            get {
                return _licenseType;
            }
            set {
                if ((_licenseType != value))
                {
                    this.OnComplexPropertyChanging();
                    _licenseType = value;
                    this.OnPropertyChanged("LicenseType");
                }
            }
        }
        private string _licenseType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string MachineName {
            get {
                return _machineName;
            }
            set {
                if ((_machineName != value))
                {
                    this.OnComplexPropertyChanging();
                    _machineName = value;
                    this.OnPropertyChanged("MachineName");
                }
            }
        }
        private string _machineName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> NumLicenses {
            get {
                return _numLicenses;
            }
            set {
                if ((_numLicenses != value))
                {
                    this.OnComplexPropertyChanging();
                    _numLicenses = value;
                    this.OnPropertyChanged("NumLicenses");
                }
            }
        }
        private global::System.Nullable<int> _numLicenses;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<long> ProcessID {
            get {
                return _processID;
            }
            set {
                if ((_processID != value))
                {
                    this.OnComplexPropertyChanging();
                    _processID = value;
                    this.OnPropertyChanged("ProcessID");
                }
            }
        }
        private global::System.Nullable<long> _processID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<long> ProductBuild {
            get {
                return _productBuild;
            }
            set {
                if ((_productBuild != value))
                {
                    this.OnComplexPropertyChanging();
                    _productBuild = value;
                    this.OnPropertyChanged("ProductBuild");
                }
            }
        }
        private global::System.Nullable<long> _productBuild;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ProductBuildType {
            get {
                return _productBuildType;
            }
            set {
                if ((_productBuildType != value))
                {
                    this.OnComplexPropertyChanging();
                    _productBuildType = value;
                    this.OnPropertyChanged("ProductBuildType");
                }
            }
        }
        private string _productBuildType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ProductLevel {
            get {
                return _productLevel;
            }
            set {
                if ((_productLevel != value))
                {
                    this.OnComplexPropertyChanging();
                    _productLevel = value;
                    this.OnPropertyChanged("ProductLevel");
                }
            }
        }
        private string _productLevel;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> ProductMajorVersion {
            get {
                return _productMajorVersion;
            }
            set {
                if ((_productMajorVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _productMajorVersion = value;
                    this.OnPropertyChanged("ProductMajorVersion");
                }
            }
        }
        private global::System.Nullable<int> _productMajorVersion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> ProductMinorVersion {
            get {
                return _productMinorVersion;
            }
            set {
                if ((_productMinorVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _productMinorVersion = value;
                    this.OnPropertyChanged("ProductMinorVersion");
                }
            }
        }
        private global::System.Nullable<int> _productMinorVersion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ProductUpdateLevel {
            get {
                return _productUpdateLevel;
            }
            set {
                if ((_productUpdateLevel != value))
                {
                    this.OnComplexPropertyChanging();
                    _productUpdateLevel = value;
                    this.OnPropertyChanged("ProductUpdateLevel");
                }
            }
        }
        private string _productUpdateLevel;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ProductUpdateReference {
            get {
                return _productUpdateReference;
            }
            set {
                if ((_productUpdateReference != value))
                {
                    this.OnComplexPropertyChanging();
                    _productUpdateReference = value;
                    this.OnPropertyChanged("ProductUpdateReference");
                }
            }
        }
        private string _productUpdateReference;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ProductVersion {
            get {
                return _productVersion;
            }
            set {
                if ((_productVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _productVersion = value;
                    this.OnPropertyChanged("ProductVersion");
                }
            }
        }
        private string _productVersion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<System.DateTime> ResourceLastUpdateDateTime {
            get {
                return _resourceLastUpdateDateTime;
            }
            set {
                if ((_resourceLastUpdateDateTime != value))
                {
                    this.OnComplexPropertyChanging();
                    _resourceLastUpdateDateTime = value;
                    this.OnPropertyChanged("ResourceLastUpdateDateTime");
                }
            }
        }
        private global::System.Nullable<System.DateTime> _resourceLastUpdateDateTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ResourceVersion {
            get {
                return _resourceVersion;
            }
            set {
                if ((_resourceVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _resourceVersion = value;
                    this.OnPropertyChanged("ResourceVersion");
                }
            }
        }
        private string _resourceVersion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string ServerName {
            get {
                return _serverName;
            }
            set {
                if ((_serverName != value))
                {
                    this.OnComplexPropertyChanging();
                    _serverName = value;
                    this.OnPropertyChanged("ServerName");
                }
            }
        }
        private string _serverName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<short> SqlCharSet {
            get {
                return _sqlCharSet;
            }
            set {
                if ((_sqlCharSet != value))
                {
                    this.OnComplexPropertyChanging();
                    _sqlCharSet = value;
                    this.OnPropertyChanged("SqlCharSet");
                }
            }
        }
        private global::System.Nullable<short> _sqlCharSet;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string SqlCharSetName {
            get {
                return _sqlCharSetName;
            }
            set {
                if ((_sqlCharSetName != value))
                {
                    this.OnComplexPropertyChanging();
                    _sqlCharSetName = value;
                    this.OnPropertyChanged("SqlCharSetName");
                }
            }
        }
        private string _sqlCharSetName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<short> SqlSortOrder {
            get {
                return _sqlSortOrder;
            }
            set {
                if ((_sqlSortOrder != value))
                {
                    this.OnComplexPropertyChanging();
                    _sqlSortOrder = value;
                    this.OnPropertyChanged("SqlSortOrder");
                }
            }
        }
        private global::System.Nullable<short> _sqlSortOrder;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string SqlSortOrderName {
            get {
                return _sqlSortOrderName;
            }
            set {
                if ((_sqlSortOrderName != value))
                {
                    this.OnComplexPropertyChanging();
                    _sqlSortOrderName = value;
                    this.OnPropertyChanged("SqlSortOrderName");
                }
            }
        }
        private string _sqlSortOrderName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string FilestreamShareName {
            get {
                return _filestreamShareName;
            }
            set {
                if ((_filestreamShareName != value))
                {
                    this.OnComplexPropertyChanging();
                    _filestreamShareName = value;
                    this.OnPropertyChanged("FilestreamShareName");
                }
            }
        }
        private string _filestreamShareName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> FilestreamConfiguredLevel {
            get {
                return _filestreamConfiguredLevel;
            }
            set {
                if ((_filestreamConfiguredLevel != value))
                {
                    this.OnComplexPropertyChanging();
                    _filestreamConfiguredLevel = value;
                    this.OnPropertyChanged("FilestreamConfiguredLevel");
                }
            }
        }
        private global::System.Nullable<int> _filestreamConfiguredLevel;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> FilestreamEffectiveLevel {
            get {
                return _filestreamEffectiveLevel;
            }
            set {
                if ((_filestreamEffectiveLevel != value))
                {
                    this.OnComplexPropertyChanging();
                    _filestreamEffectiveLevel = value;
                    this.OnPropertyChanged("FilestreamEffectiveLevel");
                }
            }
        }
        private global::System.Nullable<int> _filestreamEffectiveLevel;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string SysServerName {
            get {
                return _sysServerName;
            }
            set {
                if ((_sysServerName != value))
                {
                    this.OnComplexPropertyChanging();
                    _sysServerName = value;
                    this.OnPropertyChanged("SysServerName");
                }
            }
        }
        private string _sysServerName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public string SysFullVersion {
            get {
                return _sysFullVersion;
            }
            set {
                if ((_sysFullVersion != value))
                {
                    this.OnComplexPropertyChanging();
                    _sysFullVersion = value;
                    this.OnPropertyChanged("SysFullVersion");
                }
            }
        }
        private string _sysFullVersion;
        private void OnComplexPropertyChanging()
        {
            if ((this.ComplexPropertyChanging != null))
			{
                this.ComplexPropertyChanging(this, new EventArgs());
            }
        }
        event EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add
            {
                this.ComplexPropertyChanging += value;
            }
            remove
            {
                this.ComplexPropertyChanging -= value;
            }
        }
        private event EventHandler ComplexPropertyChanging;
        private void OnPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
			{
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                this.PropertyChanged += value;
            }
            remove
            {
                this.PropertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static void RecordComplexOriginalValues(string parentPropertyName, global::Branonor.ElsaLix.DataModel.SysInfoResult complexObject, ObjectChangeTracker changeTracker)
        {
            if (String.IsNullOrEmpty(parentPropertyName))
                throw new ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            if ((changeTracker == null))
                throw new ArgumentNullException("changeTracker");
            changeTracker.RecordOriginalValue((parentPropertyName + ".BuildClrVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.BuildClrVersion));
            changeTracker.RecordOriginalValue((parentPropertyName + ".Collation"), ((complexObject == null) 
                            ? null
                            : complexObject.Collation));
            changeTracker.RecordOriginalValue((parentPropertyName + ".CollationId"), ((complexObject == null) 
                            ? null
                            : complexObject.CollationId));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ComparisonStyle"), ((complexObject == null) 
                            ? null
                            : complexObject.ComparisonStyle));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ComputerNamePhysicalNetBIOS"), ((complexObject == null) 
                            ? null
                            : complexObject.ComputerNamePhysicalNetBIOS));
            changeTracker.RecordOriginalValue((parentPropertyName + ".Edition"), ((complexObject == null) 
                            ? null
                            : complexObject.Edition));
            changeTracker.RecordOriginalValue((parentPropertyName + ".EditionId"), ((complexObject == null) 
                            ? null
                            : complexObject.EditionId));
            changeTracker.RecordOriginalValue((parentPropertyName + ".EngineEdition"), ((complexObject == null) 
                            ? null
                            : complexObject.EngineEdition));
            changeTracker.RecordOriginalValue((parentPropertyName + ".HadrManagerStatus"), ((complexObject == null) 
                            ? null
                            : complexObject.HadrManagerStatus));
            changeTracker.RecordOriginalValue((parentPropertyName + ".InstanceDefaultDataPath"), ((complexObject == null) 
                            ? null
                            : complexObject.InstanceDefaultDataPath));
            changeTracker.RecordOriginalValue((parentPropertyName + ".InstanceDefaultLogPath"), ((complexObject == null) 
                            ? null
                            : complexObject.InstanceDefaultLogPath));
            changeTracker.RecordOriginalValue((parentPropertyName + ".InstanceName"), ((complexObject == null) 
                            ? null
                            : complexObject.InstanceName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsAdvancedAnalyticsInstalled"), ((complexObject == null) 
                            ? null
                            : complexObject.IsAdvancedAnalyticsInstalled));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsClustered"), ((complexObject == null) 
                            ? null
                            : complexObject.IsClustered));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsFullTextInstalled"), ((complexObject == null) 
                            ? null
                            : complexObject.IsFullTextInstalled));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsHadrEnabled"), ((complexObject == null) 
                            ? null
                            : complexObject.IsHadrEnabled));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsIntegratedSecurityOnly"), ((complexObject == null) 
                            ? null
                            : complexObject.IsIntegratedSecurityOnly));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsLocalDB"), ((complexObject == null) 
                            ? null
                            : complexObject.IsLocalDB));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsPolybaseInstalled"), ((complexObject == null) 
                            ? null
                            : complexObject.IsPolybaseInstalled));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsSingleUser"), ((complexObject == null) 
                            ? null
                            : complexObject.IsSingleUser));
            changeTracker.RecordOriginalValue((parentPropertyName + ".IsXTPSupported"), ((complexObject == null) 
                            ? null
                            : complexObject.IsXTPSupported));
            changeTracker.RecordOriginalValue((parentPropertyName + ".LCID"), ((complexObject == null) 
                            ? null
                            : complexObject.LCID));
            changeTracker.RecordOriginalValue((parentPropertyName + ".LicenseType"), ((complexObject == null) 
                            ? null
                            : complexObject.LicenseType));
            changeTracker.RecordOriginalValue((parentPropertyName + ".MachineName"), ((complexObject == null) 
                            ? null
                            : complexObject.MachineName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".NumLicenses"), ((complexObject == null) 
                            ? null
                            : complexObject.NumLicenses));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProcessID"), ((complexObject == null) 
                            ? null
                            : complexObject.ProcessID));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductBuild"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductBuild));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductBuildType"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductBuildType));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductLevel"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductLevel));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductMajorVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductMajorVersion));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductMinorVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductMinorVersion));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductUpdateLevel"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductUpdateLevel));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductUpdateReference"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductUpdateReference));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ProductVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.ProductVersion));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ResourceLastUpdateDateTime"), ((complexObject == null) 
                            ? null
                            : complexObject.ResourceLastUpdateDateTime));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ResourceVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.ResourceVersion));
            changeTracker.RecordOriginalValue((parentPropertyName + ".ServerName"), ((complexObject == null) 
                            ? null
                            : complexObject.ServerName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SqlCharSet"), ((complexObject == null) 
                            ? null
                            : complexObject.SqlCharSet));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SqlCharSetName"), ((complexObject == null) 
                            ? null
                            : complexObject.SqlCharSetName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SqlSortOrder"), ((complexObject == null) 
                            ? null
                            : complexObject.SqlSortOrder));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SqlSortOrderName"), ((complexObject == null) 
                            ? null
                            : complexObject.SqlSortOrderName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".FilestreamShareName"), ((complexObject == null) 
                            ? null
                            : complexObject.FilestreamShareName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".FilestreamConfiguredLevel"), ((complexObject == null) 
                            ? null
                            : complexObject.FilestreamConfiguredLevel));
            changeTracker.RecordOriginalValue((parentPropertyName + ".FilestreamEffectiveLevel"), ((complexObject == null) 
                            ? null
                            : complexObject.FilestreamEffectiveLevel));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SysServerName"), ((complexObject == null) 
                            ? null
                            : complexObject.SysServerName));
            changeTracker.RecordOriginalValue((parentPropertyName + ".SysFullVersion"), ((complexObject == null) 
                            ? null
                            : complexObject.SysFullVersion));
        }
    }
}
