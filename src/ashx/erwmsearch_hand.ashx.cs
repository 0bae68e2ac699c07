/*
 * Answers a count request for QR code scan records. ProcessRequest rejects requests without a
 * signed-in userno, dispatches only mode count, and reports a parameter error when mode is
 * missing. countQueryData turns the optional request filters into one SQL WHERE string, passes it
 * to the ylsberwmseach_BLL record count, and writes the number back inside a JSON message.
 */
using System;
using System.Web;
using System.Data;
using System.Web.SessionState;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.ashx
{
    public class erwmsearch_hand : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty userno in the session counts as a timed-out login, and no query
            // runs.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result Json = new result();
                Json.success = false;
                Json.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(Json));
            }
            else
            {
                if (context.Request["mode"] != null)
                {
                    string mode = context.Request["mode"].ToString();
                    switch (mode)
                    {
                        case "count":
                            countQueryData(context, false);
                            break;
                        // Any mode other than count writes nothing, leaving an empty response
                        // body.
                        default:
                            break;
                    }
                }
                else
                {
                    result Json = new result();
                    Json.success = false;
                    Json.msg = "参数错误！";
                    context.Response.Write(JSONHelper.Convert2Json(Json));
                }
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private static void countQueryData(HttpContext context, bool export)
        {
            //WHERE参数设置
            string strWhere = " 1=1 ";
            //医疗机构
            if (context.Request["jgdm"] != null)
            {
                string jgdm = context.Request["jgdm"];
                if (jgdm.Length > 0)
                {
                    // The WHERE starts from 1=1 so each filter can be appended the same way as "
                    // and (...)"; a parameter that is present but empty adds nothing.
                    strWhere += " and (";
                    strWhere = strWhere + " jgdm = '" + HandlerSql.Quote(jgdm) + "'";
                    strWhere += ")";
                }
            }

            //设备RID
            if (context.Request["sbrid"] != null)
            {
                string sbrid = context.Request["sbrid"];
                if (sbrid.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sbrid = '" + HandlerSql.Quote(sbrid) + "'";
                    strWhere += ")";
                }
            }

            //使用地区（区级及以下用户不按请求，只按会话中的本区）
            if (context.Request["ssdq"] != null || Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                // Region users (usertype 2 and above) get an empty string here, so the request's
                // ssdq is ignored and the else branch applies the session region instead; types 0
                // and 1 enter this block only when ssdq is present, so the request value is not
                // null.
                string ssdq = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2 ? "" : context.Request["ssdq"];
                if (ssdq.Length > 0)
                {
                    strWhere += " and (";
                    //拆分查询条件  where ssdq = '' or  ssdq = ''
                    foreach (string i in ssdq.Split(','))
                    {
                        // Empty pieces from doubled or trailing commas are skipped. Example:
                        // ssdq=A,B builds and ( ssdq = 'A' or ssdq = 'B' or ssdq='3.1415926-7' ),
                        // spacing aside; the last comparison closes the or left by the loop.
                        if (i.Length > 0)
                        {
                            strWhere = strWhere + " ssdq = '" + HandlerSql.Quote(i) + "' or  ";
                        }
                    }
                    strWhere  += "ssdq='3.1415926-7' )";
                }
                else
                {
                    // If the session region is empty, the count runs with no region condition at
                    // all.
                    if (Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
                    {
                        string organ_ssdq = HttpContext.Current.Session["ssdq"].ToString();
                        if (organ_ssdq.Length > 0)
                        {
                            strWhere += " and (";
                            strWhere = strWhere + " ssdq = '" + organ_ssdq + "'";
                            strWhere += ")";
                        }
                    }
                } 
            }

            //单位类别
            if (context.Request["v_dwlb"] != null || context.Request["v_dwjb"] != null)
            {
                //和机构表连接
                string strWhere_dw = "1 = 1";
                // Once v_dwlb or v_dwjb is present, the institution subquery is added even if both
                // are empty; it then reads where 1 = 1 and still limits rows to jgdm values that
                // exist in yljginfo.
                if (context.Request["v_dwlb"] != null)
                {
                    string v_dwlb = context.Request["v_dwlb"];
                    if (v_dwlb.Length > 0)
                    {
                        strWhere_dw += " and (";
                        strWhere_dw = strWhere_dw + " dwlb = '" + HandlerSql.Quote(v_dwlb) + "'";
                        strWhere_dw += ")";
                    }
                }
                if (context.Request["v_dwjb"] != null)
                {
                    string v_dwjb = context.Request["v_dwjb"];
                    if (v_dwjb.Length > 0)
                    {
                        strWhere_dw += " and (";
                        strWhere_dw = strWhere_dw + " dwjb = '" + HandlerSql.Quote(v_dwjb) + "'";
                        strWhere_dw += ")";
                    }
                }
                strWhere = strWhere + " and (jgdm in (select jgdm from yljginfo where " + strWhere_dw + "))";
            }
            //设备类别
            if (context.Request["v_sblb1"] != null || context.Request["v_sblb2"] != null)
            {
                //和设备表连接
                string strWhere_sb = "1 = 1";
                // The device subquery follows the same rule: sbrid must be a rid in ylsbinfo,
                // narrowed further by sblb1 and sblb2 when those are non-empty.
                if (context.Request["v_sblb1"] != null)
                {
                    string v_sblb1 = context.Request["v_sblb1"];
                    if (v_sblb1.Length > 0)
                    {
                        strWhere_sb += " and (";
                        strWhere_sb = strWhere_sb + " sblb1 = '" + HandlerSql.Quote(v_sblb1) + "'";
                        strWhere_sb += ")";
                    }
                }
                if (context.Request["v_sblb2"] != null)
                {
                    string v_sblb2 = context.Request["v_sblb2"];
                    if (v_sblb2.Length > 0)
                    {
                        strWhere_sb += " and (";
                        strWhere_sb = strWhere_sb + " sblb2 = '" + HandlerSql.Quote(v_sblb2) + "'";
                        strWhere_sb += ")";
                    }
                }
                strWhere = strWhere + " and (sbrid in (select rid from ylsbinfo where " + strWhere_sb + "))";
            }

            //时间范围
            if (context.Request["optdate_b"] != null && context.Request["optdate_e"] != null)
            {
                string optdate_b = context.Request["optdate_b"].ToString();
                string optdate_e = context.Request["optdate_e"].ToString();
                // Both ends are required, and SQL between includes both ends; supplying only one
                // date adds no time condition.
                if (optdate_b.Length > 0 && optdate_e.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " optdate between '" + HandlerSql.Quote(optdate_b) + "' and '" + HandlerSql.Quote(optdate_e) + "'";
                    strWhere += ")";
                }
            }

            //排序参数设置
            string sort = "ssdq,jgdm";
            string order = "asc";
            if (context.Request["sort"] != null)
            {
                sort = context.Request["sort"].Replace("JSON_", "");
                if (context.Request["order"] != null)
                {
                    order = context.Request["order"];
                    sort = sort + " " + order;
                }
            }
            ylsberwmseach_BLL obj = new ylsberwmseach_BLL();
            // The whole WHERE string goes to GetRecordCount, and the reply reports success with
            // the count, e.g. 扫描 12 次 for twelve matching rows.
            int RecordCount = obj.GetRecordCount(strWhere);
            result Json = new result();
            Json.success = true;
            Json.msg = "扫描 " + RecordCount + " 次";
            string strJson = JSONHelper.Convert2Json(Json);
            context.Response.Write(strJson);
        }
    }
}
