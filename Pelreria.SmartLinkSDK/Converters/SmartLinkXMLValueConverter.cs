using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;


namespace Pelreria.SmartLinkSDK.Converters
{
  /// <summary>
  /// Converter meant to serialize XML data from SmartLink into valid XML
  /// </summary>
  /// <remarks>
  /// To take advantage of this converter, the property require the [Typeconverter]
  /// attribute to be set for each column that will require the conversion.
  /// </remarks>
  class SmartLinkXMLValueConverter : TypeConverter
  {
    /// <summary>
    /// Each control character maps to a bracketed token so the value can be written into XML, where
    /// a tab would be taken as whitespace and character 28 is not an allowed XML 1.0 character.
    /// </summary>
    private static Dictionary<char, string> dictionary = new Dictionary<char, string>
        {
            { '\t', "[TAB_SEPERATOR]" },
            { (char)28, "[FILE_SEPERATOR]" },
        };

    #region TypeConverter Implementation

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      return (sourceType == typeof(string));
    }

    /// <summary>
    /// Escapes raw characters into tokens. Null gives an empty string, so callers always get a
    /// string back.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      //SmartlinkValue always return string in ConvertFrom.

      if (value == null)
      {
        return "";
      }
      string strvalue = value.ToString();

      if (!string.IsNullOrEmpty(strvalue))
      {
        foreach (KeyValuePair<char, string> pair in dictionary)
        {
          if (strvalue.Contains(pair.Key))
          {
            // Each pair is replaced in its own pass, so a value holding both characters comes out
            // with both tokens.
            strvalue = strvalue.Replace(pair.Key.ToString(), pair.Value);
          }
        }
      }
      return strvalue;
    }

    /// <summary>
    /// Reverses ConvertFrom by turning tokens back into raw characters. destinationType is not
    /// checked, and the result is always a string. Text that already held a token such as
    /// "[TAB_SEPERATOR]" before escaping comes back as a tab, so the round trip is lossy for that
    /// input.
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (value == null)
      {
        return "";
      }
      string strvalue = value.ToString();

      if (!string.IsNullOrEmpty(strvalue))
      {
        foreach (KeyValuePair<char, string> pair in dictionary)
        {
          if (strvalue.Contains(pair.Value))
          {
            strvalue = strvalue.Replace(pair.Value, pair.Key.ToString());
          }
        }
      }

      return strvalue;
    }

    #endregion
  }
}
