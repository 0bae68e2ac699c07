/*
 * Handles user-account requests for a logged-in session and writes one plain-text JSON response
 * per request. ProcessRequest first checks that the session holds a "userno", then dispatches on
 * the "mode" request field to a private static handler for paged listing, detail, insert/update,
 * delete, password change, password reset or rename. Each handler builds SQL condition strings
 * from request and session values and passes them to BLL classes for users, the region dictionary
 * (zd_ssdq), institutions (yljginfo), system menus and per-user menus. Save, reset, rename and
 * delete gate on Rights.CanManage, and QueryData keeps its last filter and order in the session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Text.RegularExpressions;
using System.Web.Caching;
using System.Runtime.Serialization.Json;
using System.Web.Configuration;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// userinfo_hand 的摘要说明
    /// </summary>
    public class userinfo_hand : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// 登入业务处理
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            //输出格式
            context.Response.ContentType = "text/plain";

            //检查Session是否Null
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                // Without a session user, the handler writes a failure result and returns before
                // "mode" is read, so no data access happens for an unauthenticated request.
                result msg = new result();
                msg.success = false;
                msg.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(msg));
                return;
            }
            //模块控制区
            if (context.Request["mode"] != null)
            {
                //判断mode参数
                switch (context.Request["mode"].ToString())
                {
                    // "ins" and "upd" share SaveData, which reads mode again to tell them apart;
                    // "qry" and "exp" share QueryData and differ only in the export flag. A mode
                    // that matches no case writes nothing, so the response body stays empty.
                    case "inf":
                        InfoData(context);
                        break;
                    case "ins":
                        SaveData(context);
                        break;
                    case "upd":
                        SaveData(context);
                        break;
                    case "del":
                        DeleteData(context);
                        break;
                    case "qry":
                        QueryData(context, false);
                        break;
                    case "exp":
                        QueryData(context, true);
                        break;
                    //修改密码
                    case "editpass":
                        EditPass(context);
                        break;
                    //重置密码
                    case "repass":
                        ReSetPass(context);
                        break;
                    //用户重命名
                    case "rename":
                        ReSetName(context);
                        break;
                }
                return;
            }
            else
            {
                // A request with no mode at all is treated like "qry": a paged query with no
                // export.
                QueryData(context, false);
                return;
            }
        }

        /// <summary>
        /// Returning false tells ASP.NET not to reuse this handler instance across requests; the
        /// handlers are static and keep no fields in any case.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value">原始值</param>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, and
            // turns null into an empty string. For example, O'Brien becomes O''Brien, which the
            // callers wrap as 'O''Brien'.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// SQL数值校验
        /// </summary>
        /// <param name="value">原始值</param>
        private static string SqlNumber(string value)
        {
            // Only text that parses as a long is kept, and it is re-rendered from the parsed
            // number, so "007" becomes "7". Anything else, including an empty string, becomes the
            // literal NULL, and a condition such as "usertype = NULL" matches no rows under
            // standard SQL null comparison.
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// 分页查询数据
        /// </summary>
        /// <param name="context">请求对象</param>
        /// <param name="export">是否导出EXCEL</param>
        private static void QueryData(HttpContext context, Boolean export)
        {
            // pageindex defaults to 1. int.Parse throws on non-numeric text, and QueryData has no
            // try block, so such a request ends with an unhandled exception instead of a JSON
            // result.
            int pageCurrent;
            if (context.Request["pageindex"] != null)
                pageCurrent = int.Parse(context.Request["pageindex"]);
            else
                pageCurrent = 1;

            // limit is the page size and defaults to 10 rows.
            int pageSize;
            if (context.Request["limit"] != null)
                pageSize = int.Parse(context.Request["limit"]);
            else
                pageSize = 10;

            // The base condition keeps usertype 0 out of every listing. Each later filter is
            // appended as " and (...)", so the filters narrow the result together.
            string sqlWhere = " usertype <> 0 ";

            string where_val;
            // The keyword is escaped and then matched as a substring in any of four columns. For
            // example, so_keywords=li adds " and ( userno like '%li%' or username like '%li%' or
            // usertype like '%li%' or ssdq like '%li%')". An empty keyword adds nothing.
            if (context.Request["so_keywords"] != null)
            {
                where_val = SqlText(context.Request["so_keywords"]);
                if (where_val.Length > 0)
                {
                    sqlWhere += " and (";
                    sqlWhere = sqlWhere + " userno like '%" + where_val + "%'";
                    sqlWhere = sqlWhere + " or username like '%" + where_val + "%'";
                    sqlWhere = sqlWhere + " or usertype like '%" + where_val + "%'";
                    sqlWhere = sqlWhere + " or ssdq like '%" + where_val + "%'";
                    sqlWhere += ")";
                }
            }
            // userno and username each add their own substring condition. A value that is empty
            // after escaping is skipped.
            if (context.Request["userno"] != null)
            {
                where_val = SqlText(context.Request["userno"]);
                if (where_val.Length > 0)
                {
                    sqlWhere += " and (";
                    sqlWhere = sqlWhere + " userno like '%" + where_val + "%'";
                    sqlWhere += ")";
                }
            }
            if (context.Request["username"] != null)
            {
                where_val = SqlText(context.Request["username"]);
                if (where_val.Length > 0)
                {
                    sqlWhere += " and (";
                    sqlWhere = sqlWhere + " username like '%" + where_val + "%'";
                    sqlWhere += ")";
                }
            }
            // usertype is an exact numeric match. For example, usertype=abc becomes "usertype =
            // NULL" through SqlNumber, which returns no rows instead of failing.
            if (context.Request["usertype"] != null)
            {
                where_val = context.Request["usertype"];
                if (where_val.Length > 0)
                {
                    sqlWhere += " and (";
                    sqlWhere = sqlWhere + " usertype = " + SqlNumber(where_val);
                    sqlWhere += ")";
                }
            }
            // A session usertype of 2 or more limits the list to the session's own ssdq, and any
            // ssdq sent in the request is ignored. Lower types may filter by any region given in
            // the request. A missing session "usertype" makes this line throw.
            if (System.Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                string _ssdq = HttpContext.Current.Session["ssdq"].ToString();
                if (_ssdq.Length > 0)
                {

                    sqlWhere += " and (";
                    // The session region is appended as it stands, without quotes or SqlNumber.
                    sqlWhere = sqlWhere + " ssdq = " + _ssdq;
                    sqlWhere += ")";
                }
            }
            else
            {
                if (context.Request["ssdq"] != null)
                {
                    where_val = context.Request["ssdq"];
                    if (where_val.Length > 0)
                    {
                        sqlWhere += " and (";
                        sqlWhere = sqlWhere + " ssdq = " + SqlNumber(where_val);
                        sqlWhere += ")";
                    }
                }
            }
            // Default order used when no sort is requested.
            string sqlOrder = "usertype,ssdq,userno";
            string sortOrder = "asc";
            if (context.Request["sort"] != null)
            {
                // The "JSON_" prefix is stripped, and the rest must consist only of letters,
                // digits, underscores and commas; anything else falls back to the default order.
                // For example, sort=JSON_username gives "username", while "username desc" fails
                // the pattern because of the space.
                sqlOrder = context.Request["sort"].Replace("JSON_", "");
                if (!Regex.IsMatch(sqlOrder, "^[A-Za-z0-9_,]+$"))
                    sqlOrder = "usertype,ssdq,userno";
                // A direction is appended only when both sort and order are present. Any order
                // other than desc (in any letter case) becomes asc, so order=down yields "username
                // asc".
                if (context.Request["order"] != null)
                {
                    sortOrder = context.Request["order"];
                    if (sortOrder.ToLower() != "desc")
                        sortOrder = "asc";
                    sqlOrder = sqlOrder + " " + sortOrder;
                }
            }
            DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
            DataTable data = new DataTable();
            // The total count uses the same condition as the page query, so the client receives
            // the full matching total alongside one page of rows.
            int recordCount = bll.GetRecordCount(sqlWhere);

            bll.GetModelList(ref data, sqlWhere, sqlOrder, pageCurrent, pageSize);
            // Overwrites the session copy of the previous query's condition and order with this
            // one's.
            HttpContext.Current.Session["userinfo_sql"] = sqlWhere;
            HttpContext.Current.Session["userinfo_sql_sort"] = sqlOrder;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // The password column is masked in every listed row before output.
                data.Rows[i]["userpass"] = "******";
                //根据ssdq查询ssdqmc
                if (data.Rows[i]["ssdq"].ToString() != "")
                {
                    // The stored ssdq code is replaced in place by its region name, looked up in
                    // zd_ssdq by zdbh. This takes two queries per row, a count and then a list. A
                    // code with no dictionary entry blanks the cell.
                    DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq_bll = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                    if (zd_ssdq_bll.GetRecordCount("zdbh = '" + SqlText(data.Rows[i]["ssdq"].ToString()) + "'") > 0)
                    {
                        data.Rows[i]["ssdq"] = zd_ssdq_bll.GetModelList("zdbh = '" + SqlText(data.Rows[i]["ssdq"].ToString()) + "'")[0]._zdmc.ToString();
                    }
                    else
                    {
                        data.Rows[i]["ssdq"] = "";
                    }
                }
                //根据ssjg查询ssjgmc
                if (data.Rows[i]["ssjg"].ToString() != "")
                {
                    // The stored ssjg code is replaced by the institution name whose jgdm matches.
                    // Unlike ssdq, an unmatched code is left as the original code instead of being
                    // blanked.
                    DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                    DRAVIDEX.ashx.Model.yljginfo[] models = yljginfo_bll.GetModelList("jgdm = '" + SqlText(data.Rows[i]["ssjg"].ToString()) + "'");
                    if (models.Length > 0)
                    {
                        data.Rows[i]["ssjg"] = models[0]._jgmc.ToString();
                    }
                }
            }
            //1；判断是否导出
            if (export)
            {
                context.Response.Write("");
                return;
            }
            else
            {
                //2；封装JSON格式
                string json_data = JSONHelper.CreateJsonParameters(data, true, recordCount);

                // The JSON holds the page rows plus recordCount, which is the total across all
                // pages.
                context.Response.Write(json_data);
                return;
            }

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="context">请求对象</param>
        private static void SaveData(HttpContext context)
        {
            // A single result object is shared by every path. Each path ends at the one write at
            // the bottom, except the permission refusal, which writes and returns early.
            // Exceptions, such as a missing pk or a non-numeric _usertype, are caught and their
            // message is returned.
            result msg = new result();
            try
            {
                String mode = context.Request["mode"].ToString();
                String key_val = "";

                if (mode == "upd")
                {
                    // Only updates read pk. If pk is absent, ToString throws and the catch reports
                    // the error.
                    key_val = context.Request["pk"].ToString();
                }
                DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
                DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();
                if (mode == "ins")
                {
                    // A new userno is the first 12 hex digits of a new GUID with hyphens removed,
                    // in upper case. For example, a1b2c3d4-e5f6-... becomes A1B2C3D4E5F6.
                    model._userno = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                }

                // Each field is set only if its request field is present; absent fields keep the
                // new model's default values.
                if (context.Request["_username"] != null)
                    model._username = context.Request["_username"];
                if (context.Request["_usertype"] != null)
                    model._usertype = System.Convert.ToInt32(context.Request["_usertype"]);
                if (context.Request["_userpass"] != null)
                    model._userpass = context.Request["_userpass"];
                if (context.Request["_ssdq"] != null)
                    model._ssdq = context.Request["_ssdq"];
                if (context.Request["_ssjg"] != null)
                    model._ssjg = context.Request["_ssjg"];
                //管理员
                if (model._usertype == 1)
                {
                    // Type 1 accounts always get this fixed ssdq, whatever the request sent.
                    model._ssdq = "120";
                }
                //机构管理员
                if (model._usertype == 3)
                {
                    // For type 3 accounts with an institution name, an existing institution of
                    // that exact name supplies both ssdq and ssjg. These override any _ssdq and
                    // _ssjg in the request.
                    if (context.Request["_ssjgmc"] != null)
                    {
                        string _ssjgmc = context.Request["_ssjgmc"];
                        DataTable table = new DataTable();
                        DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                        yljginfo_bll.GetModelList(ref table, "jgmc = '" + SqlText(_ssjgmc) + "'");
                        if (table.Rows.Count > 0)
                        {
                            model._ssdq = table.Rows[0]["ssdq"].ToString();
                            model._ssjg = table.Rows[0]["jgdm"].ToString();
                        }
                        else
                        {
                            // If no institution has that name, a new one is created. Its code is
                            // the account's ssdq, a hyphen and a 12-digit GUID prefix, so ssdq
                            // "abc" gives "abc-A1B2C3D4E5F6". The account is linked to it through
                            // ssjg, and the record gets shzt 2, the current time and a fixed
                            // system operator name.
                            DRAVIDEX.ashx.Model.yljginfo yljginfo_model = new DRAVIDEX.ashx.Model.yljginfo();
                            yljginfo_model._jgdm = model._ssdq + "-" + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                            model._ssjg = yljginfo_model._jgdm;
                            yljginfo_model._jgmc = _ssjgmc;
                            yljginfo_model._ssdq = model._ssdq;
                            yljginfo_model._shzt = 2;
                            yljginfo_model._optdate = System.DateTime.Now;
                            yljginfo_model._optuser = "系统生成";
                            if (yljginfo_bll.Insert(yljginfo_model) == true)
                            {

                            }

                        }
                    }
                }
                //权限校验：新的和原来的用户都须在自己的管理范围内
                if (!Rights.CanManage(model) || (mode == "upd" && !Rights.CanManage(bll.GetModel(key_val))))
                {
                    // The submitted values must pass Rights.CanManage. On update, the stored
                    // record loaded by pk must also pass. Either failure writes the refusal and
                    // returns before anything is saved.
                    msg.success = false;
                    msg.msg = "无权限操作该用户！";
                    context.Response.Write(JSONHelper.Convert2Json(msg));
                    return;
                }
                //保存主表
                if (mode == "ins")
                {
                    var _username = model._username;
                    // A new username must not already exist on any user; if it does, nothing is
                    // inserted and a failure is reported.
                    var userCount = bll.GetRecordCount("username = '" + SqlText(_username) + "'");
                    if (userCount == 0)
                    {
                        if (bll.Insert(model) == true)
                        {
                            msg.success = true;
                            msg.msg = "新增保存成功";
                        }
                        else
                        {
                            msg.success = false;
                            msg.msg = "新增保存失败";
                        }
                    }
                    else
                    {

                        msg.success = false;
                        msg.msg = "新增保存失败:用户名已存在";
                    }

                }
                if (mode == "upd")
                {
                    // The update is keyed by pk. On success, userno is copied onto the model so
                    // that the menu rebuild below targets the updated user, since model._userno
                    // was never set on this path.
                    if (bll.Update(model, key_val))
                    {
                        msg.success = true;
                        msg.msg = "修改保存成功";
                        model._userno = key_val;
                    }
                    else
                    {
                        msg.success = false;
                        msg.msg = "修改保存失败:";
                    }
                }

                // After any successful save, sysmenu rows whose defuser contains ",type," are
                // taken in menuno order. This relies on defuser being a comma-wrapped list: type 3
                // matches ",1,3," but not ",13,". If none match, the user's existing menus are
                // left untouched.
                if (msg.success)
                {
                    DataTable table = new DataTable();
                    DRAVIDEX.ashx.BLL.sysmenu_BLL sysmenu_bll = new DRAVIDEX.ashx.BLL.sysmenu_BLL();
                    sysmenu_bll.GetModelList(ref table, "defuser like '%," + model._usertype.ToString() + ",%'", " menuno ");
                    if (table.Rows.Count > 0)
                    {
                        //根据用户类型设置初始菜单
                        DRAVIDEX.ashx.BLL.usermenu_BLL usermenu_bll = new DRAVIDEX.ashx.BLL.usermenu_BLL();
                        DRAVIDEX.ashx.Model.usermenu usermenu_model = new DRAVIDEX.ashx.Model.usermenu();
                        // The user's old menu rows are deleted first, so the loop leaves exactly
                        // one row per matching menu instead of adding duplicates.
                        usermenu_bll.DeleteRange("userno = '" + SqlText(model._userno) + "'");
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            // The single usermenu_model object is reused; each pass gives it a
                            // fresh 12-character rid and menu number before inserting.
                            usermenu_model._rid = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                            usermenu_model._menuno = table.Rows[i]["menuno"].ToString();
                            usermenu_model._userno = model._userno;
                            usermenu_bll.Insert(usermenu_model);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a failure result that carries the exception text.
                msg.success = false;
                msg.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(msg));
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="context">请求对象</param>
        private static void EditPass(HttpContext context)
        {
            result msg = new result();
            try
            {
                // pk, _ymm (old password) and _xmm (new password) are all required. A missing one
                // throws on ToString and is reported through the catch.
                String key_val = context.Request["pk"].ToString();
                String ymm = context.Request["_ymm"].ToString();
                String xmm = context.Request["_xmm"].ToString();

                DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
                DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();

                // The old password is verified by counting rows where both userno and userpass
                // match. For example, pk=A1 with _ymm=abc counts "userno = 'A1' and userpass =
                // 'abc'", and a count of zero means a wrong password.
                int userCount = bll.GetRecordCount("userno = '" + SqlText(key_val) + "'" + " and userpass = '" + SqlText(ymm) + "' ");
                if (userCount == 0)
                {
                    msg.success = false;
                    msg.msg = "原密码错误！";
                }
                else
                {
                    // The update model has only _userpass set; it is written to the record keyed
                    // by pk.
                    model._userpass = xmm;
                    if (bll.Update(model, key_val))
                    {
                        msg.success = true;
                        msg.msg = "修改保存成功";
                    }
                    else
                    {
                        msg.success = false;
                        msg.msg = "修改保存失败:";
                    }
                }
            }
            catch (Exception ex)
            {
                msg.success = false;
                msg.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(msg));
        }

        /// <summary>
        /// 密码重置
        /// </summary>
        /// <param name="context">请求对象</param>
        private static void ReSetPass(HttpContext context)
        {
            result msg = new result();
            try
            {
                // A reset always sets the password to this fixed value.
                String key_val = context.Request["pk"].ToString();
                String xmm = "111111";

                DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
                DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();
                // Existence is checked before permission, so an unknown pk reports "not found"
                // instead of a permission refusal.
                int userCount = bll.GetRecordCount("userno = '" + SqlText(key_val) + "' ");
                if (userCount == 0)
                {
                    msg.success = false;
                    msg.msg = "用户信息未找到！";
                }
                else if (!Rights.CanManage(bll.GetModel(key_val)))
                {
                    msg.success = false;
                    msg.msg = "无权限操作该用户！";
                }
                else
                {
                    model._userpass = xmm;
                    if (bll.Update(model, key_val))
                    {
                        msg.success = true;
                        msg.msg = "密码重置成功";
                    }
                    else
                    {
                        msg.success = false;
                        msg.msg = "密码重置失败:";
                    }
                }
            }
            catch (Exception ex)
            {
                msg.success = false;
                msg.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(msg));
        }
        /// <summary>
        /// 用户名称修改
        /// </summary>
        /// <param name="context"></param>
        private static void ReSetName(HttpContext context)
        {
            result msg = new result();
            try
            {
                // mode is read again, but the dispatcher only routes "rename" here.
                String mode = context.Request["mode"].ToString();
                DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
                DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();
                if (mode == "rename")
                {
                    String key_val = context.Request["pk"].ToString();
                    if (context.Request["_username"] != null)
                        model._username = context.Request["_username"].ToString();
                    var _username = model._username;
                    // The count of users that already have the requested name is taken before the
                    // permission check, but it is used only after that check passes.
                    var userCount = bll.GetRecordCount("username = '" + SqlText(_username) + "'");
                    if (!Rights.CanManage(bll.GetModel(key_val)))
                    {
                        msg.success = false;
                        msg.msg = "无权限操作该用户！";
                    }
                    else if (userCount == 0)
                    {
                        // After a successful rename, the full record is reloaded. For a type 3
                        // account, the institution referenced by its ssjg is given the new
                        // username as its jgmc, so the institution name follows the account name.
                        if (bll.Update(model, key_val))
                        {
                            model = bll.GetModel(key_val);
                            if (model._usertype.ToString() == "3")
                            {
                                DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                                DRAVIDEX.ashx.Model.yljginfo yljginfo_model = new DRAVIDEX.ashx.Model.yljginfo();
                                yljginfo_model._jgmc = model._username;
                                yljginfo_bll.Update(yljginfo_model, model._ssjg);
                            }
                            msg.success = true;
                            msg.msg = "修改保存成功";
                            model._userno = key_val;
                        }
                        else
                        {
                            msg.success = false;
                            msg.msg = "修改保存失败:";
                        }
                    }
                    else
                    {
                        msg.success = false;
                        msg.msg = "重命名失败:新用户名称已存在";
                    }
                }

            }
            catch (Exception ex)
            {
                msg.success = false;
                msg.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(msg));
        }

        /// <summary>
        /// 字段详情数据列表
        /// </summary>
        /// <param name="context">请求对象</param>
        private static void InfoData(HttpContext context)
        {
            // Without pk, an empty table is serialized.
            DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();
            DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();
            DataTable data = new DataTable();
            if (context.Request["pk"] != null)
            {
                String key_val = context.Request["pk"];
                model = bll.GetModel(key_val);
                // The record is loaded as a table row so that name columns can be added alongside
                // it.
                bll.GetModel(ref data, key_val);
                // Unlike QueryData, the codes stay in ssdq and ssjg, and the names go into the two
                // new columns ssdqmc and ssjgmc.
                data.Columns.Add("ssjgmc", typeof(string));
                data.Columns.Add("ssdqmc", typeof(string));
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    //根据ssdq查询ssdqmc
                    if (data.Rows[i]["ssdq"].ToString() != "")
                    {
                        DRAVIDEX.ashx.BLL.zd_ssdq_BLL zd_ssdq_bll = new DRAVIDEX.ashx.BLL.zd_ssdq_BLL();
                        if (zd_ssdq_bll.GetRecordCount("zdbh = '" + SqlText(data.Rows[i]["ssdq"].ToString()) + "'") > 0)
                        {
                            // The region name is found through zd_ssdq by zdbh; an unknown code
                            // leaves ssdqmc empty.
                            data.Rows[i]["ssdqmc"] = zd_ssdq_bll.GetModelList("zdbh = '" + SqlText(data.Rows[i]["ssdq"].ToString()) + "'")[0]._zdmc.ToString();
                        }
                        else
                        {
                            data.Rows[i]["ssdqmc"] = "";
                        }
                    }
                    //根据ssjg查询ssjgmc
                    if (data.Rows[i]["ssjg"].ToString() != "")
                    {
                        DRAVIDEX.ashx.BLL.yljginfo_BLL yljginfo_bll = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                        // The institution name comes from the yljginfo record whose jgdm matches.
                        // If none matches, ssjgmc is left unset.
                        DRAVIDEX.ashx.Model.yljginfo[] models = yljginfo_bll.GetModelList("jgdm = '" + SqlText(data.Rows[i]["ssjg"].ToString()) + "'");
                        if (models.Length > 0)
                        {
                            data.Rows[i]["ssjgmc"] = models[0]._jgmc.ToString();
                        }
                    }
                }
            }
            // This overload is called without a record count, unlike the paged list.
            string json_data = JSONHelper.CreateJsonParameters(data, true);
            context.Response.Write(json_data);
        }

        /// <summary>
        /// 记录删除方法
        /// </summary>
        /// <param name="context">请求对象</param>
        private static void DeleteData(HttpContext context)
        {
            // pk is a comma-separated list of user numbers, and each one is handled on its own.
            result msg = new result();
            //1;判断是否Null
            if (context.Request["pk"] != null)
            {
                String key_val = context.Request["pk"];

                //2;查询出所有需要删除的数据进行循环
                string[] idAry = key_val.Split(',');
                DRAVIDEX.ashx.BLL.userinfo_BLL bll = new DRAVIDEX.ashx.BLL.userinfo_BLL();

                int count = 0; string errmsg = "";
                foreach (string s in idAry)
                {
                    //3；执行选中数据删除操作方法
                    if (Rights.CanManage(bll.GetModel(s)) && bll.Delete(s))
                    {
                        count++;
                        //删除用户权限表
                        DRAVIDEX.ashx.BLL.usermenu_BLL usermenu_bll = new DRAVIDEX.ashx.BLL.usermenu_BLL();
                        // The user's menu rows are removed only after that user's delete
                        // succeeded.
                        usermenu_bll.DeleteRange("userno = '" + SqlText(s) + "'");

                    }
                }

                // The result is reported as success even if nothing was deleted. The text gives
                // deleted over requested: pk "A,B,C" with B refused reads [2/3].
                msg.success = true;
                msg.msg = "成功删除[" + count + "/" + idAry.Length + "]条数据;" + errmsg;
            }
            else
            {
                // A missing pk is the only failure case this method reports.
                msg.success = false;
                msg.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(msg));
        }

    }
}
