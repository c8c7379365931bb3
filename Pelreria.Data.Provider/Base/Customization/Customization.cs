/*
 * Holds one customization in memory. The constructor stores the path and load mode, then calls
 * Load, which reads the root attributes, turns each grandchild of the root into a typed item, and
 * lists the repository folder on disk. CheckForUpdate compares the file's write time with the one
 * Load recorded and reloads when they differ. GenerateXML writes the items back grouped by
 * concrete type in a fixed order. Items therefore come back under the group for their kind,
 * whatever group held them when read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    /// <summary>
    /// One customization: its items, read from the customization XML file, and the files of its
    /// Resources\Repository folder. The file holds a Customization root (Name and IsReadOnly
    /// attributes) with one group element per item kind.
    /// </summary>
    public class Customization
    {
        public string Name { get; set; }
        public List<ICustomizable> CustomItems { get; set; }
        public List<RepositoryFile> RepositoryFiles { get; set; }
        public Uri CustomizationFilePath { get; set; }
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Set once at construction and passed to HTML, style and XML items on every Load,
        /// including reloads from CheckForUpdate.
        /// </summary>
        private readonly bool _loadFullContent;
        /// <summary>
        /// UTC write time of the file as of the last Load, or DateTime.MinValue when the file was
        /// missing then.
        /// </summary>
        private DateTime _fileWriteTime;

        public Customization(XDocument xmlDocument, Uri customizationFilePath, bool loadFullContent)
        {
            CustomizationFilePath = customizationFilePath;
            _loadFullContent = loadFullContent;
            Load(xmlDocument);
        }

        /// <summary>
        /// Reads the file again when it was written since it was loaded, so a customization saved
        /// by another request shows at once.
        /// </summary>
        public void CheckForUpdate()
        {
            // If the file is missing, nothing happens and the current items stay. A write time
            // that differs in either direction from the recorded one triggers a reload.
            if (File.Exists(CustomizationFilePath.LocalPath) && File.GetLastWriteTimeUtc(CustomizationFilePath.LocalPath) != _fileWriteTime)
            {
                Load(XDocument.Load(CustomizationFilePath.LocalPath));
            }
        }

        private void Load(XDocument xmlDocument)
        {
            string directory = Path.GetDirectoryName(CustomizationFilePath.LocalPath);
            _fileWriteTime = File.Exists(CustomizationFilePath.LocalPath) ? File.GetLastWriteTimeUtc(CustomizationFilePath.LocalPath) : DateTime.MinValue;
            Name = (string)xmlDocument.Root.Attribute("Name");
            // Only the exact string "true" sets read-only. A missing attribute, "True" or "1" all
            // give false.
            IsReadOnly = (string)xmlDocument.Root.Attribute("IsReadOnly") == "true";
            // A new list replaces the old one, so a reload also drops items that were removed from
            // the file.
            CustomItems = new List<ICustomizable>();
            // Group element names are not checked. Every child of every group is dispatched by its
            // own name, and elements with any other name are skipped silently.
            foreach (XElement el in xmlDocument.Root.Elements().SelectMany(group => group.Elements()))
            {
                switch (el.Name.LocalName)
                {
                    case "LabelString": CustomItems.Add(new CustomLabel(el)); break;
                    case "Setting": CustomItems.Add(new CustomSetting(el)); break;
                    // Image and the three content kinds receive the customization's folder. Only
                    // HTML items also receive the customization Name.
                    case "Image": CustomItems.Add(new CustomImage(el, directory)); break;
                    case "File": CustomItems.Add(new CustomFile(el)); break;
                    case "HTMLContent": CustomItems.Add(new CustomHTML(el, directory, _loadFullContent, Name)); break;
                    case "StyleSheetContent": CustomItems.Add(new CustomStyle(el, directory, _loadFullContent)); break;
                    case "XMLContent": CustomItems.Add(new CustomXML(el, directory, _loadFullContent)); break;
                }
            }
            // The repository is read from disk, not from the XML, and only its top-level files are
            // listed. Without the folder the list is empty, not null.
            string repository = directory + @"\Resources\Repository";
            RepositoryFiles = Directory.Exists(repository)
                ? Directory.GetFiles(repository).Select(f => new RepositoryFile() { FilePath = f, FileName = Path.GetFileName(f) }).ToList()
                : new List<RepositoryFile>();
        }

        public XDocument GenerateXML()
        {
            // RepositoryFiles are not written here; they exist only as files in the folder.
            return new XDocument(new XElement("Customization",
                new XAttribute("Name", Name),
                new XAttribute("IsReadOnly", IsReadOnly ? "true" : "false"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomLabel>(), "Labels"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomSetting>(), "Settings"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomImage>(), "Images"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomFile>(), "Files"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomHTML>(), "HTMLContents"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomStyle>(), "StyleSheets"),
                XMLHelper.BuildXMLFromObject(CustomItems.OfType<CustomXML>(), "XMLContents")));
        }
    }
}
