/*
 * On the first, non-postback load, copies the twindows, tpurl and tpview query-string values into
 * view state so the page can still read them on later postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.npage
{
    public partial class uploadfiles : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block, so the values stored on the first load stay in view
            // state.
            if (!this.IsPostBack)
            {
                this.ViewState["twindows"] = Convert.ToString(Request.QueryString["twindows"]);
                this.ViewState["tpurl"] = Convert.ToString(Request.QueryString["tpurl"]);
                this.ViewState["tpview"] = Convert.ToString(Request.QueryString["tpview"]);
            }
            
        }

    }
}
