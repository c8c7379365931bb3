/*
 * Describes a DVR record as a DataComponent whose SmartLinkDataField-tagged properties carry its
 * id, description and brand. DVRs wraps a set of them as a ListComponent that can be built from a
 * SmartLinkDataTable.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using Pelreria.SmartLinkSDK;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DVR)]
    [XmlRoot(Namespace = "")]
    public class DVR : DataComponent
    {
        #region Attributes
        /// <summary>
        /// The new modifier hides an inherited member named PkData, so code holding the object as a
        /// DataComponent reaches the base member and not this one.
        /// </summary>
        [SmartLinkDataField]
        public new int PkData { get; set; }

        [SmartLinkDataField]
        public string Description { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<DVRBrands>))]
        public DVRBrands Brand { get; set; }

        /// <summary>
        /// The recorder's id as the REST service reads and echoes it.
        /// </summary>
        public string DVRID { get; set; }
        #endregion

        #region Private Properties
        private int? ID { get; set; }
        private DataComponentState State { get; set; }
        #endregion
    }

    public class DVRs : ListComponent<DVR>
    {
        public DVRs()
        {
        }

        public DVRs(SmartLinkDataTable table)
            : base(table, isTemplateOnly: true)
        {
        }
        
    }
}
