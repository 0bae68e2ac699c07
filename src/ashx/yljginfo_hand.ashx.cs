/*
 * Serves one HTTP endpoint for yljginfo records. It rejects requests whose session has no userno,
 * then uses the "mode" request value to list, view, save, delete, mark or count records, and
 * replies with JSON built by JSONHelper. The list and statistics paths build a SQL filter that
 * starts with " 1=1 " and gains " and (...)" clauses. The session usertype decides whether jgdm
 * and ssdq come from the session or from the request. The data work is done by the *_BLL classes.
 * The finished filter text is left in the session under "yljginfo_sql" or "yljgtj_sql".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using DRAVIDEX.ashx.Model;
using DRAVIDEX.ashx.BLL;
using System.Web.Security;



namespace DRAVIDEX.ashx
{
    /// <summary>
    /// Implements IRequiresSessionState so that Session is readable and writable here. Session
    /// holds the login values (userno, usertype, jgdm, ssdq) and receives the stored filter
    /// strings.
    /// </summary>
    public class yljginfo_hand : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Entry point for every request. The session check comes first, and only then is mode
        /// dispatched. A request with no mode gets the default first page of the list. A mode value
        /// that is not in the switch leaves the response body empty.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // The body is always JSON text, or empty for export, even though the type is declared
            // as text/plain.
            context.Response.ContentType = "text/plain";
            // A missing userno and an empty userno both count as expired. The null test must come
            // first because || short-circuits; calling ToString on a null session value would
            // throw.
            if ((HttpContext.Current.Session["userno"] == null) || System.Web.HttpContext.Current.Session["userno"].ToString() == "")
            {
                // Session已经失效
                result _result = new result();
                _result.success = false;
                _result.msg = "登录超时，请重新登录！";
                // The client gets a result object with success false and the timeout message, and
                // no other work runs.
                context.Response.Write(JSONHelper.Convert2Json(_result));
            }
            else if (context.Request["mode"] != null)
            {
                String _mode = context.Request["mode"].ToString();
                // Read once here and passed on, so SaveData and CheckData can stamp _optuser with
                // the logged-in user.
                String Session_userno = System.Web.HttpContext.Current.Session["userno"].ToString();
                // "ins" and "upd" both go to SaveData, which reads mode again to choose between
                // insert and update. "exp" runs the list query with export true, which writes an
                // empty body.
                switch (_mode)
                {
                    case "inf":
                        InfoData(context);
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
                    case "fbtj":
                        fbQueryData(context, false);
                        break;
                    case "fltj":
                        flQueryData(context, false);
                        break;
                }
            }
            else
            {
                // With no mode at all, the request is treated like "qry" and gets the default
                // paging of page 1 with 10 rows.
                QueryData(context, false);
            }
        }

        /// <summary>
        /// False means ASP.NET creates a new handler for each request. The class keeps no instance
        /// state, and all of its methods are static.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        //*************************SQL字符串转义*************************
        private static String SafeSql(String value)
        {
            // Doubles each single quote so the value stays inside the '...' literal it is placed
            // in. For example, O'Neil becomes O''Neil. A null value is returned as null, and
            // string concatenation then renders it as nothing.
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        //*************************排序字段校验*************************
        private static String SafeSort(String value, String fallback)
        {
            // Accepts only letters, digits, '_', ',' and ' '; any other character makes the whole
            // value fall back. For example, "jgmc desc" passes as it is, while "jgmc;x" returns
            // the fallback. char.IsLetterOrDigit also accepts non-Latin letters.
            if (value == null)
                return fallback;
            foreach (char c in value)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_' || c == ',' || c == ' '))
                    return fallback;
            }
            return value;
        }

        //*************************排序方向校验*************************
        private static String SafeOrder(String value)
        {
            // Only "desc", in any letter case, gives "desc". Everything else, including null,
            // gives "asc", so no other text reaches the ORDER BY.
            if (String.Equals(value, "desc", StringComparison.OrdinalIgnoreCase))
                return "desc";
            return "asc";
        }

        //*************************列表数据-查询*************************        
        private static void QueryData(HttpContext context, bool export)
        {
            // int.Parse throws on a value that is not a number, and nothing in this method catches
            // the exception. A missing value falls back to page 1.
            int _pageindex;
            if (context.Request["pageindex"] != null)
                _pageindex = int.Parse(context.Request["pageindex"]);
            else
                _pageindex = 1;
            int _pagesize;
            if (context.Request["limit"] != null)
                _pagesize = int.Parse(context.Request["limit"]);
            else
                _pagesize = 10;
            // The filter is seeded with " 1=1 " so that every optional clause can be appended as "
            // and (...)" whatever clauses came before it.
            String _sqlextr = " 1=1 ";
           
            String _jgdm;
            // When usertype is 3 or more, the session's jgdm is used and any jgdm in the request
            // is ignored. An empty session jgdm adds no clause at all. A missing usertype makes
            // ToString throw.
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 3)
            {
                _jgdm = System.Web.HttpContext.Current.Session["jgdm"].ToString();
                if (_jgdm.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr 
                        = _sqlextr
                        + " jgdm = '" + _jgdm + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                // Lower usertypes may filter by jgdm through the request. This is an exact match,
                // unlike fbQueryData, which uses LIKE.
                if (context.Request["jgdm"] != null)
                {
                    _jgdm = context.Request["jgdm"];
                    if (_jgdm.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " jgdm = '" + SafeSql(_jgdm) + "'";
                        _sqlextr += ")";
                    }
                }
            }

            String _ssdq;
            // The threshold here is 2, so usertype 2 is held to its session ssdq and usertype 3 is
            // held to both jgdm and ssdq. Only usertypes below 2 may pick ssdq through the
            // request.
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                _ssdq = System.Web.HttpContext.Current.Session["ssdq"].ToString();
                if (_ssdq.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " ssdq = '" + _ssdq + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                if (context.Request["ssdq"] != null)
                {
                    _ssdq = context.Request["ssdq"];
                    if (_ssdq.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " ssdq = '" + SafeSql(_ssdq) + "'";
                        _sqlextr += ")";
                    }
                }
            }

            // Substring match: jgmc "abc" becomes jgmc like '%abc%'. An empty value adds nothing.
            if (context.Request["jgmc"] != null)
            {
                String _jgmc = context.Request["jgmc"];
                if (_jgmc.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " jgmc like '%" + SafeSql(_jgmc) + "%'";
                    _sqlextr += ")";
                }
            }
            if (context.Request["dwlb"] != null)
            {
                String _dwlb = context.Request["dwlb"];
                if (_dwlb.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " dwlb = '" + SafeSql(_dwlb) + "'";
                    _sqlextr += ")";
                }
            }
            if (context.Request["dwjb"] != null)
            {
                String _dwjb = context.Request["dwjb"];
                if (_dwjb.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " dwjb = '" + SafeSql(_dwjb) + "'";
                    _sqlextr += ")";
                }
            }
            if (context.Request["shzt"] != null)
            {
                String _shzt = context.Request["shzt"];
                if (_shzt.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " shzt = '" + SafeSql(_shzt) + "'";
                    _sqlextr += ")";
                }
            }

            // Builds a delimited pattern. For example, zlxm=3 with zlxmer=5 gives like '%,3-5,%',
            // and zlxm=3 alone gives like '%,3-%'. zlxmer is ignored when zlxm is absent or empty.
            if (context.Request["zlxm"] != null)
            {
                String _zlxm = context.Request["zlxm"];
                if (_zlxm.Length > 0)
                {
                    _zlxm = "," + _zlxm + "-";
                    if (context.Request["zlxmer"] != null)
                    {
                        String _zlxmer = context.Request["zlxmer"];
                        if (_zlxmer.Length > 0)
                        {
                            _zlxm = _zlxm + _zlxmer + ",";
                        }
                    }

                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " zlxm like '%" + SafeSql(_zlxm) + "%'";
                    _sqlextr += ")";
                }
            }

            // Only the exact, case-sensitive string "Yes" turns this filter on. It keeps rows
            // whose optdate is later than the same calendar day one month ago.
            if (context.Request["ifxtts"] != null)
            {
                String _ifxtts = context.Request["ifxtts"];
                if ((_ifxtts.Length>0)&&_ifxtts.Equals("Yes"))
                {
                    // AddMonths(-1) clamps the day to the end of a shorter month, so from the 31st
                    // the cutoff becomes that month's last day. The date text is written as
                    // year-month-day without zero padding.
                    int _year = DateTime.Now.AddMonths(-1).Year;
                    int _month = DateTime.Now.AddMonths(-1).Month;
                    int _day = DateTime.Now.AddMonths(-1).Day;
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " optdate > '" + _year.ToString() + "-" + _month.ToString() + "-" + _day.ToString() + "'";
                    _sqlextr += ")";
                }
            }

            // This default sort applies when the request has no sort. Only with a request sort is
            // a direction appended.
            String _sort = "ssdq,jgdm";
            String _order = "asc";
            if (context.Request["sort"] != null)
            {
                // A "JSON_" prefix is removed before validation, so "JSON_dwjb" is handled the
                // same as "dwjb".
                _sort = SafeSort(context.Request["sort"].Replace("JSON_", ""), _sort);
                // The four code columns sort by their px_ copies, which SaveData fills from each
                // dictionary row's _px. Only an exact single-column value is mapped, so
                // "dwjb,jgdm" is not changed.
                switch (_sort)
                {
                    case "dwjb":
                        _sort = "px_dwjb";
                        break;
                    case "dwlb":
                        _sort = "px_dwlb";
                        break;
                    case "zlxm":
                        _sort = "px_zlxm";
                        break;
                    case "ssdq":
                        _sort = "px_ssdq";
                        break;
                    default:
                        break;
                }
                // The direction goes through SafeOrder and is attached to the end of the whole
                // sort string. For example, sort=dwlb and order=DESC give "px_dwlb desc".
                if (context.Request["order"] != null)
                {
                    _order = SafeOrder(context.Request["order"]);
                    _sort = _sort + " " + _order;
                }
            }

            sysparams_BLL _sysparams_BLL = new sysparams_BLL();
            // Row 1 of sysparams supplies _sjxgtx, the day count used further down to set syjl.
            sysparams _sysparams = _sysparams_BLL.GetModel(1);

            yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
            System.Data.DataTable _DataTable = new System.Data.DataTable();
            // The total uses the same filter without paging, so the client gets the full match
            // count while only one page of rows comes back.
            int _iRecordCount = _yljginfo_BLL.GetRecordCount(_sqlextr);
            // This fills _DataTable by ref with page _pageindex of size _pagesize, in the _sort
            // order.
            _yljginfo_BLL.GetModelList(ref _DataTable, _sqlextr, _sort, _pageindex, _pagesize);

            // The filter and sort used for this list are kept in the session under these keys, and
            // each new list query overwrites them.
            System.Web.HttpContext.Current.Session["yljginfo_sql"] = _sqlextr;
            System.Web.HttpContext.Current.Session["yljginfo_sql_sort"] = _sort;

            // These columns are added after loading, so the query does not supply them. Each one
            // is filled in the row loop below.
            _DataTable.Columns.Add("sbcount", typeof(int));//设备数
            _DataTable.Columns.Add("sbjycount", typeof(int));//设备已检验
            _DataTable.Columns.Add("fhjycount", typeof(int));//防护已检验
            _DataTable.Columns.Add("syjl", typeof(String));

            // Each row costs up to three dictionary lookups and three count queries. The ssdq,
            // dwjb and dwlb columns are overwritten with display names, so later code in the loop
            // must use jgdm, not those codes.
            for (int i = 0; i < _DataTable.Rows.Count; i++)
            {
                String _DmText;
                //1）地域数值转换为具体值
                if (_DataTable.Rows[i]["ssdq"].ToString() != "")
                {
                    zd_ssdq_BLL _zd_ssdq_BLL = new zd_ssdq_BLL();
                    // The [0] index throws if no dictionary row has that zdbh, and nothing here
                    // catches it. A blank code is skipped and stays blank.
                    _DmText = _zd_ssdq_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["ssdq"] = _DmText;
                }
                //2）单位数值转换为具体值
                if (_DataTable.Rows[i]["dwjb"].ToString() != "")
                {
                    zd_dwjb_BLL _zd_dwjb_BLL = new zd_dwjb_BLL();
                    _DmText = _zd_dwjb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["dwjb"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["dwjb"] = _DmText;
                }
                if (_DataTable.Rows[i]["dwlb"].ToString() != "")
                {
                    zd_dwlb_BLL _zd_dwlb_BLL = new zd_dwlb_BLL();
                    _DmText = _zd_dwlb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["dwlb"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["dwlb"] = _DmText;
                }

                ylsbinfo_BLL _ylsbinfo_BLL = new ylsbinfo_BLL();
                
                // Today's date is used as the cutoff for "still valid" checks. The literal is
                // built as a space followed by the unpadded year-month-day, and its comparison
                // with the date columns is left to the database.
                int _year = DateTime.Now.Year;
                int _month = DateTime.Now.Month;
                int _day = DateTime.Now.Day;
                // The total number of ylsbinfo rows whose yljg equals this row's jgdm.
                _DataTable.Rows[i]["sbcount"]= _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[i]["jgdm"]
                                                    + "'");//设备数
                // A device counts if its sbjcyxrq is today or later, or if ztsyhlqx = 1, whatever
                // the date.
                _DataTable.Rows[i]["sbjycount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[i]["jgdm"]
                                                        + "' and (sbjcyxrq >= ' "
                                                        + _year.ToString()
                                                        + "-" + _month.ToString()
                                                        + "-" + _day.ToString()
                                                        + "'  or ztsyhlqx = 1)");//设备已检验
                // The same rule as sbjycount, but using the fhjcyxrq and fhsyhlqx columns.
                _DataTable.Rows[i]["fhjycount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[i]["jgdm"]
                                                        + "' and (fhjcyxrq >= ' "
                                                        + _year.ToString()
                                                        + "-" + _month.ToString()
                                                        + "-" + _day.ToString()
                                                        + "'  or fhsyhlqx = 1)");//防护已检验

                // syjl is "N" when optdate is newer than _sjxgtx days ago, and "O" otherwise. With
                // _sjxgtx = 30, an edit 10 days ago gives N and one 40 days ago gives O. An empty
                // optdate makes Convert.ToDateTime throw.
                DateTime _optdate = Convert.ToDateTime(_DataTable.Rows[i]["optdate"].ToString());
                if (_optdate > DateTime.Now.AddDays((-1) * _sysparams._sjxgtx))
                {
                    _DataTable.Rows[i]["syjl"] = "N";
                }
                else
                {
                    _DataTable.Rows[i]["syjl"] = "O";
                }
            }
            // The export flag only suppresses output, so all the query and enrichment work above
            // still runs.
            if (export)
            {
                context.Response.Write("");
            }
            else
            {
                // The total from GetRecordCount goes out with the page rows, so the client can
                // page through results.
                String _DataJson = JSONHelper.CreateJsonParameters(_DataTable, true, _iRecordCount);
                context.Response.Write(_DataJson);
            }
        }
        //*************************保存数据*************************

        private static void SaveData(HttpContext context,String Session_userno)
        {
            // Every path reaches the single Write at the end, because any exception is caught and
            // turned into success false.
            result _result = new result();
            try
            {
                String _mode = context.Request["mode"].ToString();
                String _DataID = "";
                // pk is read only for updates. If it is missing on upd, ToString throws, and the
                // caught message becomes the reply.
                if (("upd" == _mode))
                {
                    _DataID = context.Request["pk"].ToString();
                }
                yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
                yljginfo _yljginfo = new yljginfo();
                // Only the fields present in the request are set; the rest keep whatever the new
                // yljginfo object starts with.
                if (context.Request["_jgmc"] != null)
                    _yljginfo._jgmc = context.Request["_jgmc"];
                    if (context.Request["_frdb"] != null)
                    _yljginfo._frdb = context.Request["_frdb"];
                    if (context.Request["_xxdz"] != null)
                    _yljginfo._xxdz = context.Request["_xxdz"];
                // Storing a code also copies that dictionary row's _px into the px_ column, which
                // QueryData sorts on. An unknown code makes [0] throw, and the catch turns this
                // into a failed save.
                if (context.Request["_ssdq"] != null)
                {
                    _yljginfo._ssdq = context.Request["_ssdq"];
                    zd_ssdq_BLL _zd_ssdq_BLL = new zd_ssdq_BLL();
                    _yljginfo._px_ssdq = _zd_ssdq_BLL.GetModelList("zdbh = '" + SafeSql(_yljginfo._ssdq) + "'")[0]._px;
                }
                if (context.Request["_dwlb"] != null)
                {
                    _yljginfo._dwlb = context.Request["_dwlb"];
                    zd_dwlb_BLL _zd_dwlb_BLL = new zd_dwlb_BLL();
                    _yljginfo._px_dwlb = _zd_dwlb_BLL.GetModelList("zdbh = '" + SafeSql(_yljginfo._dwlb) + "'")[0]._px;
                }
                if (context.Request["_dwjb"] != null)
                {
                    _yljginfo._dwjb = context.Request["_dwjb"];
                    zd_dwjb_BLL _zd_dwjb_BLL = new zd_dwjb_BLL();
                    _yljginfo._px_dwjb = _zd_dwjb_BLL.GetModelList("zdbh = '" + SafeSql(_yljginfo._dwjb) + "'")[0]._px;
                }

                if (context.Request["_zgry"] != null)
                    _yljginfo._zgry = context.Request["_zgry"];
                if (context.Request["_telno"] != null)
                    _yljginfo._telno = context.Request["_telno"];
                if (context.Request["_phoneno"] != null)
                    _yljginfo._phoneno = context.Request["_phoneno"];
                if (context.Request["_xkzzp"] != null)
                    _yljginfo._xkzzp = context.Request["_xkzzp"];
                if (context.Request["_yjjgzp"] != null)
                    _yljginfo._yjjgzp = context.Request["_yjjgzp"];

                // A request without _shzt saves with 2, the same value that CheckData writes. A
                // value that is not a number throws and is reported as failure.
                if (context.Request["_shzt"] != null)
                    _yljginfo._shzt = Convert.ToInt32(context.Request["_shzt"]);
                else 
                    _yljginfo._shzt = 2;

                // Each save restamps optdate and optuser. optdate drives both the syjl flag and
                // the ifxtts filter in QueryData.
                _yljginfo._optdate = DateTime.Now;
                _yljginfo._optuser = Session_userno;

                if (_mode == "ins")
                {

                    String sqlwhere = _yljginfo._jgmc;
                    // The new jgdm is the region code, a dash, and the first 12 hex characters of
                    // a fresh GUID in upper case. For example, ssdq "A01" gives "A01-" plus 12 hex
                    // digits. With no _ssdq, the key starts with "-".
                    _yljginfo._jgdm = _yljginfo._ssdq + "-"  + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                    /*先检查机构名称是否已经存在*/
                    int _iCount = _yljginfo_BLL.GetRecordCount("jgmc = '" + SafeSql(sqlwhere) + "'");
                    // The insert goes ahead only if no record of any scope already has this exact
                    // jgmc.
                    if (_iCount == 0)
                    {
                        if (_yljginfo_BLL.Insert(_yljginfo))
                        {
                            _result.success = true;
                            _result.msg = "新增保存成功";
                        }
                        else
                        {
                            _result.success = false;
                            _result.msg = "新增保存失败";
                        }
                    }
                    else
                    {
                        _result.success = false;
                        _result.msg = "新增保存失败:机构名称已存在";
                    }
                }
                // The name check leaves out the record being edited (jgdm <> pk), so saving it
                // with its own name passes.
                if (_mode == "upd")
                {
                    int _iCount = _yljginfo_BLL.GetRecordCount("jgmc = '"
                        + SafeSql(_yljginfo._jgmc) + "' and jgdm <> '"
                        + SafeSql(_DataID) + "'");
                    if (_iCount == 0)
                    {
                        // Update is keyed by the pk from the request, not by a jgdm field on the
                        // model.
                        if (_yljginfo_BLL.Update(_yljginfo, _DataID))
                        {
                            _result.success = true;
                            _result.msg = "修改保存成功";
                        }
                        else
                        {
                            _result.success = false;
                            _result.msg = "修改保存失败";
                        }
                    }
                    else
                    {
                        _result.success = false;
                        _result.msg = "医疗机构名称重复！";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is sent to the client as the message.
                _result.success = false;
                _result.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(_result));
        }
        //*************************编辑还是查看*************************
        private static void InfoData(HttpContext context)
        {
            yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
            yljginfo _yljginfo = new yljginfo();
            DataTable _DataTable = new DataTable();
            // Without pk the table stays empty, and an empty JSON set is written.
            if (context.Request["pk"] != null)
            {
                String _DataID = context.Request["pk"];
                _yljginfo = _yljginfo_BLL.GetModel(_DataID);

                // The row is loaded by pk. Columns are added only when a row was found, so a
                // missing record returns no extra fields.
                _yljginfo_BLL.GetModel(ref _DataTable, _DataID);

                if (_DataTable.Rows.Count > 0)
                {
                    _DataTable.Columns.Add("sbcount", typeof(int));//设备数
                    _DataTable.Columns.Add("sbjycount", typeof(int));//设备已检验
                    _DataTable.Columns.Add("fhjycount", typeof(int));//防护已检验
                    _DataTable.Columns.Add("ljjycount", typeof(int));//设备临期数
                    _DataTable.Columns.Add("ljfhcount", typeof(int));//防护临期数
                    _DataTable.Columns.Add("gqztcount", typeof(int));//应检设备过期数量
                    _DataTable.Columns.Add("gqfhcount", typeof(int));//应检防护过期数量

                    /*统计设备数量剩余*/
                    String _DmText;
                    // The counts below use the same today cutoff and validity rules as QueryData,
                    // plus near-expiry and expired figures.
                    ylsbinfo_BLL _ylsbinfo_BLL = new ylsbinfo_BLL();
                    int _year = DateTime.Now.Year;
                    int _month = DateTime.Now.Month;
                    int _day = DateTime.Now.Day;
                    _DataTable.Rows[0]["sbcount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[0]["jgdm"]
                                                        + "'");//设备数
                    _DataTable.Rows[0]["sbjycount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[0]["jgdm"]
                                                            + "' and (sbjcyxrq >= ' "
                                                            + _year.ToString() 
                                                            + "-" + _month.ToString() 
                                                            + "-" + _day.ToString()
                                                            + "' or ztsyhlqx = 1) ");//设备已检验
                    _DataTable.Rows[0]["fhjycount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[0]["jgdm"]
                                                            + "' and (fhjcyxrq >= ' "
                                                            + _year.ToString()
                                                            + "-" + _month.ToString()
                                                            + "-" + _day.ToString()
                                                            + "' or fhsyhlqx = 1) ");//防护已检验
                    // Near-expiry means ztsyhlqx = 0, xcztsyrq is before today, and sbjcyxrq is
                    // today or later. Such a device is still valid but past its xcztsyrq date.
                    _DataTable.Rows[0]["ljjycount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[0]["jgdm"]
                                                            + "' and ztsyhlqx = 0 and xcztsyrq < ' "
                                                            + _year.ToString()
                                                            + "-" + _month.ToString()
                                                            + "-" + _day.ToString()
                                                            + "' and sbjcyxrq >= ' "
                                                            + _year.ToString()
                                                            + "-" + _month.ToString()
                                                            + "-" + _day.ToString()
                                                            + "'");//设备临期数
                    // The protection version of the rule above, using fhsyhlqx, xcfhsyrq and
                    // fhjcyxrq.
                    _DataTable.Rows[0]["ljfhcount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[0]["jgdm"]
                                                            + "' and fhsyhlqx = 0  and xcfhsyrq < ' "
                                                            + _year.ToString()
                                                            + "-" + _month.ToString()
                                                            + "-" + _day.ToString()
                                                            + "' and fhjcyxrq >= ' "
                                                            + _year.ToString()
                                                            + "-" + _month.ToString()
                                                            + "-" + _day.ToString()
                                                            + "'");//防护临期数
                    // Expired count = all devices minus the valid ones. For example, 10 devices
                    // with 7 valid give 3.
                    _DataTable.Rows[0]["gqztcount"]= Convert.ToInt32(_DataTable.Rows[0]["sbcount"].ToString()) 
                                                - Convert.ToInt32(_DataTable.Rows[0]["sbjycount"].ToString());//设备检验情况
                    // Subtracted from the same sbcount as above, using fhjycount. For example, 10
                    // devices with 9 protection checks valid give 1.
                    _DataTable.Rows[0]["gqfhcount"] = Convert.ToInt32(_DataTable.Rows[0]["sbcount"].ToString())
                                                - Convert.ToInt32(_DataTable.Rows[0]["fhjycount"].ToString());//防护检验情况

                    // Unlike the list, the names go into separate *mc columns, so the raw ssdq,
                    // dwjb and dwlb codes stay available to the edit form.
                    _DataTable.Columns.Add("ssdqmc", typeof(String));
                    _DataTable.Columns.Add("dwjbmc", typeof(String));
                    _DataTable.Columns.Add("dwlbmc", typeof(String));
                    //1）地域数值转换为具体值
                    if (_DataTable.Rows[0]["ssdq"].ToString() != "")
                    {
                        zd_ssdq_BLL _zd_ssdq_BLL = new zd_ssdq_BLL();
                        // Throws if the code has no dictionary row, and nothing in this method
                        // catches it.
                        _DmText = _zd_ssdq_BLL.GetModelList("zdbh = '" + _DataTable.Rows[0]["ssdq"] + "'")[0]._zdmc.ToString();
                        _DataTable.Rows[0]["ssdqmc"] = _DmText;
                    }
                    //2）单位数值转换为具体值
                    if (_DataTable.Rows[0]["dwjb"].ToString() != "")
                    {
                        zd_dwjb_BLL _zd_dwjb_BLL = new zd_dwjb_BLL();
                        _DmText = _zd_dwjb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[0]["dwjb"] + "'")[0]._zdmc.ToString();
                        _DataTable.Rows[0]["dwjbmc"] = _DmText;
                    }
                    if (_DataTable.Rows[0]["dwlb"].ToString() != "")
                    {
                        zd_dwlb_BLL _zd_dwlb_BLL = new zd_dwlb_BLL();
                        _DmText = _zd_dwlb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[0]["dwlb"] + "'")[0]._zdmc.ToString();
                        _DataTable.Rows[0]["dwlbmc"] = _DmText;
                    }
                }
            }
            // No total count is passed here, because the result is a single record.
            String _DataJson = JSONHelper.CreateJsonParameters(_DataTable, true);

            context.Response.Write(_DataJson);
        }
        //*************************删除数据*************************
        private static void DeleteData(HttpContext context)
        {
            result _result = new result();
            if (context.Request["pk"] != null)
            {
                String _DataID = context.Request["pk"];
                // pk may hold several comma-separated keys. Empty items such as the one in "A,,B"
                // still count toward the total shown in the message.
                String[] _DataIDs = _DataID.Split(',');
                yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
                int _iSucessCount = 0;
                String _ResultMsg = "";
                //只能删除本级看得到的机构（同查询：机构用户本机构，区级用户本区）
                String _scope = Rights.Scope("jgdm");
                foreach (String _ID in _DataIDs)
                {
                    // Because && short-circuits, Delete runs only if the key exists within the
                    // Rights.Scope condition. Linked rows in ylsbinfo (yljg) and userinfo (ssjg)
                    // are removed only after the main record was deleted.
                    if (_yljginfo_BLL.GetRecordCount("jgdm = '" + SafeSql(_ID) + "'" + _scope) > 0 && _yljginfo_BLL.Delete(_ID))
                    {
                        ylsbinfo_BLL _ylsbinfo_BLL = new ylsbinfo_BLL();
                        _ylsbinfo_BLL.DeleteRange("yljg = '" + SafeSql(_ID) + "'");
                        userinfo_BLL _userinfo_BLL = new userinfo_BLL();
                        _userinfo_BLL.DeleteRange("ssjg = '" + SafeSql(_ID) + "'");
                        _iSucessCount++;
                    }
                }
                // success is true even when nothing was deleted. For "A,B,C" with B out of scope,
                // the message reads [2/3].
                _result.success = true;
                _result.msg = "成功删除[" + _iSucessCount + "/" + _DataIDs.Length + "]条数据;" + _ResultMsg;
            }
            else
            {
                _result.success = false;
                _result.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(_result));
        }
        //*************************审核数据*************************
        private static void CheckData(HttpContext context, String Session_userno)
        {
            result _result = new result();
            if (context.Request["pk"] != null)
            {
                String _DataID = context.Request["pk"];
                String[] _DataIDs = _DataID.Split(',');
                yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
                // One model holding only _shzt = 2 and the stamp fields is reused for every key.
                // Each key is passed to Update in turn.
                yljginfo _yljginfo = new yljginfo();
                _yljginfo._shzt = 2;
                _yljginfo._optdate = DateTime.Now;
                _yljginfo._optuser = Session_userno;

                int _iSucessCount = 0;
                String _ResultMsg = "";
                foreach (String _ID in _DataIDs)
                {
                    if (_yljginfo_BLL.Update(_yljginfo, _ID))
                    {
                        _iSucessCount++;
                    }
                }
                _result.success = true;
                // The result reports how many updates returned true out of how many keys were
                // sent, whatever the outcome.
                _result.msg = "成功审核[" + _iSucessCount + "/" + _DataIDs.Length + "]条数据;" + _ResultMsg;
            }
            else
            {
                _result.success = false;
                _result.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(_result));
        }
        //*************************统计列表数据-查询*************************        
        private static void fbQueryData(HttpContext context, bool export)
        {
            // Follows the QueryData filter rules, except that a request jgdm matches with LIKE and
            // the shzt, zlxm and ifxtts filters are absent. GetModelList is called here without
            // page arguments.
            int _pageindex;
            if (context.Request["pageindex"] != null)
                _pageindex = int.Parse(context.Request["pageindex"]);
            else
                _pageindex = 1;
            int _pagesize;
            if (context.Request["limit"] != null)
                _pagesize = int.Parse(context.Request["limit"]);
            else
                _pagesize = 10;
            String _sqlextr = " 1=1 ";

            String _jgdm;
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 3)
            {
                _jgdm = System.Web.HttpContext.Current.Session["jgdm"].ToString();
                if (_jgdm.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " jgdm = '" + _jgdm + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                if (context.Request["jgdm"] != null)
                {
                    _jgdm = context.Request["jgdm"];
                    if (_jgdm.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " jgdm like '%" + SafeSql(_jgdm) + "%'";
                        _sqlextr += ")";
                    }
                }
            }

            String _ssdq;
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                _ssdq = System.Web.HttpContext.Current.Session["ssdq"].ToString();
                if (_ssdq.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " ssdq = '" + _ssdq + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                if (context.Request["ssdq"] != null)
                {
                    _ssdq = context.Request["ssdq"];
                    if (_ssdq.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " ssdq = '" + SafeSql(_ssdq) + "'";
                        _sqlextr += ")";
                    }
                }
            }

            if (context.Request["jgmc"] != null)
            {
                String _jgmc = context.Request["jgmc"];
                if (_jgmc.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " jgmc like '%" + SafeSql(_jgmc) + "%'";
                    _sqlextr += ")";
                }
            }
            if (context.Request["dwlb"] != null)
            {
                String _dwlb = context.Request["dwlb"];
                if (_dwlb.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " dwlb = '" + SafeSql(_dwlb) + "'";
                    _sqlextr += ")";
                }
            }
            if (context.Request["dwjb"] != null)
            {
                String _dwjb = context.Request["dwjb"];
                if (_dwjb.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " dwjb = '" + SafeSql(_dwjb) + "'";
                    _sqlextr += ")";
                }
            }

            String _sort = "ssdq,jgdm";
            String _order = "asc";
            if (context.Request["sort"] != null)
                _sort = SafeSort(context.Request["sort"], _sort);
            if (context.Request["order"] != null)
                _order = context.Request["order"];

            yljginfo_BLL _yljginfo_BLL = new yljginfo_BLL();
            System.Data.DataTable _DataTable = new System.Data.DataTable();
            int _iRecordCount = _yljginfo_BLL.GetRecordCount(_sqlextr);
            _yljginfo_BLL.GetModelList(ref _DataTable, _sqlextr, _sort);

            // This key is shared with flQueryData, so whichever statistics query ran last decides
            // the stored filter.
            System.Web.HttpContext.Current.Session["yljgtj_sql"] = _sqlextr;

            _DataTable.Columns.Add("sbcount", typeof(int));//设备数
            _DataTable.Columns.Add("sbjycount", typeof(int));//设备已检验

            for (int i = 0; i < _DataTable.Rows.Count; i++)
            {
                String _DmText;
                //1）地域数值转换为具体值
                if (_DataTable.Rows[i]["ssdq"].ToString() != "")
                {
                    zd_ssdq_BLL _zd_ssdq_BLL = new zd_ssdq_BLL();
                    _DmText = _zd_ssdq_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["ssdq"] = _DmText;
                }
                //2）单位数值转换为具体值
                if (_DataTable.Rows[i]["dwjb"].ToString() != "")
                {
                    zd_dwjb_BLL _zd_dwjb_BLL = new zd_dwjb_BLL();
                    _DmText = _zd_dwjb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["dwjb"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["dwjb"] = _DmText;
                }
                if (_DataTable.Rows[i]["dwlb"].ToString() != "")
                {
                    zd_dwlb_BLL _zd_dwlb_BLL = new zd_dwlb_BLL();
                    _DmText = _zd_dwlb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["dwlb"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["dwlb"] = _DmText;
                }

                ylsbinfo_BLL _ylsbinfo_BLL = new ylsbinfo_BLL();
                sbjyinfo_BLL _sbjyinfo_BLL = new sbjyinfo_BLL();
                int _year = DateTime.Now.Year;

                // The total ylsbinfo rows for this jgdm, with no date condition.
                _DataTable.Rows[i]["sbcount"] = _ylsbinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[i]["jgdm"]
                                                    + "'");//设备数
                // This sbjycount counts sbjyinfo rows whose jcnf equals the current year as a bare
                // number, which is a different measure from QueryData's validity count.
                _DataTable.Rows[i]["sbjycount"] = _sbjyinfo_BLL.GetRecordCount("yljg = '" + _DataTable.Rows[i]["jgdm"]
                                                        + "' and jcnf = " + _year.ToString() + "");//设备已检验（已完成检验的记录数）
            }
            // With export true nothing is written, though the rows were still loaded and counted.
            if (export)
            {
                context.Response.Write("");
            }
            else
            {
                String _DataJson = JSONHelper.CreateJsonParameters(_DataTable, true, _iRecordCount);
                context.Response.Write(_DataJson);
            }
        }

        /// <summary>
        /// Builds one row per zd_sblber category rather than per institution. The filter is written
        /// against the device tables, with yljg instead of jgdm, and goes into each row's counts.
        /// </summary>
        private static void flQueryData(HttpContext context, bool export)
        {
            int _pageindex;
            if (context.Request["pageindex"] != null)
                _pageindex = int.Parse(context.Request["pageindex"]);
            else
                _pageindex = 1;
            int _pagesize;
            if (context.Request["limit"] != null)
                _pagesize = int.Parse(context.Request["limit"]);
            else
                _pagesize = 10;
            String _sqlextr = " 1=1 ";

            String _jgdm;
            // usertype 3 and above are held to their own institution through the yljg column;
            // lower types can filter by substring of a request jgdm.
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 3)
            {
                _jgdm = System.Web.HttpContext.Current.Session["jgdm"].ToString();
                if (_jgdm.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " yljg = '" + _jgdm + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                if (context.Request["jgdm"] != null)
                {
                    _jgdm = context.Request["jgdm"];
                    if (_jgdm.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " yljg like '%" + SafeSql(_jgdm) + "%'";
                        _sqlextr += ")";
                    }
                }
            }

            String _ssdq;
            if (Convert.ToInt32(System.Web.HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                _ssdq = System.Web.HttpContext.Current.Session["ssdq"].ToString();
                if (_ssdq.Length > 0)
                {
                    _sqlextr += " and (";
                    _sqlextr
                        = _sqlextr
                        + " ssdq = '" + _ssdq + "'";
                    _sqlextr += ")";
                }
            }
            else
            {
                if (context.Request["ssdq"] != null)
                {
                    _ssdq = context.Request["ssdq"];
                    if (_ssdq.Length > 0)
                    {
                        _sqlextr += " and (";
                        _sqlextr
                            = _sqlextr
                            + " ssdq = '" + SafeSql(_ssdq) + "'";
                        _sqlextr += ")";
                    }
                }
            }

            String _sort = "ssdq,jgdm";
            String _order = "asc";
            if (context.Request["sort"] != null)
                _sort = context.Request["sort"];
            if (context.Request["order"] != null)
                _order = context.Request["order"];

            System.Data.DataTable _DataTable = new System.Data.DataTable();
            zd_sblber_BLL _zd_sblber_BLL = new zd_sblber_BLL();
            // Every zd_sblber row is loaded, ordered by zdbh. The request filter does not limit
            // which categories appear.
            _zd_sblber_BLL.GetModelList(ref _DataTable, "1 = 1", "zdbh");

            // The total is the count of all categories, matching the unfiltered rows above.
            int _iRecordCount = _zd_sblber_BLL.GetRecordCount("1 = 1");
            // This overwrites the same session key as fbQueryData, but its value names yljg rather
            // than jgdm.
            System.Web.HttpContext.Current.Session["yljgtj_sql"] = _sqlextr;

            _DataTable.Columns.Add("sbcount", typeof(int));//设备数
            _DataTable.Columns.Add("sbjycount", typeof(int));//设备已检验

            for (int i = 0; i < _DataTable.Rows.Count; i++)
            {
                // A failure in one row, such as a missing parent entry, is swallowed and the loop
                // goes on. That row keeps whatever was already changed, and its counts stay empty.
                try
                {
                    //1）上级类别数值转换为具体值
                    zd_sblb_BLL _zd_sblb_BLL = new zd_sblb_BLL();
                    // sjbh is looked up in zd_sblb, and the row shows that name in sjbh and as
                    // "parent--child" in zdmc.
                    String _DmText = _zd_sblb_BLL.GetModelList("zdbh = '" + _DataTable.Rows[i]["sjbh"] + "'")[0]._zdmc.ToString();
                    _DataTable.Rows[i]["sjbh"] = _DmText;
                    _DataTable.Rows[i]["zdmc"] = _DmText + "--" + _DataTable.Rows[i]["zdmc"];

                    // The shared filter is narrowed to this category by adding sblb2 = the row's
                    // zdbh.
                    String _selectstr = _sqlextr + " and (";
                    _selectstr = _selectstr + " sblb2 = '" + _DataTable.Rows[i]["zdbh"] + "'";
                    _selectstr += ")";

                    ylsbinfo_BLL _ylsbinfo_BLL = new ylsbinfo_BLL();
                    sbjyinfo_BLL _sbjyinfo_BLL = new sbjyinfo_BLL();
                    int _year = DateTime.Now.Year;
                    _DataTable.Rows[i]["sbcount"] = _ylsbinfo_BLL.GetRecordCount(_selectstr);//设备数
                    // The same category filter is used on sbjyinfo, together with jcnf equal to
                    // the current year, which counts this year's inspection records.
                    _DataTable.Rows[i]["sbjycount"] = _sbjyinfo_BLL.GetRecordCount(_selectstr + " and jcnf = " + _year.ToString() + "");//设备已检验（已完成检验的记录数）

                }
                catch (Exception)
                {
                }
            }
            if (export)
            {
                context.Response.Write("");
            }
            else
            {
                // The total passed here is the category count from GetRecordCount, not the number
                // of devices.
                String _DataJson = JSONHelper.CreateJsonParameters(_DataTable, true, _iRecordCount);
                context.Response.Write(_DataJson);
            }

        }
    }
}
