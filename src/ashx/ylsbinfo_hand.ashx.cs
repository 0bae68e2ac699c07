/*
 * Serves one kind of record (ylsbinfo) over HTTP: ProcessRequest checks that the session holds a
 * non-empty "userno" and then picks a routine by the "mode" request value. The routines cover
 * paged listing or export, reading one record or only its picture field, insert and update, scoped
 * delete, bulk status update, summary counts and rebuilding codes for every record. Each routine
 * builds a SQL condition string, passes it to ylsbinfo_BLL and writes either a JSON result object,
 * a JSON table or plain text to the response. The session values usertype, jgdm and ssdq limit
 * what QueryData returns. QueryData also saves its last condition and sort order in the session
 * keys "ylsbinfo_sql" and "ylsbinfo_sql_sort".
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;

namespace DRAVIDEX.ashx {
    /// <summary>
    /// IRequiresSessionState gives the handler access to HttpContext.Current.Session, which every
    /// routine here reads.
    /// </summary>
    public class ylsbinfo_hand : IHttpHandler, IRequiresSessionState {

        /// <summary>
        /// Only one response is written per request: the login-timeout result, one routine's
        /// output, or nothing for an unknown mode.
        /// </summary>
        public void ProcessRequest(HttpContext context) {
            context.Response.ContentType = "text/plain";
            // A missing "userno" and an empty one are both treated as an expired login, and no
            // routine runs.
            if (System.Web.HttpContext.Current.Session["userno"] == null || System.Web.HttpContext.Current.Session["userno"].ToString() == "")
            {
                result r = new result();
                r.success = false;
                r.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(r));
            }
            else
            {
                // A request with no "mode" at all gets the normal paged list, the same as mode
                // "qry".
                if (context.Request["mode"] != null)
                {
                    string mode = context.Request["mode"].ToString();
                    string Session_userno = System.Web.HttpContext.Current.Session["userno"].ToString();

                    // "ins" and "upd" both call SaveData, which reads "mode" again to choose
                    // between insert and update. Any mode not listed here writes an empty
                    // response.
                    switch (mode)
                    {
                        case "inf":
                            InfoData(context);
                            break;
                        case "pic":
                            InfoDatapic(context);
                            break;
                        case "ins":
                            SaveData(context, Session_userno);
                            break;
                        case "upd":
                            SaveData(context, Session_userno);
                            break;
                        case "del":
                            DeleteData(context);
                            break;
                        case "che":
                            CheckData(context, Session_userno);
                            break;
                        case "qry":
                            QueryData(context, false);
                            break;
                        case "exp":
                            QueryData(context, true);
                            break;
                        case "count":
                            CountData(context);
                            break;
                        case "ewmcreat":
                            CreateErwm(context);
                            break;
                    }

                }
                else
                {
                    QueryData(context, false);
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, the input a'b becomes a''b.
        /// </summary>
        static string SqlStr(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region QueryData[Query]
        /// <summary>
        /// Builds a WHERE condition from session scope and request filters, gets the total count
        /// and one page of rows, and replaces code values with display names and flag letters. It
        /// then writes either a JSON page or, when export is true, an empty body.
        /// </summary>
        static void QueryData(HttpContext context, bool export) {
            int pageindex; //当前页数
            if (context.Request["pageindex"] != null) {
                // int.Parse throws on a non-numeric value, and nothing in this method catches it.
                pageindex = int.Parse(context.Request["pageindex"]);
            } else {
                pageindex = 1;
            }

            int pagesize; //每页显示行数
            if (context.Request["limit"] != null) {
                pagesize = int.Parse(context.Request["limit"]);
            } else {
                pagesize = 10;
            }

            // The always-true seed lets every later filter start with " and " whatever filters
            // came before it.
            string sql = " 1=1 "; //查询条件语句

            //哪级用户只能看到下级用户数据（没有下级用户的不受限制）
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 3)//机构用户
            {
                // For usertype 3 and above, the session's jgdm is used and any yljg request value
                // is ignored. If jgdm is empty, no yljg filter is added.
                string _yljg = System.Web.HttpContext.Current.Session["jgdm"].ToString();//取得医疗机构归属
                if (_yljg.Length > 0)
                {
                    sql += " and (";
                    sql += " yljg = '" + _yljg + "'";
                    sql += ")";
                }
            }
            else if (context.Request["yljg"] != null)
            {
                string _yljg = context.Request["yljg"];
                if (_yljg.Length > 0)
                {
                    sql += " and (";
                    sql += " yljg = '" + SqlStr(_yljg) + "'";
                    sql += ")";
                }
            }
            // This check is separate from the yljg one above, so scopes add up. Usertype 3 gets
            // both yljg and ssdq from the session. Usertype 2 gets ssdq from the session and yljg
            // from the request. Usertype 1 or lower takes both from the request.
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 2)//区级用户
            {
                string _ssdq = System.Web.HttpContext.Current.Session["ssdq"].ToString();//取得医疗机构的归属地区
                if (_ssdq.Length > 0)
                {
                    sql += " and (";
                    sql += " ssdq = '" + _ssdq + "'";
                    sql += ")";
                }
            }
            else if (context.Request["ssdq"] != null)
            {
                string _ssdq = context.Request["ssdq"];
                if (_ssdq.Length > 0)
                {
                    sql += " and (";
                    sql += " ssdq = '" + SqlStr(_ssdq) + "'";
                    sql += ")";
                }
            }
            if (context.Request["sbbh"] != null) {
                string _sbbh = context.Request["sbbh"];
                if (_sbbh.Length > 0) {
                    sql += " and (";
                    // Both sides are wrapped in %, so this is a substring match: sbbh=12 finds
                    // 012, 120 and 5123.
                    sql += " sbbh like '%" + SqlStr(_sbbh) + "%'";
                    sql += ")";
                }
            }
            if (context.Request["sblb1"] != null) {
                string _sblb1 = context.Request["sblb1"];
                if (_sblb1.Length > 0) {
                    sql += " and (";
                    sql += " sblb1 = '" + SqlStr(_sblb1) + "'";
                    sql += ")";
                }
            }
            if (context.Request["sblb2"] != null)
            {
                string _sblb2 = context.Request["sblb2"];
                if (_sblb2.Length > 0)
                {
                    sql += " and (";
                    sql += " sblb2 = '" + SqlStr(_sblb2) + "'";
                    sql += ")";
                }
            }
            if (context.Request["shzt"] != null)
            {
                string _shzt = context.Request["shzt"];
                int _shztVal;
                // A shzt that does not parse as an integer is dropped without error. A valid one
                // goes into the SQL as an unquoted number.
                if (_shzt.Length > 0 && int.TryParse(_shzt, out _shztVal))
                {
                    sql += " and (";
                    sql += " shzt = " + _shztVal;
                    sql += ")";
                }
            }
            if (context.Request["ifxtts"] != null)
            {
                string _ifxtts = context.Request["ifxtts"];
                // Only the exact, case-sensitive value "Yes" adds this filter.
                if (_ifxtts.Length > 0 && _ifxtts.Equals("Yes"))
                {
                    // The date literal is made from today's year, month and day with no zero
                    // padding, so month 3 and day 5 appear as 3 and 5.
                    int _nowyear = DateTime.Now.Year;
                    int _nowmonth = DateTime.Now.Month;
                    int _nowday = DateTime.Now.Day;
                    sql += " and (";
                    sql += " xcztsyrq < '" + _nowyear + "-" + _nowmonth + "-" + _nowday +  "'";
                    sql += ")";
                }
            }
            if (context.Request["iftslb"] != null&&!context.Request["iftslb"].ToString().Equals(""))
            {
                
                // The four checks below test the same value for equality, so at most one of them
                // applies. Any other non-empty value adds no condition.
                string _ifxtts = context.Request["iftslb"];
                if (_ifxtts.Length > 0 && _ifxtts.Equals("ztlj"))
                {
                    int _nowyear = DateTime.Now.Year;
                    int _nowmonth = DateTime.Now.Month;
                    int _nowday = DateTime.Now.Day;
                    // The "ztlj" filter keeps rows where the ignore flag is 0, the reminder date
                    // has passed and the validity date is still today or later. These are the rows
                    // that the loop below would usually mark "Blue" in sbjc.
                    sql += " and ( ztsyhlqx = 0 and";
                    sql += " xcztsyrq < '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' and ";
                    sql += " sbjcyxrq >= '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' ";
                    sql += ")";
                }
                if (_ifxtts.Length > 0 && _ifxtts.Equals("fhlj"))
                {
                    int _nowyear = DateTime.Now.Year;
                    int _nowmonth = DateTime.Now.Month;
                    int _nowday = DateTime.Now.Day;
                    // The "fhlj" filter is the same as "ztlj" but uses the fh columns: fhsyhlqx,
                    // xcfhsyrq and fhjcyxrq.
                    sql += " and ( fhsyhlqx = 0 and";
                    sql += " xcfhsyrq < '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' and ";
                    sql += " fhjcyxrq >= '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' ";
                    sql += ")";
                }
                if (_ifxtts.Length > 0 && _ifxtts.Equals("ztgq"))
                {
                    int _nowyear = DateTime.Now.Year;
                    int _nowmonth = DateTime.Now.Month;
                    int _nowday = DateTime.Now.Day;
                    // The "ztgq" filter keeps rows that are not ignored and whose validity date is
                    // already past, whatever the reminder date.
                    sql += " and ( ztsyhlqx = 0 and";
                    sql += " sbjcyxrq < '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' ";
                    sql += ")";
                }
                if (_ifxtts.Length > 0 && _ifxtts.Equals("fhgq"))
                {
                    int _nowyear = DateTime.Now.Year;
                    int _nowmonth = DateTime.Now.Month;
                    int _nowday = DateTime.Now.Day;
                    // The "fhgq" filter is the same as "ztgq" but uses fhsyhlqx and fhjcyxrq.
                    sql += " and ( fhsyhlqx = 0 and";
                    sql += " fhjcyxrq < '" + _nowyear + "-" + _nowmonth + "-" + _nowday + "' ";
                    sql += ")";
                }

            }

            //排序用
            string _sort = "ssdq,yljg,xcztsyrq,sblb1,sblb2,sbbh";    //默认排序条件
            string _order = "asc";                         //默认排序方向
            
            if (context.Request["sort"] != null) {
                // The "JSON_" prefix is removed first. Anything left other than letters, digits,
                // underscores and commas falls back to the default column list.
                _sort = context.Request["sort"].Replace("JSON_", "");
                if (!Regex.IsMatch(_sort, "^[A-Za-z0-9_,]+$"))
                {
                    _sort = "ssdq,yljg,xcztsyrq,sblb1,sblb2,sbbh";
                }
                // A single known column name is swapped for its px_ column, which SaveData fills
                // from the dictionary px values. A comma list, or any other name, is used
                // unchanged.
                switch (_sort)
                {
                    case "sblb1":
                        _sort = "px_sblb1";
                        break;
                    case "sblb2":
                        _sort = "px_sblb2";
                        break;
                    case "fhpjjg":
                        _sort = "px_fhpjjg";
                        break;
                    case "sbpjjg":
                        _sort = "px_sbpjjg";
                        break;
                    case "ssdq":
                        _sort = "px_ssdq";
                        break;
                    default:
                        break;
                }
                if (context.Request["order"] != null) {
                    // Only "desc" (in any case) gives a descending order; every other value gives
                    // "asc". For example, sort=JSON_sblb1&order=DESC becomes "px_sblb1 desc". The
                    // direction is added only when "sort" was sent, and only after the last column
                    // of a comma list.
                    _order = context.Request["order"].Equals("desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                    _sort = _sort + " " + _order;
                }
            }
            DRAVIDEX.ashx.BLL.sysparams_BLL sysparams = new DRAVIDEX.ashx.BLL.sysparams_BLL();
            // _sjxgtx from this parameter row sets the recent-change window used for the syjl flag
            // below.
            DRAVIDEX.ashx.Model.sysparams sysparams_Model = sysparams.GetModel(1);
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
            DataTable dt = new DataTable();
            // The total counts every matching row, not just this page, so the client can page
            // through results.
            int total = BLL.GetRecordCount(sql);
            BLL.GetModelList(ref dt, sql, _sort, pageindex, pagesize);
            // These are written after every query, export or not, and replace the values from the
            // previous query in this session.
            System.Web.HttpContext.Current.Session["ylsbinfo_sql"] = sql;
            System.Web.HttpContext.Current.Session["ylsbinfo_sql_sort"] = _sort;
            //转换

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                DRAVIDEX.ashx.BLL.zd_sblb_BLL zd_sblb = new DRAVIDEX.ashx.BLL.zd_sblb_BLL();
                DRAVIDEX.ashx.BLL.zd_sblber_BLL zd_sblber = new DRAVIDEX.ashx.BLL.zd_sblber_BLL();
                DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                // Each row is converted inside its own try. If a lookup finds no match, indexing
                // [0] throws, as does a bad date. The row is then left with whatever it held at
                // that point, and the loop goes on to the next row.
                try
                {
                    //所属地区
                    dt.Rows[i]["ssdq"] = zd_ssdq.GetModelList("zdbh = '" + dt.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                    //医疗机构
                    dt.Rows[i]["yljg"] = yljginfo.GetModelList("jgdm = '" + dt.Rows[i]["yljg"] + "'")[0]._jgmc.ToString();

                    //设备类型一级
                    string _type1 =zd_sblb.GetModelList("zdbh = '" + dt.Rows[i]["sblb1"] + "'")[0]._zdmc.ToString();

                    //设备类型二级
                    string _type2;
                    // When the first-level type name is "其他", the free-text sblbbz is shown
                    // instead of a second-level dictionary name.
                    if (_type1.Equals("其他"))
                    {
                        _type2 = dt.Rows[i]["sblbbz"].ToString();
                    }
                    else
                    {
                        // The second-level name is looked up by its own code together with its
                        // parent code, sjbh = sblb1.
                        _type2 = zd_sblber.GetModelList("zdbh = '" + dt.Rows[i]["sblb2"] + "' and sjbh='" + dt.Rows[i]["sblb1"] + "'")[0]._zdmc.ToString();
                    }

                    // sblb2 is overwritten with a combined "first--second" display text, so the
                    // raw code is no longer in the output.
                    dt.Rows[i]["sblb2"] = _type1 + "--" + _type2;
                    // Gives sbjc one of three values. "Red" means the reminder date has passed,
                    // the row is not ignored and the validity date has passed too. "Blue" means
                    // the reminder date has passed but the validity date has not. "F" covers
                    // everything else.
                    if (Convert.ToDateTime(dt.Rows[i]["xcztsyrq"].ToString()) < DateTime.Now && Convert.ToInt32(dt.Rows[i]["ztsyhlqx"].ToString()) == 0)
                    {
                        if (Convert.ToDateTime(dt.Rows[i]["sbjcyxrq"].ToString()) < DateTime.Now)
                        {
                            dt.Rows[i]["sbjc"] = "Red";
                        }
                        else
                        {
                            dt.Rows[i]["sbjc"] = "Blue";
                        }
                    }
                    else {
                        dt.Rows[i]["sbjc"] = "F";      //未到提醒日期或已忽略
                    }
                    // Gives fhjc the same Red/Blue/F value as above, using xcfhsyrq, fhsyhlqx and
                    // fhjcyxrq.
                    if (Convert.ToDateTime(dt.Rows[i]["xcfhsyrq"].ToString()) < DateTime.Now && Convert.ToInt32(dt.Rows[i]["fhsyhlqx"].ToString()) == 0)
                    {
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
                        dt.Rows[i]["fhjc"] = "F";      //未到提醒日期或已忽略
                    }
                    // syjl is "N" when the row changed within the last _sjxgtx days and "O"
                    // otherwise. With _sjxgtx = 7, a row changed 3 days ago gets "N" and one
                    // changed 10 days ago gets "O".
                    if (Convert.ToDateTime(dt.Rows[i]["optdate"].ToString()) > DateTime.Now.AddDays(-sysparams_Model._sjxgtx))
                    {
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
            string JSON_STR;
            if (export)
            {
                // For export, only the query and the session update above take effect; the
                // response body is empty.
                context.Response.Write("");
            }
            else
            {
                // The total goes out with the page rows so the client can show the full result
                // size.
                JSON_STR = JSONHelper.CreateJsonParameters(dt, true, total);
                context.Response.Write(JSON_STR);
            }
        }
        #endregion

        #region SaveData[Insert or Update]
        /// <summary>
        /// Fills a new ylsbinfo model from the request and either inserts it with a generated key
        /// or updates the row with key "pk". It writes a result object, and any exception inside
        /// the try becomes a failure whose msg is the exception text.
        /// </summary>
        static void SaveData(HttpContext context, string Session_userno) {
            result r = new result();
            DRAVIDEX.ashx.BLL.sysparams_BLL sysparams = new DRAVIDEX.ashx.BLL.sysparams_BLL();
            DRAVIDEX.ashx.Model.sysparams sysparams_Model = sysparams.GetModel(1);
            try
            {
                string mode = context.Request["mode"].ToString();
                string pkVal = "";
                if (mode == "upd")
                {
                    // An update needs "pk"; if it is missing, ToString throws and the catch
                    // reports the error.
                    pkVal = context.Request["pk"].ToString();
                }
                DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
                DRAVIDEX.ashx.Model.ylsbinfo Model = new DRAVIDEX.ashx.Model.ylsbinfo();
                if (mode == "ins")
                {
                    //创建RowGUID
                    Model._rid = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                    // A new record gets jgdm from the session. Its ssdq comes from that yljg's
                    // record, and px_ssdq from the ssdq dictionary row. If either lookup finds
                    // nothing, indexing [0] throws and the insert does not happen.
                    Model._yljg = System.Web.HttpContext.Current.Session["jgdm"].ToString();
                    DRAVIDEX.ashx.BLL.yljginfo_BLL yljg_Bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                    Model._ssdq = yljg_Bll.GetModelList("jgdm = '" + Model._yljg + "'")[0]._ssdq.ToString();
                    DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq_Bll = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                    Model._px_ssdq = zd_ssdq_Bll.GetModelList("zdbh = '" + Model._ssdq + "'")[0]._px;
                }
                else
                {
                    if (context.Request["_yljg"] != null)
                    {
                        // An update takes yljg from the form and looks up its ssdq again. px_ssdq
                        // is not set on this path.
                        Model._yljg = context.Request["_yljg"];
                        DRAVIDEX.ashx.BLL.yljginfo_BLL yljg_Bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                        Model._ssdq = yljg_Bll.GetModelList("jgdm = '" + SqlStr(Model._yljg) + "'")[0]._ssdq.ToString();
                    }
                }
                
                //取出HTML表单传来的值并赋给Model
                if (context.Request["_sbbh"] != null)
                    Model._sbbh = context.Request["_sbbh"];
                if (context.Request["_sccj"] != null)
                    Model._sccj = context.Request["_sccj"];
                if (context.Request["_zycs"] != null)
                    Model._zycs = context.Request["_zycs"];
                if (context.Request["_sbxh"] != null)
                    Model._sbxh = context.Request["_sbxh"];
                if (context.Request["_szcs"] != null)
                    Model._szcs = context.Request["_szcs"];
                if (context.Request["_sblb1"] != null)
                {
                    Model._sblb1 = context.Request["_sblb1"];
                    DRAVIDEX.ashx.BLL.zd_sblb_BLL zd_sblb_Bll = new DRAVIDEX.ashx.BLL.zd_sblb_BLL();
                    // px_sblb1 is stored so that sorting by sblb1 in QueryData uses the dictionary
                    // px value instead of the code.
                    Model._px_sblb1 = zd_sblb_Bll.GetModelList("zdbh = '" + SqlStr(Model._sblb1) + "'")[0]._px;
                }
                    
                if (context.Request["_sblb2"] != null)
                {
                    Model._sblb2 = context.Request["_sblb2"];
                    DRAVIDEX.ashx.BLL.zd_sblber_BLL zd_sblber_Bll = new DRAVIDEX.ashx.BLL.zd_sblber_BLL();
                    Model._px_sblb2 = zd_sblber_Bll.GetModelList("zdbh = '" + SqlStr(Model._sblb2) + "'")[0]._px;
                }
                if (context.Request["_sbtp"] != null)
                {
                    Model._sbtp = context.Request["_sbtp"];
                }
                // With no "_shzt" sent, the status is 2, the same value that CheckData sets.
                if (context.Request["_shzt"] != null)
                {
                    Model._shzt =Convert.ToInt32(context.Request["_shzt"]);
                }
                else
                {
                    Model._shzt = 2;
                }
                
                if (context.Request["_fhjc"] != null)
                {
                    Model._fhjc = context.Request["_fhjc"].ToString();
                    
                }
                // Whatever the form sent, _fhjc is saved as "0". The Red/Blue/F value shown in
                // lists is worked out in QueryData instead.
                Model._fhjc ="0";

                if (context.Request["_sbjc"] != null)
                {
                    Model._sbjc = context.Request["_sbjc"].ToString();
                    
                }
                // In the same way, _sbjc is always saved as "0".
                Model._sbjc = "0";
                if (context.Request["_fhjcrq"] != null)
                {
                    // The validity date is the check date plus 12 months, and the reminder date is
                    // _lqtx days before that. A check on day D with _lqtx = 30 is valid until D
                    // plus 12 months, and the reminder falls 30 days earlier.
                    Model._fhjcrq = Convert.ToDateTime(context.Request["_fhjcrq"].ToString());
                    Model._fhjcyxrq = Model._fhjcrq.AddMonths(12);
                    Model._xcfhsyrq = Model._fhjcyxrq.AddDays(-sysparams_Model._lqtx);
                }
                if (context.Request["_sbjcrq"] != null)
                {
                    // Uses the same rule for the sb dates: sbjcyxrq is sbjcrq plus 12 months, and
                    // xcztsyrq is that minus _lqtx days. Convert.ToDateTime throws on an
                    // unparsable value, which the catch reports.
                    Model._sbjcrq = Convert.ToDateTime(context.Request["_sbjcrq"].ToString());
                    Model._sbjcyxrq = Model._sbjcrq.AddMonths(12);
                    Model._xcztsyrq = Model._sbjcyxrq.AddDays(-sysparams_Model._lqtx);
                }


                if (context.Request["_fhjcbg"] != null)
                {
                    Model._fhjcbg = context.Request["_fhjcbg"].ToString();

                }
                if (context.Request["_sbjcbg"] != null)
                {
                    Model._sbjcbg = context.Request["_sbjcbg"].ToString();

                }
                // The same jcjg dictionary serves both result fields. Each one is looked up twice,
                // once for its text and once for its px sort value.
                DRAVIDEX.ashx.BLL.zd_jcjg_BLL zd_jcjg_Bll = new DRAVIDEX.ashx.BLL.zd_jcjg_BLL();

                if (context.Request["_fhpjjg"] != null)
                {
                    Model._fhpjjg = context.Request["_fhpjjg"].ToString();
                    Model._fhpjjgtxt = zd_jcjg_Bll.GetModelList("zdbh = '" + SqlStr(Model._fhpjjg) + "'")[0]._zdmc.ToString();
                    Model._px_fhpjjg = zd_jcjg_Bll.GetModelList("zdbh = '" + SqlStr(Model._fhpjjg) + "'")[0]._px;
                }
                if (context.Request["_sbpjjg"] != null)
                {
                    Model._sbpjjg = context.Request["_sbpjjg"].ToString();
                    Model._sbpjjgtxt = zd_jcjg_Bll.GetModelList("zdbh = '" + SqlStr(Model._sbpjjg) + "'")[0]._zdmc.ToString();
                    Model._px_sbpjjg = zd_jcjg_Bll.GetModelList("zdbh = '" + SqlStr(Model._sbpjjg) + "'")[0]._px;
                }
                if (context.Request["_sblbbz"] != null)
                {
                    Model._sblbbz = context.Request["_sblbbz"].ToString();
                    
                }
                // The ignore flags default to 0. QueryData and CountData treat 0 as "not ignored",
                // so reminders apply, and CountData counts a value of 1 as valid.
                if (context.Request["_fhsyhlqx"] != null)
                {
                    Model._fhsyhlqx = Convert.ToInt32(context.Request["_fhsyhlqx"].ToString());
                    
                }
                else {
                    Model._fhsyhlqx = 0;
                }
                if (context.Request["_ztsyhlqx"] != null)
                {
                    Model._ztsyhlqx = Convert.ToInt32(context.Request["_ztsyhlqx"].ToString());
                    
                }
                else
                {
                    Model._ztsyhlqx = 0;
                }
                // optdate drives the "N"/"O" syjl flag in QueryData.
                Model._optdate = DateTime.Now;
                Model._optuser = Session_userno;


                if (mode == "ins")
                {
                    string _rid = Model._rid;
                    // The key was just generated, so a match here means a collision. That is
                    // reported as a failure instead of being overwritten.
                    int count = BLL.GetRecordCount("rid = '" + _rid + "'");
                    if (count == 0)      //不存在
                    {
                        if (BLL.Insert(Model))
                        {
                            r.success = true;
                            r.msg = "新增保存成功";
                            // The code for the new key is built only after the row is saved. If
                            // this call throws, the catch replaces the success message with the
                            // error text even though the row is already stored.
                            unit.erwm.CreateCode_Simple(_rid);
                        }
                        else
                        {
                            r.success = false;
                            r.msg = "新增保存失败";
                        }
                    }
                    else {
                        r.success = false;
                        r.msg = "新增保存失败:记录已存在";
                    }
                }
                if (mode == "upd")
                {
                    if (BLL.Update(Model, pkVal))
                    {
                        r.success = true;
                        r.msg = "修改保存成功";
                        // Builds the code again for the updated key, with the same catch behaviour
                        // as after an insert.
                        unit.erwm.CreateCode_Simple(pkVal);
                    }
                    else
                    {
                        r.success = false;
                        r.msg = "修改保存失败:";
                    }
                }
            }
            catch (System.Exception ex)
            {
                r.success = false;
                r.msg = ex.Message;
            }
            // The response is written outside the try, so every path here, success or caught
            // failure, ends with exactly one result.
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        #endregion

        #region InfoData[Read By Id]
        /// <summary>
        /// Returns the row with key "pk" as a JSON table. With no pk, the table is empty.
        /// </summary>
        static void InfoData(HttpContext context) {
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
            DRAVIDEX.ashx.Model.ylsbinfo Model = new DRAVIDEX.ashx.Model.ylsbinfo();
            DataTable dt = new DataTable();
            if (context.Request["pk"] != null) {
                string pkVal = context.Request["pk"];
                Model = BLL.GetModel(pkVal);
                BLL.GetModel(ref dt, pkVal);
            }
            string JSON_STR = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(JSON_STR);
        }
        #endregion
        #region InfoDatapic[Read By Id]
        static void InfoDatapic(HttpContext context)
        {
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
            DRAVIDEX.ashx.Model.ylsbinfo Model = new DRAVIDEX.ashx.Model.ylsbinfo();
            DataTable dt = new DataTable();
            if (context.Request["pk"] != null)
            {
                string pkVal = context.Request["pk"];
                Model = BLL.GetModel(pkVal);
                BLL.GetModel(ref dt, pkVal);
            }
            // Returns only the sbtp field of the first row as plain text, or an empty string when
            // no row was found.
            string JSON_STR = dt.Rows.Count > 0 ? dt.Rows[0]["sbtp"].ToString() : "";
            context.Response.Write(JSON_STR);
        }
        #endregion

        #region DeleteData[Delete]
        /// <summary>
        /// Deletes each comma-separated key in "pk", but only rows that the current user's scope
        /// can see. For example, "a,b,c" with one key out of scope reports [2/3]. success is true
        /// even when nothing is deleted.
        /// </summary>
        static void DeleteData(HttpContext context) {
            result r = new result();
            if (context.Request["pk"] != null) {
                string pkVal = context.Request["pk"];
                //可以进行批量删除，多个KEY用逗号隔开
                string[] pkValArr = pkVal.Split(',');
                DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
                int successNum = 0;
                string msg = "";
                //只能删除本级看得到的设备（同查询：机构用户本机构，区级用户本区）
                string scope = Rights.Scope("yljg");
                foreach (string item in pkValArr) {
                    // The && stops Delete from running when the count is 0, so rows outside the
                    // scope are never touched.
                    if (BLL.GetRecordCount("rid = '" + SqlStr(item) + "'" + scope) > 0 && BLL.Delete(item)) {
                        successNum++;
                    }
                }
                r.success = true;
                // The denominator counts split items, so duplicate or empty entries in the list
                // lower the ratio. msg stays empty here.
                r.msg = "成功删除[" + successNum + "/" + pkValArr.Length + "]条数据;" + msg;
            } else {
                r.success = false;
                r.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        #endregion

        #region check[Data]
        /// <summary>
        /// Sets shzt to 2 and records the operator and time for each comma-separated key. It
        /// reports how many of the updates succeeded.
        /// </summary>
        static void CheckData(HttpContext context, string Session_userno) {
            result r = new result();
            if (context.Request["pk"] != null) {
                string pkVal = context.Request["pk"];
                //可以进行批量审核，多个KEY用逗号隔开
                string[] pkValArr = pkVal.Split(',');
                DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
                // One model is shared by every key, and only _shzt, _optdate and _optuser are set
                // on it before each Update.
                DRAVIDEX.ashx.Model.ylsbinfo Model = new DRAVIDEX.ashx.Model.ylsbinfo();
                Model._shzt = 2;
                Model._optdate = DateTime.Now;
                Model._optuser = Session_userno;
                int successNum = 0;
                string msg = "";
                foreach (string item in pkValArr) {
                    if (BLL.Update(Model, item)) {
                        successNum++;
                    }
                }
                r.success = true;
                r.msg = "成功审核[" + successNum + "/" + pkValArr.Length + "]条数据;" + msg;
            } else {
                r.success = false;
                r.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        #endregion

        #region 重建二维码
        static void CreateErwm(HttpContext context)
        {
            result r = new result();
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL BLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();
            // "1 = 1" selects every record, so the code is built again for every row's rid, one
            // after another.
            DRAVIDEX.ashx.Model.ylsbinfo[] modellist = BLL.GetModelList("1 = 1");
            foreach (DRAVIDEX.ashx.Model.ylsbinfo item in modellist)
            {
                unit.erwm.CreateCode_Simple(item._rid);
            }
            r.success = true;
            // The count is the number of records fetched, reported whatever each build call
            // produced.
            r.msg = "处理记录" + modellist.Length.ToString() + "条";

            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        #endregion
        #region 统计
        /// <summary>
        /// Returns a single-row JSON table of seven counts. The counts cover either every record,
        /// or, when "tjtype" and "pk" are sent, only records where column tjtype equals pk.
        /// </summary>
        static void CountData(HttpContext context)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sbcount", typeof(int));
            dt.Columns.Add("sbjycount", typeof(int));
            dt.Columns.Add("fhjycount", typeof(int));
            dt.Columns.Add("ljjycount", typeof(int));
            dt.Columns.Add("ljfhcount", typeof(int));
            dt.Columns.Add("gqztcount", typeof(int));
            dt.Columns.Add("gqfhcount", typeof(int));
            DRAVIDEX.ashx.BLL.ylsbinfo_BLL ylsbinfoBLL = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL();

            int _nowyear = DateTime.Now.Year;
            int _nowmonth = DateTime.Now.Month;
            int _nowday = DateTime.Now.Day;
            // The row is added before it is filled, so a request that fails the checks below still
            // returns one row with empty values.
            DataRow datarow = dt.NewRow();//初始化一行
            dt.Rows.Add(datarow);//表格增加一行

            if (context.Request["tjtype"] != null)//如果科室端提交了引数
            {
                string _tjtype = context.Request["tjtype"].ToString();
                // tjtype is used as a column name, so it has to be letters, digits or underscores.
                // If it fails, or "pk" is missing, the counts are left empty.
                if (context.Request["pk"] != null && Regex.IsMatch(_tjtype, "^[A-Za-z0-9_]+$"))
                {
                    string _pk = SqlStr(context.Request["pk"]);

                    dt.Rows[0]["sbcount"] = ylsbinfoBLL.GetRecordCount(_tjtype + " = '" + _pk + "'");
                    // A record counts as valid when its validity date is today or later or its
                    // ignore flag is 1.
                    dt.Rows[0]["sbjycount"] = ylsbinfoBLL.GetRecordCount(_tjtype + " = '" + _pk + "' and (sbjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "' or ztsyhlqx = 1) ");
                    dt.Rows[0]["fhjycount"] = ylsbinfoBLL.GetRecordCount(_tjtype + " = '" + _pk + "' and (fhjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "' or fhsyhlqx = 1) ");
                    // The lj counts match the "ztlj"/"fhlj" filters in QueryData: not ignored,
                    // reminder date passed, still valid.
                    dt.Rows[0]["ljjycount"] = ylsbinfoBLL.GetRecordCount(_tjtype + " = '" + _pk + "' and ztsyhlqx = 0 and xcztsyrq < ' " +
                        _nowyear + "-" + _nowmonth + "-" + _nowday + "' and sbjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "'");
                    dt.Rows[0]["ljfhcount"] = ylsbinfoBLL.GetRecordCount(_tjtype + " = '" + _pk + "' and fhsyhlqx = 0  and xcfhsyrq < ' " +
                        _nowyear + "-" + _nowmonth + "-" + _nowday + "' and fhjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "'");
                    // The expired count is the total minus the valid count. With sbcount 50 and
                    // sbjycount 42, gqztcount is 8.
                    dt.Rows[0]["gqztcount"] = Convert.ToInt32(dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(dt.Rows[0]["sbjycount"].ToString());
                    dt.Rows[0]["gqfhcount"] = Convert.ToInt32(dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(dt.Rows[0]["fhjycount"].ToString());
                }
                
            }
            else
            {
                // With no tjtype, the same seven counts are taken over all records.
                dt.Rows[0]["sbcount"] = ylsbinfoBLL.GetRecordCount("1 = 1");
                dt.Rows[0]["sbjycount"] = ylsbinfoBLL.GetRecordCount(" (sbjcyxrq >= ' " +  _nowyear + "-" + _nowmonth + "-" + _nowday + "' or ztsyhlqx = 1) ");
                dt.Rows[0]["fhjycount"] = ylsbinfoBLL.GetRecordCount(" (fhjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "' or fhsyhlqx = 1) ");
                dt.Rows[0]["ljjycount"] = ylsbinfoBLL.GetRecordCount("  ztsyhlqx = 0 and xcztsyrq < ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "' and sbjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "'");
                dt.Rows[0]["ljfhcount"] = ylsbinfoBLL.GetRecordCount("  fhsyhlqx = 0  and xcfhsyrq < ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "' and fhjcyxrq >= ' " + _nowyear + "-" + _nowmonth + "-" + _nowday + "'");
                // Expired counts are derived here the same way as in the filtered branch.
                dt.Rows[0]["gqztcount"] = Convert.ToInt32(dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(dt.Rows[0]["sbjycount"].ToString());
                dt.Rows[0]["gqfhcount"] = Convert.ToInt32(dt.Rows[0]["sbcount"].ToString()) - Convert.ToInt32(dt.Rows[0]["fhjycount"].ToString());
            }
            string JSON_STR = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(JSON_STR);
        }
        #endregion

        /// <summary>
        /// false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }

    }
}
