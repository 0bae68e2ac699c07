/*
 * Page whose export button loads a table through dataExp.getTable_jg under the key yljginfo_sql
 * and hands it to the Excel exporter with a fixed name; loading the page does nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DRAVIDEX.npage
{
    public class yljgList_q_ts : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void expButton_Click(object sender, EventArgs e)
        {

            DataTable dt = DRAVIDEX.unit.dataExp.getTable_jg("yljginfo_sql");
            DRAVIDEX.unit.toExecl.EcportExcel(dt, "医疗机构明细表");
        }
    }
}
