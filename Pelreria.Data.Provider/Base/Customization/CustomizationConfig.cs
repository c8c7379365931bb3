/*
 * Holds the customization configuration and moves it between an XDocument and properties. The
 * XDocument constructor reads each child of the root, and GenerateXML writes them back under a
 * CustomizationConfig root in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    /// <summary>
    /// The customization configuration file: which customizations exist and which one is current.
    /// </summary>
    public class CustomizationConfig
    {
        public string LastModificationDate { get; set; }
        public string Version { get; set; }
        public string Encoding { get; set; }
        public string CurrentCustomizationName { get; set; }
        public List<string> CustomizationList { get; set; }

        public CustomizationConfig()
        {
        }

        public CustomizationConfig(XDocument xmlDocument)
        {
            XElement root = xmlDocument.Root;
            // The explicit string cast yields null for a missing element, so these four properties
            // may end up null. The root must still contain CustomizationList, because Elements is
            // called on it directly.
            LastModificationDate = (string)root.Element("LastModificationDate");
            Version = (string)root.Element("Version");
            Encoding = (string)root.Element("Encoding");
            CurrentCustomizationName = (string)root.Element("CurrentCustomizationName");
            CustomizationList = root.Element("CustomizationList").Elements("Customization").Select(e => e.Value).ToList();
        }

        public XDocument GenerateXML()
        {
            // CustomizationList must be set before this call: the parameterless constructor leaves
            // it null, and Select on it would throw.
            return new XDocument(new XElement("CustomizationConfig",
                new XElement("LastModificationDate", LastModificationDate),
                new XElement("Version", Version),
                new XElement("Encoding", Encoding),
                new XElement("CurrentCustomizationName", CurrentCustomizationName),
                new XElement("CustomizationList", CustomizationList.Select(n => new XElement("Customization", n)))));
        }
    }
}
