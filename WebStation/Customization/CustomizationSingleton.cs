/*
 * Loads the customization configuration and then the customization itself, lazily, and keeps both
 * in static fields shared by every request. Each field is guarded by its own lock.
 * CurrentCustomization reads CurrentCustomizationConfig to build its XML path, so the config lock
 * is taken while the customization lock is held. CustomizationIsEnabled decides whether both come
 * from the default folder or the user customization directory. Flush clears both cached objects,
 * so the next access reloads them from disk.
 */
using System;
using System.Configuration;
using System.Web;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base.Customization;

namespace WebStation.Customization
{
    public sealed class CustomizationSingleton
    {
        #region Singletons

        private static Pelreria.Data.Provider.Base.Customization.Customization _CurrentCustomization = null;
        private static readonly object _CurrentCustomizationPadlock = new object();

        private static CustomizationConfig _CurrentCustomizationConfig = null;
        private static readonly object _CurrentCustomizationConfigPadlock = new object();

        private CustomizationSingleton()
        {
        }

        /// <summary>
        /// The two locks are taken one after the other and never held together here. A reader may
        /// see the config cleared before the customization is cleared.
        /// </summary>
        internal static void Flush()
        {
            lock (_CurrentCustomizationConfigPadlock)
            {
                _CurrentCustomizationConfig = null;
            }
            lock (_CurrentCustomizationPadlock)
            {
                _CurrentCustomization = null;
            }
        }
        /// <summary>
        /// Stays null until the first read of CustomizationIsEnabled and is then kept for the life
        /// of the process. Flush does not reset it, and no lock guards it.
        /// </summary>
        private static bool? _ISMAC = null;

        public static bool CustomizationIsEnabled
        {
            get
            {
                if (_ISMAC == null)
                {
                    SmartDllConnections _SmartDllConnections = new SmartDllConnections();
                    Pelreria.Data.Provider.Base.ReturnSendData res = ExceptionHelper.HandleResultException(_SmartDllConnections.IsMAC());
                    // Reads the ISMAC column of the first row of the first table. Only the text
                    // "YES", in any letter case, counts as true.
                    if (res.dataSet.Tables[0].Rows[0]["ISMAC"].ToString().ToUpper() == "YES")
                        _ISMAC = true;
                    else                       
                        _ISMAC = false;
                }

                // Customization is enabled only when the UserCustomizationEnabled setting is
                // "true" in any case and ISMAC is true. The database query still runs once even
                // when the setting is off.
                if (System.Configuration.ConfigurationManager.AppSettings["UserCustomizationEnabled"].ToLower() != "true" ||
                    !(_ISMAC.Value))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Set to false whenever the config is reloaded, and set to true once CurrentCustomization
        /// has loaded its file.
        /// </summary>
        public static bool CustomizationIsLoaded
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the CurrentCustomization.
        /// </summary>
        public static Pelreria.Data.Provider.Base.Customization.Customization CurrentCustomization
        {
            get
            {
                lock (_CurrentCustomizationPadlock)
                {
                    // The path is the folder, then the name, a backslash, the name again and
                    // ".xml". For example, a customization named Blue gives FolderBlue\Blue.xml.
                    // The default folder is used when customization is disabled and the user
                    // directory when it is enabled.
                    if (_CurrentCustomization == null)
                    {
                        string customizationFilePath = string.Empty;

                        if (!CustomizationIsEnabled)
                            customizationFilePath = BasePage.GetDefaultCustomizationFolder + CurrentCustomizationConfig.CurrentCustomizationName
                                + "\\" + CurrentCustomizationConfig.CurrentCustomizationName + ".xml";
                        else
                            customizationFilePath = BasePage.GetUserCustomizationDirectoryPath + CurrentCustomizationConfig.CurrentCustomizationName
                                + "\\" + CurrentCustomizationConfig.CurrentCustomizationName + ".xml";

                        CustomizationManager customizationManager =
                            new CustomizationManager();

                        _CurrentCustomization =
                          customizationManager.LoadCustomizationFromFile(customizationFilePath, true);

                        CustomizationIsLoaded = true;
                    }

                    // CheckForUpdate runs on every access, not only after the first load, and runs
                    // while the lock is held.
                    _CurrentCustomization.CheckForUpdate();
                    return _CurrentCustomization;
                }
            }
        }

        /// <summary>
        /// Returns the CurrentCustomizationConfig.
        /// </summary>
        public static CustomizationConfig CurrentCustomizationConfig
        {
            get
            {
                lock (_CurrentCustomizationConfigPadlock)
                {
                    if (_CurrentCustomizationConfig == null)
                    {
                        CustomizationIsLoaded = false;
                        string defaultCustomizationPath = BasePage.GetDefaultCustomizationFolder;
                        string defaultCustomizationFile = string.Empty;
                        string customizationPath = string.Empty;
                        string customizationFile = string.Empty;

                        // When disabled, the config file is "CustomizationConfig" in the default
                        // folder. When enabled, it comes from the user directory, with its name
                        // taken from the UserCustomizationConfigFileName setting. The default
                        // folder is passed to the loader in both cases.
                        if (CustomizationIsEnabled == false)
                        {
                            customizationPath = defaultCustomizationPath;
                            customizationFile = "CustomizationConfig";
                        }
                        else
                        {
                            customizationPath = BasePage.GetUserCustomizationDirectoryPath;
                            customizationFile = System.Configuration.ConfigurationSettings
                                                    .AppSettings["UserCustomizationConfigFileName"];
                        }
                        CustomizationManager customizationManager =
                          new CustomizationManager();

                        _CurrentCustomizationConfig =
                          customizationManager.LoadCustomizationConfigurationFromFile(
                              customizationPath,
                              defaultCustomizationPath,
                              customizationFile);
                    }
                    return _CurrentCustomizationConfig;
                }
            }
        }

        #endregion

    }
}
