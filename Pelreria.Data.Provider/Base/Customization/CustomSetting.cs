/*
 * Reads a typed setting from XML and writes it back. The internal constructor lets XMLHelper fill
 * the shared members first, then takes the Type attribute and the trimmed SettingValue child.
 * GenerateXML emits a Setting element holding these values.
 */
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomSetting : ICustomizable
    {
        public string SettingType { get; set; }

        public string SettingValue { get; set; }

        public CustomSetting() { }

        internal CustomSetting(XElement xmlElement)
        {
            XMLHelper.BuildObjectFromXML(this, xmlElement);

            // Single throws when the Type attribute is absent, and a missing SettingValue child
            // makes the next line throw on the null element.
            SettingType = xmlElement.Attributes("Type").Single().Value.ToString();
            SettingValue = xmlElement.Element("SettingValue").Value.Trim();
        }

        public override XElement GenerateXML()
        {
            XElement customSetting = new XElement("Setting",
                new XAttribute("ID", ID),
                new XAttribute("Type", SettingType),
                Category.GenerateXML(),
                Names.GenerateXML(),
                new XElement("SettingValue", SettingValue.ToString()));
            return customSetting;
        }
    }
}
