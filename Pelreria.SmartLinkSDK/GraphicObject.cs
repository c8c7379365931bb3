/*
 * Models the items placed on a graphic and the double-click actions they can run. GraphicObject is
 * a mapped DataComponent row with a component link, a position, a size and a double-click setting.
 * GraphicDblClickDefinitions is built by hand from a SmartLinkDataTable, one
 * GraphicDblClickDefinition per row. It writes itself to XML by wrapping each entry in its own
 * element.
 */
using System;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
	[SmartLinkComponentType(ComponentTypes.GRAPHICOBJECT)]
    [XmlRoot(Namespace = "")]
    public class GraphicObject : DataComponent
	{
		#region Properties
        
        [SmartLinkDataField]
		public int? ComponentID { get; set; }

        /// <summary>
        /// ComponentDescription, Object and SubObject carry the Get operation; the placement and
        /// double-click fields use the attribute with no argument.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ComponentDescription { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string Object { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string SubObject { get; set; }

        [SmartLinkDataField]
        public int? XPosition { get; set; }

        [SmartLinkDataField]
        public int? YPosition { get; set; }

        [SmartLinkDataField]
        public int? XSize { get; set; }

        [SmartLinkDataField]
        public int? YSize { get; set; }

        [SmartLinkDataField]
		public int? DoubleClick { get; set; }

        [SmartLinkDataField]
        public string DoubleClickDescription { get; set; }

        /// <summary>
        /// Carries InRange bounds of 0 and 360 and is the only property in this file with a range
        /// attribute.
        /// </summary>
        [SmartLinkDataField]
        [InRange(0, 360)]
        public int? Orientation { get; set; }

        #endregion
    }

    /// <summary>
    /// Its properties have no SmartLinkDataField attributes. The GraphicDblClickDefinitions
    /// constructor fills them from named columns.
    /// </summary>
    [Serializable]
	[SmartLinkComponentType(ComponentTypes.GRAPHICDBLCLICKDESCRIPTION)]
    [XmlRoot(Namespace = "")]
	public class GraphicDblClickDefinition : DataComponent
	{
        public int DblClickObject { get; set; }

        public string DblClickName { get; set; }


        public int DblClickCode { get; set; }

        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
	}

    [XmlRoot("GraphicDblClickDefinitions", Namespace = "")]
    public class GraphicDblClickDefinitions : System.Collections.Generic.List<GraphicDblClickDefinition>, IXmlSerializable
    {
        public GraphicDblClickDefinitions() { }
        public GraphicDblClickDefinitions(SmartLinkDataTable table)
        {
            // Two column values go through int.Parse, so a non-numeric DBLCLICKOBJECT or
            // DBLCLICKCODE throws FormatException. A cell that is not a SmartLinkDataValue gives
            // null from the as cast and then throws on .Value.
            foreach (SmartLinkDataRow row in table)
            {
                GraphicDblClickDefinition graImplDblClickDefinition = new GraphicDblClickDefinition();

                graImplDblClickDefinition.DblClickObject = int.Parse((row["DBLCLICKOBJECT"] as SmartLinkDataValue).Value);
                graImplDblClickDefinition.DblClickName = (row["DBLCLICKNAME"] as SmartLinkDataValue).Value;
                graImplDblClickDefinition.DblClickCode = int.Parse((row["DBLCLICKCODE"] as SmartLinkDataValue).Value);

                this.Add(graImplDblClickDefinition);
            }
        }
        
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The foreach casts each entry to IXmlSerializable, so an entry that does not
            // implement it throws InvalidCastException. Each entry writes its own content inside a
            // GraphicDblClickDefinition element.
            foreach (IXmlSerializable item in this)
            {
                writer.WriteStartElement("GraphicDblClickDefinition");
                item.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
