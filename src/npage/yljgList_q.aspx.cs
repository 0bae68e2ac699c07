/*
 * Exports institution records to Excel. The export button has dataExp.getTable_jg build a table
 * from the key "yljginfo_sql" and passes it to toExecl.EcportExcel under the sheet title
 * 放射诊疗机构明细表.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.OleDb;
using DRAVIDEX.unit;

namespace DRAVIDEX.npage
{
	/// <summary>
	/// yljgList_q 的摘要说明。
	/// </summary>
	public class yljgList_q : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

        protected void expButton_Click(object sender, System.EventArgs e)
        {
            DataTable resultTable = DRAVIDEX.unit.dataExp.getTable_jg("yljginfo_sql");

            //调用导出函数
            DRAVIDEX.unit.toExecl.EcportExcel(resultTable, "放射诊疗机构明细表");
        }
	}
}
