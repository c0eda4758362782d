using System;
using System.ComponentModel;

namespace BRAVIBEX.Database.Helpers
{
    /// <summary>
    /// Enumeration helper, make it easier to follow the enumeration
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Get enumeration's description string
        /// </summary>
        /// <param name="val">enumeration</param>
        /// <returns>String description</returns>
        public static string GetDescriptionString(object val)
        {
            // force cast
            DescriptionAttribute[] attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // if no data attach to this enumeration, return empty
            if (attributes.Length == 0)
            {
                // An empty string, not null, when there is no Description attribute; callers
                // comparing extensions then simply find no match.
                return string.Empty;
            }
            else // otherwise return the string to caller
            {
                // Only the first Description attribute is used.
                return attributes[0].Description;
            }

        }

    }
}
