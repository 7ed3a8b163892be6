using System;
using System.Collections.Generic;

namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// This class represents a serializable multi-select filter used in the administration settings
    /// </summary>
    [Serializable()]
    public class MultiValueFilter
    {
        //Const filter value
        public const int NoneFilterValue = -999;

        //Member variables
        private bool isNone;
        /// <summary>
        /// Never null. Values hands out this same list, so callers change the filter's contents
        /// directly.
        /// </summary>
        private List<int> values = new List<int>();

        /// <summary>
        /// The list of integer values in this collection
        /// </summary>
        public List<int> Values
        {
            get
            {
                return this.values;
            }
        }

        /// <summary>
        /// Does the collection represent filtering to no values
        /// </summary>
        public bool IsNone
        {
            get
            {
                return this.isNone;
            }
            set
            {
                this.isNone = value;
            }
        }

        public void Clear()
        {
            this.isNone = false;
            this.values.Clear();
        }

        /// <summary>Creates an instance of the MultiValueFilter class from the string representation</summary>
        /// <param name="s">The string representation, e.g. "1,2,3"</param>
        /// <param name="result">The new MultiValueFilter object</param>
        /// <returns>True if the string could be parsed</returns>
        public static bool TryParse(string s, out MultiValueFilter result)
        {
            // Result is never null, even on failure, when it keeps the values parsed before the
            // bad section.
            result = new MultiValueFilter();

            if (String.IsNullOrEmpty(s))
            {
                //returns the list empty
                return true;
            }

            // Empty sections are kept, so "1,,2" or a trailing comma fails the parse. Duplicates
            // and order are preserved.
            string[] sectionsArray = s.Split(',');
            for (int i = 0; i < sectionsArray.Length; i++)
            {
                int value = -1;
                if (Int32.TryParse(sectionsArray[i], out value))
                {
                    // The none marker anywhere wins. Earlier values are dropped and later sections
                    // are never read, so "1,-999,x" still succeeds as none.
                    if (value == NoneFilterValue)
                    {
                        result.Values.Clear();
                        result.IsNone = true;
                        return true;
                    }
                    result.Values.Add(value);
                }
                else
                {
                    //Failed to parse
                    return false;
                }

            }

            //successful parse
            return true;
        }

        /// <summary>Adds a list of values to the filter</summary>
        /// <param name="newValues">The list of values to add</param>
        public void AddValues(List<int> newValues)
        {
            // Duplicates are not removed and IsNone is left as it is.
            this.values.AddRange(newValues);
        }

        public override string ToString()
        {
            // IsNone takes precedence, so any held values are not written out.
            if (this.IsNone)
            {
                return MultiValueFilter.NoneFilterValue.ToString();
            }
            else if (this.Values.Count == 0)
            {
                // TryParse turns this back into an empty, non-none filter.
                return "";
            }
            else
            {
                string joinedString = "";
                foreach (int value in this.Values)
                {
                    if (joinedString == "")
                    {
                        joinedString = value.ToString();
                    }
                    else
                    {
                        joinedString += "," + value.ToString();
                    }
                }

                return joinedString;
            }
        }
    }
}
