using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    /// <summary>
    /// The file extensions an upload may have, read from and written to an AllowedExtensions
    /// element holding one Extension element per entry.
    /// </summary>
    public class AllowedExtensions : List<FileExtension>
    {
        public AllowedExtensions(XElement xmlElement)
        {
            foreach (XElement el in xmlElement.Elements("Extension"))
            {
                this.Add(new FileExtension(el.Attributes("Type").Single().Value, el.Value));
            }
        }

        public XElement GenerateXML()
        {
            return new XElement("AllowedExtensions", this.Select(e => e.GenerateXML()));
        }
    }
}
