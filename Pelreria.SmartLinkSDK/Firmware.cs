/*
 * Describes a firmware image by controller type, firmware type, description and version. Firmwares
 * lists these records as a ListComponent built from a SmartLinkDataTable.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.FIRMWARE)]
    [XmlRoot(Namespace = "")]
    public class Firmware : DataComponent
    {
        #region Attributes
        /// <summary>
        /// Both types are nullable enums, so a record missing either one stays null; both go
        /// through SmartLinkEnumIntConverter, which DeviceFeatures does not use for
        /// ControllerTypes.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ControllerTypes>))]
        public ControllerTypes? ControllerType { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<FirmwareTypes>))]
        public FirmwareTypes? FirmwareType { get; set; }

        [SmartLinkDataField]
        public string FirmwareDescription { get; set; }

        [SmartLinkDataField]
        public string FirmwareVersion { get; set; }
        #endregion

        #region Private Properties

        /// <summary>
        /// Protected, so subclasses can reach these, while XmlSerializer and default Json.NET
        /// settings skip them as non-public.
        /// </summary>
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }

        #endregion
    }

    public class Firmwares : ListComponent<Firmware>
    {
        public Firmwares()
        {
        }

        public Firmwares(SmartLinkDataTable table)
            : base(table, isTemplateOnly: true)
        {
        }
    }
}
