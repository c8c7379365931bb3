/*
 * Describes a commissioning record whose properties carry SmartLinkDataField marks, several
 * narrowed by SmartLinkDataOperation flags to Get, Update or both. A list type loads such records
 * from a SmartLinkDataTable. The field named STATE goes through SmartLinkEnumIntConverter into the
 * nullable CommissioningStates enum.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;


namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(Enumeration.ComponentTypes.COMMISSIONING)]
    // ReSharper disable InconsistentNaming
    public class Commissioning : DataComponent
    {
        [SmartLinkDataField]
        public Int32? ComponentID { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public String Description { get; set; }

        /// <summary>
        /// The flags are combined with bitwise OR, so Reference carries both Update and Get.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Update | SmartLinkDataOperation.Get)]
        public String Reference { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public String LastChanged { get; set; }

        [SmartLinkDataField("STATE"), TypeConverter(typeof(SmartLinkEnumIntConverter<Enumeration.CommissioningStates>))]
        public Enumeration.CommissioningStates? CommissioningState { get; set; }

        [SmartLinkDataField]
        public String Result { get; set; }

        [SmartLinkDataField]
        public Int64? BitMask { get; set; }

        [SmartLinkDataField]
        public String Comment { get; set; }

        /// <summary>
        /// Given only Update. It sits beside Comment, which uses the attribute's default form;
        /// InformationAppend pairs with Information in the same way.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Update)]
        public String CommentAppend { get; set; }

        [SmartLinkDataField]
        public String Information { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Update)]
        public String InformationAppend { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public Int32? PictureCount { get; set; }

        private Int32? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
    }
    // ReSharper restore InconsistentNaming

    public class Commissionings : ListComponent<Commissioning>
    {
        public Commissionings() : base() { }

        /// <summary>
        /// Passes true as the base constructor's second argument, where AsyncCommandInfos passes
        /// only the table.
        /// </summary>
        public Commissionings(SmartLinkDataTable table) : base(table, true) { }
    }
}
