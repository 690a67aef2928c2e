/*
 * Null-tolerant converters turn any object, including DBNull, into a string, int, DateTime or
 * bool, and fall back to a caller-given default instead of throwing. Case-insensitive lookup
 * helpers search dictionaries, key/value lists and string sequences. The converters build on each
 * other: ToInt and ToBooleanOrNullToDefault go through ToIntOrNullToDefault, and
 * ToStringOrWhitespaceToDefault uses ToStringOrNullToEmpty. No state is shared between calls.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

namespace SydeNia
{
    /// <summary>
    /// The null-tolerant converters and comparison helpers shared by the library and the add-ins
    /// (the same helpers the Word and Outlook add-ins carry in their own namespaces).
    /// </summary>
    public static class GalteniaExtensions
    {
        /// <summary>
        /// Null, DBNull and a ToString that throws all give defaultString.
        /// </summary>
        public static string ToStringOrNullToDefault(this object inParam, string defaultString = "")
        {
            try {
                if ((inParam == null) || (inParam == DBNull.Value))
                    return defaultString;
                else
                    return inParam.ToString();
            } catch {
                return defaultString;
            }
        }
        
        public static bool ContainsKeyTrim(this Dictionary<string, string> Input, string Key, StringComparison ComparisonOptions)
        {
            foreach (string item in Input.Keys) {
                // Both the stored key and Key are trimmed, so " Id " matches "id" under
                // OrdinalIgnoreCase. A null Key throws NullReferenceException, because the loop
                // has no catch.
                if (item.Trim().Equals(Key.Trim(), ComparisonOptions)) { return true; }
            }
            return false;
        }

        public static bool ContainsKey(this List<KeyValuePair<string, string>> Collection, string Value)
        {
            foreach (KeyValuePair<string, string> item in Collection) {
                // Keys are compared ignoring case under the current culture, and the first match
                // ends the search, so duplicate keys do no harm.
                if (item.Key.Equals(Value, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        public static bool ContainsValue(this List<KeyValuePair<string, string>> Collection, string Value)
        {
            foreach (KeyValuePair<string, string> item in Collection) {
                if (item.Value.Equals(Value, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Galtenia extension: Returns the line number of error.  Returns 0 if Exception is not thrown.
        /// </summary>
        public static int LineNumber(this Exception ex)
        {
            int lPos = 0;
            try {
                lPos = Convert.ToInt32(ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5));
            }
            catch { }
            return lPos;
        }

        public static List<string> SplitIntoList(this string str, char splitItem, bool trimValues = false)
        {
            string[] data = str.Split(splitItem);
            List<string> res = new List<string>();
            foreach (string item in data)
            {
                // Blank and whitespace-only pieces are always dropped, even when trimValues is
                // false: "a, ,b " split on ',' gives ["a", "b "].
                if (item.Trim() != "")
                    res.Add(trimValues ? item.Trim() : item);
            }
            return res;
        }

        public static T Field<T>(this NameValueCollection qString, string queryStringName)
        {
            var underlyingType = typeof(T);
            var converter = TypeDescriptor.GetConverter(underlyingType);
            if (converter != null) {
                // A missing key returns default(T). A value the converter cannot parse throws,
                // because nothing here catches it.
                if (qString[queryStringName] != null) {
                    return (T)converter.ConvertFromString(qString[queryStringName]);
                }
            }
            return default(T);
        }

        public static bool ContainsItemThatStartsWith(this IEnumerable<string> List, string StartWithValue, StringComparison Comparison)
        {
            foreach (string item in List) {
                if (item.StartsWith(StartWithValue, Comparison)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Allows using more flexible string comparison options (CurrentCultureIgnoreCase etc)
        /// </summary>
        public static bool Contains(this string s, string val, CompareOptions Comparison)
        {
            // CompareInfo.IndexOf applies the CompareOptions (IgnoreCase, IgnoreNonSpace and so
            // on). It returns -1 when val is absent, and an empty val counts as found.
            int CurrentPos = CultureInfo.CurrentCulture.CompareInfo.IndexOf(s, val, Comparison);
            return (CurrentPos >= 0);
        }

        public static bool ContainsIgnoreCase(this IEnumerable<string> arr, string val)
        {
            foreach (string item in arr) {
                // Both sides are lowered with the current culture on every iteration. A null item
                // or a null val throws.
                if (item.ToLower() == val.ToLower())
                    return true;
            }
            return false;
        }

        public static bool ContainsItemThatContains(this IEnumerable<string> List, string Value, CompareOptions Comparison)
        {
            foreach (string item in List) {
                int CurrentPos = CultureInfo.CurrentCulture.CompareInfo.IndexOf(item, Value, Comparison);
                if (CurrentPos >= 0)
                    return true;
            }
            return false;
        }

        public static string ToStringOrNullToEmpty(this object inParam)
        {
            try {

                if ((inParam == null) || (inParam == DBNull.Value))
                    return "";
                else
                    return inParam.ToString();
            } catch {
                return "";
            }
        }
    
        public static string ToStringOrExclusionToEmpty(this object inParam, string ExcludeMe)
        {
            try {

                // A value whose text equals ExcludeMe, ignoring case, is treated like null: with
                // ExcludeMe "0", the int 0 gives "".
                if (inParam != null && inParam != DBNull.Value && !inParam.ToString().Equals(ExcludeMe, StringComparison.CurrentCultureIgnoreCase))
                    return inParam.ToString();
                
                return "";
            } catch {
                return "";
            }
        }
    
        public static DateTime ToDateTimeOrNullToDefault(this object Input, DateTime Default)
        {
            try {
                if ((Input == null) || (Input == DBNull.Value))
                    return Default;
                else
                    return Convert.ToDateTime(Input);
            } catch {
                return Default;
            }
        }

        public static string ToStringOrWhitespaceToDefault(this object inParam, string defaultString = "")
        {
            try {

                // A string that is empty or only whitespace returns defaultString, not the blanks.
                if ((inParam != null) && (inParam != DBNull.Value) && (!string.IsNullOrWhiteSpace(ToStringOrNullToEmpty(inParam))))
                    return inParam.ToString();
                else
                    return defaultString;
            } catch {
                return defaultString;
            }
        }

        public static int ToIntOrNullToDefault(this object inObject, int defaultInt = 0)
        {
            try {
                // The non-short-circuit & evaluates both reference checks, which is harmless here.
                if (inObject != null & (inObject != DBNull.Value)) {

                    int tempInt = 0;
                    // Parsing goes through ToString, so a double 12.5 or the text "12.5" fails
                    // TryParse and returns defaultInt rather than a rounded value.
                    if (Int32.TryParse(inObject.ToString(), out tempInt)) {
                        return tempInt;
                    }
                }
            } catch { }
            return defaultInt;
        }

        /// <summary>
        /// A plain static form of ToIntOrNullToDefault for callers that do not use extension
        /// syntax.
        /// </summary>
        public static int ToInt(object inObject, int defaultInt = 0)
        {
            return inObject.ToIntOrNullToDefault(defaultInt);
        }

        public static bool ToBooleanOrNullToDefault(this object inObject, bool defaultBool = false)
        {

            if ((inObject == null) || (inObject == DBNull.Value))
                return defaultBool;

            else {
                // An XmlAttribute is converted through its Value string, so an attribute such as
                // enabled="1" follows the same string rules below.
                if (inObject is XmlAttribute) {
                    XmlAttribute xAttr = inObject as XmlAttribute;
                    if (xAttr != null) {
                        return ToBooleanOrNullToDefault(xAttr.Value, defaultBool);
                    }
                }

                bool returnValue = defaultBool;

                try {
                    // Convert.ToBoolean handles bool, numbers (any nonzero is true) and
                    // "True"/"false" text. Other strings throw and drop to the fallbacks.
                    returnValue = Convert.ToBoolean(inObject);
                } catch {
                    if (!bool.TryParse(inObject.ToString(), out returnValue)) {
                        // The sentinel 2 separates "not an integer" from 0 and 1: "1" gives true,
                        // "0" gives false, and "yes" leaves ToIntOrNullToDefault at 2 and falls to
                        // defaultBool. A failed bool.TryParse has set returnValue to false, so it
                        // must be reset to defaultBool.
                        if (ToIntOrNullToDefault(inObject, 2) == 1)
                            return true;
                        if (ToIntOrNullToDefault(inObject, 2) == 0)
                            return false;
                        returnValue = defaultBool;
                    }
                }
                return returnValue;

            }
        }

        public static string ToLocalShortDateGaltenia(this DateTime inObject)
        {
            // The month abbreviation ("MMM") comes from the current culture, so the text differs
            // between locales. A day-first order is always used.
            return inObject.ToString("dd MMM yyyy");
        }

        public static string ToLocalShortDateTimeGaltenia(this DateTime inObject)
        {
            return inObject.ToString("dd MMM yyyy HH:mm:ss");
        }
    }
}
