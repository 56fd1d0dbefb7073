/*
 * On a page's first request, copies the signed-in user's details from the forms authentication
 * ticket into hidden fields on the master page, or redirects anonymous visitors to the login page.
 * It also copies date and work item values posted by another page into this page's hidden fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Timesheet : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (HttpContext.Current.User.Identity.IsAuthenticated)
            {
                // The cast requires forms authentication, and any other identity type throws
                // InvalidCastException.
                FormsIdentity id = (FormsIdentity)User.Identity;
                FormsAuthenticationTicket ticket = id.Ticket;

                String userData = ticket.UserData;
                URLMessage urlmsg = new URLMessage(userData);

                // The master page must declare these controls, or FindControl returns null and the
                // assignments below throw.
                HiddenField executive_id = (HiddenField)Page.Master.FindControl("hdfExecutive_id");
                HiddenField TokenRights = (HiddenField)Page.Master.FindControl("TokenRights");
                HiddenField AppMode = (HiddenField)Page.Master.FindControl("hdfAppMode");
                HiddenField UserName = (HiddenField)Page.Master.FindControl("hdfUserName");

                // A missing key yields an empty string.
                UserName.Value = urlmsg.GetParam("ExecutiveUserName", "");
                executive_id.Value = urlmsg.GetParam("ExecutiveUserID", "");
                TokenRights.Value = urlmsg.GetParam("TokenRights", "");
                AppMode.Value = urlmsg.GetParam("AppMode", "");
            }
            else
            {
                // Passing false lets the rest of this method run before the redirect is sent.
                HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
            }

            // Non-empty values here come from a form posted by another page, since postbacks skip
            // this block.
            if (!string.IsNullOrEmpty(Request.Form["hdftxtDate"]))
            {
                hdftxtDate.Value = Request.Form["hdftxtDate"];
            }
            if (!string.IsNullOrEmpty(Request.Form["hdfWorkItemID"]))
            {
                hdfWorkItemID.Value = Request.Form["hdfWorkItemID"];
            }
        }
    }
}
