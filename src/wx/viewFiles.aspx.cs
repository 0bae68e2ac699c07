/*
 * On the first request, stores the tpath query value in ViewState along with a "T" or "F" flag set
 * from the path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace DRAVIDEX.wx
{
    public class viewFiles : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
             {
                 // tpath is required, since a missing parameter makes ToString throw; a path such
                 // as "a/erwm/b.png" gives "T", any path without "/erwm/" gives "F".
                 string tpath = Request.QueryString["tpath"].ToString();
                 if (tpath.IndexOf("/erwm/") >= 0)
                 {
                     ViewState["erwm"] = "T";
                 }
                 else
                 {
                     ViewState["erwm"] = "F";
                 }
                 ViewState["tpath"] = tpath;
             }
        }
    }
}
