/*
 * On first load, picks the value to store in the jginfo_main session entry. It uses the _jgdm
 * query value when the session usertype is set and is not "3", the session ssjg value when
 * usertype is "3", and the fixed string "3.1415926-7" when _jgdm is absent or usertype is missing
 * or empty. Postbacks leave the entry unchanged.
 */
using System;

namespace DRAVIDEX.npage
{
    public class sbinfo_main : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected void Page_Load(object sender, EventArgs e)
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
                        }else
                        {
                            // For this user type the query value is ignored; ssjg must be in
                            // session, or ToString throws.
                            Session["jginfo_main"] = Session["ssjg"].ToString();
                        }
                    }
                    else
                    {
                        Session["jginfo_main"] = "3.1415926-7";
                    }

                    
                }
                else
                {
                    Session["jginfo_main"] = "3.1415926-7";
                }
            }
        }
    }
}
