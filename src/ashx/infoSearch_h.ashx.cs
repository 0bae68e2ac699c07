/*
 * Serves four session-guarded operations chosen by the "mode" parameter: paged searches and
 * summary statistics over institutions (yljginfo) and devices (ylsbinfo). Each query method
 * appends parenthesized conditions to a WHERE fragment that starts as " 1=1 ". It passes that
 * fragment and a checked sort to the BLL count and page methods, swaps dictionary codes for
 * display names row by row, and writes JSON. Query methods leave their filter and sort in session,
 * and count methods leave generated table HTML there, so readers of those keys depend on an
 * earlier call here. Region filtering goes through reqSsdq in all four paths.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
using DRAVIDEX.ashx;
using DRAVIDEX.unit;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// infoSearch_h 的摘要说明
    /// </summary>
    public class infoSearch_h : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        /// <summary>
        /// Entry point. The session must hold a non-empty "userno" before any work is done, and
        /// every dispatch passes export as false.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // Without a logged-in user the handler writes a failed result object with a timeout
            // message and stops, so no query runs.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result rs = new result();
                rs.success = false;
                rs.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(rs));
                return;
            }

            if (context.Request["mode"] != null)
            {
                //查询
                string mode = context.Request["mode"].ToString();


                // A mode value that matches no case falls out of the switch without writing
                // anything, so the client gets an empty body rather than a result object.
                switch (mode)
                {
                    case "jgs":
                        jgQueryData(context, false); break;
                    case "jgc":
                        jgCountData(context, false); break;
                    case "sbs":
                        sbQueryData(context, false); break;
                    case "sbc":
                        sbCountData(context, false); break;
                }
            }
            else
            {
                // Reached only when "mode" is absent entirely; an empty but present mode goes
                // through the switch instead.
                result rs = new result();
                rs.success = false;
                rs.msg = "参数错误！";
                context.Response.Write(JSONHelper.Convert2Json(rs));
            }

        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string sqlStr(string value)
        {
            // Doubles each single quote so a value stays inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; a null value throws here.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 请求的所属地区：区级及以下用户（usertype>=2）不按请求，返回空串，由会话中的本区限定
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private static string reqSsdq(HttpContext context)
        {
            // Reads usertype from session on every call and throws if it is missing or not
            // numeric. Returning "" for usertype 2 or more sends callers into their else branch,
            // which applies the session's own ssdq. Lower user types get the raw request value,
            // and when that is null the callers skip region filtering altogether.
            if (Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
                return "";
            return context.Request["ssdq"];
        }

        /// <summary>
        /// 排序字段校验
        /// </summary>
        /// <param name="context"></param>
        /// <param name="defaultOrder"></param>
        /// <returns></returns>
        private static string getOrderBy(HttpContext context, string defaultOrder)
        {
            // The default order is returned unchanged when no "sort" is sent.
            string orderby = defaultOrder;
            string sortdirection = "asc";

            if (context.Request["sort"] != null)
            {
                // Removes the "JSON_" prefix wherever it occurs, so a client column name such as
                // JSON_jgmc maps to jgmc.
                orderby = context.Request["sort"].Replace("JSON_", "");
                // Only letters, digits, underscores and commas pass, so a multi-column value like
                // "ssdq,jgdm" is accepted; anything else reverts to the default order, which still
                // receives the direction below.
                if (!Regex.IsMatch(orderby, "^[A-Za-z0-9_,]+$"))
                    orderby = defaultOrder;

                if (context.Request["order"] != null)
                {
                    sortdirection = context.Request["order"];
                    // An accepted direction keeps the casing the client sent; any other value
                    // becomes asc.
                    if (!sortdirection.Equals("asc", StringComparison.OrdinalIgnoreCase) && !sortdirection.Equals("desc", StringComparison.OrdinalIgnoreCase))
                        sortdirection = "asc";

                    // The direction attaches only to the last column of a list, e.g. sort=a,b with
                    // order=desc gives "a,b desc". When "order" is absent no direction is
                    // appended.
                    orderby = orderby + " " + sortdirection;
                }
            }
            return orderby;
        }

        /// <summary>
        /// 机构信息信息查询
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void jgQueryData(HttpContext context, bool export)
        {
            //页数
            int pageindex;
            // int.Parse throws on a non-numeric pageindex; only a missing parameter falls back to
            // page 1.
            if (context.Request["pageindex"] != null)
                pageindex = int.Parse(context.Request["pageindex"]);
            else
                pageindex = 1;

            //每页记录数
            int pagesize;
            // Page size defaults to 10 when "limit" is absent and also throws on non-numeric
            // input.
            if (context.Request["limit"] != null)
                pagesize = int.Parse(context.Request["limit"]);
            else
                pagesize = 10;

            // Starting from " 1=1 " lets every optional condition begin with " and (" whether or
            // not an earlier one was added.
            string tjnr = " 1=1 ";
            string tjsx;

            if (context.Request["jgdm"] != null)
            {
                tjsx = context.Request["jgdm"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";

                    // Institution code is matched exactly.
                    tjnr += " jgdm = '" + sqlStr(tjsx) + "'";

                    tjnr += ")";
                }
            }
            if (context.Request["jgmc"] != null)
            {
                tjsx = context.Request["jgmc"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";

                    // Name is matched as a substring; only quotes are escaped, so % or _ typed by
                    // the user keep their LIKE meaning.
                    tjnr += " jgmc like '%" + sqlStr(tjsx) + "%'";


                    tjnr += ")";
                }
            }

            
            //*********以下为条件组合筛选*****************
            if (reqSsdq(context) != null)
            {
                // reqSsdq is called a second time here, which re-reads usertype from session.
                tjsx = reqSsdq(context);
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    // Each non-empty item becomes an OR term, so "a,,b" yields " ssdq = 'a' or
                    // ssdq = 'b' or  " and the empty middle item is dropped.
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " ssdq = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    // The fixed final comparison gives the last "or" a right-hand side and closes
                    // the parenthesis.
                    tjnr += "ssdq='3.1415926-7' )";
                }
                else
                {
                    // Also reached by usertype below 2 when the request sends an empty ssdq; that
                    // case adds no region condition.
                    int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());

                    if (usertype >= 2)
                    {
                        //区级及以下用户，按会话中的本区限定
                        string ssdq = HttpContext.Current.Session["ssdq"].ToString();

                        if (ssdq.Length > 0)
                        {
                            tjnr += " and (";

                            tjnr += " ssdq = '" + ssdq + "'";

                            tjnr += ")";
                        }
                    }
                }
            }
            // Unit category filter uses the same comma-separated OR pattern as region.
            if (context.Request["dwlb"] != null)
            {
                tjsx = context.Request["dwlb"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " dwlb = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "dwlb='3.1415926-7' )";
                }
            }

            // Unit level filter uses the same comma-separated OR pattern.
            if (context.Request["dwjb"] != null)
            {
                tjsx = context.Request["dwjb"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " dwjb = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "dwjb='3.1415926-7' )";
                }
            }

            if (context.Request["shzt"] != null)
            {

                tjsx = context.Request["shzt"];
                int shztValue;
                // Audit status is added only when it parses as an integer and is written unquoted;
                // a non-numeric value is ignored without error.
                if (tjsx.Length > 0 && int.TryParse(tjsx, out shztValue))
                {
                    tjnr += " and (";

                    tjnr += " shzt = " + shztValue + "";

                    tjnr += ")";
                }
            }


            // zlxm holds delimited code pairs. A first-level code is matched where it follows a
            // comma and precedes a hyphen, e.g. zlxm=5 adds " zlxm like '%,5-%' or ".
            if (context.Request["zlxm"] != null)
            {
                tjsx = context.Request["zlxm"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            //多个诊疗项目，其中一个等于此值
                            tjnr += " zlxm like '%," + sqlStr(one) + "-%' or  ";
                        }
                    }
                    tjnr += "zlxm = '3.1415926-7' )";
                }
            }

            // Second-level codes are matched from the other side of the pair, following a hyphen
            // and preceding a comma.
            if (context.Request["zlxmer"] != null)
            {
                tjsx = context.Request["zlxmer"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            //多个诊疗项目，其中一个等于此值
                            tjnr += " zlxm like '%-" + sqlStr(one) + ",%' or  ";
                        }
                    }
                    tjnr += "zlxm = '3.1415926-7' )";
                }
            }

            //************排序******************/
            string orderby = getOrderBy(context, "ssdq,jgdm");

            /************查询记录*******/
            yljginfo_BLL bll = new yljginfo_BLL();
            DataTable dt = new DataTable();

            // The count uses the same filter with no paging, so recordCount is the total match
            // count the client needs for its pager.
            int recordCount = bll.GetRecordCount(tjnr);
            // Only the requested page is loaded into dt.
            bll.GetModelList(ref dt, tjnr, orderby, pageindex, pagesize);

            // Each search overwrites the stored filter and sort, so whatever reads these keys sees
            // the most recent search in this session.
            HttpContext.Current.Session["yljginfo_sql"] = tjnr;
            HttpContext.Current.Session["yljginfo_sql_sort"] = orderby;


            // Three int columns are added to the page table and filled per row in the loop below.
            dt.Columns.Add("sbcount", typeof(int));
            dt.Columns.Add("sbjycount", typeof(int));
            dt.Columns.Add("fhjycount", typeof(int));
            //遍历，根据字典表转换
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Region, level and category codes are replaced with their dictionary names.
                // Taking element [0] assumes the code exists in the dictionary table, and no try
                // block guards these lookups.
                if (dt.Rows[i]["ssdq"].ToString() != "")
                {
                    zd_ssdq_BLL ssdq_bll = new zd_ssdq_BLL();
                    dt.Rows[i]["ssdq"] = ssdq_bll.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString(); 
                }
                if (dt.Rows[i]["dwjb"].ToString() != "")
                {
                    zd_dwjb_BLL dwjb_bll = new zd_dwjb_BLL();
                    dt.Rows[i]["dwjb"] = dwjb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwjb"] + "'")[0]._zdmc.ToString(); 
                }
                if (dt.Rows[i]["dwlb"].ToString() != "")
                {
                    zd_dwlb_BLL dwlb_bll = new zd_dwlb_BLL();
                    dt.Rows[i]["dwlb"] = dwlb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwlb"] + "'")[0]._zdmc.ToString(); 
                }
                
                // jgdm is never translated, so it still holds the code used to count this
                // institution's devices.
                ylsbinfo_BLL ylsbinfo = new ylsbinfo_BLL();
                // Today's year, month and day are joined with hyphens and no zero padding to form
                // the date literal compared below.
                int year = System.DateTime.Now.Year;
                int month = System.DateTime.Now.Month;
                int day = System.DateTime.Now.Day;
                //机构绑定的设备数
                dt.Rows[i]["sbcount"] = ylsbinfo.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "'");
                //机构绑定的设备当年校验数
                dt.Rows[i]["sbjycount"] = ylsbinfo.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and sbjcyxrq >= ' " + year + "-" +
                    month + "-" + day + "'");
                //机构绑定的设备当年防护检测数
                dt.Rows[i]["fhjycount"] = ylsbinfo.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and fhjcyxrq >= ' " + year + "-" +
                    month + "-" + day + "'");
            }
            // With export set, the method writes an empty body, and it does so after the session
            // keys have already been updated.
            if (export == true)
            {
                context.Response.Write("");
                return;
            }
            // Serializes the translated page together with the total recordCount.
            string reStr = JSONHelper.CreateJsonParameters(dt, true, recordCount);
            context.Response.Write(reStr);
        }

        /// <summary>
        /// 机构信息统计
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void jgCountData(HttpContext context, bool export)
        {
            // Builds the institution statistics table. Only the region list depends on the
            // request; the other inputs come from dictionary tables.
            result rs = new result();


            // tjdm ("column,code") and tjdmsplit ("1,name") receive one entry per statistic column
            // in the same order. Entries in tjsql and tjcols are "count,title", and each count
            // equals how many tjdm entries that group added.
            List<string> tjcols = new List<string>();
            List<string> tjsql = new List<string>();
            List<string> tjdm = new List<string>();
            List<string> tjdmsplit = new List<string>();
            // Holds the region codes handed to the table builder; it stays empty when no region
            // applies.
            List<string> tjssdq = new List<string>();

            //查询条件

            //***所属地区
            if (reqSsdq(context) != null)
            {
                string ssdqs = reqSsdq(context);
                if (ssdqs.Length > 0)
                {
                    string[] array = ssdqs.Split(',');

                    foreach (string one in array)
                    {
                        if (!one.Equals(""))
                        {
                            tjssdq.Add(one);
                        }
                    }
                }
                else
                {
                    int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());
                    if (usertype >= 2)
                    {
                        //区级及以下用户，按会话中的本区限定                     
                        //所属地区
                        string ssdq = HttpContext.Current.Session["ssdq"].ToString();

                        if (ssdq.Length > 0)
                        {
                            tjssdq.Add(ssdq);
                        }
                    }
                }
            }
                        
            DataTable dt1 = new DataTable();//级别
            zd_dwjb_BLL dt1_bll = new zd_dwjb_BLL();
            // Loads every level row, unfiltered and ordered by zdbh, so column order follows the
            // dictionary codes.
            dt1_bll.GetModelList(ref dt1, " ", " zdbh ");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                tjdm.Add("dwjb," + dt1.Rows[i]["zdbh"].ToString());
                tjdmsplit.Add("1," + dt1.Rows[i]["zdmc"].ToString());
            }
            // For levels and categories, the same "count,title" entry goes to both tjsql and
            // tjcols.
            tjsql.Add(dt1.Rows.Count.ToString() + ",级别");
            tjcols.Add(dt1.Rows.Count.ToString() + ",级别");
            

            DataTable dt2 = new DataTable();//单位类别
            zd_dwlb_BLL dt2_bll = new zd_dwlb_BLL();
            dt2_bll.GetModelList(ref dt2, " ", " zdbh ");
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                tjdm.Add("dwlb," + dt2.Rows[i]["zdbh"].ToString());
                tjdmsplit.Add("1," + dt2.Rows[i]["zdmc"].ToString());
            }

            tjsql.Add(dt2.Rows.Count.ToString() + ",类别");
            tjcols.Add(dt2.Rows.Count.ToString() + ",类别");

            
            DataTable dt4 = new DataTable();//诊疗项目
            zd_zlxm_BLL dt4_bll = new zd_zlxm_BLL();
            int v4 = 0;

            // Treatment items have two levels, and only second-level items become columns. The
            // outer loop loads the children of each first-level row by matching sjbh to its zdbh.
            dt4_bll.GetModelList(ref dt4, " ", " zdbh ");
            for (int i = 0; i < dt4.Rows.Count; i++)
            {
                DataTable dt4er = new DataTable();//诊疗项目2级
                zd_zlxmer_BLL dt4er_bll = new zd_zlxmer_BLL();
                int v4er = 0;
                dt4er_bll.GetModelList(ref dt4er, " sjbh='" + dt4.Rows[i]["zdbh"].ToString() + "'", " zdbh ");
                // A first-level item with no children adds nothing to tjsql or tjdm.
                if (dt4er.Rows.Count > 0)
                {
                    for (int j = 0; j < dt4er.Rows.Count; j++)
                    {
                        tjdm.Add("zlxm," + dt4er.Rows[j]["zdbh"].ToString());
                        tjdmsplit.Add("1," + dt4er.Rows[j]["zdmc"].ToString());
                        v4++;
                        v4er++;
                    }
                    // For example, a first-level item with three children adds "3,<name>" here and
                    // raises v4 by 3.
                    tjsql.Add(v4er.ToString() + "," + dt4.Rows[i]["zdmc"].ToString());
                }
            }
            // v4 sums the children across all parents, so the header count matches every zlxm
            // entry added to tjdm.
            tjcols.Add(v4.ToString() + ",诊疗项目");
            
            /******************************/
            string strRet = "";

            // The builder fills strRet by reference from the five parallel lists.
            datatj.getTable_jg(tjcols, tjsql, tjdmsplit, tjdm, tjssdq, ref strRet);
            // The HTML is kept in session and also returned in msg.
            HttpContext.Current.Session["jgCountTableHtml"] = strRet;
            rs.success = true;
            rs.msg = strRet;
            context.Response.Write(JSONHelper.Convert2Json(rs));
        }

        /// <summary>
        /// 设备信息查询
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void sbQueryData(HttpContext context, bool export)
        {
            //页数
            int pageindex;
            // Paging and the institution-level conditions below are built exactly as in
            // jgQueryData.
            if (context.Request["pageindex"] != null)
                pageindex = int.Parse(context.Request["pageindex"]);
            else
                pageindex = 1;

            //每页记录数
            int pagesize;
            if (context.Request["limit"] != null)
                pagesize = int.Parse(context.Request["limit"]);
            else
                pagesize = 10;

            // These conditions first describe institutions and are wrapped into a device filter
            // further down.
            string tjnr = " 1=1 ";

            string tjsx;



            if (context.Request["jgdm"] != null)
            {
                tjsx = context.Request["jgdm"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";

                    tjnr += " jgdm = '" + sqlStr(tjsx) + "'";

                    tjnr += ")";
                }
            }
            if (context.Request["jgmc"] != null)
            {
                tjsx = context.Request["jgmc"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";

                    tjnr += " jgmc like '%" + sqlStr(tjsx) + "%'";

                    tjnr += ")";
                }
            }
            //*********以下为条件组合筛选*****************
            if (reqSsdq(context) != null)
            {
                tjsx = reqSsdq(context);
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " ssdq = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "ssdq='3.1415926-7' )";
                }
                else
                {
                    int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());

                    if (usertype >= 2)
                    {
                        //区级及以下用户，按会话中的本区限定
                        string ssdq = HttpContext.Current.Session["ssdq"].ToString();

                        if (ssdq.Length > 0)
                        {
                            tjnr += " and (";

                            tjnr += " ssdq = '" + ssdq + "'";

                            tjnr += ")";
                        }
                    }
                }
            }
            if (context.Request["dwlb"] != null)
            {
                tjsx = context.Request["dwlb"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " dwlb = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "dwlb='3.1415926-7' )";
                }
            }

            if (context.Request["dwjb"] != null)
            {
                tjsx = context.Request["dwjb"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " dwjb = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "dwjb='3.1415926-7' )";
                }
            }

            if (context.Request["shzt"] != null)
            {

                tjsx = context.Request["shzt"];
                int shztValue;
                if (tjsx.Length > 0 && int.TryParse(tjsx, out shztValue))
                {
                    tjnr += " and (";

                    tjnr += " shzt = " + shztValue + "";

                    tjnr += ")";
                }
            }


            if (context.Request["zlxm"] != null)
            {
                tjsx = context.Request["zlxm"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            //多个诊疗项目，其中一个等于此值
                            tjnr += " zlxm like '%," + sqlStr(one) + "-%' or  ";
                        }
                    }
                    tjnr += "zlxm = '3.1415926-7' )";
                }
            }

            if (context.Request["zlxmer"] != null)
            {
                tjsx = context.Request["zlxmer"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            //多个诊疗项目，其中一个等于此值
                            tjnr += " zlxm like '%-" + sqlStr(one) + ",%' or  ";
                        }
                    }
                    tjnr += "zlxm = '3.1415926-7' )";
                }
            }

            // Turns the institution filter into a device filter by keeping devices whose yljg is
            // among the matching jgdm values. With no parameters this gives " yljg in (select jgdm
            // from yljginfo where  1=1 ) ".
            tjnr = " yljg in (select jgdm from yljginfo where " + tjnr + ") ";


            // Conditions from here on apply to device columns and are appended after the subquery.
            if (context.Request["sblb1"] != null)
            {
                tjsx = context.Request["sblb1"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " sblb1 = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "sblb1='3.1415926-7' )";
                }
            }

            // Second-level device type uses the same OR pattern as sblb1.
            if (context.Request["sblb2"] != null)
            {
                tjsx = context.Request["sblb2"];
                if (tjsx.Length > 0)
                {
                    tjnr += " and (";
                    string[] array = tjsx.Split(',');
                    foreach (string one in array)
                    {
                        if (one.Length > 0)
                        {
                            tjnr += " sblb2 = '" + sqlStr(one) + "' or  ";
                        }
                    }
                    tjnr += "sblb2='3.1415926-7' )";
                }
            }


            //************排序******************/
            string orderby = getOrderBy(context, "ssdq,yljg,xcztsyrq,sblb1,sblb2,sbbh");





            /************查询记录*******/
            sysparams_BLL para_bll = new sysparams_BLL();
            // Loads the parameter record with key 1; its _sjxgtx is the day window for the syjl
            // flag below.
            sysparams mysysparams = para_bll.GetModel(1);
            ylsbinfo_BLL bll = new ylsbinfo_BLL();
            DataTable dt = new DataTable();

            // The total count uses the combined device filter, matching the paged list.
            int recordCount = bll.GetRecordCount(tjnr);
            bll.GetModelList(ref dt, tjnr, orderby, pageindex, pagesize);

            // Stored under separate keys from the institution search, so the two searches do not
            // overwrite each other.
            HttpContext.Current.Session["ylsbinfo_sql"] = tjnr;
            HttpContext.Current.Session["ylsbinfo_sql_sort"] = orderby;


            //遍历，根据字典表转换
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // New BLL instances are created for every row.
                zd_ssdq_BLL ssdq_bll = new zd_ssdq_BLL();
                zd_sblb_BLL sblb_bll = new zd_sblb_BLL();
                zd_sblber_BLL sblber_bll = new zd_sblber_BLL();
                yljginfo_BLL yljg_bll = new yljginfo_BLL();
                // Any failure in a row, such as a missing dictionary entry or an unparsable date,
                // is caught silently. The row keeps whatever was changed before the failure, and
                // the loop moves on.
                try
                {
                    dt.Rows[i]["ssdq"] = ssdq_bll.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString(); 
                    // yljg is replaced by the institution name, so the code is no longer available
                    // in the output row.
                    dt.Rows[i]["yljg"] = yljg_bll.GetModelList("jgdm = '" + dt.Rows[i]["yljg"] + "'")[0]._jgmc.ToString(); 

                    string sblb1_v = sblb_bll.GetModelList("zdbh = '" + dt.Rows[i]["sblb1"] + "'")[0]._zdmc.ToString();

                    string sblb2_v = "";

                    // When the first-level name is "其他", the second-level text comes from the
                    // free-text sblbbz column instead of the dictionary.
                    if (sblb1_v.Equals("其他"))
                    {
                        sblb2_v = dt.Rows[i]["sblbbz"].ToString();
                    }
                    else
                    {
                        // The second-level entry must match both its own code and its parent code
                        // in sjbh.
                        sblb2_v = sblber_bll.GetModelList("zdbh = '" + dt.Rows[i]["sblb2"] + "' and sjbh='" + dt.Rows[i]["sblb1"] + "'")[0]._zdmc.ToString();
                    }

                    // sblb2 is overwritten with the combined "first--second" label; sblb1 keeps
                    // its code.
                    dt.Rows[i]["sblb2"] = sblb1_v + "--" + sblb2_v;

                    // If the next test date has passed and ztsyhlqx is 0, sbjc is Red when
                    // sbjcyxrq has also passed and Blue otherwise; in every other case it is F.
                    // For example, a next test date of yesterday, flag 0 and an sbjcyxrq next
                    // month give Blue.
                    if (Convert.ToDateTime(dt.Rows[i]["xcztsyrq"].ToString()) < System.DateTime.Now && Convert.ToInt32(dt.Rows[i]["ztsyhlqx"].ToString()) == 0)
                    {
                        if (Convert.ToDateTime(dt.Rows[i]["sbjcyxrq"].ToString()) < System.DateTime.Now)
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
                    // Protection check flag fhjc uses the same three-way rule with the xcfhsyrq,
                    // fhsyhlqx and fhjcyxrq columns.
                    if (Convert.ToDateTime(dt.Rows[i]["xcfhsyrq"].ToString()) < System.DateTime.Now && Convert.ToInt32(dt.Rows[i]["fhsyhlqx"].ToString()) == 0)
                    {
                        if (Convert.ToDateTime(dt.Rows[i]["fhjcyxrq"].ToString()) < System.DateTime.Now)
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
                    //根据配置，N为己更新设备信息，O为已失效信息
                    if (Convert.ToDateTime(dt.Rows[i]["optdate"].ToString()) > System.DateTime.Now.AddDays(-mysysparams._sjxgtx))
                    {
                        // N means optdate falls within the last _sjxgtx days and O means it is
                        // older; with a window of 30, an optdate 10 days ago gives N and 40 days
                        // ago gives O.
                        dt.Rows[i]["syjl"] = "N";
                    }
                    else
                    {
                        dt.Rows[i]["syjl"] = "O";
                    }
                    
                }
                catch
                {
                }
            }
            // As in jgQueryData, export writes an empty body after the session has been updated.
            if (export == true)
            {
                context.Response.Write("");
                return;
            }
            string reStr = JSONHelper.CreateJsonParameters(dt, true, recordCount);
            context.Response.Write(reStr);
        }

        /// <summary>
        /// 设备信息统计
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void sbCountData(HttpContext context, bool export)
        {
            // Builds the device statistics table with the same list scheme and region rules as
            // jgCountData. Device types replace treatment items as the two-level group.
            result rs = new result();


            List<string> tjcols = new List<string>();
            List<string> tjsql = new List<string>();
            List<string> tjdm = new List<string>();
            List<string> tjdmsplit = new List<string>();
            List<string> tjssdq = new List<string>();

            //查询条件

            //***所属地区
            if (reqSsdq(context) != null)
            {
                // A null request ssdq for lower user types leaves tjssdq empty.
                string ssdqs = reqSsdq(context);
                if (ssdqs.Length > 0)
                {
                    string[] array = ssdqs.Split(',');

                    foreach (string one in array)
                    {
                        if (!one.Equals(""))
                        {
                            tjssdq.Add(one);
                        }
                    }
                }
                else
                {
                    int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());
                    if (usertype >= 2)
                    {
                        //区级及以下用户，按会话中的本区限定                     
                        //所属地区
                        string ssdq = HttpContext.Current.Session["ssdq"].ToString();

                        if (ssdq.Length > 0)
                        {
                            tjssdq.Add(ssdq);
                        }
                    }
                }
            }

            DataTable dt1 = new DataTable();//级别
            zd_dwjb_BLL dt1_bll = new zd_dwjb_BLL();
            dt1_bll.GetModelList(ref dt1, " ", " zdbh ");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                tjdm.Add("dwjb," + dt1.Rows[i]["zdbh"].ToString());
                tjdmsplit.Add("1," + dt1.Rows[i]["zdmc"].ToString());
            }
            tjsql.Add(dt1.Rows.Count.ToString() + ",级别");
            tjcols.Add(dt1.Rows.Count.ToString() + ",级别");


            DataTable dt2 = new DataTable();//单位类别
            zd_dwlb_BLL dt2_bll = new zd_dwlb_BLL();
            dt2_bll.GetModelList(ref dt2, " ", " zdbh ");
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                tjdm.Add("dwlb," + dt2.Rows[i]["zdbh"].ToString());
                tjdmsplit.Add("1," + dt2.Rows[i]["zdmc"].ToString());
            }

            tjsql.Add(dt2.Rows.Count.ToString() + ",类别");
            tjcols.Add(dt2.Rows.Count.ToString() + ",类别");





            // Counts second-level device types across all parents for the final header entry.
            int v3 = 0;
            DataTable dt3 = new DataTable();//设备类型
            zd_sblb_BLL dt3_bll = new zd_sblb_BLL();
            v3 = 0;

            dt3_bll.GetModelList(ref dt3, " ", " zdbh ");
            for (int i = 0; i < dt3.Rows.Count; i++)
            {

                DataTable dt3er = new DataTable();//设备类型2级
                zd_sblber_BLL dt3er_bll = new zd_sblber_BLL();
                int v3er = 0;
                // Children of each first-level type are matched by sjbh.
                dt3er_bll.GetModelList(ref dt3er, " sjbh='" + dt3.Rows[i]["zdbh"].ToString() + "'", " zdbh ");
                if (dt3er.Rows.Count > 0)
                {
                    for (int j = 0; j < dt3er.Rows.Count; j++)
                    {
                        // Columns are keyed on sblb2 codes; a first-level type with no children
                        // contributes no columns.
                        tjdm.Add("sblb2," + dt3er.Rows[j]["zdbh"].ToString());
                        tjdmsplit.Add("1," + dt3er.Rows[j]["zdmc"].ToString());
                        v3++;
                        v3er++;
                    }
                    tjsql.Add(v3er.ToString() + "," + dt3.Rows[i]["zdmc"].ToString());
                }
            }
            // v3 equals the number of "sblb2," entries added to tjdm.
            tjcols.Add(v3.ToString() + ",设备类型");
            /******************************/
            string strRet = "";

            // getTable_sb takes the lists in the same argument order as getTable_jg.
            datatj.getTable_sb(tjcols, tjsql, tjdmsplit, tjdm, tjssdq, ref strRet);
            // Kept in session under its own key and also returned in msg.
            HttpContext.Current.Session["sbCountTableHtml"] = strRet;
            rs.success = true;
            rs.msg = strRet;
            context.Response.Write(JSONHelper.Convert2Json(rs));

        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
