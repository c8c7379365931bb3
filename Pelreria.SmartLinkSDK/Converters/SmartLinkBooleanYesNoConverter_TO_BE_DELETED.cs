using System;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using Pelreria.SmartLinkSDK;

namespace Pelreria.SmartLinkSDK.Converters
{
    /// <summary>
    /// Reads "yes"/"no"/"true"/"false" text as a bool in any letter case, and writes a bool back as
    /// "YES" or "NO".
    /// </summary>
    public class SmartLinkBooleanYesNoConverter_TO_BE_DELETED : TypeConverter
    {
        /// <summary>
        /// Only string sources are accepted, so a caller checking first never passes other types to
        /// ConvertFrom.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            // We cannot convert from anything else but ie. (TRUE||FALSE) text strings to boolean type
            else return false;

        }

        public override object ConvertFrom(ITypeDescriptorContext context,
                                           CultureInfo culture, object value)
        {
            string newValue = string.Empty;

            // Null or empty text gives null rather than false, so a missing value stays distinct
            // from "NO".
            if ((value == null) || (value.ToString().Length == 0))
                return null;
            else
            {
                // Lower-casing first lets "YES", "Yes" and "yes" all match the same branch.
                newValue = value.ToString().ToLower();

                // As a TypeConverter class type this UI-plug-in is expected to convert the environmental UI object values into Framework standard types
                // when it is called upon to do so from the framework - for example when performing deep serialization from a string to a MemoryStream
                // and later parsing back MemoryStream XML as a query result an element <EntryFree>YES</EntryFree> would be converted to a bool
                if (newValue == "yes" || newValue == "true")    // "true" may be introduced to fit into .NET System formatting
                    return true;
                else if (newValue == "no" || newValue == "false")
                    return false;   // "false" may be introduced to fit into .NET System formatting
                else
                {
                    // Any other text, such as "1" or "y", stops the conversion instead of picking
                    // a default.
                    throw (new Exception(string.Format("The value {0} is not a valid SmartLinkBooleanYesNoConverter value.", value)));
                }

            }
        }

        /// <summary>
        /// The value must be null or a boxed bool; null passes through as null, true gives "YES",
        /// false gives "NO".
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
        CultureInfo culture, object value, Type destinationType)
        {
            // As a TypeConverter class type this UI-plug-in is expected to convert the UI object values back to environmental framework standard types
            // when it is called upon to do so from within the SmartLinkSDK library - for example when performing deep de-serialization form a MemoryStream to a string
            // and later parsing the string as a typed query class, a bool would be converted into <EntryFree>NO</EntryFree>

            if (value == null)
            {
                return null;
            }
            else if((bool)value == true)
                return "YES";
            else return "NO";
        }
    }
}
