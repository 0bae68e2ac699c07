/*
 * Stores "10800" as the session's active menu code on every load, postbacks included.
 */
namespace DRAVIDEX.zd
{
    public class zd_zlxmer : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Session["menuactive"] = "10800";
        }
    }
}
