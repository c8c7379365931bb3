using System;

namespace Pelreria.Data.Provider
{
    /// <summary>
    /// This class encapsulates utilities
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Tick count makes names distinct across calls made at different times; two calls within
        /// the same tick return the same name.
        /// </summary>
        public static string GetNewUserCustomizationName()
        {
            return "Customization" + DateTime.Now.Ticks;
        }

        /// <summary>
        /// Cast bool to SmartLink bool
        /// </summary>
        /// <param name="value">The bool value</param>
        /// <returns>Return the sting value as SmartLink bool.</returns>
        public static string CastBoolToSmartLinkBool(bool value)
        {
            switch(value)
            {
                case true:
                    return "1";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Cast SmartLink bool to bool
        /// </summary>
        /// <param name="yesNoStringValue">string value.</param>
        /// <returns>return bool</returns>
        public static bool CastSmartLinkBoolToBool(string yesNoStringValue)
        {
            switch(yesNoStringValue)
            {
                case "1":
                    return true;
                default:
                    return false;
            }
        }
    }
}
