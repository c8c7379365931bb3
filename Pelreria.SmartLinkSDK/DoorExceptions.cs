/*
 * Models a door exception record with its key, root, object number, description and nested
 * ExtendedField rows. DoorExceptions wraps a set of them as a ListComponent built from a
 * SmartLinkDataTable.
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
    public class DoorException : DataComponent
    {
        #region Attributes

        [SmartLinkDataField]
        public int? PkData { get; set; }

        [SmartLinkDataField]
        public string Root { get; set; }
        [SmartLinkDataField]
        public int? Object { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }
        /// <summary>
        /// Filled from a nested table whose rows are ExtendedField key/value pairs; it stays null
        /// until something assigns it.
        /// </summary>
        [SmartLinkDataTable(typeof(ExtendedField))]
        public List<ExtendedField> ExtendedFields { get; set; }

        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }
        
        #endregion
    }

    public class DoorExceptions : ListComponent<DoorException>
    {
        public DoorExceptions()
        {
        }

        /// <summary>
        /// Passes isTemplateOnly: true to the base, as DVRs and Firmwares do.
        /// </summary>
        public DoorExceptions(SmartLinkDataTable table)
            : base(table, isTemplateOnly: true)
        {
        }
    }
}
