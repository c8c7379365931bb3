/*
 * Holds one culture's short and long text and round-trips it through an XML element, with culture
 * and short text as attributes and long text as content.
 */
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization {
  public class Localized {
    public string ShortText { get; set; }
    public string Culture { get; set; }
    public string LongText { get; set; }

    public Localized() { }
    public Localized(XElement xmlElement) {
      // Single throws when the Culture attribute is missing, so every input element needs one.
      this.Culture = xmlElement.Attributes("Culture").Single().Value.ToString();
      // Without a Title attribute, ShortText falls back to the element text and so equals
      // LongText.
      if (xmlElement.Attributes("Title").Count() > 0) {
        this.ShortText = xmlElement.Attributes("Title").Single().Value.ToString();
      }
      else {
        this.ShortText = xmlElement.Value.ToString();
      }
      this.LongText = xmlElement.Value.ToString();
    }

    public XElement GenerateXML() {
      XElement xml = new XElement("Localized",
                                      new XAttribute("Title", this.ShortText),
                                      new XAttribute("Culture", this.Culture.ToString()));

      xml.Value = this.LongText;
      return xml;
    }

  }
}
