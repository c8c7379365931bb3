/*
 * Holds the panel settings of one integration as a DataComponent that is either built from a
 * SmartLinkDataRow or left blank. The scalar panel fields carry SmartLinkDataField, while
 * PanelModelDetails is tagged as a SmartLinkDataTable of PanelModelDetail, so the per-model
 * entries form a nested collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot(Namespace = "")]
    public class IntegrationDetails : DataComponent
    {
        public IntegrationDetails()
        {
        }
        /// <summary>
        /// Passes the row and this instance to ObjectBuilder, with both remaining arguments null.
        /// </summary>
        public IntegrationDetails(SmartLinkDataRow row)
        {
            ObjectBuilder.BuildObjectFromSmartLink(row, this, null, null);
        }
        #region Properties
        [SmartLinkDataField]
        public string PanelType { get; set; }

        /// <summary>
        /// The converter ties PanelConnection to the integer values of PanelConnections.
        /// </summary>
        [TypeConverter(typeof(SmartLinkEnumIntConverter<PanelConnections>))]
        [SmartLinkDataField]
        public PanelConnections PanelConnection { get; set; }

        [SmartLinkDataField]
        public string PanelModel { get; set; }

        [SmartLinkDataField]
        public string PanelSerialList { get; set; }

        [SmartLinkDataField]
        public string PanelBaudRate { get; set; }

        [SmartLinkDataField]
        public string PanelDefaultBaudRate { get; set; }

        [SmartLinkDataField]
        public int PanelModelCount { get; set; }

        [SmartLinkDataField]
        public int PanelModelItemLength { get; set; }

        [SmartLinkDataTable(typeof(PanelModelDetail))]
        public List<PanelModelDetail> PanelModelDetails { get; set; }

        protected int? ID { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
        #endregion

    }


}
