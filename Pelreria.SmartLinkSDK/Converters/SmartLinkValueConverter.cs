/*
 * Maps an event type name, ignoring letter case, to a numeric code string.
 */
using System;
using Pelreria.SmartLinkSDK;
using Newtonsoft.Json;

namespace Pelreria.SmartLinkSDK.Converters
{
    public class SmartLinkValueConverter
    {
        public static string ConvertEventType(string eventType)
        {
            // Null, empty, "ALL" and any unrecognised name all give "0"; for example "Watchable"
            // upper-cases to "WATCHABLE" and returns "3".
            if (string.IsNullOrEmpty(eventType) || eventType.ToUpper() == "ALL") return "0";
            else if (eventType.ToUpper() == "NORMAL") return "1";
            else if (eventType.ToUpper() == "ABNORMAL") return "2";
            else if (eventType.ToUpper() == "WATCHABLE") return "3";
            else if (eventType.ToUpper() == "CUSTOM") return "4";
            else return "0";
        }
    }
}
