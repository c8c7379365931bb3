/*
 * Renders the HTML of one CustomHTML item from the current customization, chosen by CustomHTMLID.
 * The markup is looked up once, has its repository root replaced, and is cached in ViewState so
 * later reads and postbacks reuse it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base.Customization;
using WebStation.Customization;

namespace WebStation.Customization.Controls
{
    [DefaultProperty("CustomHTMLControl"),
    ToolboxData("<{0}:CustomHTMLControl runat=server></{0}:CustomHTMLControl>")]
    public class CustomHTMLControl : WebControl
    {
        [Category("Misc")]
        [Description("The ID the CustomHTMLControl (ICustomizable Object).")]
        public int CustomHTMLID { get; set; }

        public string HTMLContent
        {
            get
            {
                try
                {
                    // Single throws when no item or more than one item has this ID. The catch then
                    // returns an empty string and caches nothing, so the next read tries the
                    // lookup again.
                    if (ViewState["HTMLContent"] == null)
                    {
                        CustomHTML html = CustomizationSingleton.CurrentCustomization
                                                .CustomItems.OfType<CustomHTML>().Where(r => r.ID == CustomHTMLID).Single();

                        ViewState.Add("HTMLContent", Util.ReplaceRepositoryRoot(html));
                    }
                }
                catch
                {
                    return string.Empty;
                }
                return (string)ViewState["HTMLContent"];
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The custom markup is written ahead of whatever WebControl.Render emits for the
            // control itself.
            writer.Write(HTMLContent);
            base.Render(writer);
        }
    }
}
