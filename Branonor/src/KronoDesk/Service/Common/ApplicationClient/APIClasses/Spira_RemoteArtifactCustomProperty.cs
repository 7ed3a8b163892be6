using System;
using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// One custom property value on an artifact. The value sits in the field that matches
	/// Definition.SystemDataType: a dropdown (integer) uses IntegerValue and a multi-list (xml)
	/// uses IntegerListValue. The other value fields stay null. The nullable types let an unset
	/// value be told apart from 0, false or an empty date. PropertyNumber is the slot number, as in
	/// custom_property_02, and should agree with Definition.PropertyNumber. It is not the
	/// CustomPropertyId.
	/// </summary>
	public class Spira_RemoteArtifactCustomProperty
	{
		/// <summary>
		/// The custom property number (not ID)
		/// </summary>
		public int PropertyNumber;

		/// <summary>
		/// The value of string type custom properties.
		/// </summary>
		public string StringValue;

		/// <summary>
		/// The value of integer type custom properties.
		/// </summary>
		public Nullable<int> IntegerValue;

		/// <summary>
		/// The value of boolean type custom properties.
		/// </summary>
		public Nullable<bool> BooleanValue;

		/// <summary>
		/// The value of datetime type custom properties.
		/// </summary>
		public Nullable<DateTime> DateTimeValue;

		/// <summary>
		/// The value of decimal type custom properties.
		/// </summary>
		public Nullable<decimal> DecimalValue;

		/// <summary>
		/// The value of multi-list custom properties.
		/// </summary>
		public List<int> IntegerListValue;

		/// <summary>
		/// Contains the information about the field definition
		/// </summary>
		public Spira_RemoteArtifactCustomPropertyDefinition Definition;

		/// <summary>
		/// Contains the custom property definition
		/// </summary>
		public class Spira_RemoteArtifactCustomPropertyDefinition
		{
			/// <summary>
			/// The ID of the custom property definition (unique for all projects)
			/// </summary>
			public Nullable<int> CustomPropertyId;

			/// <summary>
			/// The ID of the project template that this custom property definition belongs to
			/// </summary>
			public int ProjectTemplateId;

			/// <summary>
			/// Holds the type of artifact
			/// </summary>
			public int ArtifactTypeId;

			/// <summary>
			/// Holds the name of the custom property
			/// </summary>
			public string Name;

			/// <summary>
			/// Holds information about a possible associated list
			/// </summary>
			public Spira_RemoteCustomList CustomList;

			/// <summary>
			/// Holds the mapped field name
			/// </summary>
			public string CustomPropertyFieldName;

			/// <summary>
			/// The type of field that this custom property uses
			/// </summary>
			public int CustomPropertyTypeId;

			/// <summary>
			/// The custom property type name
			/// </summary>
			public string CustomPropertyTypeName;

			/// <summary>
			/// Whether the field has been deleted (inactivated).
			/// </summary>
			public bool IsDeleted;

			/// <summary>
			/// The number of the custom property for this artifact (custom_property_02, custom_property_10, etc.)
			/// </summary>
			public int PropertyNumber;

			/// <summary>
			/// The underlying system data type of the field.
			/// string: for plain text
			/// integer: for dropdowns and list
			/// boolean: for yes/no
			/// datetime: for dates
			/// decimal: decimal numbers
			/// xml: for comma-separated lists (multi-lists)
			/// </summary>
			public string SystemDataType;

			/// <summary>
			/// If we're working with a COMMASEPARATEDLIST (multi-list, also known as a JSON list) we will provide a dictionary of name value pairs"
			/// </summary>
			public List<Spira_RemoteCustomPropertyOption> Options;

			/// <summary>
			/// The position of the custom property renders on the page
			/// </summary>
			public Nullable<int> Position;

			/// <summary>
			/// The description of the field/list.
			/// </summary>
			public string Description;

			//The following are only need when CRUDing custom properties using the CustomProperty methods

			/// <summary>
			/// Since testSet and release have guids need to keep track of the guid
			/// </summary>
			public string Guid;

			/// <summary>
			/// The concurrency date. Only sent by new server.
			/// </summary>
			public string ConcurrencyGuid;

			/// <summary>
			/// The date that the field was last updated.
			/// </summary>
			public Nullable<DateTime> LastUpdateDate;
		}

		/// <summary>
		/// Contains information about custom list in a project
		/// </summary>
		public class Spira_RemoteCustomList
		{
			/// <summary>
			/// ID of the custom custom list
			/// </summary>
			public Nullable<int> CustomPropertyListId;

			/// <summary>
			/// ID of the project template that this custom list belongs to
			/// </summary>
			public int ProjectTemplateId;

			/// <summary>
			/// The custom name of this list
			/// </summary>
			public string Name;

			/// <summary>
			/// True if active false if deleted
			/// </summary>
			public bool Active;

			/// <summary>
			/// True if sorted on the value. If false, then sorted on position
			/// </summary>
			public bool SortedOnValue;

			/// <summary>
			/// A list of all the values
			/// </summary>
			public List<Spira_RemoteCustomListValue> Values;

			//The following are only need when CRUDing custom properties using the CustomProperty methods

			/// <summary>
			/// Since testSet and release have guids need to keep track of the guid
			/// </summary>
			public string Guid;

			/// <summary>
			/// The concurrency date. Only sent by new server.
			/// </summary>
			public string ConcurrencyGuid;

			/// <summary>
			/// The date that the field was last updated.
			/// </summary>
			public Nullable<DateTime> LastUpdateDate;
		}

		/// <summary>
		/// One entry of a custom list. CustomPropertyListId must equal the owning list's
		/// CustomPropertyListId. CustomPropertyValueId is null for a value not yet stored.
		/// ParentCustomPropertyValueId is null for top-level values and links a child to its
		/// parent, which gives a tree of values. An entry with Active false is a deleted value. It
		/// can still appear in Values, so anything offering choices should check Active rather than
		/// assume every listed value is selectable.
		/// </summary>
		public class Spira_RemoteCustomListValue
		{
			/// <summary>
			/// The ID of the list value
			/// </summary>
			public Nullable<int> CustomPropertyValueId;

			/// <summary>
			/// The ID of the custom list that this value belongs to
			/// </summary>
			public int CustomPropertyListId;

			/// <summary>
			/// The name/title of the list value
			/// </summary>
			public string Name;

			/// <summary>
			/// True if active false if deleted
			/// </summary>
			public bool Active;

			/// <summary>
			/// if the value is a parent will have child custom values. The custom property value ID of the child custom properties. Can be null.
			/// </summary>
			public Nullable<int> ParentCustomPropertyValueId;

			//The following are only need when CRUDing custom properties using the CustomProperty methods

			/// <summary>
			/// Since testSet and release have guids need to keep track of the guid
			/// </summary>
			public string Guid;

			/// <summary>
			/// The concurrency date. Only sent by new server.
			/// </summary>
			public string ConcurrencyGuid;

			/// <summary>
			/// The date that the item was last updated.
			/// </summary>
			public Nullable<DateTime> LastUpdateDate;
		}

		/// <summary>
		/// If we're working with a multi-list (COMMASEPARATEDLIST)
		/// </summary>
		public class Spira_RemoteCustomPropertyOption
		{
			/// <summary>
			/// The ID of the list value
			/// </summary>
			public int CustomPropertyOptionId;

			/// <summary>
			/// The name of the option
			/// </summary>
			public string Value;
		}
	}
}
