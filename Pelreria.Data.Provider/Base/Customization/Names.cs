/*
 * Collects localized texts keyed by culture, reading them from an element's children and writing
 * them back under a Names element.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization {
  public class Names : Dictionary<string, Localized> {
    public Names() { }
    public Names(XElement xmlElement) {      
      foreach (XElement xml in xmlElement.Elements()) {
        Localized localized = new Localized(xml);
        // Add throws on a repeated key, so two children with the same Culture make the load fail.
        this.Add(localized.Culture.ToString(), localized);
      }
    }

    public XElement GenerateXML() {
      XElement xml = new XElement("Names");
      foreach (KeyValuePair<string, Localized> loc in this) {
        xml.Add(loc.Value.GenerateXML());
      }
      return xml;
    }
  }
}
