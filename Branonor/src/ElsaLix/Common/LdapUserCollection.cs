using System;
using System.Collections;
using System.DirectoryServices;

namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// A type-safe collection of LdapUser objects
	/// </summary>
    public class LdapUserCollection : CollectionBase
	{
        /// <summary>
        /// Creates a new instance
        /// </summary>
        public LdapUserCollection()
        {
        }

        /// <summary>
        /// Gets / Sets members of the collection by index.
        /// </summary>
        /// <param name="index">The index of the component (may be 0-based or 1-based)</param>
        /// <returns>The relevant member</returns>
        public LdapUser this[int index]
        {
            get
            {
                // The index goes straight to the underlying list, so it is 0-based.
                return (LdapUser)List[index];
            }
            set
            {
                // Writes through List run the CollectionBase validation hooks, which by default
                // reject null.
                List[index] = value;
            }
        }

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="item">The item to add.</param>		
        public void Add (LdapUser item) 
        {
            List.Add(item);
        }

        /// <summary>
        /// Inserts an item to the collection.
        /// </summary>
        /// <param name="index">The location to insert.</param>
        /// <param name="item">The item to add.</param>
        public void Insert (int index, LdapUser item) 
        {
            List.Insert(index, item);
        }

        /// <summary>
        /// Removes an item from the collection.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        public void Remove (LdapUser item) 
        {
            // The item is matched with Equals. Removing one that is not present throws.
            List.Remove(item);
        }

        /// <summary>
        /// Alows you to check for the existance of an item
        /// </summary>
        /// <param name="item">The item being checked</param>
        /// <returns>True if exists, false if not</returns>
        public bool Contains(LdapUser item) 
        {
            return List.Contains(item);
        }

        /// <summary>
        /// Returns an item's index from the collection list.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public int IndexOf(LdapUser item)
        {
            return List.IndexOf(item);
        }

        /// <summary>
        /// Copies the collection.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="index">The index.</param>
        public void CopyTo(LdapUser[] array, int index) 
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Sorts the collection by one of the fields
        /// </summary>
        /// <param name="fieldName">The fieldname</param>
        /// <param name="sortDirection">The direction</param>
        public void Sort(string fieldName, SortDirection sortDirection)
        {
            IComparer comparer = new LdapUserSorter(fieldName, sortDirection);
            // This sorts InnerList directly, so the validation hooks do not run. The sort is not
            // stable, so users with equal keys may change order.
            InnerList.Sort(comparer);
        }

        #region LdapUserSorter
        private class LdapUserSorter : IComparer
        {
            string fieldName = null;
            /// <summary>
            /// Any direction other than Ascending sorts descending.
            /// </summary>
            SortDirection sortDirection = SortDirection.Ascending;

            public LdapUserSorter(string fieldName, SortDirection sortDirection)
            {
                this.fieldName = fieldName;
                this.sortDirection = sortDirection;
            }

            public int Compare(object x, object y)
            {
                LdapUser objX = (LdapUser)x;
                LdapUser objY = (LdapUser)y;
                IComparable tempFieldX;
                IComparable tempFieldY;

                // Names match case-sensitively. An unknown or null name falls back to CommonName.
                switch (this.fieldName)
                {
                    case "Login":
                        tempFieldX = objX.Login;
                        tempFieldY = objY.Login;
                        break;
                    case "FirstName":
                        tempFieldX = objX.FirstName;
                        tempFieldY = objY.FirstName;
                        break;
                    case "MiddleInitial":
                        tempFieldX = objX.MiddleInitial;
                        tempFieldY = objY.MiddleInitial;
                        break;
                    case "LastName":
                        tempFieldX = objX.LastName;
                        tempFieldY = objY.LastName;
                        break;
                    case "CommonName":
                        tempFieldX = objX.CommonName;
                        tempFieldY = objY.CommonName;
                        break;
                    case "EmailAddress":
                        tempFieldX = objX.EmailAddress;
                        tempFieldY = objY.EmailAddress;
                        break;
                    case "DistinguishedName":
                        tempFieldX = objX.DistinguishedName;
                        tempFieldY = objY.DistinguishedName;
                        break;
                    default:
                        tempFieldX = objX.CommonName;
                        tempFieldY = objY.CommonName;
                        break;
                }

                //See if we need to swap directions
                if (sortDirection == SortDirection.Ascending)
                {
                    // A null field sorts before any value.
                    return Comparer.Default.Compare(tempFieldX, tempFieldY);
                }
                else
                {
                    // The operands are swapped rather than the result negated, which avoids
                    // overflow if a comparison returns Int32.MinValue.
                    return Comparer.Default.Compare(tempFieldY, tempFieldX);
                }
            }
        }
        #endregion
    }
}
