/*
 * Master page code-behind that writes the header element's HTML from Menu on a page's first
 * request and skips this on postbacks. When the session holds a non-empty userno, the menu is
 * built from the session's userno, username and menuactive values. Otherwise Menu.setMenuNull
 * supplies it. Both paths pass the relative prefix "../".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX
{
    public class Page : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlGenericControl header;
        protected ContentPlaceHolder ContentPlaceHolder1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if ((Session["userno"] == null) || (Session["userno"].ToString() == ""))
                {
                    setMenuNull();
                }
                else
                {
                    //登录处理
                    setMenu(Session["userno"].ToString(), Session["username"].ToString(), Session["menuactive"].ToString());
                }

            }
        }

        public void setMenu(string userno,string username,string menuactive)
        {
            header.InnerHtml=Menu.setMenu(userno, username, menuactive,"../");         
        }

        public void setMenuNull()
        {
            header.InnerHtml = Menu.setMenuNull("../");
        }
    }
}
