using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Tools.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using System.ComponentModel;
using SydeNia.GalteniaCTXDataService;
using System.Windows;
using System.Diagnostics;

namespace ZenveVan
{
  public partial class OutlookRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
  {
  }

  #region Extension Methods

  /// <summary>
  /// Common helpers and extension methods
  /// </summary>
  public static class GalteniaExtensions
  {

    /// <summary>
    /// Returns the value as a string when it is not null, else returns defaultString
    /// </summary>
    /// <param name="inParam"></param>
    /// <param name="defaultString">Defaults to empty string, but if provided, will use that instead"</param>
    /// <returns></returns>
    public static String ToStringOrNullToDefault(this Object inParam, String defaultString = "")
    {
      try
      {
        // DBNull.Value is a single shared instance, so this reference comparison catches database
        // nulls as well as plain null. Any exception thrown by ToString is swallowed and also
        // yields defaultString.
        if (!(inParam == null || inParam == DBNull.Value))
          return inParam.ToString();

        return defaultString;
      }
      catch { return defaultString; }
    }

    /// <summary>
    /// This is a linear scan rather than a hash lookup because both the stored keys and Key are
    /// trimmed before comparing. For example, a stored " Name " matches "name" under
    /// OrdinalIgnoreCase.
    /// </summary>
    public static bool ContainsKeyTrim(this Dictionary<string, string> Input, string Key, StringComparison ComparisonOptions)
    {
      foreach (string k in Input.Keys)
      {
        if (k.Trim().Equals(Key.Trim(), ComparisonOptions))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Extended for a Key Value Pair list to determine if a key exists
    /// </summary>
    /// <param name="Collection">List of key value pairs</param>
    /// <param name="Value">Value to check in the list</param>
    /// <returns>returns a boolean value of the key's present state</returns>
    public static Boolean ContainsKey(this List<KeyValuePair<string, string>> Collection, string Value)
    {
      foreach (KeyValuePair<string, string> k in Collection)
      {
        // Keys are compared case-insensitively using the current culture, and the first match ends
        // the scan.
        if (k.Key.Equals(Value, StringComparison.CurrentCultureIgnoreCase))
          return true;
      }

      return false;
    }

    public static Boolean ContainsValue(this List<KeyValuePair<string, string>> Collection, string Value)
    {
      foreach (KeyValuePair<string, string> k in Collection)
      {
        // Searches the values, not the keys, using the same culture-aware, case-insensitive rule
        // as ContainsKey.
        if (k.Value.Equals(Value, StringComparison.CurrentCultureIgnoreCase))
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns the line number for where a C# exception was found
    /// </summary>
    /// <param name="ex">Exception</param>
    /// <returns>Returns an int of the line number for where the C# Exception was found</returns>
    public static int LineNumber(this Exception ex)
    {
      Int32 lineNumber = 0;
      try
      {
        lineNumber = Convert.ToInt32(ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(":line") + 5));
      }
      catch
      {
      }

      return lineNumber;
    }

    public static List<String> SplitIntoList(this string str, char splitItem, bool trimValues = false)
    {
      var split = str.Split(new char[] { splitItem });
      var testString = new List<string>();

      foreach (string r in split)
      {
        // Entries that are empty or only whitespace are dropped, and trimValues only changes how
        // the kept entries look. For example, "a, ,b" split on ',' gives ["a", " b"], or ["a",
        // "b"] when trimming.
        if (r.Trim() != "")
          testString.Add(trimValues ? r.Trim() : r);
      }

      return testString;
    }

    /// <summary>
    /// A missing parameter gives default(T), which is 0 for int and null for string. A present
    /// value that the converter cannot parse throws instead of falling back. For example, a
    /// collection holding id=5 read as Field&lt;int&gt;("id") gives 5.
    /// </summary>
    public static T Field<T>(this System.Collections.Specialized.NameValueCollection qString, string queryStringName)
    {
      System.ComponentModel.TypeConverter conv = TypeDescriptor.GetConverter(typeof(T));
      if (conv != null)
      {
        if (qString[queryStringName] != null)
        {
          return (T)conv.ConvertFromString(qString[queryStringName]);
        }
      }
      return default(T);
    }

    public static bool ContainsItemThatStartsWith(this IEnumerable<string> List, string StartWithValue, StringComparison Comparison)
    {
      foreach (string s in List)
      {
        if (s.StartsWith(StartWithValue, Comparison))
        {
          return true;
        }
      }
      return false;
    }

    public static bool Contains(this string s, string val, System.Globalization.CompareOptions Comparison)
    {
      // This is a culture-aware search using the given options. An empty val always counts as
      // contained, because IndexOf returns 0 for it.
      return System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(s, val, Comparison) >= 0;
    }

    public static bool ContainsIgnoreCase(this IEnumerable<string> arr, string val)
    {
      foreach (string a in arr)
      {
        // Both sides are lowered using the current culture, so the result can differ between
        // cultures.
        if (a.ToLower() == val.ToLower())
          return true;
      }

      return false;
    }

    public static bool ContainsItemThatContains(this IEnumerable<string> List, string Value, System.Globalization.CompareOptions Comparison)
    {
      foreach (string s in List)
      {
        // Uses the same culture-aware search as Contains, so an empty Value matches as soon as the
        // list has any element.
        if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.IndexOf(s, Value, Comparison) >= 0)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Returns the value as a string when it is not null, else returns an empty string
    /// </summary>
    /// <param name="inParam"></param>
    /// <returns></returns>
    public static String ToStringOrNullToEmpty(this Object inParam)
    {
      try
      {
        if (!(inParam == null || inParam == DBNull.Value))
          return inParam.ToString();

        return "";
      }
      catch { return ""; }
    }

    /// <summary>
    /// Returns the value as a string when it is not null and not equal to ExcludeMe, else returns an empty string
    /// </summary>
    /// <param name="inParam"></param>
    /// <param name="ExcludeMe">Value that is treated as empty</param>
    /// <returns></returns>
    public static String ToStringOrExclusionToEmpty(this Object inParam, string ExcludeMe)
    {
      try
      {
        // The excluded value is compared case-insensitively, so with ExcludeMe "N/A" both "N/A"
        // and "n/a" come back as empty.
        if (!(inParam == null || inParam == DBNull.Value || inParam.ToString().Equals(ExcludeMe, StringComparison.CurrentCultureIgnoreCase)))
          return inParam.ToString();

        return "";
      }
      catch { return ""; }
    }

    /// <summary>
    /// Returns the value as a DateTime when it is not null and can be converted, else returns Default
    /// </summary>
    /// <param name="Input"></param>
    /// <param name="Default">Value returned when the input cannot be used</param>
    /// <returns></returns>
    public static DateTime ToDateTimeOrNullToDefault(this Object Input, DateTime Default)
    {
      try
      {
        // Strings are parsed using the current culture. Anything Convert.ToDateTime rejects, such
        // as an int or unparsable text, falls back to Default.
        if (!(Input == null || Input == DBNull.Value))
          return Convert.ToDateTime(Input);

        return Default;
      }
      catch { return Default; }
    }

    /// <summary>
    /// Returns the value as a string when it is not null or whitespace, else returns defaultString
    /// </summary>
    /// <param name="inParam"></param>
    /// <param name="defaultString">Defaults to empty string, but if provided, will use that instead"</param>
    /// <returns></returns>
    public static String ToStringOrWhitespaceToDefault(this Object inParam, String defaultString = "")
    {
      try
      {
        // Whitespace-only text such as "  " is treated like null and gives defaultString.
        if (!(inParam == null || inParam == DBNull.Value || String.IsNullOrWhiteSpace(inParam.ToStringOrNullToEmpty())))
          return inParam.ToString();

        return defaultString;
      }
      catch { return defaultString; }
    }

    /// <summary>
    /// This checks whether the object passed in can be converted into an int, if not, then supplies the default value passed in
    /// </summary>
    /// <param name="inObject">Object to validate</param>
    /// <param name="defaultInt">Default Int</param>
    /// <returns>If the object passed in can be converted into an Int, that value is returned.  If not, the default passed in is returned</returns>
    public static Int32 ToIntOrNullToDefault(this Object inObject, Int32 defaultInt = 0)
    {
      try
      {
        if (!(inObject == null) & !(inObject == DBNull.Value))
        {
          int result;
          // Parsing goes through ToString, so only whole-number text converts. " 42 " gives 42,
          // while 4.2, "4.2" and values beyond the Int32 range give defaultInt.
          if (Int32.TryParse(inObject.ToString(), out result))
          {
            return result;
          }
        }
      }
      catch { }

      return defaultInt;
    }

    /// <summary>
    /// Checks for True, False, Int 1 or Int 0
    /// Will still return the default passed in if the object cannot be guaranteed to be bool
    /// </summary>
    /// <param name="inObject">Takes an Object of values to evaluate</param>
    /// <param name="defaultBool">Defaults to false if not passed in</param>
    /// <returns></returns>
    public static Boolean ToBooleanOrNullToDefault(this Object inObject, bool defaultBool = false)
    {
      if (inObject == null || inObject == DBNull.Value)
        return defaultBool;

      // An XML attribute is judged by its text, so an attribute holding "1" or "true" is handled
      // like the plain string.
      if (inObject is System.Xml.XmlAttribute)
      {
        var resultOne = inObject as System.Xml.XmlAttribute;

        if (resultOne != null)
        {
          return ToBooleanOrNullToDefault(resultOne.Value, defaultBool);
        }

      }

      bool result = defaultBool;

      try
      {
        // Numeric types convert directly, with any non-zero value giving true. Strings convert
        // only when they read "True" or "False" (case ignored); anything else throws into the
        // fallback.
        result = Convert.ToBoolean(inObject);
      }
      catch
      {
        // Text such as "1" or "0" fails both boolean parses and lands here. 2 is passed as the
        // fallback int because it equals neither 1 nor 0.
        if (!Boolean.TryParse(inObject.ToString(), out result))
        {
          //Check whether 1 or 0
          if (inObject.ToIntOrNullToDefault(2) == 1)
            return true;
          else if (inObject.ToIntOrNullToDefault(2) == 0)
            return false;
          else
            return defaultBool;
        }
      }

      return result;
    }

    /// <summary>
    /// The month abbreviation follows the current culture, and the day is always two digits.
    /// </summary>
    public static string ToLocalShortDateGaltenia(this DateTime inObject)
    {
      return inObject.ToString("dd MMM yyyy");
    }

    /// <summary>
    /// HH is the 24-hour clock, so afternoon times show as 13 to 23.
    /// </summary>
    public static string ToLocalShortDateTimeGaltenia(this DateTime inObject)
    {
      return inObject.ToString("dd MMM yyyy HH:mm:ss");
    }
  }
  #endregion
}
