using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using Pelreria.Data.Provider.Base.Customization;
using System.Resources;
using System.Web;
using System.Web.Security;
using WebStation.Customization;

namespace WebStation.Customization.Controls
{
    /// <summary>
    /// Control for the customization module.
    /// This control allows to load a style (css) from the customization
    /// </summary>
    [DefaultProperty("CustomStyleControl"),
    ToolboxData("<{0}:CustomStyleControl runat=server></{0}:CustomStyleControl>")]
    public class CustomStyleControl : WebControl
    {
        [
       Category("Misc"),
       Description("The ID the CustomStyleControl (ICustomizable Object).")]
        public Int32 CustomStyleID { get; set; }

        /// <summary>
        /// gets the styles
        /// </summary>
        public String StyleContent
        {
            get
            {
                if (ViewState["StyleContent"] == null)
                {
                    // Single() throws unless exactly one CustomStyle has this ID, and it requires
                    // the current customization to be available.
                    string[] FileContents = CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomStyle>().Where(i => i.ID == CustomStyleID).Single().FileContent;
                    // The lines are joined with "\n", so the style text is built once and then
                    // kept in view state for later reads and postbacks.
                    ViewState.Add("StyleContent", String.Join("\n", FileContents));
                }
                return (String)ViewState["StyleContent"];
            }
        }



        /// <summary>
        /// Get's the style online / virtual path
        /// </summary>
        public String VirtualPath
        {
            get
            {
                if (ViewState["VirtualPath"] == null)
                {
                    String CustomBaseDir = String.Empty;
                    // An enabled customization is served from the configured virtual directory.
                    // Otherwise the "Customization" folder under the application is used, with
                    // every "/" removed from the application path, so "/web" gives
                    // "web/Customization".
                    if (CustomizationSingleton.CustomizationIsEnabled)
                    {
                        CustomBaseDir = System.Configuration.ConfigurationSettings.AppSettings["UserCustomizationVirtualDirectoryName"];
                    }
                    else //Not Customized
                    {
                        CustomBaseDir = this.Context.Request.ApplicationPath.Replace("/", String.Empty) + "/" + "Customization";
                    }

                    String URL = CustomizationManager.GetVirtualPath(CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomStyle>().Where(i => i.ID == CustomStyleID).Single(), CustomizationSingleton.CurrentCustomization, CustomBaseDir, Util.GetCustomizationVirtualURL()); //The webstation UC virtual url
                    // Cached in view state, so a later change to the customization is not seen by
                    // this control instance.
                    ViewState.Add("VirtualPath", URL);
                }
                return (String)ViewState["VirtualPath"];
            }
        }


        /// <summary>
        /// Render this control to the output parameter specified.
        /// </summary>
        /// <param name="writer"> The HTML writer to write out to </param>
        protected override void Render(HtmlTextWriter writer)
        {
            // The style text is written unencoded, so the customized CSS is inserted as is before
            // the control's own markup.
            writer.Write("<STYLE type='text/css'>");
            writer.Write(StyleContent);
            writer.Write("</STYLE>");

            base.Render(writer);
        }


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

        }

    }
}
