/*
 * Code-behind for the holidays page, which checks the user's access and hands the user's settings
 * to a Silverlight client. OnPreInit adjusts the master page before controls initialise: it chains
 * a resize handler, sets the title and sets the header image. Page_Load reads the session user and
 * redirects users who lack the View right. On the first load it fills the hidden init-params
 * element by calling InitializeEventParams, which appends each name=value pair through
 * AddSilverlightParameters. Any text that the client posts back in the SilverlightError field is
 * raised as an exception.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using Pelreria.Data.Provider;
using System.Threading;
using WebStation.WCFHandlers;
using Pelreria.Data.Provider.WCF;
using System.Web.UI.HtmlControls;
using Resources;
using WebStation.Customization.Controls;
using Pelreria.Util.Context;
using Enum.Extensions;
using Pelreria.Util.Security;


namespace WebStation.Holidays
{
    public class Holidays : BasePage
    {
        protected ScriptManager ScriptManager1;
        protected HtmlInputHidden SilverlightError;
        protected HtmlGenericControl SilverLightInitParams;

        /// <summary>
        /// Assigned from Session in Page_Load, so InitializeEventParams must only run after that
        /// assignment.
        /// </summary>
        private UserContext uc;

        //Silverlight parameters
        private void InitializeEventParams()
        {
            // The web key goes through Encryptor.EncryptData before it is written into the page
            // markup.
            this.AddSilverlightParameters("CurrentWebKey", Encryptor.EncryptData(uc.LoginStruct.WebKey));
            this.AddSilverlightParameters("CurrentCulture", Thread.CurrentThread.CurrentCulture.ToString());
            this.AddSilverlightParameters("CurrentUICulture", Thread.CurrentThread.CurrentUICulture.ToString());
            this.AddSilverlightParameters("FIRSTLANGUAGELABEL", uc.FIRSTLANGUAGELABEL);
            this.AddSilverlightParameters("SECONDLANGUAGELABEL", uc.SECONDLANGUAGELABEL);
            // Casting to byte sends the client the numeric flag value of the right rather than the
            // enum's name.
            this.AddSilverlightParameters("HOLIDAYRIGHT", ((byte)uc.HolidayRight).ToString());
            this.AddSilverlightParameters("MaxNameChar", uc.MaxNameChar.ToString());
            return;
        }

        protected override void OnPreInit(EventArgs e)
        {
            HtmlGenericControl htmlBody = Master.FindControl("masterBody") as HtmlGenericControl;
            // Appends to any existing onresize script instead of replacing it, so handlers that
            // the master page already set keep running.
            htmlBody.Attributes.Add("onresize", htmlBody.Attributes["onresize"] + "ResizeSilverlight();");

            AdminPage = false;
            this.Page.Title = AppResource.applicationName;
            Label lblTitleZone = Master.FindControl("lblTitleZone") as Label;
            if (lblTitleZone != null)
            {
                lblTitleZone.Text = AppResource.HolidaysSectionName;
            }
            CustomImageControl headerImage = Master.FindControl("HeaderImage") as CustomImageControl;
            if (headerImage != null)
            {
                headerImage.ImageKeyID = 10;
            }
            base.OnPreInit(e);
        }


        /// <summary>
        /// Builds the string containing silverlight initialisations parameters 
        /// </summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="paramValue">Parameter value</param>
        private void AddSilverlightParameters(string paramName, string paramValue)
        {
            // A comma goes in only once a pair exists. For example, "A=1" plus B and 2 gives
            // "A=1,B=2". This assumes the element's value attribute is present, because Length is
            // read on it.
            if (SilverLightInitParams.Attributes["value"].Length > 0)
                SilverLightInitParams.Attributes["value"] += ",";
            SilverLightInitParams.Attributes["value"] += String.Format("{0}={1}", paramName, paramValue);
            return;
        }

        #region Standard Events

        protected void Page_Load(object sender, EventArgs e)
        {
            AdminPage = false;

            this.CheckLoginStatus();

            uc = (UserContext)Session["CurrentUser"];

            if (CheckLoginState(uc))
            {
                // Validate if the user has the access rights to the page.
                if (!uc.HolidayRight.Has(AccessExtendedRights.View))
                {
                    Session["AlertNoAccess"] = true;
                    // With the default endResponse behaviour, Redirect ends the request, so the
                    // parameters below are not built for a user who is denied access.
                    Response.Redirect(ConfigurationManager.AppSettings["WelcomePath"]);
                }

                // Parameters are added only on the first request, so each name=value pair is
                // appended once rather than on every postback.
                if (!this.Page.IsPostBack)
                {
                    InitializeEventParams();
                }
            }
            
            // Error validations
            if (SilverlightError.Value.Length > 0)
                throw new Exception(SilverlightError.Value);

            return;
        }
        #endregion
    }
}
