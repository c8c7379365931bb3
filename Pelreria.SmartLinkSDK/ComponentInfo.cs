/*
 * Pairs a component key with its state, converted through SmartLinkEnumIntConverter into
 * ComponentStateInfos. A list type loads these pairs from a SmartLinkDataTable.
 */
using System;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(Enumeration.ComponentTypes.COMPONENTINFO)]
    [System.Xml.Serialization.XmlRoot(Namespace = "")]
    public class ComponentInfo : DataComponent
    {
        [SmartLinkDataField]
        public int PkData { get; set; }

        /// <summary>
        /// Bound to the field named State. This is separate from the protected State property of
        /// type DataComponentState below.
        /// </summary>
        [SmartLinkDataField("State")]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkEnumIntConverter<Enumeration.ComponentStateInfos>))]
        public Enumeration.ComponentStateInfos StateInfo { get; set; }

        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }
    }

    public class ComponentInfos : ListComponent<ComponentInfo>
    {
        public ComponentInfos() : base() { }

        public ComponentInfos(SmartLinkDataTable table) : base(table, true) { }
    }
}
