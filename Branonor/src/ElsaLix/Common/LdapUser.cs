namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// A user account read from an LDAP directory, as held by LdapUserCollection
    /// </summary>
    public class LdapUser
    {
        /// <summary>The login (account) name</summary>
        public string Login { get; set; }

        /// <summary>The first (given) name</summary>
        public string FirstName { get; set; }

        /// <summary>The middle initial</summary>
        public string MiddleInitial { get; set; }

        /// <summary>The last name (surname)</summary>
        public string LastName { get; set; }

        /// <summary>The common name (cn) of the directory entry</summary>
        public string CommonName { get; set; }

        /// <summary>The email address</summary>
        public string EmailAddress { get; set; }

        /// <summary>The distinguished name (dn) of the directory entry</summary>
        public string DistinguishedName { get; set; }
    }
}
