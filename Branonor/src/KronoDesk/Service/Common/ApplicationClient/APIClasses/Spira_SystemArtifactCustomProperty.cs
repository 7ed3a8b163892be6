using System;
using System.Collections.Generic;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// A custom property value at system level rather than project level. Unlike
	/// Spira_RemoteArtifactCustomProperty, its definition has no ProjectTemplateId. Guid,
	/// ConcurrencyGuid and LastUpdateDate sit on the property itself. For dropdowns, IntegerValue
	/// holds the CustomPropertyValueId of a Spira_RemoteSystemCustomListValue, not a display value.
	/// Only the value field matching Definition.SystemDataType is expected to be set. The
	/// project-level and system-level classes share field names but are separate types, so neither
	/// can be passed where the other is expected.
	/// </summary>
	public class Spira_SystemArtifactCustomProperty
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
		/// The value of integer type custom properties. For plain integer properties this
		/// is the value. For enumerated (dropdown) system properties this is the ID of the
		/// appropriate custom value.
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
		public Spira_SystemCustomPropertyDefinition Definition;

		/// <summary>
		/// Unique guid for this property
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

		/// <summary>
		/// Contains the custom property definition
		/// </summary>
		public class Spira_SystemCustomPropertyDefinition
		{
			/// <summary>
			/// The ID of the custom property definition (unique for all projects)
			/// </summary>
			public Nullable<int> CustomPropertyId;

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
			public Spira_RemoteSystemCustomList CustomList;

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
			public List<RemoteSystemCustomPropertyOption> Options;			

			/// <summary>
			/// The position of the custom property renders on the page
			/// </summary>
			public Nullable<int> Position;

			/// <summary>
			/// The description of the field/list.
			/// </summary>
			public string Description;
		}

		/// <summary>
		/// Contains information about custom list in a project
		/// </summary>
		public class Spira_RemoteSystemCustomList
		{
			/// <summary>
			/// ID of the custom custom list
			/// </summary>
			public Nullable<int> CustomPropertyListId;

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
			public List<Spira_RemoteSystemCustomListValue> Values;
		}

		/// <summary>
		/// Contains information about custom list values in a project
		/// </summary>
		public class Spira_RemoteSystemCustomListValue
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
		/// A name/value pair for a multi-list definition. CustomPropertyOptionId is the ID and
		/// Value is the text shown. It mirrors Spira_RemoteCustomPropertyOption but is a separate
		/// type. Options of one kind cannot be put in the other kind's definition without copying
		/// them.
		/// </summary>
		public class RemoteSystemCustomPropertyOption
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
