/*
 * Prepares a file viewer page on its first request. It takes the path to show from the query
 * string, notes whether that path lies under an erwm folder, and picks a box size from the bg
 * parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DRAVIDEX.npage
{
    public class viewFiles : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The tpath query parameter must be present. This block runs only on the first
                // request, and the values it stores stay in ViewState across postbacks.
                string tpath = Request.QueryString["tpath"].ToString();
                //判断是显示图片还是pdf文件
                if (tpath.IndexOf("/erwm/") >= 0)
                {
                    this.ViewState["erwm"] = "T";
                }
                else
                {
                    this.ViewState["erwm"] = "F";
                }               
                if (Request.QueryString["bg"]!=null)
                {
                    string val=Request.QueryString["bg"].ToString();
                    // Only bg values zt or fh give a box 600 wide and 800 high; any other value,
                    // or no bg at all, gives 800 wide and 600 high.
                    if (val=="zt"||val=="fh")
                    {
                        this.ViewState["bg"] = "pitch:inherit;  height:800px; width:600px;";
                    }
                    else
                    {
                        this.ViewState["bg"] ="pitch:inherit;  height:600px; width:800px;";
                    }
                }
                else
                {
                    this.ViewState["bg"] = "pitch:inherit;  height:600px; width:800px;";
                }
                this.ViewState["tpath"] = tpath;
            }
        }
    }
}
