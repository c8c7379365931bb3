/*
 * Represents an uploadable file item of a customization. It is filled from a File element when a
 * customization loads, and written back as a File element holding the ID, category, names, file
 * name and allowed extensions.
 */
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomFile : ICustomizable, IFileUploadable
    {
        public CustomFile()
        { 
        
        }

        internal CustomFile(XElement xmlElement)
        {
            // The element is applied twice, once through each interface view of this object, so
            // each call fills the members that view exposes.
            XMLHelper.BuildObjectFromXML((IFileUploadable)this, xmlElement);
            XMLHelper.BuildObjectFromXML((ICustomizable)this, xmlElement);
        }

        public override XElement GenerateXML()
        {
            // The child order here is the order written to the saved customization file.
            XElement localElement = new XElement("File",
                new XAttribute("ID", ID),
                Category.GenerateXML(),
                Names.GenerateXML(),
                new XElement("FileName", FileName),
                AllowedExtension.GenerateXML());
            return localElement;
        }

        public string FileName { get; set; }

        public AllowedExtensions AllowedExtension { get; set; }
    }
}
