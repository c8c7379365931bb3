using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelreria.SmartLinkSDK.Converters
{
    /// <summary>
    /// Reads "1"/"0" as a bool and writes a bool back as "1" or "0".
    /// </summary>
    public class SmartLinkBooleanOneZeroConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Null or empty text gives null; text other than "1" or "0" throws.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if ((value == null) || (value.ToString().Length == 0))
                return null;
            if (value.ToString() == "1")
                return true;
            if (value.ToString() == "0")
                return false;
            throw (new Exception(string.Format("The value {0} is not a valid SmartLinkBooleanOneZeroConverter value.", value)));
        }

        /// <summary>
        /// Null gives null, true "1" and false "0".
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;
            return ((bool)value) ? "1" : "0";
        }
    }
}
