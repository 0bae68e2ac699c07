/*
 * Serves a logged-in client's requests for one code table, whose rows carry rid, zdbh, zdmc, sjbh
 * and px, and writes each reply as JSON text. ProcessRequest first requires a non-empty userno in
 * session and a pass from Rights.DictDenied. It then dispatches on the mode parameter to list
 * rows, fetch one row, insert or update, or delete. Each action builds its own zd_dwjb_BLL, so
 * nothing is shared between requests. Updates and deletes also involve yljginfo rows whose dwjb
 * column holds a row's code: an update copies the new px into them, and a delete is skipped while
 * any such row exists.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Text.RegularExpressions;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// zddwjb_hand 的摘要说明
    /// </summary>
    public class zddwjb_hand : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty userno gives a success=false result with a re-login message, and
            // nothing else runs.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result r = new result();
                r.success = false;
                r.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(r));
            }
            else
            {
                // When DictDenied returns true the handler stops here and writes nothing more
                // itself.
                if (Rights.DictDenied(context)) return;
                if (context.Request["mode"] != null)
                {
                    //获取页面 参数
                    string _mode = context.Request["mode"].ToString();
                    //查看
                    switch (_mode)
                    {
                        //得到信息数据
                        case "inf":
                            InfoData(context);
                            break;
                        //插入数据
                        case "ins":
                            // Both "ins" and "upd" go to SaveData, which reads mode again to
                            // choose its branch.
                            SaveData(context);
                            break;
                        //更新数据
                        case "upd":
                            SaveData(context);
                            break;
                        //删除数据
                        case "del":
                            DeleteData(context);
                            break;
                        case "qry":
                            // "qry" and "exp" both reach QueryData and both write the full list as
                            // JSON.
                            QueryData(context, false);
                            break;
                        case "exp":
                            QueryData(context, true);
                            break;
                    }
                }
                else
                {
                    // With no mode at all the request is treated as a list query. An unrecognised
                    // mode matches no case and writes nothing.
                    QueryData(context, false);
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
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="context">HttpContext上下文</param>
        private static void QueryData(HttpContext context, bool export)
        {
            // 获取数据，参数 参考 CreateJsonParameters 方法中的用法
            DataTable dt = new DataTable();
            DRAVIDEX.ashx.BLL.zd_dwjb_BLL BLL = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();

            //默认排序字段
            string order = "zdbh";

            //获取前台是否 传递 排序条件
            if (context.Request["sort"] != null)
            {
                //排序字段
                order = context.Request["sort"].Replace("JSON_", "");
                // After the JSON_ prefix is stripped, the rest must be word characters only, or
                // the default zdbh is used. This keeps the value a bare column name before it is
                // joined into the ORDER BY text.
                if (!Regex.IsMatch(order, @"^\w+$"))
                {
                    order = "zdbh";
                }
                if (context.Request["order"] != null)
                {
                    //排序字段 和 方式
                    string ordertype = context.Request["order"];
                    // A direction is only appended when sort is present. Anything other than asc
                    // or desc, in any letter case, becomes asc: sort=JSON_px&order=DESC gives "px
                    // DESC", while order=up gives "px asc".
                    if (!string.Equals(ordertype, "asc", StringComparison.OrdinalIgnoreCase) && !string.Equals(ordertype, "desc", StringComparison.OrdinalIgnoreCase))
                    {
                        ordertype = "asc";
                    }
                    order = order + " " + ordertype;
                }
            }
            //返回数据集
            BLL.GetModelList(ref dt, " ", order);
            // total is just the row count of what GetModelList filled; no separate count query is
            // made.
            int total = dt.Rows.Count;
            
            
            // 返回格式
            string strRet = JSONHelper.CreateJsonParameters(dt, true, total);
            // 输出
            context.Response.Write(strRet);
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="context"></param>
        private static void SaveData(HttpContext context)
        {
            result r = new result();
            try
            {
                // 获取POST数据
                string _mode = context.Request["mode"].ToString();
                // _pk stays empty for inserts. For updates, a missing pk throws on the next line
                // and ends up as an error result through the catch.
                string _pk = "";
                if (_mode == "upd")
                {
                    _pk = context.Request["pk"].ToString();
                }

                // 实例化BLL
                DRAVIDEX.ashx.BLL.zd_dwjb_BLL BLL = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();
             
                // 实例化MODEL
                DRAVIDEX.ashx.Model.zd_dwjb M = new DRAVIDEX.ashx.Model.zd_dwjb();

                if (_mode == "ins")
                {
                    DRAVIDEX.ashx.BLL.zd_dwjb_BLL BLL_Max = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();
                    //获取ID
                    string _max = BLL_Max.GetMax_rid("1=1");
                    // The new key is the current maximum plus one, with a floor of 2001. For
                    // example, a maximum of "512" is raised to 2000 and gives 2001, "1500" gives
                    // 1501, and no maximum gives 2000. A non-numeric maximum throws and is
                    // reported through the catch.
                    if (_max != null && _max != "")
                    {
                        //ID小于 1000 则从 2000开始
                        if (Convert.ToInt32(_max) < 1000)
                        {
                            _max = "2000";
                        }
                        M._rid = (Convert.ToInt32(_max) + 1).ToString();
                        M._zdbh = (Convert.ToInt32(_max) + 1).ToString();
                    }
                    else
                    {
                        M._rid = "2000";
                        M._zdbh = "2000";
                    }
                }

 
                if (context.Request["_zdmc"] != null)
                {
                    M._zdmc = context.Request["_zdmc"];
                }
 
                if (context.Request["_sjbh"] != null)
                {
                    M._sjbh = context.Request["_sjbh"];
                }
 
                if (context.Request["_px"] != null)
                {
                    // Non-numeric px, or px outside the Int16 range, throws here and is reported
                    // through the catch.
                    M._px = Convert.ToInt16(context.Request["_px"].ToString());
                }
  

                if (_mode == "ins")
                {
                    string _id = M._rid;
                    // The computed rid is checked before inserting, and an existing row with that
                    // rid gives the "already exists" failure.
                    int count = BLL.GetRecordCount("rid = '" + _id + "'");
                    if (count == 0)
                    {
                        if (BLL.Insert(M))
                        {
                            r.success = true;
                            r.msg = "新增保存成功";
                        }
                        else
                        {
                            r.success = false;
                            r.msg = "新增保存失败";
                        }
                    }
                    else
                    {
                        r.success = false;
                        r.msg = "新增保存失败:编号已存在";
                    }
                }
                if (_mode == "upd")
                {
                    if (BLL.Update(M, _pk))
                    {
                        r.success = true;
                        r.msg = "修改保存成功";
                        //更新yljginfo表
                        M = BLL.GetModel(_pk);
                        // Rows whose dwjb equals this code get px_dwjb set to the new px and
                        // optdate moved ten seconds later. Single quotes in the code are doubled
                        // so they stay inside the literal.
                        string strsql =  "update yljginfo  set optdate=dateadd(ss,10,optdate),px_dwjb =  " + M._px + "  where dwjb = '" + (M._zdbh ?? "").Replace("'", "''") + "'";
                        DbHelper.ExecuteSql( strsql );

                    }
                    else
                    {
                        r.success = false;
                        r.msg = "修改保存失败:";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, a missing pk or a BLL call becomes success=false
                // with the exception text, so the client still gets one JSON result.
                r.success = false;
                r.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        /// <summary>
        /// 转到修改数据
        /// </summary>
        /// <param name="context">HttpContext上下文</param>

        private static void InfoData(HttpContext context)
        {
            DRAVIDEX.ashx.BLL.zd_dwjb_BLL BLL = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();
            DRAVIDEX.ashx.Model.zd_dwjb M = new DRAVIDEX.ashx.Model.zd_dwjb();

         
            // 返回数据集
            DataTable dt = new DataTable();
            // Without pk, an empty table is serialized.
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                M = BLL.GetModel(pk);
                BLL.GetModel(ref dt, pk);
            }
         
            // 返回格式字符串
            string strRet = JSONHelper.CreateJsonParameters(dt, true);
            // 输出
            context.Response.Write(strRet);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="context">HttpContext上下文</param>
        private static void DeleteData(HttpContext context)
        {
            result r = new result();
            if (context.Request["pk"] != null)
            {
                string _pk = context.Request["pk"];
                // pk may hold several comma-separated keys. For example, "a,b,c" tries three
                // deletes, and an empty piece such as in "a,,b" still counts toward the total.
                string[] _pks = _pk.Split(',');

                DRAVIDEX.ashx.BLL.zd_dwjb_BLL BLL = new DRAVIDEX.ashx.BLL.zd_dwjb_BLL();
                int _success = 0;
                string _err = "";
                foreach (string k in _pks)
                {
                    DRAVIDEX.ashx.BLL.yljginfo_BLL BLL_yljginfo = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
                    // A key still referenced by any yljginfo row is skipped silently and only
                    // shows up as a missing count in the message.
                    if (BLL_yljginfo.GetRecordCount("dwjb = '" + k.Replace("'", "''") + "'") == 0)
                    {
                        if (BLL.Delete(k))
                        {
                            _success++;
                        }
                    }
                }
                // success is true even when nothing was deleted. With "a,b,c" and b in use, the
                // message reports 2/3.
                r.success = true;
                r.msg = "成功删除[" + _success + "/" + _pks.Length + "]条数据;剩余字典已使用不能删除！" + _err;
            }
            else
            {
                r.success = false;
                r.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(r));
        }


    }
}  
