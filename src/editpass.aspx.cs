/*
 * Sets Session["menuactive"] to "10900" on every load, postbacks included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX
{
    public class editpass : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["menuactive"] = "10900";
        }
    }
}
