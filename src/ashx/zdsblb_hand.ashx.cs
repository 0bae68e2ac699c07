/*
 * Serves list, detail, insert, update and delete requests for the first-level device category
 * dictionary and answers in JSON. ProcessRequest checks the session login, lets Rights.DictDenied
 * refuse writes from district and institution users, then dispatches by mode; a missing mode is
 * treated as a plain query. Inserts number new entries from the current maximum rid. Updates also
 * push the new sort order into the device rows that use the category. Deletes skip categories
 * still referenced by devices.
 */
using System;
using System.Web;
using System.Data;
using System.Web.SessionState;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.ashx
{
    public class  zdsblb_hand : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            if(HttpContext.Current.Session["userno"] == null  || HttpContext.Current.Session["userno"].ToString()=="")
            {
                result Json = new result();
                Json.success = false;
                Json.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(Json));
            }
            else
            {
                // Placed before the mode switch so ins, upd and del never reach SaveData or
                // DeleteData for usertype 2 and above, while inf, qry and exp still pass.
                if (Rights.DictDenied(context)) return;
                if(context.Request["mode"] !=null)
                {
                    string mode = context.Request["mode"].ToString();
                    switch(mode)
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
                    // A request with no mode lists all entries, the same as qry.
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
        
        private static void QueryData(HttpContext context, bool export)
        {
            DataTable ObjectList = new DataTable();

            zd_sblb_BLL obj = new zd_sblb_BLL();
            string sort = "zdbh";
            string order = "asc";
            if (context.Request["sort"] != null)
            {
                // Sort and order pass through Identifier, e.g. sort=JSON_px with order=desc
                // becomes "px desc"; without sort the list is ordered by zdbh, and order alone is
                // ignored.
                sort = HandlerSql.Identifier(context.Request["sort"].Replace("JSON_", ""));
                if (context.Request["order"] != null)
                {
                    order = HandlerSql.Identifier(context.Request["order"]);
                    sort = sort + " " + order;
                }
            }
            // The filter is a blank string, so every entry is returned and RecordCount is just the
            // row count.
            obj.GetModelList(ref ObjectList, " ", sort);
            int RecordCount = ObjectList.Rows.Count;
            string strJson = JSONHelper.CreateJsonParameters(ObjectList , true, RecordCount);
            context.Response.Write(strJson);

        }

        private static void SaveData(HttpContext context)
        {
            result Json = new result();
            try
            {
                string mode = context.Request["mode"].ToString();
                string id = "";
                if(mode =="upd")
                {
                    id = context.Request["pk"].ToString();
                }
                zd_sblb_BLL obj = new zd_sblb_BLL();
                Model.zd_sblb model = new Model.zd_sblb();

                if (mode == "ins")
                {
                    zd_sblb_BLL obj1 = new zd_sblb_BLL();
                    // Numbering example: a maximum rid of 2005 gives 2006; a maximum below 1000 is
                    // raised to 2000 and gives 2001; no maximum at all gives 2000. On insert, rid
                    // and zdbh get the same value.
                    string rid = obj1.GetMax_rid("1=1");
                    if (rid != null && rid != "")
                    {
                        if (Convert.ToInt32(rid) < 1000)
                        {
                            rid = "2000";
                        }
                        model._rid = (Convert.ToInt32(rid) + 1).ToString();
                        model._zdbh = (Convert.ToInt32(rid) + 1).ToString();
                    }
                    else
                    {
                        model._rid = "2000";
                        model._zdbh = "2000";
                    }
                 }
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
                    // Convert.ToInt16 throws on non-numeric text or on values outside -32768 to
                    // 32767; the catch below turns that into a failure reply with the exception
                    // message.
                    model._px = Convert.ToInt16(context.Request["_px"].ToString());
                }

                if (mode == "ins")
                {
                    string rid = model._rid;
                    // Checks the computed rid against existing rows; a match returns 编号已存在 instead
                    // of inserting.
                    int k = obj.GetRecordCount("rid = '" + rid + "'");
                    if (k == 0)
                    {
                        if (obj.Insert(model))
                        {
                            Json.success = true;
                            Json.msg = "新增保存成功";
                        }
                        else
                        {
                            Json.success = false;
                            Json.msg = "新增保存失败";
                        }
                    }
                    else
                    {
                        Json.success = false;
                        Json.msg = "新增保存失败:编号已存在";
                    }
                }

                if (mode == "upd")
                {
                    if (obj.Update(model, id))
                    {
                        Json.success = true;
                        Json.msg = "修改保存成功";
                        // After a successful update the entry is reloaded by id so its stored zdbh
                        // and px are used; every device whose sblb1 equals that zdbh gets px_sblb1
                        // set to px and its optdate moved forward by 10 seconds.
                        model = obj.GetModel(id);
                        string Sql = "update ylsbinfo  set optdate=dateadd(ss,10,optdate),px_sblb1 =  " + model._px.ToString() + "  where sblb1 = '" + HandlerSql.Quote(model._zdbh) + "'";
                        DbHelper.ExecuteSql(Sql);
                    }
                    else
                    {
                        Json.success = false;
                        Json.msg = "修改保存失败:";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as the NullReferenceException from a missing pk on upd, ends
                // up here, and its message becomes msg.
                Json.success = false;
                Json.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(Json));
        }

        private static void InfoData(HttpContext context)
        {
            zd_sblb_BLL obj = new zd_sblb_BLL();
            Model.zd_sblb model = new Model.zd_sblb();
            DataTable model1 = new DataTable();
            // Without pk the empty DataTable is serialized, so the reply lists no rows.
            if (context.Request["pk"] != null)
            {
                string id = context.Request["pk"];
                model = obj.GetModel(id);
                obj.GetModel(ref model1, id);
            }
            string strJson = JSONHelper.CreateJsonParameters(model1, true);
            context.Response.Write(strJson);


        }

        private static void DeleteData(HttpContext context)
        {
            result Json = new result();
            if (context.Request["pk"] != null)
            {
                string id = context.Request["pk"];
                //这是从页面得到的一个PE1001,PE1003.... 
                //的字符串,要通过,把它分开.
                string[] IDs = id.Split(new Char[] { ',' });
                zd_sblb_BLL obj = new zd_sblb_BLL();
                int sum = 0;
                string strMsg = "";
                // Each id is deleted only when no ylsbinfo row uses it as sblb1, and sum counts
                // successful deletes; e.g. pk=2001,2002 with 2001 in use gives 成功删除[1/2]. The
                // reply reports success even when nothing was deleted.
                foreach (string rid in IDs)
                {
                    //检查设备类别是否被使用
                    ylsbinfo_BLL ylsbinfoBLL = new ylsbinfo_BLL();
                    if (ylsbinfoBLL.GetRecordCount("sblb1 = '" + HandlerSql.Quote(rid) + "'") == 0)
                    {
                        if (obj.Delete(rid))
                        {
                            sum++;
                        }
                    }
                }
                Json.success = true;
                Json.msg = "成功删除[" + sum + "/" + IDs.Length + "]条数据;其余字典已使用不能删除！" + strMsg;
            }
            else
            {
                Json.success = false;
                Json.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(Json));
        }

    }
}
