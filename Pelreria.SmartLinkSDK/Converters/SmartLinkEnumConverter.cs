using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelreria.SmartLinkSDK.Converters
{
    /// <summary>
    /// Reads a flags enum from its number or from a comma list of names, and writes it back as its
    /// number.
    /// </summary>
    public class SmartLinkEnumConverter<T> : TypeConverter where T : struct
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Null or empty text gives null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value == null) || (value.ToString().Length == 0))
                return null;
            // Enum.Parse takes a number as well as a comma list of names.
            return Enum.Parse(typeof(T), value.ToString(), true);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;
            return Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
