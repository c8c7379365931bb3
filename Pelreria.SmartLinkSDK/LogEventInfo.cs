/*
 * Describes one log event as a LOGEVENT SmartLink component, with its text, severity, event number
 * and four numbered Param and Refer pairs.
 */
using System;
using System.ComponentModel;

using Pelreria.SmartLinkSDK.Converters;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.LOGEVENT)]
    [XmlRoot(Namespace = "")]
    public class LogEventInfo : DataComponent
    {
        #region Properties

        [SmartLinkDataField]
        public string Informations { get; set; }

        /// <summary>
        /// Severity goes through SmartLinkEnumIntConverter and, unlike the Nullable fields
        /// elsewhere, is a plain enum, so it keeps its default when no value is set.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<EventSeverity>))]
        public EventSeverity Severity { get; set; }

        /// <summary>
        /// Event is a plain int, so it reads 0 when no value is set.
        /// </summary>
        [SmartLinkDataField]
        public int Event { get; set; }

        [SmartLinkDataField]
        public string Param1 { get; set; }

        [SmartLinkDataField]
        public string Refer1 { get; set; }

        [SmartLinkDataField]
        public string Param2 { get; set; }

        [SmartLinkDataField]
        public string Refer2 { get; set; }

        [SmartLinkDataField]
        public string Param3 { get; set; }

        [SmartLinkDataField]
        public string Refer3 { get; set; }

        [SmartLinkDataField]
        public string Param4 { get; set; }

        [SmartLinkDataField]
        public string Refer4 { get; set; }
        #endregion
    }
}
