/*
 * Describes a pending enrollment request as a DataComponent whose tagged fields are all strings:
 * the MAC address, the request time, network settings and the master connection. It also holds a
 * nested list of StatusItem rows, and StatusItem is itself a DataComponent carrying one
 * Description. Unlike the other components here, Enrollment has no XmlRoot attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.ENROLLMENT)]
    public class Enrollment : DataComponent
    {
        #region Attributes

        [SmartLinkDataField]
        public string MACAddress { get; set; }

        /// <summary>
        /// Kept as a string, so no date parsing happens here; callers must parse the value
        /// themselves.
        /// </summary>
        [SmartLinkDataField]
        public string RequestDateTime { get; set; }
        
        [SmartLinkDataField]
        public string RequestReceivedFromIPAddress { get; set; }

        [SmartLinkDataField]
        public string PassedThroughMaster { get; set; }

        [SmartLinkDataField]
        public string PkMasterConnection { get; set; }

        /// <summary>
        /// The source field is named Description, but the property is MasterConnectionName;
        /// StatusItem also maps a field named Description.
        /// </summary>
        [SmartLinkDataField("Description")]
        public string MasterConnectionName { get; set; }
        
        [SmartLinkDataField]
        public string KtType { get; set; }
        
        [SmartLinkDataField]
        public string SerialNumber { get; set; }
        
        [SmartLinkDataField]
        public string ConnectionType { get; set; }
        
        /// <summary>
        /// A string, not a bool, so whatever text the source sends is kept as it is.
        /// </summary>
        [SmartLinkDataField]
        public string DhcpEnabled { get; set; }
        
        [SmartLinkDataField]
        public string IPAddress { get; set; }
        
        [SmartLinkDataField]
        public string SubnetMask { get; set; }
        
        [SmartLinkDataField]
        public string IpPort { get; set; }
        
        [SmartLinkDataField]
        public string GatewayIP { get; set; }
        
        [SmartLinkDataField]
        public string IPProtocol { get; set; }
        
        [SmartLinkDataField]
        public string EnrollType { get; set; }
        
        [SmartLinkDataField]
        public string RecommendedGSI { get; set; }
        
        [SmartLinkDataField]
        public string DeviceDescription { get; set; }        

        /// <summary>
        /// Filled from a nested table of StatusItem rows; it is null until assigned.
        /// </summary>
        [SmartLinkDataTable(typeof(StatusItem))]
        public List<StatusItem> StatusItems { get; set; }

        #endregion

		#region Private Properties

        /// <summary>
        /// Private, so these are left out of XmlSerializer and default Json.NET output.
        /// </summary>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }

        #endregion
    }
    public class StatusItem : DataComponent
    {
        [SmartLinkDataField]
        public string Description { get; set; }

        #region Private Properties

        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }

        #endregion
    }
}
