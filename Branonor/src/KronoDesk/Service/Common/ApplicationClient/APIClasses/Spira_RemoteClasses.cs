using System;
using System.Linq;
using System.Xml.Serialization;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// Holds the error message from the Spira services
	/// </summary>
	/// <remarks>This needs to match the actual name/namespace of the class in the data contract</remarks>
	[SerializableAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name = "ValidationFaultMessage", Namespace = "http://schemas.datacontract.org/2004/07/Branonor.ElsaLix.Web.Services.v7_0")]
	public struct Spira_ValidationFaultMessage
	{
		/// <summary>
		/// OptionalField lets Serializable deserialization accept data that lacks this field, and
		/// the field is left null.
		/// </summary>
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private Spira_ValidationFaultMessageItem[] MessagesField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SummaryField;

		/// <summary>
		/// DataMember sits on the property, not the backing field, so the contract member names are
		/// Messages and Summary. Together with the contract Name and Namespace, these must match
		/// the service's fault type. Otherwise the fault is received with empty members. Because
		/// this is a struct, copies still share one Messages array.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Spira_ValidationFaultMessageItem[] Messages
		{
			get
			{
				return this.MessagesField;
			}
			set
			{
				this.MessagesField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Summary
		{
			get
			{
				return this.SummaryField;
			}
			set
			{
				this.SummaryField = value;
			}
		}
	}
	
	/// <summary>
	/// A single exception message
	/// </summary>
	/// <remarks>Needs to match the name/namespace of the actual Exception class in the data contract</remarks>
    [SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationFaultMessageItem", Namespace="http://schemas.datacontract.org/2004/07/Branonor.ElsaLix.Web.Services.v7_0")]
    public struct Spira_ValidationFaultMessageItem {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        /// <summary>
        /// Same as the outer fault: the member names FieldName and Message, and the contract
        /// namespace, must match the service's type, or the items are received empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.FieldNameField;
            }
            set {
                this.FieldNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
}
