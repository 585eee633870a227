using System.Text;

namespace Quanevio
{
    /// <summary>
    /// Static string helpers used for argument checks, null-safe comparison and the lower-camel
    /// JSON property names.
    /// </summary>
    public class StringUtils
    {
        /// <summary>
        /// Whitespace counts as empty: null, "" and "   " all return true.
        /// </summary>
        public static bool IsEmpty(string str)
        {
            return (str == null || str.Trim().Equals(""));
        }

        public static bool IsNotEmpty(string str)
        {
            return (str != null && !str.Trim().Equals(""));
        }
        
        public static bool IsEmpty(StringBuilder str)
        {
            return (str == null || str.ToString().Trim().Equals(""));
        }

        /// <summary>
        /// Null-safe ordinal equality: two nulls are equal, and a null is never equal to a non-null
        /// string.
        /// </summary>
        public static bool Equals(string cs1, string cs2)
        {
            if (cs1 == cs2)
            {
                return true;
            }

            if (cs1 == null || cs2 == null)
            {
                return false;
            }

            return cs1.Equals(cs2);
        }

        /// <summary>
        /// Only the first occurrence is replaced, and text comes back unchanged when search is
        /// absent. Example: ("a-b-c", "-", "+") gives "a+b-c".
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace) {
            int pos = text.IndexOf(search);
            if (pos < 0) {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /// <summary>
        /// Lowers only the first character, while a one-character string is lowered whole and an
        /// empty string comes back empty. Example: "PictureUrl" becomes "pictureUrl".
        /// </summary>
        public static string FirstLetterToLower(string str)
        {
            if (str == null)
            {
                return null;
            }
            if (str.Length > 1)
            {
                return char.ToLower(str[0]) + str.Substring(1);
            }

            return str.ToLower();
        }
    }
}
