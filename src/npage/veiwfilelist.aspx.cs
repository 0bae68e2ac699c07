/*
 * Copies the rid and bg query-string values into ViewState on the first request so they persist
 * across postbacks; if either value is absent, the first load throws.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace DRAVIDEX.npage
{
	/// <summary>
	/// veiwfilelist 的摘要说明。
	/// </summary>
	public class veiwfilelist : System.Web.UI.Page
	{
        protected HtmlHead Head1;
        protected HtmlForm form1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!Page.IsPostBack)
            {
                this.ViewState["rid"] = Request.QueryString["rid"].ToString();
                this.ViewState["bg"] = Request.QueryString["bg"].ToString();
            }
		}
	}
}
