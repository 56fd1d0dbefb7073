/*
 * Validates a login against forms-authentication credentials and, on success, sets an encrypted
 * ticket cookie holding query-string-style user data, then redirects to the timesheet page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;

public partial class ExecutiveLogin : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        String name = txtUserName.Text;
        if (FormsAuthentication.Authenticate(name, txtPassword.Text))
        {
            // The name is URL-encoded, but the app setting keyed by the user name is appended as
            // given.
            String userData = "ExecutiveUserName=" + HttpUtility.UrlEncode(name) + "&" + ConfigurationManager.AppSettings[name];
            Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, name, DateTime.Now, DateTime.Now.Add(FormsAuthentication.Timeout), false, userData))));
            Response.Redirect("TimeSheet.aspx");
        }
        else
        {
            lblMessage.Text = "Wrong user name or password.";
        }
    }
}
