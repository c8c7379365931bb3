using System;
using System.Web.UI;
using System.Configuration;

namespace WebStation
{
  #region Generic Utility

  public class Util
  {
      /// <summary>
      /// A function to determine whether to have a 
      ///  customization path
      /// </summary>
      public static string GetCustomizationVirtualURL()
      {
          // The configured URL is returned only when it is set and customization is enabled;
          // otherwise the fallback "~/../" is returned.
          if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UserCustomizationURL"])
              && Customization.CustomizationSingleton.CustomizationIsEnabled)
          {
              return ConfigurationManager.AppSettings["UserCustomizationURL"].ToString();
          }
          else
              return "~/../"; 
      }
      public static string GetDefaultCustomizationFolder
      {
          get
          {
              return System.Web.HttpContext.Current.Server
                  .MapPath(ResolveUrl(
                              "~/Customization/"));
          }
      }
      static public string GetUserCustomizationDirectoryPath
      {
          get
          {
              string userCustomizationDirectoryPath = ConfigurationManager.AppSettings["UserCustomizationDirectoryPath"];
              // Throws if the setting is missing or empty: indexing the last character needs at
              // least one character.
              if (userCustomizationDirectoryPath[userCustomizationDirectoryPath.Length - 1].ToString() != "\\")
              {
                  // The verbatim string appends two backslashes, so a path like "C:\Custom"
                  // becomes "C:\Custom\\".
                  userCustomizationDirectoryPath += @"\\";
              }
              return userCustomizationDirectoryPath;
          }
      }

      public static string ResolveUrl(string originalUrl)
      {
          // *** Absolute path - just return
          if (System.Web.HttpContext.Current != null)
          {
              if (originalUrl == null)
                  return null;

              // Any URL containing "://" is treated as absolute and returned unchanged.
              if (originalUrl.IndexOf("://") != -1)
                  return originalUrl;

              // *** Fix up image path for ~ root app dir directory
              if (originalUrl.StartsWith("~"))
              {

                  string newUrl = "";
                  // "//" in the part after "~" is collapsed here; the join with ApplicationPath is
                  // collapsed again below, so an ApplicationPath of "/" with "~/a" gives "/a".
                  if (System.Web.HttpContext.Current != null)
                      newUrl = System.Web.HttpContext.Current.Request.ApplicationPath +
                             originalUrl.Substring(1).Replace("//", "/");
                  else
                      throw new ArgumentException("Invalid URL: Relative URL not allowed.");

                  // *** Just to be sure fix up any double slashes
                  return newUrl.Replace("//", "/");
              }
              return originalUrl;
          }
          else
          {
              throw new Exception("This method can only be called within a valid httpcontext.");
          }
      }
      /// <summary>
      /// This function replaces the Repository path
      /// Place holder with an actual directory where we expect to find the Resources.
      /// Input String: %REPOSITORY%pdrealm.gif
      /// Result: /Customization/Default/Resources/Repository/pdrealm.gif
      /// </summary>
      internal static string ReplaceRepositoryRoot(Pelreria.Data.Provider.Base.Customization.CustomHTML customHTML)
      {
          // Lines are joined with "\n", so a token split across two lines is not replaced.
          string customContent = string.Join("\n", customHTML.FileContent);
          // Use this if we are hosted of a sub-path
          string host = "/";
          const string repositoryReplaceToken = "%REPOSITORY%";
          const string resourcesToken = "Resources";
          const string repositoryToken = "Repository";

           
          string repositoryPath = host + ConfigurationSettings.AppSettings["UserCustomizationVirtualDirectoryName"] +
                                  "/" + Customization.CustomizationSingleton.CurrentCustomization.Name +
                                  "/" + resourcesToken +
                                  "/" + repositoryToken + "/";
          customContent = customContent.Replace(repositoryReplaceToken, repositoryPath);
          return customContent;
      }

      internal static System.Web.UI.Control CreateHeaderImage()
      {
          var img = new WebStation.Customization.Controls.CustomImageControl();
          img.ID = "HeaderImage";
          // The image is bound to a map named "Header_Map", so the page must contain a map with
          // that name.
          img.Attributes.Add("usemap", "#Header_Map");
          return img;
      }
  }
  #endregion

}
