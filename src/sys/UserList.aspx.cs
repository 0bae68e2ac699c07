/*
 * Page that marks menu 10900 as active on load. On export, it reads the user rows matching the
 * query condition stored in Session["userinfo_sql"], rebuilds them as a five-column table with
 * readable labels, and hands that table to the Excel exporter. Region and institution codes in
 * each row are looked up in two other tables to show their names.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.sys
{
    public class UserList : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            //sys/UserList.aspx
            Session["menuactive"] = "10900";
        }

        protected void expButton_Click(object sender, EventArgs e)
        {
            DRAVIDEX.ashx.BLL.userinfo_BLL userinfoBLL = new DRAVIDEX.ashx.BLL.userinfo_BLL();
            


            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("用户号", typeof(string));
            dt1.Columns.Add("用户名", typeof(string));
            dt1.Columns.Add("所属辖区", typeof(string));
            dt1.Columns.Add("所在机构", typeof(string));
            dt1.Columns.Add("操作员类型", typeof(string));
            string Sql = Session["userinfo_sql"].ToString();
            userinfoBLL.GetModelList(ref dt, Sql);
            // Indexed by the numeric usertype: 0 gives the first label and 3 the last, so a row
            // with usertype "2" shows the third label.
            string[] userTypeArry = new string[]{"超级管理员","市级管理员","区级管理员","机构管理员"};
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                dr["用户号"] = dt.Rows[i]["userno"].ToString();
                dr["用户名"] = dt.Rows[i]["username"].ToString();
                dr["操作员类型"] = userTypeArry[(Convert.ToInt16(dt.Rows[i]["usertype"].ToString()))];

                // An empty ssdq code skips the lookup and shows "-"; the same rule applies to ssjg
                // below.
                if (dt.Rows[i]["ssdq"].ToString() != "")
                {
                    DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_bll = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                    // The code is quoted inside a literal with each apostrophe doubled, so a'b
                    // becomes 'a''b'. The name from the first matching row is used.
                    dr["所属辖区"] = zd_bll.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                }
                else
                {
                    dr["所属辖区"] = "-";
                }
                if (dt.Rows[i]["ssjg"].ToString() != "")
                {
                    DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfoBLL = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                    dr["所在机构"] = yljginfoBLL.GetModelList("jgdm = '" + dt.Rows[i]["ssjg"].ToString().Replace("'", "''") + "'")[0]._jgmc.ToString();
                }
                else
                {
                    dr["所在机构"] = "-";
                }

                dt1.Rows.Add(dr);
            }


            DRAVIDEX.unit.toExecl.EcportExcel(dt1, "用户列表");

        }


    }
}
