/*
 * Page whose load does nothing. Its export button gets a table from dataExp.getTable_jg with the
 * key "yljginfo_sql" and passes it to toExecl.EcportExcel along with a fixed title.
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

    public class yljgList_view : System.Web.UI.Page
    {
        protected HtmlForm SearchForm;
        protected Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void expButton_Click(object sender, EventArgs e)
        {
            DataTable dt = dataExp.getTable_jg("yljginfo_sql");
            toExecl.EcportExcel(dt, "医疗机构明细表");
        }
    }
}
