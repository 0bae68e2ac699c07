/*
 * Records in ViewState "jginfo_main" the session's ssjg value for usertype "3" sessions and an
 * empty string for all others. The export button turns the table HTML kept in session
 * "jgCountTableHtml" into an Excel download.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.unit;
using ThoughtWorks.QRCode.Codec;

namespace DRAVIDEX.npage
{
    public partial class yljg_count : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every load, postbacks included, so the ViewState value is rewritten each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["usertype"] != null && Session["usertype"].ToString() != "")
            {
                if (Session["usertype"].ToString() != "3")
                {//不是医疗机构使用者 请通过跳入进来哦。
                    // 初始化
                    this.ViewState["jginfo_main"] = "";
                }
                else
                {
                    // ssjg must be set for usertype "3" sessions, or ToString on null throws.
                    this.ViewState["jginfo_main"] = Session["ssjg"].ToString();
                }
            }
            else
            {
                this.ViewState["jginfo_main"] = "";
            }
        }

        protected void expButton_Click(object sender, EventArgs e)
        {
            string html = Convert.ToString(Session["jgCountTableHtml"]);

            // Replaces everything up to the first ">" with a bare "<table>", e.g. '<table
            // id="t">…' becomes '<table>…'; an empty session value yields just "<table>".
            string htmlStr = "<table>" + html.Substring(html.IndexOf(">") + 1);

            // Removes the grey background style from the exported markup.
            htmlStr = htmlStr.Replace("background-color:#eee;", " ");

            toExecl.HtmlEcportExcel(htmlStr, "放射诊疗机构汇总表");
        }
    }
}
