/*
 * Master page class that declares its two content placeholders, login view and menu control as
 * fields; Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DRAVIDEX
{
    public class SiteMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder HeadContent;
        protected LoginView HeadLoginView;
        protected Menu NavigationMenu;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
