/*
 * Holds the localized entries of a category, keyed by each entry's culture string, and converts
 * between a Category XML element and this dictionary in both directions.
 */
using System.Xml.Linq;
using System.Collections.Generic;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class Category : Dictionary<string, Localized>
    {
        public Category()
        {
        }

        /// <summary>
        /// Each child element becomes one entry. If two children share a culture, Add throws, so
        /// each culture may appear only once.
        /// </summary>
        public Category(XElement xmlElement)
        {
            foreach (XElement el in xmlElement.Elements())
            {
                Localized l = new Localized(el);
                this.Add(l.Culture.ToString(), l);
            }
        }

        public System.Xml.Linq.XElement GenerateXML()
        {
            XElement xcategory = new XElement("Category");
            foreach (KeyValuePair<string, Localized> l in this)
            {
                xcategory.Add(l.Value.GenerateXML());
            }

            return xcategory;
        }
    }
}
