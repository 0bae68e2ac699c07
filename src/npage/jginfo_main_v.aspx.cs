/*
 * Sets Session["jginfo_main"] on the first load of the page, from the _jgdm query value or from
 * Session["ssjg"] depending on Session["usertype"]; postbacks leave it unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX.npage
{
    public class jginfo_main_v : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack) {
                if (Request.QueryString["_jgdm"] != null)
                {
                    if (Session["usertype"] != null && Session["usertype"].ToString() != "")
                    {
                        // For usertype "3", ssjg is used even when _jgdm names another value, so
                        // Session["ssjg"] must be set or ToString throws.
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
                    // With no _jgdm and no ssjg, the existing session value is kept.
                    if (Session["ssjg"] != null) Session["jginfo_main"] = Session["ssjg"].ToString();
                }
            }
        }
    }
}
