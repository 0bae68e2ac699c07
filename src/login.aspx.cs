/*
 * Prepares the login page on first load. It either hides the error box and blanks the user session
 * keys, or shows the message that mainpage left in loginerr and then clears it so the message
 * appears only once.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX
{
    public partial class login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                    if (Session["loginerr"] == null || Session["loginerr"].ToString() == "")
                    {
                        errinfo.Attributes.Add("style", "display:none");
                        Session["userno"] = "";
                        Session["username"] = "";
                        Session["loginerr"] = "";
                        Session["usertype"] = "";
                        Session["usermenu"] = "";
                    }
                    else
                    {
                        // The message is inserted as raw HTML inside paragraph tags.
                        errinfotxt.InnerHtml = "<p> " + Session["loginerr"].ToString() + "<p>";
                        // Clearing the message means a refresh returns to the clean state above.
                        Session["loginerr"] = "";
                    }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
        }
    }
}
