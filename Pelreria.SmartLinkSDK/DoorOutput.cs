/*
 * Describes a door output by its id, description and type, with all three fields tagged for the
 * Get operation only. DoorOutputs collects them as a ListComponent that can be built from a
 * SmartLinkDataTable.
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
    /// <summary>
    /// Represents a door output in SmartLink  
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DOOROUTPUT)]
    [XmlRoot(Namespace = "")]
    public class DoorOutput : DataComponent
    {
        #region Attributes
        /// <summary>
        /// Represents the output ID   
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? OutputId { get; set; }

        /// <summary>
        /// Represents the output Description 
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string Description { get; set; }

        /// <summary>
        /// Represents the output Type
        /// </summary>
        [SmartLinkDataField("TYPE", SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<OutputTypes>))]
        public OutputTypes OutputType { get; set; }
        
        #endregion

        #region Private Properties

        /// <summary>
        /// These private auto-properties are left out by XmlSerializer and by Json.NET's default
        /// settings, and subclasses cannot see them.
        /// </summary>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }

        #endregion
    }

    public class DoorOutputs : ListComponent<DoorOutput>
    {
        public DoorOutputs() { }

        /// <summary>
        /// Passes the table on with isTemplateOnly: true, while the parameterless constructor above
        /// takes no table at all.
        /// </summary>
        public DoorOutputs(SmartLinkDataTable table)
            : base(table, isTemplateOnly: true) { }
    }
}
