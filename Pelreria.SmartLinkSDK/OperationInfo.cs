/*
 * Holds one operation available for a panel type: its action description and value, plus the panel
 * type and component type, each enum read through SmartLinkEnumIntConverter.
 */
using System;
using System.ComponentModel;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This class represents info associated to a Panel Operation based upon the specific Panel type
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.OPERATIONS)]
    [XmlRoot(Namespace = "")]
    public class OperationInfo : DataComponent
    {
        #region Properties
        [SmartLinkDataField]
        public string ActionDescription { get; set; }

        [SmartLinkDataField]
        public string ActionValue { get; set; }

        /// <summary>
        /// The attribute names the SmartLink field PanelComponentSubType, which differs from the
        /// property name, so matching by property name alone would not fill PanelType.
        /// </summary>
        [SmartLinkDataField("PanelComponentSubType")]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<PanelTypes>))]
        public Nullable<PanelTypes> PanelType { get; set; }

        /// <summary>
        /// Likewise mapped from the PanelComponentType field rather than by its own name.
        /// </summary>
        [SmartLinkDataField("PanelComponentType")]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<PanelComponentOfTypes>))]
        public Nullable<PanelComponentOfTypes> ComponentType { get; set; }

        #endregion

        #region Internal Properties

        protected DataComponent.DataComponentState State { get; set; }

        private Nullable<int> ID { get; set; }

        #endregion
    }
}
