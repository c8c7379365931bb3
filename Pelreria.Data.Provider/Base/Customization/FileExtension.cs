/*
 * Pairs a file extension with its type and writes the pair out as an XML element.
 */
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization {
  public class FileExtension {
    public string ExtensionType { get; set; }
    public string Extension { get; set; }

    public FileExtension() { }
    internal FileExtension(string extensionType, string extension) {
      this.ExtensionType = extensionType;
      this.Extension = extension;
    }

    public XElement GenerateXML() {
      XElement xml = new XElement("Extension",
                                     new XAttribute("Type", this.ExtensionType));
      // The extension becomes the element's text beside the Type attribute, and XElement.Value
      // rejects null, so Extension must be set before this call.
      xml.Value = this.Extension;
      return xml;
    }

  }
}
