/*
 * Master page that, on first load, sends sessions without a userno to the login page and otherwise
 * renders the header menu. The active menu code comes from the menuactive query value, or "00000"
 * when absent. It is saved to the session before setMenu writes Menu.setMenu's HTML into the
 * header element. Links are built with the "../" prefix for both the login redirect and the menu.
 */
namespace DRAVIDEX
{
    public class NYwPage : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlGenericControl header;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (this.Session["userno"] == null || this.Session["userno"].ToString() == "")
                {
                    this.Response.Redirect("../login.aspx");
                }
                else
                {
                    if (this.Request.QueryString["menuactive"] != null)
                    {
                        this.Session["menuactive"] = this.Request.QueryString["menuactive"].ToString();
                    }
                    else
                    {
                        this.Session["menuactive"] = "00000";
                    }
                    // username must also be in the session, or ToString throws
                    // NullReferenceException here.
                    setMenu(this.Session["userno"].ToString(), this.Session["username"].ToString(), this.Session["menuactive"].ToString());
                }
            }

        }

        public void setMenu(string userno, string username, string menuactive)
        {
            header.InnerHtml = Menu.setMenu(userno, username, menuactive, "../");
        }

        /// <summary>
        /// Fills the header from Menu.setMenuNull instead, without any user or active-menu
        /// arguments.
        /// </summary>
        public void setMenuNull()
        {
            header.InnerHtml = Menu.setMenuNull("../");
        }
    }
}
