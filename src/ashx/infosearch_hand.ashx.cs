/*
 * Answers search requests for medical institution records as JSON, after checking that the session
 * holds a logged-in user number. ProcessRequest dispatches on the mode parameter: jgs runs
 * jgQueryData, jgc runs jgCountData, and a missing mode returns an error result. Both query
 * methods build a SQL WHERE fragment from request and session values, then count and page yljginfo
 * rows through yljginfo_BLL and store the filter and sort field in the session. They then replace
 * code columns with dictionary names and add three device counts per institution before
 * serialising the page with the total count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.SqlClient;
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx
{
    public class infosearch_hand : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty userno ends the request with a failed result, and no query runs.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result _result = new result();
                _result.success = false;
                _result.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(_result));
            }
            else
            {
                if (context.Request["mode"] != null)
                {
                    string Mode = context.Request["mode"].ToString();
                    // A mode other than jgs or jgc matches no case, so the response body stays
                    // empty.
                    switch (Mode)
                    {
                        #region 医疗机构单位地址
                        case "jgs":
                            jgQueryData(context, false);
                            break;
                        case "jgc":
                            jgCountData(context, false);
                            break;
                        #endregion
                    }
                }
                else
                {
                    result _result = new result();
                    _result.success = false;
                    _result.msg = "参数错误！";
                    context.Response.Write(JSONHelper.Convert2Json(_result));
                }
            }
        }
        /// <summary>
        /// Returns false, so the runtime creates a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example
        /// a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only strings made of word characters, commas and spaces. A sort such as
        /// ssdq,jgdm passes, while one containing a parenthesis or a quote is rejected and the
        /// default sort is kept.
        /// </summary>
        private static bool IsSafeOrder(string value)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[\w, ]+$");
        }

        #region 医疗机构信息单位地
        private static void jgQueryData(HttpContext context, bool export)
        {
            // Page number and page size default to 1 and 10 when absent; a non-numeric value makes
            // int.Parse throw.
            int pageindex;
            if (context.Request["pageindex"] != null)
                pageindex = int.Parse(context.Request["pageindex"]);
            else
                pageindex = 1;

            int pagesize;
            if (context.Request["limit"] != null)
                pagesize = int.Parse(context.Request["limit"]);
            else
                pagesize = 10;

            // Starts with an always-true condition so every later filter can be appended the same
            // way, as an and clause.
            string strWhere = " 1=1 ";

            string value;
            if (context.Request["jgdm"] != null)
            {
                value = context.Request["jgdm"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    // The institution code must match exactly here, unlike jgCountData, which uses
                    // a like match for the same parameter.
                    strWhere = strWhere + " jgdm = '" + SqlText(value) + "'";
                    strWhere += ")";
                }
            }
            if (context.Request["jgmc"] != null)
            {
                value = context.Request["jgmc"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    // The name filter is a substring match on jgmc.
                    strWhere = strWhere + " jgmc like '%" + SqlText(value) + "%'";
                    strWhere += ")";
                }
            }
            //机构用户只查本机构、区级用户只查本区（同统计 jgc）
            int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());
            // Session scoping: usertype 3 and above is limited to its own institution code, and
            // usertype 2 and above to its own region, each only when the session value is
            // non-empty. A type 3 user therefore gets both conditions.
            if (usertype >= 3 && HttpContext.Current.Session["jgdm"].ToString().Length > 0)
                strWhere += " and (jgdm = '" + SqlText(HttpContext.Current.Session["jgdm"].ToString()) + "')";
            if (usertype >= 2 && HttpContext.Current.Session["ssdq"].ToString().Length > 0)
                strWhere += " and (ssdq = '" + SqlText(HttpContext.Current.Session["ssdq"].ToString()) + "')";
            string[] values;
            // Request filters are added on top of the session scope, so they can only narrow the
            // result, never widen it.
            if (context.Request["ssdq"] != null)
            {
                value = context.Request["ssdq"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    // Comma-separated values become one parenthesised or group with one equality
                    // per item, e.g. ssdq=01,02 gives ssdq = '01' or ssdq = '02' or, followed by a
                    // fixed closing comparison.
                    values = value.Split(',');
                    foreach (string item in values)
                    {
                        strWhere = strWhere + " ssdq = '" + SqlText(item) + "' or  ";
                    }
                    // The fixed comparison after the last or keeps the group syntactically
                    // complete; dwlb, dwjb, zlxm and zlxmer close their groups the same way.
                    strWhere += "ssdq='3.1415926-7' )";
                }
            }
            if (context.Request["dwlb"] != null)
            {
                value = context.Request["dwlb"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    values = value.Split(',');
                    foreach (string item in values)
                    {
                        strWhere = strWhere + " dwlb = '" + SqlText(item) + "' or  ";
                    }
                    strWhere += "dwlb='3.1415926-7' )";
                }
            }
            if (context.Request["dwjb"] != null)
            {
                value = context.Request["dwjb"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    values = value.Split(',');
                    foreach (string item in values)
                    {
                        strWhere = strWhere + " dwjb = '" + SqlText(item) + "' or  ";
                    }
                    strWhere += "dwjb='3.1415926-7' )";
                }
            }
            if (context.Request["shzt"] != null)
            {
                value = context.Request["shzt"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    // Status is parsed as an integer and written unquoted, so a non-numeric shzt
                    // throws before any SQL is built.
                    strWhere = strWhere + " shzt = " + int.Parse(value).ToString();
                    strWhere += ")";
                }
            }
            if (context.Request["zlxm"] != null)
            {
                value = context.Request["zlxm"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    values = value.Split(',');
                    foreach (string item in values)
                    {
                        // zlxm holds pairs in the form ,first-second, as written by
                        // yljginfozlxm_hand.SaveData, e.g. ,01-03,05-02,. The pattern ,01- matches
                        // institutions that have any second-level item under first-level code 01.
                        strWhere = strWhere + " zlxm like '%," + SqlText(item)  + "-%' or  ";
                    }
                    strWhere += "zlxm = '3.1415926-7' )";
                }
            }
            if (context.Request["zlxmer"] != null)
            {
                value = context.Request["zlxmer"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    values = value.Split(',');
                    foreach (string item in values)
                    {
                        // Matches the second-level part of a pair: item 03 gives -03, which
                        // matches ,01-03, in the example above, whatever the first-level code is.
                        strWhere = strWhere + " zlxm like '%-" + SqlText(item) + ",%' or  ";
                    }
                    strWhere += "zlxm = '3.1415926-7' )";
                }
            }

            // The default sort is region, then institution code; the order is ascending unless the
            // order parameter is exactly desc.
            string field = "ssdq,jgdm";
            string order = "asc";
            if (context.Request["sort"] != null && IsSafeOrder(context.Request["sort"])) field = context.Request["sort"].ToString();
            if (context.Request["order"] != null && context.Request["order"].ToString() == "desc") order = "desc";

            DRAVIDEX.ashx.BLL.yljginfo_BLL BLL = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
            System.Data.DataTable dt = new System.Data.DataTable();
            // The count uses the same filter without paging, which gives the total that the JSON
            // reports alongside the page.
            int iCount = BLL.GetRecordCount(strWhere);
            // desc is appended once, after the whole field list, so for ssdq,jgdm it applies only
            // to the last column, jgdm.
            BLL.GetModelList(ref dt, strWhere, order == "desc" ? field + " desc" : field, pageindex, pagesize);
            // Each query overwrites the filter and sort stored in the session under these keys.
            HttpContext.Current.Session["yljginfo_sql"] = strWhere;
            HttpContext.Current.Session["yljginfo_sql_sort"] = field;
            // Three integer columns are added after the page is loaded and are filled row by row
            // below.
            dt.Columns.Add("sbcount", typeof(int));
            dt.Columns.Add("sbjycount", typeof(int));
            dt.Columns.Add("fhjycount", typeof(int));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zd_ssdq_BLL ssdq_bll=new zd_ssdq_BLL();
                // Region, level and category codes are replaced in place by the zdmc name of the
                // first dictionary row whose zdbh matches; if no row matches, indexing [0] throws.
                dt.Rows[i]["ssdq"] = ssdq_bll.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                zd_dwjb_BLL dwjb_bll=new zd_dwjb_BLL();
                dt.Rows[i]["dwjb"] = dwjb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwjb"] + "'")[0]._zdmc.ToString();
                zd_dwlb_BLL dwlb_bll=new zd_dwlb_BLL();
                dt.Rows[i]["dwlb"] = dwlb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwlb"] + "'")[0]._zdmc.ToString();
                ylsbinfo_BLL ylsbinfo_bll = new ylsbinfo_BLL();
                // Today's year, month and day are joined with hyphens without zero padding,
                // forming the lower bound for the two expiry date comparisons.
                int intyear = System.DateTime.Now.Year;
                int intmonth = System.DateTime.Now.Month;
                int intday= System.DateTime.Now.Day;
                // sbcount counts all ylsbinfo rows whose yljg equals the institution code.
                // sbjycount and fhjycount count only the rows whose sbjcyxrq or fhjcyxrq is on or
                // after today.
                dt.Rows[i]["sbcount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "'");
                dt.Rows[i]["sbjycount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and sbjcyxrq >= ' " + intyear.ToString() + "-" + intmonth.ToString() + "-" + intday.ToString() + "'");
                dt.Rows[i]["fhjycount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and fhjcyxrq >= ' " + intyear.ToString() + "-" + intmonth.ToString() + "-" + intday.ToString() + "'");
            }
            // Both callers pass false; with export true, the filled table is discarded and an
            // empty body is written.
            if (export)
            {
                context.Response.Write("");
                return;
            }
            else
            {
                // The page rows are serialised together with iCount, the total without paging.
                string jsstring = JSONHelper.CreateJsonParameters(dt, true, iCount);
                context.Response.Write(jsstring);
            }
        }
        /// <summary>
        /// Same pipeline as jgQueryData, except that the session scope replaces request filters
        /// instead of adding to them. Each category filter also takes a single value rather than a
        /// comma list.
        /// </summary>
        private static void jgCountData(HttpContext context, bool export)
        {
            int pageindex;
            if (context.Request["pageindex"] != null)
                pageindex = int.Parse(context.Request["pageindex"]);
            else
                pageindex = 1;

            int pagesize;
            if (context.Request["limit"] != null)
                pagesize = int.Parse(context.Request["limit"]);
            else
                pagesize = 10;

            string strWhere = " 1=1 ";

            string value;
            // For users of type 3 and above the session institution code is used, and the jgdm
            // request parameter is ignored even when the session value is empty.
            if (Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 3)
            {
                value = HttpContext.Current.Session["jgdm"].ToString();
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " jgdm = '" + value + "'";
                    strWhere += ")";
                }
            }
            else
            {
                if (context.Request["jgdm"] != null)
                {
                    value = context.Request["jgdm"];
                    if (value.Length > 0)
                    {
                        strWhere += " and (";
                        // For lower user types the institution code is a substring match.
                        strWhere = strWhere + " jgdm like '%" + SqlText(value) + "%'";
                        strWhere += ")";
                    }
                }
            }
            // Region follows the same rule at type 2 and above: the session region is used and the
            // ssdq request parameter is ignored.
            if (Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                 value = HttpContext.Current.Session["ssdq"].ToString();
                 if (value.Length > 0)
                 {
                     strWhere += " and (";
                     strWhere = strWhere + " ssdq = '" + value + "'";
                     strWhere += ")";
                 }
            }
            else
            {
                
                if (context.Request["ssdq"] != null)
                {
                    value = context.Request["ssdq"];
                    if (value.Length > 0)
                    {
                        strWhere += " and (";
                        strWhere = strWhere + " ssdq = '" + SqlText(value) + "'";
                        strWhere += ")";
                    }
                }
            }
            if (context.Request["jgmc"] != null)
            {
                value = context.Request["jgmc"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " jgmc like '%" + SqlText(value) + "%'";
                    strWhere += ")";
                }
            }
            if (context.Request["dwlb"] != null)
            {
                value = context.Request["dwlb"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    // Category and level take a single value with exact equality, unlike the comma
                    // lists in jgQueryData.
                    strWhere = strWhere + " dwlb = '" + SqlText(value) + "'";
                    strWhere += ")";
                }
            }
            if (context.Request["dwjb"] != null)
            {
                value = context.Request["dwjb"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " dwjb = '" + SqlText(value) + "'";
                    strWhere += ")";
                }
            }
            if (context.Request["shzt"] != null)
            {
                value = context.Request["shzt"];
                if (value.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " shzt = " + int.Parse(value).ToString() ;
                    strWhere += ")";
                }
            }
            if (context.Request["zlxm"] != null)
            {
                value = context.Request["zlxm"];
                if (value.Length > 0)
                {
                    // zlxm and zlxmer combine into one pattern. 01 alone gives ,01-, while 01 with
                    // 03 gives ,01-03, which matches only that exact pair; zlxmer without zlxm has
                    // no effect.
                    value = "," + value + "-";
                    if (context.Request["zlxmer"] != null)
                    {
                        string item1 = context.Request["zlxmer"];
                        if (item1.Length > 0)
                        {
                            value = value + item1 + ",";
                        }
                    }
                    strWhere += " and (";
                    strWhere = strWhere + " zlxm like '%" + SqlText(value) + "%'";
                    strWhere += ")";
                }
            }

            string field = "ssdq,jgdm";
            string order = "asc";
            if (context.Request["sort"] != null && IsSafeOrder(context.Request["sort"])) field = context.Request["sort"].ToString();
            if (context.Request["order"] != null && context.Request["order"].ToString() == "desc") order = "desc";

            DRAVIDEX.ashx.BLL.yljginfo_BLL BLL = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
            System.Data.DataTable dt = new System.Data.DataTable();
            int iCount = BLL.GetRecordCount(strWhere);
            // As in jgQueryData, desc applies only to the last field of the sort list.
            BLL.GetModelList(ref dt, strWhere, order == "desc" ? field + " desc" : field, pageindex, pagesize);
            HttpContext.Current.Session["yljginfo_sql"] = strWhere;
            HttpContext.Current.Session["yljginfo_sql_sort"] = field;
            dt.Columns.Add("sbcount", typeof(int));
            dt.Columns.Add("sbjycount", typeof(int));
            dt.Columns.Add("fhjycount", typeof(int));
            // Row enrichment repeats jgQueryData: names replace codes, and three device counts are
            // added to each row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                zd_ssdq_BLL ssdq_bll=new zd_ssdq_BLL();
                dt.Rows[i]["ssdq"] = ssdq_bll.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                zd_dwjb_BLL dwjb_bll=new zd_dwjb_BLL();
                dt.Rows[i]["dwjb"] = dwjb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwjb"] + "'")[0]._zdmc.ToString();
                zd_dwlb_BLL dwlb_bll=new zd_dwlb_BLL();
                dt.Rows[i]["dwlb"] = dwlb_bll.GetModelList("zdbh = '" + dt.Rows[i]["dwlb"] + "'")[0]._zdmc.ToString();
                ylsbinfo_BLL ylsbinfo_bll = new ylsbinfo_BLL();
                int intyear = System.DateTime.Now.Year;
                int intmonth = System.DateTime.Now.Month;
                int intday= System.DateTime.Now.Day;
                dt.Rows[i]["sbcount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "'");
                dt.Rows[i]["sbjycount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and sbjcyxrq >= ' " + intyear.ToString() + "-" + intmonth.ToString() + "-" + intday.ToString() + "'");
                dt.Rows[i]["fhjycount"] = ylsbinfo_bll.GetRecordCount("yljg = '" + dt.Rows[i]["jgdm"] + "' and fhjcyxrq >= ' " + intyear.ToString() + "-" + intmonth.ToString() + "-" + intday.ToString() + "'");
            }
            if (export)
            {
                context.Response.Write("");
                return;
            }
            else
            {
                string jsstring = JSONHelper.CreateJsonParameters(dt, true, iCount);
                context.Response.Write(jsstring);
            }
        }
        #endregion

    }
}
