/*
 * A read-only ASP.NET label that displays a string for the current UI culture. The strings come
 * from the CustomLabel in the current customization whose ID matches CustomLabelID. They are
 * cached in ViewState on first read, and Text chooses one entry by culture, with fallbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using Pelreria.Data.Provider.Base;
using Pelreria.Data.Provider.Base.Customization;

namespace WebStation.Customization.Controls
{
    [DefaultProperty("CustomLabelControl")]
    [ToolboxData("<{0}:CustomLabelControl runat=server></{0}:CustomLabelControl>")]
    public class CustomLabelControl : Label
    {

        /// <summary>
        /// Set this before Text is first read, because LabelValue looks the item up by this ID and
        /// Single throws if no item, or more than one, matches.
        /// </summary>
        [Category("Misc")]
        [Description("The ID the CustomLabelControl (ICustomizable Object).")]
        public int CustomLabelID { get; set; }

        /// <summary>
        /// Returns the label's text. Cannot be set, read only
        /// </summary>
        public override string Text
        {
            get
            {
               return GetLocalizedString(LabelValue);
            }
            set
            {
                // Any assignment throws, including one from markup.
                throw new Exception("The CustomLabelControl text cannot be updated because it is readonly");
            }
        }

        private string GetLocalizedString(Dictionary<string, Localized> LabelValue)
        {
            // Entries are tried in this order: the exact culture name (for example "fr-CA"), then
            // the first key containing the two-letter language ("fr" matches "fr-FR"), then
            // "en-CA", then the dictionary's first entry. An empty dictionary makes First throw.
            string cultureToDisplay = Thread.CurrentThread.CurrentUICulture.ToString();

            if (LabelValue.ContainsKey(cultureToDisplay))
            {
                return LabelValue[cultureToDisplay].LongText;
            }

            foreach (var label in LabelValue)
            {
                if (label.Key.Contains(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName))
                {
                    cultureToDisplay = label.Key;
                    break;
                }
            }

            if (LabelValue.ContainsKey(cultureToDisplay))
            {
                return LabelValue[cultureToDisplay].LongText;
            }
            if (LabelValue.ContainsKey("en-CA"))
            {
                return LabelValue["en-CA"].LongText;
            }
            return LabelValue.First().Value.LongText;
        }


        private CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Retrieves the text associated with the custom label
        /// </summary>
        private Dictionary<string, Localized> LabelValue
        {
            get
            {
                if (ViewState["LabelValue"] == null)
                {
                    Dictionary<string, Localized> label
                    = CustomizationSingleton.CurrentCustomization.CustomItems
                    .OfType<CustomLabel>()
                    .Where(i => i.ID == CustomLabelID)
                    .Single()
                    .Text;

                    // Once stored, ViewState carries the dictionary across postbacks, so later
                    // changes to the customization are not seen by this control.
                    ViewState.Add("LabelValue", label);
                }

                return (Dictionary<string, Localized>)ViewState["LabelValue"];
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

    }
}
