/*
 * Sets the session's active menu code to "10800" on every load, postbacks included.
 */
namespace DRAVIDEX.zd
{
    public class zd_ssdq : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Session["menuactive"] = "10800";
        }
    }
}
