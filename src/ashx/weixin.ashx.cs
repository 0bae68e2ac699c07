/*
 * Answers HTTP requests with JSON for a single ylsbinfo row or a single yljginfo row, chosen by
 * the mode request value and keyed by pk. The ylsbinfo path replaces stored codes with names from
 * the zd_ lookup tables, copies fields from the matching yljginfo row, and sets sbjc and fhjc
 * flags by comparing stored dates with the current time. The yljginfo path adds counts of that
 * row's ylsbinfo rows in several date states and resolves three code columns to names. Both paths
 * serialize the DataTable through JSONHelper, and the table is empty when pk is absent.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;

using System.Web.Script.Serialization; 
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx
{
    public class weixin_h : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing mode falls back to the ylsbinfo path, and an unknown mode writes nothing,
            // leaving an empty text/plain body.
            if (context.Request["mode"] != null)
            {
                string mode = context.Request["mode"].ToString();
                switch (mode)
                {
                    case "inf":
                        InfoData(context);
                        break;
                    case "jginf":
                        jgInfoData(context);
                        break;
                    default:
                        break;
                }
            }
            else {
                InfoData(context);
            }
            
        }

        public bool IsReusable
        {
            get
            {
                // false tells ASP.NET to use a new handler instance for each request instead of
                // reusing one.
                return false;
            }
        }

        private static void InfoData(HttpContext context)
        {
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL ylsbinfo_BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
            DRAVIDEX.ashx.Model.ylsbinfo ylsbinfo = new DRAVIDEX.ashx.Model.ylsbinfo();
            DataTable cx_dt = new DataTable();
            if (context.Request["pk"] != null)
            {
                var pk = context.Request["pk"];
                ylsbinfo = ylsbinfo_BLL.GetModel(pk);
                ylsbinfo_BLL.GetModel(ref cx_dt, pk);
                //增加一个图片字段
                cx_dt.Columns.Add("yjjgzp", typeof(String));
                // yjjgzp is added before the loop, so every row has it, including rows whose
                // lookups fail and leave it unset.
                for (int rr = 0; rr < cx_dt.Rows.Count; rr++)
                {
                    DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq_BLL = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                    DRAVIDEX.ashx.BLL.zd_sblb_BLL zd_sblb_BLL = new DRAVIDEX.ashx.BLL.zd_sblb_BLL();
                    DRAVIDEX.ashx.BLL.zd_sblber_BLL zd_sblber_BLL = new DRAVIDEX.ashx.BLL.zd_sblber_BLL();
                    DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_BLL = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                    DRAVIDEX.ashx.Model.yljginfo yljginfo = new DRAVIDEX.ashx.Model.yljginfo();
                    // Any failure inside the try is swallowed by the empty catch, for example a
                    // lookup that returns no rows so [0] throws, or a date that does not parse.
                    // Steps already applied to the row stay and later ones are skipped.
                    try
                    {
                        // Overwrites the ssdq code in place with its zd_ssdq name.
                        cx_dt.Rows[rr]["ssdq"] = zd_ssdq_BLL.GetModelList("zdbh = '" + cx_dt.Rows[rr]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();

                        string str_sblb01 = zd_sblb_BLL.GetModelList("zdbh = '" + cx_dt.Rows[rr]["sblb1"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                        string str_sblb02 = "";
                        // When the first-level name is the literal shown, the free-text sblbbz is
                        // used as the second part. Otherwise the zd_sblber row must match both its
                        // own code and its parent sblb1 code.
                        if (str_sblb01.Equals("其他"))
                        {
                            // sblbbz is read here before it is overwritten with _xkzzp further
                            // down, so this order must stay.
                            str_sblb02 = cx_dt.Rows[rr]["sblbbz"].ToString();
                        }
                        else
                        {
                            str_sblb02 = zd_sblber_BLL.GetModelList("zdbh = '" + cx_dt.Rows[rr]["sblb2"].ToString().Replace("'", "''") + "' and sjbh='" + cx_dt.Rows[rr]["sblb1"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                        }
                        // Example: names A and B give sblb2 = A--B, while sblb1 keeps its code.
                        cx_dt.Rows[rr]["sblb2"] = str_sblb01 + "--" + str_sblb02;


                        // Finds yljginfo by jgdm using the row's yljg code; yljg is replaced by
                        // the name only after this query has used the code.
                        yljginfo = yljginfo_BLL.GetModelList("jgdm = '" + cx_dt.Rows[rr]["yljg"].ToString().Replace("'", "''") + "'")[0];
                        cx_dt.Rows[rr]["sblbbz"] = yljginfo._xkzzp.ToString();
                        cx_dt.Rows[rr]["yljg"] = yljginfo._jgmc.ToString();
                        cx_dt.Rows[rr]["yjjgzp"] = yljginfo._yjjgzp.ToString();
                        //判断状态检测
                        if (Convert.ToDateTime(cx_dt.Rows[rr]["xcztsyrq"].ToString()) < DateTime.Now && Convert.ToInt32(cx_dt.Rows[rr]["ztsyhlqx"].ToString()) == 0)
                        {
                            // sbjc is Red when xcztsyrq and sbjcyxrq are both before now and
                            // ztsyhlqx is 0. It is Blue when only xcztsyrq is before now with
                            // ztsyhlqx 0, and F otherwise, including whenever ztsyhlqx is not 0.
                            if (Convert.ToDateTime(cx_dt.Rows[rr]["sbjcyxrq"].ToString()) < DateTime.Now)
                            {
                                cx_dt.Rows[rr]["sbjc"] = "Red";
                            }
                            else {
                                cx_dt.Rows[rr]["sbjc"] = "Blue";
                            }
                        }
                        else {
                            cx_dt.Rows[rr]["sbjc"] = "F";
                        }
                        //判断防护检测
                        if (Convert.ToDateTime(cx_dt.Rows[rr]["xcfhsyrq"].ToString()) < DateTime.Now && Convert.ToInt32(cx_dt.Rows[rr]["fhsyhlqx"].ToString()) == 0)
                        {
                            // The same three-way rule sets fhjc from xcfhsyrq, fhsyhlqx and
                            // fhjcyxrq.
                            if (Convert.ToDateTime(cx_dt.Rows[rr]["fhjcyxrq"].ToString()) < DateTime.Now)
                            {
                                cx_dt.Rows[rr]["fhjc"] = "Red";
                            }
                            else
                            {
                                cx_dt.Rows[rr]["fhjc"] = "Blue";
                            }
                        }
                        else
                        {
                            cx_dt.Rows[rr]["fhjc"] = "F";
                        }
                    }
                    catch 
                    {
                    }


                }
            }

            // Without pk, cx_dt has no columns or rows, and that empty table is what gets
            // serialized.
            string strJson = JSONHelper.CreateJsonParameters(cx_dt, true);
            context.Response.Write(strJson);
        }

        private static void jgInfoData(HttpContext context)
        {
            DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_BLL = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
            DRAVIDEX.ashx.Model.yljginfo yljginfo = new DRAVIDEX.ashx.Model.yljginfo();
            DataTable cx_dt = new DataTable();
            if (context.Request["pk"] != null)
            {
                var pk = context.Request["pk"];
                yljginfo = yljginfo_BLL.GetModel(pk);
                yljginfo_BLL.GetModel(ref cx_dt, pk);
                // A pk with no matching row skips all the extra columns and returns the empty
                // result.
                if (cx_dt.Rows.Count > 0) {
                    cx_dt.Columns.Add("sbcount", typeof(int));
                    cx_dt.Columns.Add("sbjycount", typeof(int));
                    cx_dt.Columns.Add("fhjycount", typeof(int));
                    cx_dt.Columns.Add("ljjycount", typeof(int));//临期
                    cx_dt.Columns.Add("ljfhcount", typeof(int));
                    cx_dt.Columns.Add("gqztcount", typeof(int));
                    cx_dt.Columns.Add("gqfhcount", typeof(int));
 

                    DRAVIDEX.ashx.BLL.ylsbinfo_BLL ylsbinfo_BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();

                    // Today's parts are formatted without zero padding and placed after a space
                    // inside the quoted literal. The database compares that text with the date
                    // columns, which means the start of today rather than the current time.
                    int year = System.DateTime.Now.Year;
                    int month = System.DateTime.Now.Month;
                    int day = System.DateTime.Now.Day;

                    cx_dt.Rows[0]["sbcount"] = ylsbinfo_BLL.GetRecordCount("yljg = '" + cx_dt.Rows[0]["jgdm"].ToString().Replace("'", "''") + "'");

                    // sbjycount counts rows whose sbjcyxrq is today or later, or whose ztsyhlqx is
                    // 1; fhjycount applies the same test to fhjcyxrq and fhsyhlqx.
                    cx_dt.Rows[0]["sbjycount"] = ylsbinfo_BLL.GetRecordCount("yljg = '" + cx_dt.Rows[0]["jgdm"].ToString().Replace("'", "''") + "' and (sbjcyxrq >= ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "' or ztsyhlqx = 1) ");
                    cx_dt.Rows[0]["fhjycount"] = ylsbinfo_BLL.GetRecordCount("yljg = '" + cx_dt.Rows[0]["jgdm"].ToString().Replace("'", "''") + "' and (fhjcyxrq >= ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "' or fhsyhlqx = 1) ");

                    // ljjycount matches the Blue case of InfoData: ztsyhlqx 0, xcztsyrq before
                    // today, and sbjcyxrq today or later. ljfhcount applies the same test to the
                    // fh columns.
                    cx_dt.Rows[0]["ljjycount"] = ylsbinfo_BLL.GetRecordCount("yljg = '" + cx_dt.Rows[0]["jgdm"].ToString().Replace("'", "''") + "' and ztsyhlqx = 0 and xcztsyrq < ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "' and sbjcyxrq >= ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "'");
                    cx_dt.Rows[0]["ljfhcount"] = ylsbinfo_BLL.GetRecordCount("yljg = '" + cx_dt.Rows[0]["jgdm"].ToString().Replace("'", "''") + "' and fhsyhlqx = 0  and xcfhsyrq < ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "' and fhjcyxrq >= ' " + year.ToString() + "-" + month.ToString() + "-" + day.ToString() + "'");

                    // The two gq counts are complements within sbcount: 10 rows with 7 counted in
                    // sbjycount gives gqztcount 3.
                    cx_dt.Rows[0]["gqztcount"] = Convert.ToInt32(cx_dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(cx_dt.Rows[0]["sbjycount"].ToString());
                    cx_dt.Rows[0]["gqfhcount"] = Convert.ToInt32(cx_dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(cx_dt.Rows[0]["fhjycount"].ToString());
                    
                    cx_dt.Columns.Add("ssdqmc", typeof(string));
                    cx_dt.Columns.Add("dwjbmc", typeof(string));
                    cx_dt.Columns.Add("dwlbmc", typeof(string));

                    // Each name lookup runs only for a non-empty code, and a null code converts to
                    // empty, so it is skipped too. A code with no lookup row makes [0] throw, and
                    // with no catch here the exception leaves ProcessRequest.
                    if (cx_dt.Rows[0]["ssdq"].ToString() != "")
                    {
                        DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq_BLL = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                        cx_dt.Rows[0]["ssdqmc"] = zd_ssdq_BLL.GetModelList("zdbh = '" + cx_dt.Rows[0]["ssdq"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                    }

                    if (cx_dt.Rows[0]["dwjb"].ToString() != "")
                    {
                        DRAVIDEX.ashx.BLL.zd_dwjb_BLL zd_dwjb_BLL = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();
                        cx_dt.Rows[0]["dwjbmc"] = zd_dwjb_BLL.GetModelList("zdbh = '" + cx_dt.Rows[0]["dwjb"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                    }
                    if (cx_dt.Rows[0]["dwlb"].ToString() != "")
                    {
                        DRAVIDEX.ashx.BLL.zd_dwlb_BLL zd_dwlb_BLL = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
                        cx_dt.Rows[0]["dwlbmc"] = zd_dwlb_BLL.GetModelList("zdbh = '" + cx_dt.Rows[0]["dwlb"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                    }

                        


                    
                }
            }
            
            string strJson = JSONHelper.CreateJsonParameters(cx_dt,true);
            context.Response.Write(strJson);
        }




    }
}
