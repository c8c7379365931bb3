using System;
using System.Configuration;
using System.Web.UI.WebControls;
using Pelreria.Util.Context;

namespace WebStation
{
    /// <summary>
    /// The login page: logs the operator on through UserContext, keeps the context in the session
    /// ("CurrentUser", as BasePage reads it) and goes to the welcome page; otherwise shows the reply.
    /// </summary>
    public class Login : System.Web.UI.Page
    {
        protected TextBox txtUserName;
        protected TextBox txtPassword;
        protected Label lblError;

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            UserContext uc = new UserContext();
            string detail = uc.LogOn(txtUserName.Text, txtPassword.Text);
            if (uc.isLoged)
            {
                Session["CurrentUser"] = uc;
                Response.Redirect(ConfigurationManager.AppSettings["WelcomePath"]);
            }
            lblError.Text = Server.HtmlEncode(detail);
        }
    }
}
