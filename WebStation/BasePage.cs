using System;
using System.Configuration;
using Pelreria.Util.Context;

namespace WebStation
{
    /// <summary>
    /// Base of the site's pages: the operator's login checks and the customization folders.
    /// The logged-in operator's UserContext is kept in the session as "CurrentUser".
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Set by the pages; true for the pages of the administration part of the site.
        /// </summary>
        public bool AdminPage { get; set; }

        /// <summary>
        /// Sends the operator to the login page (setting LoginPath) when the session holds no
        /// logged-in operator.
        /// </summary>
        protected void CheckLoginStatus()
        {
            if (!CheckLoginState(Session["CurrentUser"] as UserContext))
            {
                Response.Redirect(ConfigurationManager.AppSettings["LoginPath"]);
            }
        }

        /// <summary>
        /// True when the context is that of an operator who has logged on.
        /// </summary>
        protected bool CheckLoginState(UserContext uc)
        {
            return uc != null && uc.isLoged;
        }

        public static string GetDefaultCustomizationFolder
        {
            get { return Util.GetDefaultCustomizationFolder; }
        }

        public static string GetUserCustomizationDirectoryPath
        {
            get { return Util.GetUserCustomizationDirectoryPath; }
        }
    }
}
