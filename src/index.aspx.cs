/*
 * On a first request, writes each posted form field as an HTML-encoded "name:value" line; a
 * postback redirects to login.aspx instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX
{
    public class index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                String[] sKey = Request.Form.AllKeys;
                
                for (int i = 0; i < sKey.Length; i++)//利用for循环进行数组遍历
                {
                    // Both name and value are HTML-encoded before being written.
                    Response.Write("Form: " + HttpUtility.HtmlEncode(sKey[i]) + ":" + HttpUtility.HtmlEncode(Request.Form.Get(i).ToString()) + "<br>");
                }
            }
            else
            {
                Response.Redirect("login.aspx");
            }

        }
    }
}
