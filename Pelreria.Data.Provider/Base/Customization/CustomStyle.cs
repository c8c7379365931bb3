/*
 * Describes a stylesheet whose text lives on disk under a customization directory. The constructor
 * populates members from XML through two XMLHelper overloads, one of which also receives the
 * directory. It reads the file's lines only when loadFullContent is true. GenerateXML records only
 * the file name, never the content.
 */
using System;
using System.Xml.Linq;
using System.IO;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomStyle : ICustomizable, ISaveToFileContent
    {
        public string[] FileContent { get; set; }

        public string FileContentFormatted { get; set; }

        public CustomStyle() { }

        internal CustomStyle(XElement xmlElement, string CustomizationFileDirectory, bool loadFullContent)
        {
            XMLHelper.BuildObjectFromXML(this, xmlElement);
            XMLHelper.BuildObjectFromXML(this, xmlElement, CustomizationFileDirectory);

            if (loadFullContent)
            {
                // Without loadFullContent, FileContent stays null.
                FileContent = GetContent(CustomizationFileDirectory);
            }
        }

        public override XElement GenerateXML()
        {
            XElement customStyleSheet = new XElement("StyleSheetContent",
                 new XAttribute("ID", ID),
                 Category.GenerateXML(),
                 Names.GenerateXML(),
                 new XElement("FileName", FileName));
            return customStyleSheet;
        }

        public String FileName { get; set; }

        public string[] GetContent(string CustomizationFileDirectory)
        {
            // The path is joined with backslashes, so directory C:\Custom, ID 7 and FileName
            // site.css give C:\Custom\Resources\CSS\7\site.css.
            var customCSSFilePath = CustomizationFileDirectory + "\\Resources\\CSS\\" + ID.ToString() +"\\" + FileName;
            // ReadAllLines throws if that file or folder does not exist.
            return File.ReadAllLines(customCSSFilePath);
        }
    }
}
