/*
 * Extends ComponentFeatures with a controller id and a controller type, both tagged for the Get
 * operation only.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    public class DeviceFeatures : ComponentFeatures
    {
        #region Attributes

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int ControllerId { get; set; }

        /// <summary>
        /// Converted with SmartLinkEnumToStringConverter, whereas Firmware converts the same
        /// ControllerTypes enum with SmartLinkEnumIntConverter.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumToStringConverter<ControllerTypes>))]
        public ControllerTypes ControllerType { get; set; }

        #endregion
    }
}
