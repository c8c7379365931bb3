/*
 * Wraps a customization entry that points to an XML file on disk. It reads its ID, Category, Names
 * and FileName from an XElement, can load the file's lines, and writes those fields back as an
 * XMLContent element.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using System.IO;


namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomXML : ICustomizable, ISaveToFileContent
    {

        /// <summary>
        /// This is the content of the file. It is retrieved by the GetContent() method and stored in this property
        /// </summary>
        public string[] FileContent { get; set; }

        public CustomXML() { }
        /// <summary>
        /// Both XMLHelper overloads run first, so FileName and ID are set before GetContent builds
        /// the path from them.
        /// </summary>
        internal CustomXML(XElement xmlElement, string CustomizationFileDirectory, bool loadFullContent)
        {
            XMLHelper.BuildObjectFromXML(this, xmlElement);
            XMLHelper.BuildObjectFromXML(this, xmlElement, CustomizationFileDirectory);

            if (loadFullContent)
            {
                this.FileContent = GetContent(CustomizationFileDirectory);
            }
        }

        public override XElement GenerateXML()
        {
            XElement el = new XElement("XMLContent", 
                                    new XAttribute("ID", this.ID),
                                    this.Category.GenerateXML(),
                                    this.Names.GenerateXML(),
                                    new XElement("FileName", this.FileName));

            return el;
        }

        public string FileName { get; set; }

        public string[] GetContent(string CustomizationFileDirectory)
        {
            // ID 7 and FileName "a.xml" give dir\Resources\XML\7\a.xml. ReadAllLines throws if
            // that file is missing.
            string filePath = CustomizationFileDirectory + "\\Resources\\XML\\" + ID.ToString() +  "\\" + FileName;
            return File.ReadAllLines(filePath);
        }
    }
}
