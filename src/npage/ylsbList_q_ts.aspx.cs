/*
 * On first load, decides what value Session["jginfo_main"] holds for this list, and its button
 * exports rows to Excel. A _jgdm query value is used only when the session has a usertype other
 * than "3"; type "3" users get their own ssjg session value, and a session without a usertype gets
 * an empty string. Without _jgdm, ssjg is copied when present; otherwise any earlier jginfo_main
 * value is left as it was. Postbacks skip all of this, so the choice made on first load persists.
 */
namespace DRAVIDEX.npage
{
    public class ylsbList_q_ts : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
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
                            // Type "3" users need ssjg in the session, since ToString on a missing
                            // value throws NullReferenceException.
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
                    if (Session["ssjg"] != null)
                    {
                        Session["jginfo_main"] = Session["ssjg"].ToString();
                    }

                }
            }
        }

        //Excel
        protected void expButton_Click(object sender, System.EventArgs e)
        {
            // The rows come from DRAVIDEX.unit.dataExp under the name "ylsbinfo_sql" and go to
            // toExecl together with a title string.
            System.Data.DataTable dataTable = DRAVIDEX.unit.dataExp.getTable_sb("ylsbinfo_sql");
            DRAVIDEX.unit.toExecl.EcportExcel(dataTable, "医疗设备明细表");
        }
    }
}
