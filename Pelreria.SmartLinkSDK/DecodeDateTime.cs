/*
 * Carries a date and a time as two separate, unparsed strings.
 */
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    public class DecodeDateTime
    {
        public string Date { get; set; }
        public string Time { get; set; }
    }
} 
