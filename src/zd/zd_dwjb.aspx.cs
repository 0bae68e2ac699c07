/*
 * Marks menu code "10800" as active in the session on every load, postbacks included.
 */
namespace DRAVIDEX.zd
{
    public class zd_dwjb : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Session["menuactive"] = "10800";
        }
    }
}
