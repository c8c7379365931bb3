/*
 * Represents a customization whose body is an HTML file on disk. Its XML element stores only the
 * ID, category, names and file name. The file's lines are read separately, from a path built from
 * the customization directory, and only when loadFullContent is set.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomHTML : ICustomizable, ISaveToFileContent
    {
        public CustomHTML()
        {
        }

        public string FileName { get; set; }
        public string[] FileContent { get; set; }
        public string FileContentFormatted { get; set; }
        internal CustomHTML(XElement xmlElement, String CustomizationFileDirectory, bool loadFullContent, string CustomizationName)
        {
            XMLHelper.BuildObjectFromXML(this, xmlElement);
            XMLHelper.BuildObjectFromXML(this, xmlElement, CustomizationFileDirectory);
            if (loadFullContent)
            {
                FileContent = GetContent(CustomizationFileDirectory);
            }
        }

        /// <summary>
        /// The file text is not written into the element, so FileContent has to be read again from
        /// disk through GetContent.
        /// </summary>
        public override XElement GenerateXML()
        {
            XElement xcustomizable = new XElement("HTMLContent", new XAttribute("ID", ID),
                                                    Category.GenerateXML(), Names.GenerateXML(),
                                                    new XElement("FileName", FileName));

            return xcustomizable;
        }

        public string[] GetContent(string CustomizationFileDirectory)
        {
            try
            {
                // The path is the directory, then \Resources\HTML\, then the ID, then the file
                // name. For example, directory C:\Cust, ID 5 and file a.html give
                // C:\Cust\Resources\HTML\5\a.html.
                String htmlFilePath = CustomizationFileDirectory +
                    @"\Resources\HTML\" + ID.ToString() + @"\" + FileName;
                return File.ReadAllLines(htmlFilePath);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
