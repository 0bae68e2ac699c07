/*
 * Page that, on first load only, sets Session["jginfo_main"] and offers an export of device rows
 * built from the ylsbinfo_sql key. The stored value comes from the query string, from the
 * session's ssjg, or is blanked, depending on how the page was reached and on the user type.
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
using System.Data.Sql;
using System.Data.SqlClient;
namespace DRAVIDEX.npage
{
    public class ylsbList_s : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.QueryString["_jgdm"] != null)//点二级画面进入
                {
                    if (Session["usertype"].ToString()!="")
                    {
                        // User type "3" ignores the _jgdm in the URL and uses the session's own
                        // ssjg instead; any other non-empty type takes _jgdm as given.
                        if (Session["usertype"].ToString()!="3")//不是机构
                        {
                            Session["jginfo_main"] = Request.QueryString["_jgdm"].ToString();//还原主画面查询条件
                        }
                        else
                        {
                            Session["jginfo_main"] = Session["ssjg"].ToString();//还原主画面查询条件
                        }
                    }
                    else
                    {
                        Session["jginfo_main"]="";//还原主画面查询条件
                    }

                }
                else
                {
                    // Without _jgdm, jginfo_main is set from ssjg only when ssjg exists; otherwise
                    // its earlier value is kept.
                    if (Session["ssjg"] != null)
                    {
                        Session["jginfo_main"] = Session["ssjg"].ToString();//还原主画面查询条件
                    }
                }
               
            }
            
        }

        protected void expButton_Click(object sender, EventArgs e)
        {
            DataTable dt = DRAVIDEX.unit.dataExp.getTable_sb("ylsbinfo_sql");
            DRAVIDEX.unit.toExecl.EcportExcel(dt, "放射诊疗设备明细表");
        }

    }
}
