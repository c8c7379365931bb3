/*
 * Loads, creates, saves and resets customizations on disk, and builds the local and virtual paths
 * of their resources. LoadCustomizationConfigurationFromFile reads the configuration XML from the
 * user folder. On first use it instead writes a new configuration naming a fresh customization,
 * and builds that customization by copying the default one. SaveCustomizationToFile writes a
 * customization's XML to a target path and copies its Resources tree when the target differs from
 * where it was loaded. It then writes each file-backed content item under Resources\HTML, CSS or
 * XML, in a folder named by the item ID. Most public operations wrap failures in
 * CustomizationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Pelreria.Data.Provider.Base.Customization
{
    public class CustomizationManager
    {
        private string SchemasServerPath { get; set; }

        public CustomizationManager()
        {
            this.SchemasServerPath = SchemasServerPath;
        }

        /// <summary>
        /// Built by plain concatenation, with no separator between customizationURL and the
        /// directory name. customizationURL must therefore end with one. Example: "base/" and
        /// "Users" with customization "C1" and file "a.png" give
        /// "base/Users/C1/Resources/Repository/a.png".
        /// </summary>
        public static string GetVirtualPathFromRepository(string fileName, Customization currentCustomization, string UserCustomizationVirtualDirectoryName, string customizationURL)
        {
            return customizationURL + UserCustomizationVirtualDirectoryName + "/" + currentCustomization.Name.ToString() + "/Resources/Repository/" + fileName;
        }

        /// <summary>
        /// Same scheme under Resources/Files, plus one folder per file ID. This matches the disk
        /// layout that GetLocalPath returns for the same item.
        /// </summary>
        public static string GetVirtualPath(CustomFile customFile, Customization customization, string UserCustomizationVirtualDirectoryName, string customizationURL)
        {
            return customizationURL + UserCustomizationVirtualDirectoryName + "/" + customization.Name.ToString() + "/Resources/Files/" + customFile.ID.ToString() + "/" + customFile.FileName;
        }

        /// <summary>
        /// Points under Resources/CSS/&lt;ID&gt;/, the same folder SaveCustomizationToFile writes
        /// style content to.
        /// </summary>
        public static string GetVirtualPath(CustomStyle customStyle, Customization customization, string UserCustomizationVirtualDirectoryName, string customizationURL)
        {
            return customizationURL + UserCustomizationVirtualDirectoryName + "/" + customization.Name.ToString() + "/Resources/CSS/" + customStyle.ID.ToString() + "/" + customStyle.FileName;
        }

        public CustomizationConfig LoadCustomizationConfigurationFromFile(
            string UserCustomizationDirectory,
            string DefaultCustomizationDirectory,
            string CustomizationConfigFileName)
        {
            try
            {
                // A missing trailing backslash is added as the verbatim string @"\\", which is two
                // characters. An empty directory string makes the index -1 and throws, and the
                // catch below wraps that.
                if (UserCustomizationDirectory[UserCustomizationDirectory.Length - 1].ToString() != @"\")
                    UserCustomizationDirectory = UserCustomizationDirectory + @"\\";
                if (DefaultCustomizationDirectory[DefaultCustomizationDirectory.Length - 1].ToString() != @"\")
                    DefaultCustomizationDirectory = DefaultCustomizationDirectory + @"\\";

                // Load the root component path                
                Uri userCustomizationDirectoryUri = new Uri(UserCustomizationDirectory, UriKind.Absolute);
                // Load config file or create default
                CustomizationConfig customizationConfig = null;
                // The existence of this file alone decides first use. The path is the directory
                // text as given (OriginalString), followed by the config name and ".xml".
                if (System.IO.File.Exists(userCustomizationDirectoryUri.OriginalString + CustomizationConfigFileName + ".xml") == false)
                {
                    customizationConfig = new CustomizationConfig();
                    // Local time, formatted with the current culture.
                    customizationConfig.LastModificationDate = DateTime.Now.ToString();
                    customizationConfig.Version = "1.0";
                    customizationConfig.Encoding = System.Text.Encoding.UTF8.ToString();
                    // Create default customization name
                    string newCustomizationName = Util.GetNewUserCustomizationName();
                    customizationConfig.CurrentCustomizationName = newCustomizationName;
                    customizationConfig.CustomizationList = new List<string>();
                    customizationConfig.CustomizationList.Add(newCustomizationName);
                    // The config is saved before the customization it names is created. If
                    // creation below throws, the saved config already lists a customization with
                    // no file.
                    customizationConfig.GenerateXML().Save(userCustomizationDirectoryUri.OriginalString + CustomizationConfigFileName + ".xml");

                    // Generate default customization
                    this.CreateCustomizationFromDefault(UserCustomizationDirectory, DefaultCustomizationDirectory, newCustomizationName);
                }
                else
                {
                    // An existing config is returned as read; the customization it names is
                    // neither checked nor created.
                    XDocument customizationConfigXML = XDocument.Load(userCustomizationDirectoryUri.OriginalString + CustomizationConfigFileName + ".xml");
                    customizationConfig = new CustomizationConfig(customizationConfigXML);
                }
                return customizationConfig;
            }
            catch (Exception e)
            {
                throw new CustomizationException("An error has occured in the LoadCustomizationConfigurationFromFilemethod.", e);
            }
        }

        /// <summary>
        /// Loads DefaultCustomization\DefaultCustomization.xml without full content and saves it as
        /// &lt;name&gt;\&lt;name&gt;.xml in the user directory. Because that target differs from
        /// the default's own path, the save also copies the default's Resources folder. Both
        /// directory arguments must end with a separator.
        /// </summary>
        private void CreateCustomizationFromDefault(string UserCustomizationDirectory, string DefaultCustomizationDirectory, string newCustomizationName)
        {
            Customization defaultCustomization = this.LoadCustomizationFromFile(
                            DefaultCustomizationDirectory + "DefaultCustomization\\DefaultCustomization.xml",
                            false);
            // Cleared before saving, so the new customization file is written with IsReadOnly
            // false and can later be saved over itself.
            defaultCustomization.IsReadOnly = false;
            this.SaveCustomizationToFile(
                defaultCustomization,
                UserCustomizationDirectory +
                newCustomizationName + "\\" +
                newCustomizationName + ".xml",
                newCustomizationName);
        }


        public Customization LoadCustomizationFromFile(string CustomizationFilePath, Boolean loadFullContent)
        {
            try
            {
                // Load the root component path
                // The path must be absolute; the resulting Uri is handed to the Customization so
                // later saves can compare against it and locate its resources.
                Uri customizationFileUri = new Uri(CustomizationFilePath, System.UriKind.Absolute);
                // The file is loaded through its absolute URI. A relative path, a missing file or
                // malformed XML all surface as CustomizationException.
                XDocument customizationXML = XDocument.Load(customizationFileUri.AbsoluteUri);
                return new Customization(customizationXML, customizationFileUri, loadFullContent);
            }
            catch (Exception e)
            {
                throw new CustomizationException("An error has occured in the Customization Load File method.", e);
            }
        }

        public void ResetCustomizationToDefault(
            CustomizationConfig currentCustomizationConfig,
            string UserCustomizationPath,
            string DefaultCustomizationDirectory,
            string CustomizationConfigFileName)
        {
            // The old customization is neither removed from the list nor deleted from disk. A new
            // name is added and made current, the config is saved, and then the new customization
            // is built from the default. Nothing here is wrapped, so I/O errors from the config
            // save propagate unchanged, and UserCustomizationPath must end with a separator.
            string newCustomizationName = Util.GetNewUserCustomizationName();
            currentCustomizationConfig.CurrentCustomizationName = newCustomizationName;
            currentCustomizationConfig.CustomizationList.Add(newCustomizationName);
            this.SaveCustomizationConfigToFile(currentCustomizationConfig, UserCustomizationPath, CustomizationConfigFileName);
            this.CreateCustomizationFromDefault(UserCustomizationPath, DefaultCustomizationDirectory, newCustomizationName);
        }

        private void SaveCustomizationConfigToFile(
            CustomizationConfig currentCustomizationConfig,
            string UserCustomizationPath,
            string CustomizationConfigFileName)
        {
            currentCustomizationConfig.LastModificationDate = DateTime.Now.ToString();
            // Create temp xml file
            XDocument tempCustomizationConfigXML = currentCustomizationConfig.GenerateXML();
            // Save the xml file to the new path
            tempCustomizationConfigXML.Save(UserCustomizationPath + CustomizationConfigFileName + ".xml");
        }

        public void SaveCustomizationToFile(Customization customizationToSave, string SaveAbsolutePath, string customizationName)
        {
            try
            {
                // Creation of the uri
                Uri NewCustomizationPath = new Uri(SaveAbsolutePath, UriKind.Absolute);
                // Check if the new path is different
                bool isDifferentPath = (NewCustomizationPath.AbsoluteUri != customizationToSave.CustomizationFilePath.AbsoluteUri);
                // Check if the customization is in read only and the destination path is the same
                if (isDifferentPath == false && customizationToSave.IsReadOnly == true)
                {
                    throw new CustomizationException("Customization is Read Only");
                }
                // Update Customization name;
                customizationToSave.Name = customizationName;
                // Create temp xml file
                XDocument tempCustomizationXML = customizationToSave.GenerateXML();
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(NewCustomizationPath.OriginalString));
                // Save the xml file to the new path
                tempCustomizationXML.Save(NewCustomizationPath.OriginalString);
                // We have a different path                
                if (isDifferentPath == true)
                {
                    // Copy all files to same directory
                    CopyFolder(System.IO.Path.GetDirectoryName(customizationToSave.CustomizationFilePath.OriginalString) + @"\Resources",
                                System.IO.Path.GetDirectoryName(NewCustomizationPath.OriginalString) + @"\Resources");
                }

                // Save CustomizationItems Content
                // We must save all the "Savetofilecontent" (CustomHTML, CustomStyle, CustomXML)
                List<ISaveToFileContent> saveToFileItemList = customizationToSave.CustomItems.OfType<ISaveToFileContent>().ToList();
                String pathResources_HTML = System.IO.Path.GetDirectoryName(NewCustomizationPath.OriginalString) + @"\Resources\HTML\";
                String pathResources_CSS = System.IO.Path.GetDirectoryName(NewCustomizationPath.OriginalString) + @"\Resources\CSS\";
                String pathResources_XML = System.IO.Path.GetDirectoryName(NewCustomizationPath.OriginalString) + @"\Resources\XML\";

                foreach (ISaveToFileContent saveToFileItem in saveToFileItemList)
                {
                    // Only exact CustomHTML, CustomStyle and CustomXML types get a path, because
                    // the checks compare GetType. Any other ISaveToFileContent keeps the empty
                    // path, which makes the next call throw.
                    string savePath = string.Empty;

                    if (saveToFileItem.GetType() == typeof(CustomHTML))
                    {
                        savePath = pathResources_HTML + ((ICustomizable)saveToFileItem).ID.ToString() + "\\" + saveToFileItem.FileName;
                    }
                    else if (saveToFileItem.GetType() == typeof(CustomStyle))
                    {
                        savePath = pathResources_CSS + ((ICustomizable)saveToFileItem).ID.ToString() + "\\" + saveToFileItem.FileName;
                    }
                    else if (saveToFileItem.GetType() == typeof(CustomXML))
                    {
                        savePath = pathResources_XML + ((ICustomizable)saveToFileItem).ID.ToString() + "\\" + saveToFileItem.FileName;
                    }
                    // The target file must already exist, for example copied above or already in
                    // place, because reading its attributes throws on a missing path.
                    MakeFileWritable(savePath);
                    // Creation of the content if the file content is null (it mean we did not edit the content)
                    if (saveToFileItem.FileContent == null)
                        saveToFileItem.FileContent = saveToFileItem.GetContent(System.IO.Path.GetDirectoryName(customizationToSave.CustomizationFilePath.LocalPath));

                    // Save the file content in the destination path                      
                    System.IO.File.WriteAllLines(savePath, saveToFileItem.FileContent);
                }
            }
            catch (Exception e)
            {
                throw new CustomizationException("An error has occured in the SaveCustomizationToFile method.", e);
            }
        }

        public static string GetLocalPath(CustomFile customFile, Customization customization)
        {
            // The disk counterpart of GetVirtualPath, built from the folder of the customization
            // file's OriginalString using backslashes.
            return System.IO.Path.GetDirectoryName(customization.CustomizationFilePath.OriginalString) + "\\Resources\\Files\\" + customFile.ID.ToString() + "\\" + customFile.FileName;
        }

        public static string GetLocalPath(CustomStyle customStyle, Customization customization)
        {
            return System.IO.Path.GetDirectoryName(customization.CustomizationFilePath.OriginalString) + "\\Resources\\CSS\\" + customStyle.ID.ToString() + "\\" + customStyle.FileName;
        }

        public static string GetLocalPathFromRepository(string fileName, Customization customization)
        {
            return System.IO.Path.GetDirectoryName(customization.CustomizationFilePath.OriginalString) + "\\Resources\\Repository\\" + fileName;
        }

        /// <summary>
        /// Recursively copies every file and subfolder. File.Copy is called without overwrite, so
        /// any file already present at the destination raises IOException, and a missing source
        /// folder throws.
        /// </summary>
        public static void CopyFolder(string sourceFolder, string destFolder)
        {
            if (!System.IO.Directory.Exists(destFolder))
                System.IO.Directory.CreateDirectory(destFolder);
            string[] files = System.IO.Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = System.IO.Path.GetFileName(file);
                string dest = System.IO.Path.Combine(destFolder, name);
                System.IO.File.Copy(file, dest);
            }
            string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = System.IO.Path.GetFileName(folder);
                string dest = System.IO.Path.Combine(destFolder, name);
                CopyFolder(folder, dest);
            }
        }

        private static void MakeFileWritable(string destFolder)
        {
            // Called with a file path. Setting Normal clears every attribute of the file, not only
            // ReadOnly.
            if ((System.IO.File.GetAttributes(destFolder) &
                   System.IO.FileAttributes.ReadOnly) ==
                   System.IO.FileAttributes.ReadOnly)
            {
                System.IO.File.SetAttributes(destFolder, System.IO.FileAttributes.Normal);
            }
        }
    }
}
