/*
 * Holds a width and height as strings, read from Width and Height child elements. GenerateXML
 * writes them back under a Resolution element in the same shape.
 */
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    [DataContract]
    public class Resolution :  ICustomizable
    {
        #region DataMember

        [DataMember]
        public string Width { get; set; }

        [DataMember]
        public string Height { get; set; }

        #endregion DataMember

        #region Constructor

        /// <summary>
        /// If either child element is absent, Element returns null and reading Value throws.
        /// </summary>
        public Resolution(XElement xmlElement)
        {
            Width = xmlElement.Element("Width").Value;
            Height = xmlElement.Element("Height").Value;
        }

        #endregion Constructor

        public override XElement GenerateXML()
        {
            XElement resolutionXML = new XElement("Resolution",
             new XElement("Width", Width.ToString()),
             new XElement("Height", Height.ToString()));
            return resolutionXML;
        }
    }
}
