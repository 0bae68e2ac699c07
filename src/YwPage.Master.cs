/*
 * On first load, this master page sends the browser to ../login.aspx when the userno session value
 * is missing or empty. Otherwise it writes the menu HTML from Menu.setMenu into the header
 * element, using userno, username and menuactive from session. Postbacks skip both the check and
 * the menu build. setMenuNull fills the header from Menu.setMenuNull, without any user values.
 */
using System;
using System.Web.UI.HtmlControls;

namespace DRAVIDEX
{
    public class YwPage : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected HtmlGenericControl header;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!this.Page.IsPostBack)
            {
                if (this.Session["userno"] == null || this.Session["userno"].ToString() == "")
                {
                    this.Response.Redirect("../login.aspx");
                }
                else
                {
                    // username and menuactive must also be in session here; a null entry makes
                    // ToString throw NullReferenceException.
                    setMenu(this.Session["userno"].ToString(), this.Session["username"].ToString(), this.Session["menuactive"].ToString());
                }
            }
        }
        public void setMenu(string userno,string username,string menuactive)
        {
            header.InnerHtml = Menu.setMenu(userno,username, menuactive, "../");
        }
        public void setMenuNull()
        {
            header.InnerHtml = Menu.setMenuNull("../");
        }
    }
}
