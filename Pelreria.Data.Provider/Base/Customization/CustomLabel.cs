/*
 * Represents a customizable label whose text is a set of localized strings keyed by culture. It is
 * loaded from the Text child of an element and written back in the same shape under LabelString.
 */
using System.Xml.Linq;
using System.Collections.Generic;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomLabel : ICustomizable
    {
        public Dictionary<string, Localized> Text { get; set; }

        public CustomLabel()
        {
        }

        /// <summary>
        /// Requires a Text child element. Without one, Element returns null and the loop throws. A
        /// repeated culture makes Add throw.
        /// </summary>
        internal CustomLabel(XElement xmlElement)
        {
            Text = new Dictionary<string, Localized>();
            XMLHelper.BuildObjectFromXML(this, xmlElement);
            foreach (XElement el in xmlElement.Element("Text").Elements())
            {
                Localized l = new Localized(el);
                Text.Add(l.Culture.ToString(), l);
            }
        }

        public override XElement GenerateXML()
        {
            XElement xcustomizable = new XElement("LabelString", new XAttribute("ID", ID),
                                                    Category.GenerateXML(),
                                                    Names.GenerateXML());

            XElement xtext = new XElement("Text");

            // The parameterless constructor leaves Text null, so Text must be assigned before this
            // loop runs.
            foreach (KeyValuePair<string, Localized> l in Text)
            {
                xtext.Add(l.Value.GenerateXML());
            }

            xcustomizable.Add(xtext);

            return xcustomizable;
        }
    }
}
