using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.WebControls.WebParts;
using Pelreria.Data.Provider.Base.Customization;


namespace WebStation.Customization.Controls
{
    /// <summary>
    /// This Control is meant to be placed on the Control in replacement for setting the Value to something hardcoded. 
    /// This Control must be given the ID of the setting and it looks up the matching setting
    /// in the current customization. This control cannot be edited
    /// </summary>
    [DefaultProperty("CustomSettingControl"), ToolboxData("<{0}:CustomSettingControl runat=server></{0}:CustomSettingControl>")]

    public class CustomSettingControl : HiddenField
    {

        #region Public Properties

        /// <summary>
        /// Must be set before Value or SettingType is first read, since the lookup matches on this
        /// number.
        /// </summary>
        [Description("The ID the CustomSettingControl (ICustomizable Object).")]
        [Category("Misc")]
        public int CustomSettingID
        {
            get;
            set;
        }

        /// <summary>
        /// Override only to throw an exception if the setting is trie to be modified in the UI.
        /// </summary>
        public override string Value
        {
            get
            {
                return SettingValue;
            }
            set
            {
                // Every assignment throws, including one made by postback data loading, so the
                // control's value comes only from the current customization.
                throw new Exception ("The CustomSettingControlValue cannot be updated because it is readonly");
            }
        }

        /// <summary>
        /// Gets the Setting Value the control was set to
        /// </summary>
        private string SettingValue
        {
            get
            {
                if (ViewState["SettingValue"] == null)
                {
                    // The lookup runs only while ViewState holds no value, so the setting is
                    // cached for the page and kept across postbacks. Single throws when no
                    // CustomSetting, or more than one, has this ID, and the cast through
                    // ICustomizable is what exposes the ID.
                    ViewState.Add("SettingValue", CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomSetting>().Where(i => i.ID == this.CustomSettingID).Single().SettingValue);
                }
                return (string)ViewState["SettingValue"];
            }
        }

        /// <summary>
        /// Gets the Setting Type the control was set to
        /// </summary>
        public string SettingType
        {
            get
            {
                if (ViewState["SettingType"] == null)
                {
                    // The type is cached under its own key, so reading SettingType alone never
                    // loads the value.
                    ViewState.Add("SettingType", CustomizationSingleton.CurrentCustomization.CustomItems.OfType<CustomSetting>().Where(i => i.ID == this.CustomSettingID).Single().SettingType);
                }
                return (string)ViewState["SettingType"];
            }
        }

        #endregion

        #region Protected Methods
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
        #endregion

    }
}
