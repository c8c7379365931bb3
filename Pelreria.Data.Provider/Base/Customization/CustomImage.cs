/*
 * Represents an image customization that is read from, and written back to, an XML element. The
 * element holds the ID, category, names, file name, allowed extension and suggested resolution.
 */
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomImage : ICustomizable, IFileUploadable
    {
        public CustomImage()
        {
        }

        public string FileName { get; set; }
        public AllowedExtensions AllowedExtension{ get; set; }
        public string VirtualPath { get; set; }
        public Resolution SuggestedResolution { get; set; }
        internal CustomImage(XElement xmlElement, string CustomizationFileDirectory)
        {
            // The casts choose which BuildObjectFromXML overload runs, one for each interface this
            // class implements.
            XMLHelper.BuildObjectFromXML((IFileUploadable)this, xmlElement);
            XMLHelper.BuildObjectFromXML((ICustomizable)this, xmlElement);
            XElement xresolution = xmlElement.Element("Resolution");
            SuggestedResolution = new Resolution(xresolution);
        }

        /// <summary>
        /// VirtualPath is not written here, so it is not part of the generated Image element.
        /// </summary>
        public override XElement GenerateXML()
        {
            XElement xcustomizable = new XElement("Image", new XAttribute("ID", ID),
                                                    Category.GenerateXML(), 
                                                    Names.GenerateXML(), 
                                                    new XElement("FileName", FileName),
                                                    AllowedExtension.GenerateXML(), 
                                                    SuggestedResolution.GenerateXML());

            return xcustomizable;
        }
    }
}
