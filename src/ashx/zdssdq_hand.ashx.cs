/*
 * Serves insert, update, delete, detail, list and export requests for the ssdq dictionary table
 * through zd_ssdq_BLL, writing results built by JSONHelper as text/plain. ProcessRequest first
 * requires a non-empty userno in session and a false result from Rights.DictDenied, then
 * dispatches on the mode parameter; qry and exp both call QueryData, and a missing mode also
 * lists. SaveData builds a zd_ssdq model from request fields, generating rid and zdbh for inserts
 * and, after an update, copying the record's px into yljginfo and ylsbinfo rows of that region.
 * DeleteData removes only entries that no yljginfo row references.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.ashx
{
    /// <summary> zdssdq_hand 的摘要说明     </summary>
    public class zdssdq_hand : IHttpHandler, IRequiresSessionState  
    {
        /// <summary> 所属地区字典的操作   </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // Without a session user the request stops here with a failure result; session access
            // works because the handler implements IRequiresSessionState.
            if (HttpContext.Current.Session["userno"]  == null || HttpContext.Current.Session["userno"].ToString() == "")
            {

                result r = new result();
                r.success = false;
                r.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(r));
                return;
            }
            // When DictDenied returns true the handler writes nothing further.
            if (Rights.DictDenied(context)) return;

            if (context.Request["mode"] != null)
            {
                string mode = context.Request["mode"].ToString();
                switch (mode)
                {
                    case "inf": InfoData(context); break;
                    case "ins": SaveData(context); break;
                    case "upd": SaveData(context); break;
                    case "del": DeleteData(context); break;
                    case "qry": QueryData(context, false); break;
                    case "exp": QueryData(context, true); break;
                    // An unrecognized mode writes no body at all.
                    default:
                        break;
                }
            }
            else
            {
                QueryData(context, false);
            }
        }


        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region "默认的一些处理方式"
        /// <summary> 清单数据列表 查询   </summary>
        private static void QueryData(HttpContext context, bool export)
        {
            string userstype = HttpContext.Current.Session["usertype"].ToString(); //用户类型 
            string userssdq = HttpContext.Current.Session["ssdq"].ToString();//用户所在区


            DataTable dt = new DataTable();
           
            zd_ssdq_BLL _Bll = new zd_ssdq_BLL();

            #region "定义查询字段排序方式"
            // Sort defaults to zdbh. A supplied sort loses its JSON_ prefix and must be a single
            // word, or it falls back to zdbh. Order is appended only when sort was supplied, with
            // anything but desc (in any case) becoming asc. For example, sort=JSON_px&order=DESC
            // gives "px DESC", sort=px alone gives "px", and no sort gives "zdbh".
            string sort = "zdbh";
            string order = "asc";
            if (context.Request["sort"] != null)
            {
                sort = context.Request["sort"].Replace("JSON_", "");
                if (!System.Text.RegularExpressions.Regex.IsMatch(sort, "^\\w+$"))
                {
                    sort = "zdbh";
                }
                if (context.Request["order"] != null)
                {
                    order = context.Request["order"];
                    if (!order.Equals("desc", StringComparison.OrdinalIgnoreCase))
                    {
                        order = "asc";
                    }
                    sort += " " + order;
                }
            }
            _Bll.GetModelList(ref dt, " ", sort);
            #endregion
        
           // User types "0" and "1" see every row; any other type sees only the row whose zdbh
           // equals its session ssdq.
           if (userstype.Equals("0") || userstype.Equals("1"))
           {
               _Bll.GetModelList(ref dt, "1 = 1", sort);//查询并填充数据
           }
           else
           {
               _Bll.GetModelList(ref dt, "zdbh = '" + userssdq + "'", sort);
           }
            // No paging is applied, so the total is simply the number of rows returned.
            int totalCount = dt.Rows.Count;
            String strJSONText = JSONHelper.CreateJsonParameters(dt, true, totalCount);
            context.Response.Write(strJSONText);
        }

        /// <summary> 保存新建或编辑数据    </summary>
        private static void SaveData(HttpContext context)
        {
            result r = new result();
            try
            {
                // pk is read only for upd; if it is absent, ToString throws and the catch below
                // turns that into a failure result.
                string mode = context.Request["mode"].ToString();    //mode === ins时 为创建新单据
                string pk = "";                                      //mode === upd时 为指定单据的ID
                if (mode == "upd")                                     //如果mode===upd 代表要修改
                {
                    pk = context.Request["pk"].ToString();
                }

                zd_ssdq_BLL _Bll = new zd_ssdq_BLL();
                ashx.Model.zd_ssdq model = new ashx.Model.zd_ssdq();

                // The new id is the current maximum rid plus one, with any maximum below 1000
                // first raised to 2000. A maximum of "15" gives "2001", "2050" gives "2051", and
                // no maximum gives "2000". zdbh always receives the same value as rid, and a
                // non-numeric maximum throws into the catch.
                if (mode == "ins")    //自动生成 rid    zd_bh
                {
                    zd_ssdq_BLL mbll = new zd_ssdq_BLL();
                    string maxid = mbll.GetMax_rid("1=1");
                    if (maxid != null && maxid != "")
                    {
                        if (Convert.ToInt32(maxid) < 1000)
                        {
                            maxid = "2000";
                        }
                        model._rid = (Convert.ToInt32(maxid) + 1).ToString();
                        model._zdbh = (Convert.ToInt32(maxid) + 1).ToString();
                    }
                    else
                    {
                        model._rid = "2000";
                        model._zdbh = "2000";
                    }
                }

                // Only fields present in the request are copied; _px goes through Convert.ToInt16,
                // so a non-numeric value or one outside -32768..32767 throws into the catch.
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
                    model._px = Convert.ToInt16(context.Request["_px"].ToString());
                }                 


                if (mode == "ins")    //判断是否 id字段是重复
                {

                    string xqid = model._rid;
                    // Inserting proceeds only when no row already has the generated rid.
                    int i = _Bll.GetRecordCount("rid = '" + xqid + "'");

                    if (i == 0)
                    {
                        if (_Bll.Insert(model))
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

                if (mode == "upd")      //判断是否  保存成功
                {
                    if (_Bll.Update(model, pk))
                    {
                        r.success = true;
                        r.msg = "修改保存成功";

                        //更新所属街道 机构信息
                        model = _Bll.GetModel(pk);
                        // The reload just above is needed because the update model carries no
                        // zdbh; zdbh and the saved px feed these two statements.
                        // dateadd(ss,10,...) moves each touched row's optdate ten seconds later.
                        string tmpsql = "update yljginfo  set optdate=dateadd(ss,10,optdate),px_ssdq =  " + model._px + "  where ssdq = '" + model._zdbh + "'";
                        DbHelper.ExecuteSql(tmpsql);
                        string tmpsql2 = "update ylsbinfo  set optdate=dateadd(ss,10,optdate),px_ssdq =  " + model._px + "  where ssdq = '" + model._zdbh + "'";
                        DbHelper.ExecuteSql(tmpsql2);
                    }
                    else
                    {
                        r.success = false;
                        r.msg = "修改保存失败:";
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the steps above becomes success=false with the exception message,
                // and exactly one JSON result is written below.
                r.success = false;
                r.msg = e.Message;
            }

            context.Response.Write(JSONHelper.Convert2Json(r));
        }

        /// <summary> 加载查询信息      </summary>
        private static void InfoData(HttpContext context)
        {
            zd_ssdq_BLL _Bll = new zd_ssdq_BLL();
            ashx.Model.zd_ssdq model = new ashx.Model.zd_ssdq();

            DataTable dt = new DataTable();

            // Without pk an empty DataTable is serialized.
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                model = _Bll.GetModel(pk);
                _Bll.GetModel(ref dt, pk);
            }
            String strJSONText = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(strJSONText);
        }

        /// <summary> 删除指定信息       </summary>
        private static void DeleteData(HttpContext context)
        {
            result r = new result();
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                // pk may hold several comma-separated ids. Each id is deleted only if no yljginfo
                // row has it as ssdq, and the message counts successes against all ids given, so
                // "2001,2002,2003" with 2002 in use reports [2/3]. success is true even when
                // nothing was deleted.
                string[] pkarr = pk.Split(',');
                zd_ssdq_BLL _Bll = new zd_ssdq_BLL();
                int success = 0;
                string ed_list = "";
                foreach (string tmpid in pkarr)
                {
                    yljginfo_BLL yl_Bll = new yljginfo_BLL();//先检查该字典信息是否使用中
                    if (yl_Bll.GetRecordCount("ssdq = '" + tmpid.Replace("'", "''") + "'") == 0)
                    {

                        if (_Bll.Delete(tmpid))
                        {
                            success++;
                        }
                    }
                }
                r.success = true;
                r.msg = "成功删除[" + success.ToString() + "/" + pkarr.Length.ToString() + "]条数据;剩余字典已使用不能删除！" + ed_list;
            }
            else
            {
                r.success = false;
                r.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
        #endregion
    }
}
