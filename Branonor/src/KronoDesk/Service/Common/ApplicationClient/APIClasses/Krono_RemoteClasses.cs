using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
    /// <summary>
    /// Represents a KronoDesk ticket in transit to/from the server
    /// </summary>
    public class Krono_RemoteTicket
    {
        /// <summary>
        /// The unique ID of this ticket. Null if for new.
        /// </summary>
        public Nullable<long> TicketId { get; set; }

        /// <summary>
        /// When the ticket was last accessed
        /// </summary>
        public DateTime AccessedDate { get; set; }

        /// <summary>
        /// The user ID of the assignee. Null if unassigned or not filled in.
        /// </summary>
        public Nullable<long> AssigneeId { get; set; }
        /// <summary>
        /// Name of the assignee
        /// </summary>
        public string AssigneeUserName { get; set; }
        /// <summary>
        /// If the ticket is in a closed status, then will be date that it was closed
        /// </summary>
        public Nullable<DateTime> ClosedDate { get; set; }
        /// <summary>
        /// The optimistic concurrency unique key
        /// </summary>
        public Guid ConcurrencyId { get; set; }
        /// <summary>
        /// The date that the ticket was first entered
        /// </summary>
        public Nullable<DateTime> CreationDate { get; set; }
        /// <summary>
        /// The normal textual description of the ticket (maybe shortended in some cases)
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// The unmodified text taken from the person who opened the ticket
        /// </summary>
        public string LongDescription { get; set; }
        /// <summary>
        /// True if the ticket has at least one attachment
        /// </summary>
        public bool HasAttachments { get; set; }
        /// <summary>
        /// True if the ticket has been deleted
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// When the ticket was last updated
        /// </summary>
        public DateTime LastUpdateDate { get; set; }
        /// <summary>
        /// The short name of the ticket
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The ID of the user that opened the ticket
        /// </summary>
        public Nullable<long> OpenerId { get; set; }
        /// <summary>
        /// The name of the user that opened the ticket
        /// </summary>
        public string OpenerUserName { get; set; }

        /// <summary>
        /// The unique ID of this ticket's priority
        /// </summary>
        public Nullable<int> PriorityId { get; set; }
        /// <summary>
        /// The name of this ticket's priority
        /// </summary>
        public string PriorityName { get; set; }
        /// <summary>
        /// The unique ID of the product this ticket is for
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// The name of this ticket's product
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// The unique ID of this ticket's resolution
        /// </summary>
        public Nullable<int> ResolutionId { get; set; }
        /// <summary>
        /// The name of this ticket's resolution
        /// </summary>
        public string ResolutionName { get; set; }
        /// <summary>
        /// The unique ID of this ticket's source
        /// </summary>
        public Nullable<short> SourceId { get; set; }
        /// <summary>
        /// A list of users who are CC'ed on the ticket
        /// </summary>
        public List<string> CCList { get; set; }
        /// <summary>
        /// The unique ID of this ticket's status
        /// </summary>
        public Nullable<int> StatusId { get; set; }
        /// <summary>
        /// The name of this ticket's status
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// The unique ID of this ticket's type
        /// </summary>
        public Nullable<int> TypeId { get; set; }
        /// <summary>
        /// The name of this ticket's type
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// List of notes on the ticket
        /// </summary>
        public List<Krono_RemoteTicketNote> Notes { get; set; }
    }

    /// <summary>
    /// Represents a note attached to a ticket
    /// </summary>
    [XmlRoot(ElementName = "RemoteTicketNote")]
    public class Krono_RemoteTicketNote
    {
        /// <summary>
        /// The unique ID of this note. Null if for new comments.
        /// </summary>
        [XmlElement(ElementName = "NoteId", IsNullable=true)]
        public Nullable<long> NoteId;
        /// <summary>
        /// The ID of the ticket that this note belongs to
        /// </summary>
        [XmlElement(ElementName = "TicketId")]
        public long TicketId;
        /// <summary>
        /// The ID of the author of the note. Null if not available.
        /// </summary>
        [XmlElement(ElementName = "AuthorId", IsNullable=true)]
        public Nullable<long> AuthorId;
        /// <summary>
        /// When the note was created
        /// </summary>
        [XmlElement(ElementName = "CreationDate", IsNullable=true)]
        public Nullable<DateTime> CreationDate;
        /// <summary>
        /// The ID of the user that last modified the document. Null if not available.
        /// </summary>
        [XmlElement(ElementName = "ModifiedById", IsNullable=true)]
        public Nullable<long> ModifiedById;
        /// <summary>
        /// When the note was last modified, null if never.
        /// </summary>
        [XmlElement(ElementName = "ModifiedDate", IsNullable=true)]
        public Nullable<DateTime> ModifiedDate;
        /// <summary>
        /// The text of the note. May not be available in all calls (so null)
        /// </summary>
        [XmlElement(ElementName = "Text", IsNullable=true)]
        public string Text;
        /// <summary>
        /// True if the note has been deleted
        /// </summary>
        [XmlElement(ElementName = "IsDeleted")]
        public bool IsDeleted;
        /// <summary>
        /// True if only staff members should be able to see the note
        /// </summary>
        [XmlElement(ElementName = "IsInternalOnly")]
        public bool IsInternalOnly;
    }

    /// <summary>
    /// A user of the KronoDesk system
    /// </summary>
    public class Krono_RemoteUser
    {
        /// <summary>
        /// The unique ID of this user. Null if for new.
        /// </summary>
        public Nullable<long> UserId { get; set; }
        /// <summary>
        /// The first or given name of the user
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// The last/surname of the user
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// The middle initial, can be blank.
        /// </summary>
        public string MiddleInitial { get; set; }
        /// <summary>
        /// The unique login name for the account. Usually an email address.
        /// </summary>
        public string Login { get; set; }
        /// <summary>
        /// The Ldap Distinguished name, if being used. Or blank if being used.
        /// </summary>
        public string LdapDn { get; set; }
        /// <summary>
        /// The email address for the user.
        /// </summary>
        public string EmailAddress { get; set; }
        /// <summary>
        /// True if active, false if not approved for use yet
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// True if approved, false if not approved for use yet
        /// </summary>
        public bool Approved { get; set; }
        /// <summary>
        /// True if locked.  Locked users cannot sign in.
        /// </summary>
        public bool Locked { get; set; }
        /// <summary>
        /// Authentication token used in RSS feeds.
        /// </summary>
        public string RssToken { get; set; }
        /// <summary>
        /// The full name of the user concatenation of the other fields
        /// </summary>
        public string FullName { get; set; }
    }

    /// <summary>
    /// Acts as an argument to CreateUser API methods, since it contains the 
    /// plain text password (which we do NOT want to store with the other user
    /// information)
    /// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "RemoteUserCreateInfo")]
    public class Krono_RemoteUserCreateInfo : Krono_RemoteUser
    {
        /// <summary>
        /// The passsword in clear text
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// A password question used by some forms holding it for them
        /// </summary>
        public string PasswordQuestion { get; set; }
        /// <summary>
        /// The password answer to the question stored for them
        /// </summary>
        public string PasswordAnswer { get; set; }
        /// <summary>
        /// A list of the global roles assigned to this user
        /// </summary>
        public List<string> Roles { get; set; }
    }
}
