/*
 * Returns device details as plain-text JSON for the "pk" query value. A mode of "inf" or no mode
 * runs InfoData. InfoData loads the device rows into a DataTable, swaps code columns for names
 * looked up through the dictionary and institution BLL classes, and adds Red/Blue/F flags for
 * equipment and protection checks before serializing the table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
using  DRAVIDEX.ashx;
using System.Drawing.Imaging;
using DRAVIDEX.unit;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// weixin_hand 的摘要说明
    /// </summary>
    public class weixin_hand : IHttpHandler, IRequiresSessionState
    {
   
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // Any mode other than "inf" matches no case, so the response body stays empty.
            if (context.Request["mode"] != null)
            {
                string mode = context.Request["mode"].ToString();
                switch (mode)
                {
                    //设备基本信息
                    case "inf":
                        InfoData(context);
                        break;
             
                }
            }
            else
            {
                InfoData(context); 
        
            }

        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private static void InfoData(HttpContext context)
        {
            ylsbinfo_BLL bll = new ylsbinfo_BLL();
            ylsbinfo model = new ylsbinfo();
            DataTable dt = new DataTable();
            // Without pk, dt remains an empty table with no columns, and that empty table is what
            // gets serialized.
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                model = bll.GetModel(pk);
                bll.GetModel(ref dt, pk);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    zd_ssdq_BLL dq = new zd_ssdq_BLL();
                    zd_sblb_BLL sblb1 = new zd_sblb_BLL();
                    zd_sblber_BLL sblb2 = new zd_sblber_BLL();
                    yljginfo_BLL jg = new yljginfo_BLL();
                    // Any failure in a row is swallowed, such as a lookup with no match making [0]
                    // fail or a date or integer that will not parse. Fields already replaced in
                    // that row keep their names, and later fields keep their raw codes.
                    try
                    {
                        // Single quotes are doubled so a code containing an apostrophe stays
                        // inside the SQL string literal.
                        dt.Rows[i]["ssdq"] = dq.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                        dt.Rows[i]["yljg"] = jg.GetModelList("jgdm = '" + dt.Rows[i]["yljg"].ToString().Replace("'", "''") + "'")[0]._jgmc.ToString();

                        string sblbm = sblb1.GetModelList("zdbh = '" + dt.Rows[i]["sblb1"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                        string sblb = "";
                        // A first-level category named "其他" takes its second part from the
                        // free-text sblbbz column. Otherwise the second level is looked up by its
                        // code together with parent code sblb1.
                        if (sblbm.Equals("其他"))
                        {
                            sblb = dt.Rows[i]["sblbbz"].ToString();
                        }
                        else
                        {
                            sblb = sblb2.GetModelList("zdbh = '" + dt.Rows[i]["sblb2"].ToString().Replace("'", "''") + "' and sjbh='" + dt.Rows[i]["sblb1"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                        }

                        // Example: names A and B give "A--B".
                        dt.Rows[i]["sblb2"] = sblbm + "--" + sblb;

                        // sblbbz is overwritten only after being read above; it now holds the
                        // institution name for the xkzzp code.
                        dt.Rows[i]["sblbbz"] = jg.GetModelList("jgdm = '" + dt.Rows[i]["xkzzp"].ToString().Replace("'", "''") + "'")[0]._jgmc.ToString();

                        //设备检测数据
                        if ((Convert.ToDateTime(dt.Rows[i]["xcztsyrq"].ToString()) < DateTime.Now) && (Convert.ToInt32(dt.Rows[i]["ztsyhlqx"].ToString()) == 0))
                        {
                            // Reached only when xcztsyrq has passed and ztsyhlqx is 0. The flag is
                            // Red if sbjcyxrq has also passed, otherwise Blue. Example: ztsyhlqx 1
                            // gives F whatever the dates.
                            if (Convert.ToDateTime(dt.Rows[i]["sbjcyxrq"].ToString()) < DateTime.Now)
                            {
                                dt.Rows[i]["sbjc"] = "Red";
                            }
                            else
                            {
                                dt.Rows[i]["sbjc"] = "Blue";
                            }
                        }
                        else
                        {
                            dt.Rows[i]["sbjc"] = "F";
                        }

                        //防护检测
                        if ((Convert.ToDateTime(dt.Rows[i]["xcfhsyrq"].ToString()) < DateTime.Now) && (Convert.ToInt32(dt.Rows[i]["fhsyhlqx"].ToString()) == 0))
                        {
                            // Same rule for protection: xcfhsyrq, fhsyhlqx and fhjcyxrq.
                            if (Convert.ToDateTime(dt.Rows[i]["fhjcyxrq"].ToString()) < DateTime.Now)
                            {
                                dt.Rows[i]["fhjc"] = "Red";
                            }
                            else
                            {
                                dt.Rows[i]["fhjc"] = "Blue";
                            }
                        }
                        else
                        {
                            dt.Rows[i]["fhjc"] = "F";
                        }

                    }
                    catch
                    {

                    }

                }
            }
            string JSONString = DRAVIDEX.ashx.JSONHelper.CreateJsonParameters(dt, true);

            context.Response.Write(JSONString);


        }

       

        
    }
}
