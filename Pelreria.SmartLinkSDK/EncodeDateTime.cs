/*
 * Holds one combined date-and-time value as a single unparsed string.
 */
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    public class EncodeDateTime
    {
        public string DateTime { get; set; }
    }
} 
