/*
 * Exports the user list as an Excel download: the button reruns a query whose where and order text
 * come from session, turns each row's codes into display text, and hands the table to the export
 * helper. Page_Load does nothing.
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
    public class UserList_q : System.Web.UI.Page
    {
        protected HtmlForm SearchForm;
        protected Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void expButton_Click(object sender, EventArgs e)
        {
            DRAVIDEX.ashx.BLL.userinfo_BLL userBLL=new  ashx.BLL.userinfo_BLL();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable tdt = new System.Data.DataTable();

            tdt.Columns.Add("用户名", typeof(System.String));
            tdt.Columns.Add("所属辖区", typeof(System.String));
            tdt.Columns.Add("所在机构", typeof(System.String));
            tdt.Columns.Add("操作员类型", typeof(System.String));

            // Both session entries must exist, or ToString on null throws; they serve as filter
            // and order for the query.
            string sql = Session["userinfo_sql"].ToString();
            string sortby = Session["userinfo_sql_sort"].ToString();
            userBLL.GetModelList(ref dt, sql, sortby);


            // usertype is used as a 0-based index, so "2" picks the third label and any value
            // outside 0 to 3 throws IndexOutOfRangeException.
            string[] usertype = { "超级管理员", "市级管理员", "区级管理员", "机构管理员" };

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = tdt.NewRow();
                dr["用户名"] = dt.Rows[i]["username"].ToString();
                dr["操作员类型"] = usertype[System.Convert.ToInt16(dt.Rows[i]["usertype"].ToString())];
                if (dt.Rows[i]["ssdq"].ToString() != "")
                {
                    DRAVIDEX.ashx.BLL.zd_ssdq_BLL ssdqBLL = new ashx.BLL.zd_ssdq_BLL();
                    // The name is taken from element 0 of the lookup by code, so a matching row
                    // must exist; a new BLL is created for every user row.
                    dr["所属辖区"] = ssdqBLL.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                }
                else
                {
                    // An empty code shows "-" instead of a name.
                    dr["所属辖区"] = "-";
                }

                if (dt.Rows[i]["ssjg"].ToString() != "")
                {
                    DRAVIDEX.ashx.BLL.yljginfo_BLL yljg = new ashx.BLL.yljginfo_BLL();
                    dr["所在机构"] = yljg.GetModelList("jgdm = '" + dt.Rows[i]["ssjg"].ToString().Replace("'", "''") + "'")[0]._jgmc.ToString();
                }
                else
                {
                    dr["所在机构"] = "-";
                }



                tdt.Rows.Add(dr);
            }

            // Hands the finished table and a title to the export helper.
            unit.toExecl.EcportExcel(tdt, "用户列表");
        }
    
    }
}
