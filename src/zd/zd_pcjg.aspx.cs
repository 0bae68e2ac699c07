/*
 * On every load, stores "10800" as the session menuactive value, which Site.Master passes to
 * Menu.setMenu.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX.zd
{
    public class zd_pcjg : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["menuactive"] = "10800";
        }
    }
}
