/*
 * Two TypeConverters turn the raw strings of a SmartLink row into typed values and back: one
 * handles a date in the fixed eight-digit year, month and day form, and the other a one-or-zero
 * flag.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelreria.Silverlight.Common.Converters
{
    /// <summary>
    /// A SmartLink date ("yyyyMMdd", the server's DATE_FORMAT) to DateTime and back.
    /// </summary>
    public class SmartLinkDateTimeConverter : TypeConverter
    {
        private const string DATE_FORMAT = "yyyyMMdd";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Surrounding spaces are trimmed and the invariant culture is used; text that is not
            // exactly in the yyyyMMdd form throws a FormatException.
            return DateTime.ParseExact(value.ToString().Trim(), DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return ((DateTime)value).ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A SmartLink flag ("1"/"0"; "True"/"False" read too) to bool and back to "1"/"0".
    /// </summary>
    public class SmartLinkBooleanConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value.ToString().Trim();
            // Any text other than "1" or a "True" in any letter case reads as false, so "0",
            // "False", "yes" and empty text all give false.
            return text == "1" || text.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return (bool)value ? "1" : "0";
        }
    }
}
