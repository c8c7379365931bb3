using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelreria.SmartLinkSDK.Converters
{
    /// <summary>
    /// Reads an enum from its name, in any letter case, and writes it back as its name.
    /// </summary>
    public class SmartLinkEnumToStringConverter<T> : TypeConverter where T : struct
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Null or empty text gives null; an unknown name throws.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value == null) || (value.ToString().Length == 0))
                return null;
            return Enum.Parse(typeof(T), value.ToString(), true);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;
            return value.ToString();
        }
    }
}
