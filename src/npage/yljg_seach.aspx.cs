/*
 * On every load, including postbacks, sets ViewState jginfo_main: the session's ssjg value when
 * usertype is "3", and empty for any other usertype or when usertype is missing. The export button
 * passes dataExp.getTable_jg("yljginfo_sql") to toExecl.EcportExcel with a fixed title.
 */
namespace DRAVIDEX.npage
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using DRAVIDEX.unit;

    public class yljg_seach : System.Web.UI.Page
    {
        protected HtmlForm SearchForm;
        protected Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            if ((Session["usertype"] != null) && (Session["usertype"].ToString() != ""))
            {
                if (Session["usertype"].ToString() != "3")
                {
                    this.ViewState["jginfo_main"] = "";
                }
                else
                {
                    // usertype "3" requires ssjg in the session; if ssjg is null, ToString throws.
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
            DataTable dt = dataExp.getTable_jg("yljginfo_sql");
            toExecl.EcportExcel(dt, "放射诊疗机构明细表");
        }
    }
}
