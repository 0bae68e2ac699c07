/*
 * Only the export button does any work: it builds a table through unit.dataExp.getTable_jg,
 * passing a session key name, and hands that table with a title to the Excel export helper.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace DRAVIDEX.npage
{
    public class yljgList_s : System.Web.UI.Page
    {
        protected HtmlForm SearchForm;
        protected Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void expButton_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = unit.dataExp.getTable_jg("yljginfo_sql");

            unit.toExecl.EcportExcel(dt, "放射诊疗机构明细表");
        }
    
    }
}
