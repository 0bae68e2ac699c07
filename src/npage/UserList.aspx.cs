/*
 * Exports the user list selected by the search conditions held in session to Excel. The export
 * click reads the filter and sort strings from session and loads the matching users. It copies
 * each user into a four-column table with Chinese headers, turning the numeric usertype into a
 * role name and region and institution codes into names, then passes the table to
 * toExecl.EcportExcel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using DRAVIDEX.ashx.Model;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.unit;

namespace DRAVIDEX.npage
{
	/// <summary>
	/// UserList 的摘要说明。
	/// </summary>
	public class UserList : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm SearchForm;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		
		protected void expButton_Click(object sender, System.EventArgs e)
		{
            userinfo_BLL userBLL = new userinfo_BLL();
            DataTable userTable = new DataTable();
            DataTable dttable = new DataTable();
            dttable.Columns.Add("用户名", typeof(System.String));
            dttable.Columns.Add("所属辖区", typeof(System.String));
            dttable.Columns.Add("所在机构", typeof(System.String));
            dttable.Columns.Add("操作员类型", typeof(System.String));

            // Both session keys must already be set; a missing one makes ToString throw and the
            // export fails.
            string userinfoSql = Session["userinfo_sql"].ToString();
            string userinfoSql_sort = Session["userinfo_sql_sort"].ToString();
            userBLL.GetModelList(ref userTable, userinfoSql, userinfoSql_sort);

            // usertype values 0 to 3 index this array, e.g. 2 gives "区级管理员"; any other value
            // throws.
            string[] usertype = { "超级管理员", "市级管理员", "区级管理员", "机构管理员" };
            for (int i = 0; i < userTable.Rows.Count; i++)
            {
                DataRow fillRow = dttable.NewRow();
                fillRow["用户名"] = userTable.Rows[i]["username"].ToString();
                fillRow["操作员类型"] = usertype[Convert.ToInt16(userTable.Rows[i]["usertype"].ToString())];
                // An empty code shows "-". A code with no dictionary match makes [0] fail and
                // aborts the whole export.
                if (userTable.Rows[i]["ssdq"].ToString() != "")
                {
                    zd_ssdq_BLL ssdqBLL = new zd_ssdq_BLL();
                    fillRow["所属辖区"] = ssdqBLL.GetModelList("zdbh = '" + userTable.Rows[i]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                }
                else
                {
                    fillRow["所属辖区"] = "-";
                }

                if (userTable.Rows[i]["ssjg"].ToString() != "")
                {
                    yljginfo_BLL jgBLL = new yljginfo_BLL();
                    fillRow["所在机构"] = jgBLL.GetModelList("jgdm = '" + userTable.Rows[i]["ssjg"].ToString().Replace("'", "''") + "'")[0]._jgmc.ToString();
                }
                else
                {
                    fillRow["所在机构"] = "-";
                }
                dttable.Rows.Add(fillRow);
            }
            //调用导出函数
            DRAVIDEX.unit.toExecl.EcportExcel(dttable, "用户列表");
		}
	}
}
