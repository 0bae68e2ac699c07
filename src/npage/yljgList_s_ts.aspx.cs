/*
 * The button loads a table from dataExp.getTable_jg using the key yljginfo_sql and passes it to
 * toExecl.EcportExcel with a title.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DRAVIDEX.unit;

namespace DRAVIDEX.npage
{
    public partial class yljgList_s_ts : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void expButton_Click(object sender, EventArgs e)
        {
            DataTable dt = dataExp.getTable_jg("yljginfo_sql");
            toExecl.EcportExcel(dt,"医疗机构明细表");
        }
    }
}
