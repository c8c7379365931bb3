using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelreria.SmartLinkSDK.Converters
{
    /// <summary>
    /// Reads an enum from its number and writes it back as its number.
    /// </summary>
    public class SmartLinkEnumIntConverter<T> : TypeConverter where T : struct
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Null or empty text gives null; text that is not a number throws.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value == null) || (value.ToString().Length == 0))
                return null;
            return Enum.ToObject(typeof(T), int.Parse(value.ToString(), CultureInfo.InvariantCulture));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;
            return Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
