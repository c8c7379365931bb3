/*
 * An image control that works out its URL at render time from the current customization. It looks
 * up a CustomImage by numeric key when one is set, and otherwise a repository file by name. The
 * resolved URL is kept in ViewState, so postbacks reuse it instead of querying the customization
 * again. If resolution throws, the control renders with whatever ImageUrl it already had.
 * Suggested width and height are looked up by key and cached the same way.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Pelreria.Data.Provider.Base.Customization;
using System.Configuration;

namespace WebStation.Customization.Controls
{
    [DefaultProperty("CustomImageName")]
    [ToolboxData("<{0}:CustomImageControl runat=server></{0}:CustomImageControl>")]
    [Themeable(true)]
    public class CustomImageControl : System.Web.UI.WebControls.Image 
    {
        /// <summary>
        /// Matched exactly against repository file names, and only consulted when ImageKeyID has no
        /// value.
        /// </summary>
        [Description("The Name of the file (ex. image.jpg)"), Category("Misc")]
        public string ImageFileName{ get; set;}

        /// <summary>
        /// Takes precedence over ImageFileName; exactly one CustomImage must carry this ID, or
        /// Single throws.
        /// </summary>
        [Category("Misc"), 
        Description("The ID the CustomImage (ICustomizable Object).")]
        public Nullable<int> ImageKeyID { get; set; }

        private string DefaultWidth
        {
            get
            {
                // Only null triggers the lookup, so a stored empty string stays cached and is
                // never recomputed.
                if (ViewState["ImageWidth"] == null)
                {
                    string value = string.Empty;
                    if (ImageKeyID.HasValue)
                    {
                        // No handler surrounds this query, so a missing or duplicated ID surfaces
                        // as an exception from the getter.
                        value = (from i in CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomImage>()
                               where i.ID == ImageKeyID.Value
                               select i).Single().SuggestedResolution.Width;
                    }
                    else
                    {
                        value = string.Empty ;        
                    }
                    ViewState.Add("ImageWidth", value);
                }

                return ViewState["ImageWidth"] as string;
            }
        }

        private string DefaultHeight
        {
            get
            {
                // Cached under its own key, separate from the width entry.
                if (ViewState["DefaultHeight"] == null)
                {
                    string value = string.Empty;
                    if (ImageKeyID.HasValue)
                    {
                        value = (from i in CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomImage>()
                               where i.ID == ImageKeyID.Value
                               select i).Single().SuggestedResolution.Height;
                    }
                    else
                    {
                        value = string.Empty;
                    }
                    ViewState.Add("DefaultHeight", value);
                }

                return ViewState["DefaultHeight"] as string;
            }
        }
        private string ImageURLViewstated
        {
            get
            {
                try
                {
                    // ViewState carries the value across postbacks, so the customization is
                    // queried at most once per page lifetime on success.
                    if (ViewState["ImageURLViewStated"] == null)
                    {
                        string value = string.Empty;
                        string customizationFolder = string.Empty;

                        if (CustomizationSingleton.CustomizationIsEnabled)
                        {
                            customizationFolder = ConfigurationSettings.AppSettings["UserCustomizationVirtualDirectoryName"];
                        }
                        else
                        {
                            // Every slash is stripped from the application path, so "/WebStation"
                            // becomes "WebStation/Customization".
                            customizationFolder = this.Context.Request.ApplicationPath.Replace("/", string.Empty) + "/Customization";
                        }

                        if (ImageKeyID.HasValue)
                        {
                            value = CustomizationManager.GetVirtualPathFromRepository((from i in CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomImage>()
                                                                                       where i.ID == ImageKeyID.Value
                                                                                       select i).Single().FileName, CustomizationSingleton.CurrentCustomization, customizationFolder, Util.GetCustomizationVirtualURL());
                        }
                        else
                        {
                            value = CustomizationManager.GetVirtualPathFromRepository((from i in CustomizationSingleton.CurrentCustomization.RepositoryFiles
                                                                                       where i.FileName == ImageFileName
                                                                                       select i).Single().FileName, CustomizationSingleton.CurrentCustomization, customizationFolder, Util.GetCustomizationVirtualURL()) as string;
                        }
                        ViewState.Add("ImageURLViewStated", value);
                    
                }
                }
                catch
                {
                    // Any failure returns an empty string without storing anything, so the next
                    // access tries the lookup again.
                    return string.Empty;
                }

                return ViewState["ImageURLViewStated"] as string;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The second read hits the ViewState entry. An empty result leaves ImageUrl as set in
            // markup or code.
            if (ImageURLViewstated.Length > 0)
            {
                this.ImageUrl = ImageURLViewstated;
            }
            base.Render(writer);
        }
    }
}
