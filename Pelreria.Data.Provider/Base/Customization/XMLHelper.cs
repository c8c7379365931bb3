/*
 * Copies fields from XML elements onto customization objects, with one overload per interface, and
 * gathers the objects' own XML under a named root. A caller runs the overloads that match each
 * interface its object implements, as CustomXML does with two of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace Pelreria.Data.Provider.Base.Customization
{
    public class XMLHelper
    {
        public static void BuildObjectFromXML(ICustomizable obj, XElement xmlElement)
        {
            // Single throws unless exactly one ID attribute exists, and Int32.Parse throws on text
            // such as "x".
            obj.ID = Int32.Parse(xmlElement.Attributes("ID").Single().Value.ToString());

            XElement CategoryElement = xmlElement.Element("Category");
            // A missing Category child sets Category to null rather than keeping an earlier value.
            // Names below follows the same rule.
            if (CategoryElement != null)
            {
                obj.Category = new Category(CategoryElement);
            }
            else
            {
                obj.Category = null;
            }

            XElement NamesElement = xmlElement.Element("Names");
            if (NamesElement != null)
            {
                obj.Names = new Names(NamesElement);
            }
            else
            {
                obj.Names = null;
            }
        }

        public static void BuildObjectFromXML(ISaveToFileContent obj, XElement xmlElement, string CustomizationFileDirectory)
        {
            // Without a FileName child, FileName becomes null instead of throwing.
            XElement fileNameElement = xmlElement.Element("FileName");
            if (fileNameElement != null)
            {
                obj.FileName = fileNameElement.Value;
            }
            else
            {
                obj.FileName = null;
            }
        }


        public static void BuildObjectFromXML(IFileUploadable obj, XElement xmlElement)
        {
            // Unlike the overload above, no null check guards the FileName element here.
            XElement fileNameElement = xmlElement.Element("FileName");
            obj.FileName = fileNameElement.Value;

            XElement extensions = xmlElement.Element("AllowedExtensions");
            obj.AllowedExtension = new AllowedExtensions(extensions);
        }

        /// <summary>
        /// Each item's GenerateXML result becomes one child, in enumeration order. An empty
        /// sequence yields an empty root element.
        /// </summary>
        internal static XElement BuildXMLFromObject(IEnumerable<ICustomizable> items, string rootName)
        {
            XElement root = new XElement(rootName);

            foreach (ICustomizable item in items)
            {
                root.Add(item.GenerateXML());
            }

            return root;
        }

    }


}
