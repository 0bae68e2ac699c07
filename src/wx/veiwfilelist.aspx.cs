/*
 * Copies the rid and bg query-string values into ViewState on the first request, so they remain
 * available on postbacks, when the query string is not read again.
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
    public class veiwfilelist : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
             {
                 ViewState["rid"] = Convert.ToString(Request.QueryString["rid"]);
                 ViewState["bg"] = Convert.ToString(Request.QueryString["bg"]);
             }
        }
    }
}
