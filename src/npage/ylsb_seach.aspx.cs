/*
 * Chooses Session["jginfo_main"] on first load from the query string or the session, and exports a
 * table built by unit.dataExp.getTable_sb, given a session key name, to Excel.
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
    public class ylsb_seach : System.Web.UI.Page
    {
        protected HtmlForm SearchForm;
        protected Button expButton;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // With _jgdm present, a non-empty usertype other than "3" takes the query value,
                // usertype "3" takes Session["ssjg"] instead, and a missing or empty usertype sets
                // "".
                if (Request.QueryString["_jgdm"] != null)
                {
                    if (Session["usertype"] != null && Session["usertype"].ToString() != "")
                    {
                        if (Session["usertype"].ToString() != "3")
                        {
                            Session["jginfo_main"] = Request.QueryString["_jgdm"].ToString();
                        }
                        else
                        {
                            Session["jginfo_main"] = Session["ssjg"].ToString();
                        }
                    }
                    else
                    {
                        Session["jginfo_main"] = "";
                    }

                }
                else
                {
                    // Without _jgdm, Session["ssjg"] is copied when present; otherwise jginfo_main
                    // keeps its earlier value.
                    if (Session["ssjg"] != null)
                    {
                        Session["jginfo_main"] = Session["ssjg"].ToString();
                    }
                }

            }
        }
        protected void expButton_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = unit.dataExp.getTable_sb("ylsbinfo_sql");

            unit.toExecl.EcportExcel(dt, "放射诊疗设备明细表");
        }
    }
}
