/*
 * Resolves one customization file into a public URL and a server-side path. The file is found
 * either by its ID among the current customization's custom items or by its name among the
 * repository files. Each value is computed on first read by a private getter that calls
 * CustomizationManager with the current customization, then cached in ViewState. The public
 * read-only properties forward to those getters. CustomFileKeyID, when set, wins over
 * CustomFileName, so a page sets one of them before reading FileURL or FileLocalPath.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using Pelreria.Data.Provider.Base.Customization;
using Util = WebStation.Util;

namespace WebStation.Customization.Controls
{
    /// <summary>
    /// Control for the customization module.
    /// This control gives the URL and the local path of a file from the customization
    /// </summary>
    [DefaultProperty("CustomFileName"),
    ToolboxData("<{0}:CustomFileControl runat=server></{0}:CustomFileControl>"),
    Themeable(true)]
    public class CustomFileControl : WebControl
    {
        [Category("Misc"), Description("The Name of the file (ex. doc.pdf)")]
        public String CustomFileName { get; set; }

        [Category("Misc"), Description("The URL of the file (ex. doc.pdf)")]
        public String FileURL { get { return FileURLViewstated; } }

        [Category("Misc"), Description("The  local path on the server of the file (ex.c:\\temp\\doc.pdf)")]
        public String FileLocalPath { get { return FileLocalPathViewstated; } }

        [Category("Misc"),
        Description("The ID the CustomFile (ICustomizable Object).")]
        public Int32? CustomFileKeyID { get; set; }


        /// <summary>
        /// Get's the file online / virtual path
        /// </summary>
        private String FileURLViewstated
        {
            get
            {
                // Stored under this key after the first read, so later reads, including after a
                // postback while view state is kept, return the cached URL even if the ID or name
                // has since changed.
                if (ViewState["FileURLViewStated"] == null)
                {
                    String URL = String.Empty;
                    String CustomBaseDir = String.Empty;
                    if (CustomizationSingleton.CustomizationIsEnabled)
                    {
                        CustomBaseDir = System.Configuration.ConfigurationSettings.AppSettings["UserCustomizationVirtualDirectoryName"];
                    }
                    else //Not Customized
                    {
                        // Without customization the base directory is the application path with
                        // every slash removed, so "/WebStation" gives "WebStation/Customization".
                        CustomBaseDir = this.Context.Request.ApplicationPath.Replace("/", String.Empty) + "/" + "Customization";
                    }
                    if (this.CustomFileKeyID != null)
                    {
                        // Single throws InvalidOperationException when no custom file or more than
                        // one has this ID, so the ID must exist in the current customization.
                        URL = CustomizationManager.GetVirtualPath(CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomFile>().Where(i => i.ID == CustomFileKeyID).Single(), CustomizationSingleton.CurrentCustomization, CustomBaseDir, Util.GetCustomizationVirtualURL()); //The webstation UC virtual url
                    }
                    else
                    {
                        // The name found equals CustomFileName, so this lookup only requires that
                        // exactly one repository file has that name; otherwise Single throws.
                        URL = CustomizationManager.GetVirtualPathFromRepository(
                            CustomizationSingleton.CurrentCustomization.RepositoryFiles.Where(i => i.FileName == CustomFileName).Single().FileName,
                            CustomizationSingleton.CurrentCustomization, CustomBaseDir, Util.GetCustomizationVirtualURL());
                    }
                    ViewState.Add("FileURLViewStated", URL);
                }
                return (String)ViewState["FileURLViewStated"];
            }
        }

        /// <summary>
        /// get's the file's local path on the server
        /// </summary>
        private String FileLocalPathViewstated
        {
            get
            {
                // Cached under its own key, separate from the URL; the local path needs no base
                // directory, only the item or file name and the current customization.
                if (ViewState["FileLocalPathViewstated"] == null)
                {
                    String result = String.Empty;
                    if (this.CustomFileKeyID != null)
                    {
                        result = CustomizationManager.GetLocalPath(CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomFile>().Where(i => i.ID == CustomFileKeyID).Single(), CustomizationSingleton.CurrentCustomization);
                    }
                    else
                    {
                        result = CustomizationManager.GetLocalPathFromRepository(
                            CustomizationSingleton.CurrentCustomization.RepositoryFiles.Where(i => i.FileName == CustomFileName).Single().FileName,
                            CustomizationSingleton.CurrentCustomization);
                    }
                    ViewState.Add("FileLocalPathViewstated", result);
                }
                return (String)ViewState["FileLocalPathViewstated"];
            }
        }

        /// <summary>
        /// Render this control to the output parameter specified.
        /// </summary>
        /// <param name="writer"> The HTML writer to write out to </param>
        protected override void Render(HtmlTextWriter writer)
        {
            // The file's URL and path reach the page through the properties, not through
            // rendering.
            base.Render(writer);
        }
    }
}
