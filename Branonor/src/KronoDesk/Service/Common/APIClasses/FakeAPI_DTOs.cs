using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Branonor.KronoDesk.Service.Common.APIClasses
{
	#region Message/Exception Classes

	/// <summary>
	/// Used to serialize exceptions that are not validation related
	/// </summary>
	/// <remarks>
	/// 
	/// These match the namespaces used in the web services API and are
	/// primarily used for error-handling between the plugin code and
	/// the API
	/// 
	/// </remarks>
	[XmlRoot(ElementName = "ArrayOfstring")]
	public class ArrayOfStrings
	{
		/// <summary>
		/// XmlElement on a list writes each item as a sibling string element directly under the
		/// root, with no wrapping element. The result reads as ArrayOfstring, then string, string,
		/// and so on. Removing the attribute adds a wrapper, and the service's XML would no longer
		/// match.
		/// </summary>
		[XmlElement(ElementName = "string")]
		public List<string> Strings { get; set; }
	}

	#endregion

	#region Products

	/// <summary>
	/// Used as a Data Transfer Object (DTO) class between the plugin and the API
	/// Represents a Krono Product
	/// </summary>
	[XmlRoot(ElementName = "RemoteProduct")]
	public class Krono_RemoteProduct
	{
		/// <summary>
		/// Each element name is given explicitly and equals the property name. Renaming a property
		/// in code therefore leaves the XML unchanged, as long as the attribute is kept.
		/// </summary>
		[XmlElement(ElementName = "Description")]
		public string Description { get; set; }
		[XmlElement(ElementName = "IsDeleted")]
		public bool IsDeleted { get; set; }
		[XmlElement(ElementName = "Name")]
		public string Name { get; set; }
		[XmlElement(ElementName = "ProductId")]
		public int ProductId { get; set; }
		[XmlElement(ElementName = "ProductToken")]
		public string ProductToken { get; set; }
		[XmlElement(ElementName = "WorkflowId")]
		public int WorkflowId { get; set; }
	}

	/// <summary>
	/// Used as a Data Transfer Object (DTO) class between the plugin and the API
	/// Represents a list of Krono Product objects
	/// </summary>
	/// <remarks>
	/// We need this to match because we're using XML objects
	/// </remarks>
	[XmlRoot(ElementName = "ArrayOfRemoteProduct")]
	public class Krono_RemoteProductList
	{
		/// <summary>
		/// Products are listed flat under ArrayOfRemoteProduct, each as a RemoteProduct element, to
		/// match the service's array format.
		/// </summary>
		[XmlElement(ElementName = "RemoteProduct")]
		public List<Krono_RemoteProduct> RemoteProducts { get; set; }
	}

	#endregion

	#region Projects

	/// <summary>
	/// Used as a Data Transfer Object (DTO) class between the plugin and the API
	/// Represents a list of Spira Project objects
	/// </summary>
	/// <remarks>
	/// We need this to match because we're using XML objects
	/// </remarks>
	[XmlRoot(ElementName = "ArrayOfRemoteProject")]
	public class Spira_ArrayOfRemoteProjects
	{
		[XmlElement(ElementName = "RemoteProject")]
		public List<Spira_RemoteProject> Projects { get; set; }
	}

	#endregion {Projects}
}
