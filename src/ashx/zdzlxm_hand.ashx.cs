/*
 * Manages the zd_zlxm dictionary for logged-in sessions that pass Rights.DictDenied, choosing the
 * action from the mode field. Listing, single-row reads, inserts, updates and deletes follow the
 * same request fields as the other dictionary handlers. An update copies the entry's px into
 * px_zlxm of yljginfo rows whose zlxm text contains the entry's zdbh followed by "-". A delete
 * skips keys that some yljginfo zlxm still contains between a comma and a "-".
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using DRAVIDEX.unit;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx
{
    public class zdzlxm_hand : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if ( HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result res = new result();
                res.success = false;
                res.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(res));
            }
            else
            {
                // When DictDenied returns true, nothing more is written here.
                if (Rights.DictDenied(context)) return;
                if (context.Request["mode"] != null)
                {
                    string method = context.Request["mode"].ToString();
                    // Unrecognised modes write no response at all.
                    switch (method)
                    {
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
                    }
                }
                else
                {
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
        /// 读取数据，返回easyui-datagrid数据包
        /// </summary>
        /// <param name="context"></param>
        private static void QueryData(HttpContext context, bool export)
        {
            DataTable dt = new DataTable();
            zd_zlxm_BLL bll = new zd_zlxm_BLL();
            string orderBy = "zdbh";
            string order = "asc";
            // Only sort names of letters, digits and underscores (after removing "JSON_") reach
            // the ORDER BY; e.g. "JSON_zdmc" becomes zdmc. An order other than "desc" becomes
            // "asc".
            if (context.Request["sort"] != null && System.Text.RegularExpressions.Regex.IsMatch(context.Request["sort"].Replace("JSON_", ""), "^[A-Za-z0-9_]+$"))
            {
                orderBy = context.Request["sort"].Replace("JSON_", "");
                if (context.Request["order"] != null)
                {
                    order = context.Request["order"].ToLower() == "desc" ? "desc" : "asc";
                    orderBy = orderBy + " " + order;
                }
            }
            // Everything is returned unpaged, so intTotal is just the row count.
            bll.GetModelList(ref dt, " ", orderBy);
            int intTotal = dt.Rows.Count;
            string strJson = JSONHelper.CreateJsonParameters(dt, true, intTotal);
            context.Response.Write(strJson);
        }

        /// <summary>
        /// 保存数据，返回easyui消息对象
        /// </summary>
        /// <param name="context"></param>
        private static void SaveData(HttpContext context)
        {
            result res = new result();
            try
            {
                string mode = context.Request["mode"].ToString();
                string pk = "";
                // pk is required only for "upd"; without it ToString throws into the catch.
                if (mode == "upd")
                {
                    pk = context.Request["pk"].ToString();
                }
                zd_zlxm_BLL bll = new zd_zlxm_BLL();
                zd_zlxm model = new zd_zlxm();
                if (mode == "ins")
                {
                    zd_zlxm_BLL bll_ = new zd_zlxm_BLL();
                    // The next number is the maximum rid plus one, e.g. "2040" gives 2041; a
                    // maximum under 1000 is replaced by 2000, giving 2001, and an empty table
                    // yields 2000. rid and zdbh are always equal for an insert.
                    string tmpRid = bll_.GetMax_rid("1=1");
                    if (tmpRid != null && tmpRid != "")
                    {
                        if (System.Convert.ToInt32(tmpRid) < 1000)
                        {
                            tmpRid = "2000"; 
                        }
                        model._rid = (System.Convert.ToInt32(tmpRid) + 1).ToString();
                        model._zdbh = (System.Convert.ToInt32(tmpRid) + 1).ToString();
                    }
                    else
                    {
                       model._rid = "2000";
                        model._zdbh = "2000";
                    }
                    
                }

                // Only request fields that are present overwrite the model's defaults.
                if (context.Request["_zdmc"] != null)
                {
                    model._zdmc = context.Request["_zdmc"];
                }
                if (context.Request["_sjbh"] != null)
                {
                    model._sjbh = context.Request["_sjbh"];
                }
                if (context.Request["_px"] != null)
                {
                    // Throws for text that is not a whole number in Int16 range, which the catch
                    // turns into the message.
                    model._px = System.Convert.ToInt16(context.Request["_px"].ToString());
                }
                if (mode == "ins")
                {
                    string rid = model._rid;
                    // The rid is numeric, so it is placed in the SQL without quote doubling.
                    int i = bll.GetRecordCount("rid = '" + rid + "'");
                    if (i == 0)
                    {
                        if (bll.Insert(model))
                        {
                            res.success = true;
                            res.msg = "新增保存成功";
                        }
                        else
                        {
                            res.success = false;
                            res.msg = "新增保存失败";
                        }
                    }
                    else
                    {
                        res.success = false;
                        res.msg = "新增保存失败:编号已存在";
                    }
                }
                if (mode == "upd")
                {
                    if (bll.Update(model, pk))
                    {
                        res.success = true;
                        res.msg = "修改保存成功";

                        // Reloads the row by pk to get its zdbh and px, since an update never sets
                        // zdbh. The statement then matches yljginfo rows by substring, e.g. zdbh
                        // 2003 matches zlxm "2001-a,2003-b", sets px_zlxm and moves optdate on by
                        // 10 seconds.
                        model = bll.GetModel(pk);
                        string sql = "update yljginfo  set optdate=dateadd(ss,10,optdate),px_zlxm =  " + model._px.ToString() + "  where zlxm like  '%" + model._zdbh.Replace("'", "''") + "-%'";
                        DbHelper.ExecuteSql(sql);
 
                    }
                    else
                    {
                        res.success = false;
                        res.msg = "修改保存失败:";
                    }
                }
            }
            catch (Exception e)
            {
                // An exception anywhere above, including in the yljginfo update after a successful
                // save, replaces the answer with success false and the exception text.
                res.success = false;
                res.msg = e.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(res));
        }

        /// <summary>
        /// 读取指定行数据
        /// </summary>
        /// <param name="context"></param>
        private static void InfoData(HttpContext context)
        {
            zd_zlxm_BLL bll = new zd_zlxm_BLL();
            zd_zlxm model = new zd_zlxm();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Without pk the JSON is an empty table; only the DataTable filled by the second
            // GetModel call is sent.
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                model = bll.GetModel(pk);
                bll.GetModel(ref dt, pk);
            }
            string strJson = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(strJson);
        }

        /// <summary>
        /// 删除数据，返回easyui消息对象
        /// </summary>
        /// <param name="context"></param>
        private static void DeleteData(HttpContext context)
        {
            result res = new result();
            if (context.Request["pk"] != null)
            {
                string wheresql = context.Request["pk"];
                string[] pk = wheresql.Split(',');
                zd_zlxm_BLL bll = new zd_zlxm_BLL();
                int delsum = 0;
                string keymsg = "";
                // Keys are handled one at a time, so refused keys do not block the others.
                foreach (string key in pk)
                {
                    yljginfo_BLL bll_ = new yljginfo_BLL();
                    // A key stays while any zlxm contains a comma, the key and "-", e.g. key 2003
                    // in "2001-a,2003-b"; single quotes in the key are doubled.
                    if (bll_.GetRecordCount("zlxm like '%," + key.Replace("'", "''") + "-%'")==0)
                    { 
                        if (bll.Delete(key))
                        {
                            delsum = delsum + 1;
                        }
                    }
                }
                // success is true however many were removed; e.g. "[1/3]" plus the note that the
                // rest are in use.
                res.success = true;
                res.msg = "成功删除[" + delsum + "/" + pk.Length + "]条数据;其余字典已使用不能删除！" + keymsg;
            }
            else
            {
                res.success = false;
                res.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(res));
        }

    }
}
