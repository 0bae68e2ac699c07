/*
 * Records a scan of a device record. On the first load with a non-empty rid, it stores rid in
 * session and loads the matching ylsbinfo device. If that device exists with a non-empty _rid, it
 * inserts a ylsberwmseach row holding the device id, region, institution code and the current
 * time.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
using System.Web.UI.WebControls.WebParts;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace DRAVIDEX.wx
{
    public partial class checkinfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {

                if (Request.QueryString["rid"] != null && Request.QueryString["rid"].ToString() != "")
                {
                    string rid = Request.QueryString["rid"].ToString();
                    // The rid is stored in session before the lookup, so it is kept even when no
                    // device matches.
                    Session["weixin_rid"] = rid;

                    ylsbinfo_BLL myinfo_bll = new ylsbinfo_BLL();
                    ylsbinfo mymodel= myinfo_bll.GetModel(rid);

                   
                    if (mymodel!=null)
                    {
                        if (!mymodel._rid.Equals("") )
                        {
                            ylsberwmseach_BLL rwm_bll = new ylsberwmseach_BLL();
                            ylsberwmseach rwm = new ylsberwmseach();

                            // The new row id is the first 12 hex digits of a fresh GUID with its
                            // hyphens removed, converted to upper case.
                            rwm._rid = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                            rwm._optdate = System.DateTime.Now;
                            rwm._sbrid = mymodel._rid;
                            rwm._ssdq = mymodel._ssdq;
                            // The device's yljg value is copied into _jgdm.
                            rwm._jgdm = mymodel._yljg;

                            rwm_bll.Insert(rwm);

                        }
                    }
                    
                }
                

            }
        }

    }
}
