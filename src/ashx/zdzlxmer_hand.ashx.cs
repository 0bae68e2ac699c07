/*
 * Serves HTTP requests for a dictionary table through zd_zlxmer_BLL and writes every reply as JSON
 * built by JSONHelper. ProcessRequest first requires a non-empty "userno" in session, then
 * consults Rights.DictDenied, then dispatches on the "mode" request value to query, batch-query,
 * export, read, insert/update or delete. Both query paths replace each row's sjbh code with the
 * _zdmc name found in zd_zlxm. Inserts allocate the next rid from the current maximum, and deletes
 * skip any id still referenced from yljginfo's zlxm field.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// zdzlxmer_hand 的摘要说明
    /// </summary>
    public class zdzlxmer_hand : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // Without a logged-in user only the timeout failure JSON is written and no mode is
            // processed.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result r = new result();
                r.success = false;
                r.msg = "登录超时，请重新登录！";

                HttpContext.Current.Response.Write(JSONHelper.Convert2Json(r));
            }
            else
            {

                // When DictDenied reports true the handler returns here without writing anything
                // further itself.
                if (Rights.DictDenied(context)) return;
                // A request with no mode runs a plain query; a mode not listed in the switch
                // writes no response body.
                if (context.Request["mode"] != null)
                {
                    switch (context.Request["mode"].ToString())
                    {
                        case "inf":
                            InfoData(context);
                            break;
                        // Both "ins" and "upd" go to SaveData, which reads mode again to choose
                        // between insert and update.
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
                        case "plqry":
                            plQueryData(context, false);
                            break;
                        // Export reuses QueryData with the export flag set to true.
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

        /// <summary>
        /// Returning false means ASP.NET does not pool this instance, so a fresh handler serves
        /// each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }



        #region 方法

        /// <summary>
        /// 字典列表查询
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void QueryData(HttpContext context, bool export)
        {
            DataTable dt = new DataTable();
            ashx.BLL.zd_zlxmer_BLL bll = new ashx.BLL.zd_zlxmer_BLL();
            // The always-true " 1=1 " lets later conditions be appended uniformly with " and ".
            string strWhere = " 1=1 ";
            if (context.Request["sjbh"] != null)
            {
                string sjbh = context.Request["sjbh"];
                if (sjbh.Length > 0)
                {
                    strWhere += " and (";
                    // Doubling single quotes keeps the value inside the SQL string literal, e.g.
                    // O'x becomes 'O''x'.
                    strWhere += " sjbh = '" + sjbh.Replace("'", "''") + "'";
                    strWhere += ")";
                }
            }






            // The whole filtered set is loaded, sorted by zdbh, with no paging.
            bll.GetModelList(ref dt, strWhere, " zdbh ");

            //把分类内码替换成分类名称
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // When zd_zlxm has no row with that zdbh, indexing [0] throws and the empty catch
                // leaves the original sjbh code in the row; the lookup runs once per row.
                try
                {
                    ashx.BLL.zd_zlxm_BLL zlxm_bll = new ashx.BLL.zd_zlxm_BLL();
                    string value = zlxm_bll.GetModelList("zdbh = '" + dt.Rows[i]["sjbh"] + "'")[0]._zdmc.ToString();
                    dt.Rows[i]["sjbh"] = value;
                }
                catch (Exception ex)
                {
                }
            }


            // total is the row count of the full unpaged result, so it matches the number of rows
            // sent.
            int total = dt.Rows.Count;
            string t = JSONHelper.CreateJsonParameters(dt, true, total);
            context.Response.Write(t);
        }




        /// <summary>
        /// 字典列表查询
        /// </summary>
        /// <param name="context"></param>
        /// <param name="export"></param>
        private static void plQueryData(HttpContext context, bool export)
        {
            DataTable dt = new DataTable();
            ashx.BLL.zd_zlxmer_BLL bll = new ashx.BLL.zd_zlxmer_BLL();
            string strWhere = " 1 = 1";
            if (context.Request["sjbh"] != null)
            {
                string sjbh = context.Request["sjbh"];
                if (sjbh.Length > 0)
                {
                    strWhere += " and (";
                    string[] sjbhs = sjbh.Split(',');
                    foreach (var item in sjbhs)
                    {
                        // Each code is followed by " or ", so for "A,B" the clause becomes ( sjbh
                        // = 'A' or  sjbh = 'B' or  sjbh='3.1415926-7' ), with the fixed final
                        // comparison closing the trailing "or".
                        strWhere += " sjbh = '" + item.Replace("'", "''") + "' or  ";
                    }
                    strWhere += "sjbh='3.1415926-7' )";
                }
            }


            string orderstr = "zdbh";
            string dictOrder = "asc";
            if (context.Request["sort"] != null)
            {
                // The client's "JSON_" prefix is stripped, and any column name other than letters,
                // digits and underscores falls back to zdbh, so only a bare identifier reaches
                // ORDER BY.
                orderstr = context.Request["sort"].Replace("JSON_", "");
                if (!System.Text.RegularExpressions.Regex.IsMatch(orderstr, "^[A-Za-z0-9_]+$"))
                {
                    orderstr = "zdbh";
                }
                // Direction is only appended when sort is given; anything other than asc or desc,
                // compared case-insensitively, becomes asc.
                if (context.Request["order"] != null)
                {
                    dictOrder = context.Request["order"];
                    if (dictOrder.ToLower() != "asc" && dictOrder.ToLower() != "desc")
                    {
                        dictOrder = "asc";
                    }
                    orderstr = orderstr + ' ' + dictOrder;

                }
            }

            bll.GetModelList(ref dt, strWhere, orderstr);

            //把分类内码替换成分类名称
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    ashx.BLL.zd_zlxm_BLL zlxm_bll = new ashx.BLL.zd_zlxm_BLL();
                    string value = zlxm_bll.GetModelList("zdbh = '" + dt.Rows[i]["sjbh"] + "'")[0]._zdmc.ToString();
                    dt.Rows[i]["sjbh"] = value;
                }
                catch (Exception ex)
                {
                }
            }


            int total = dt.Rows.Count;
            string t = JSONHelper.CreateJsonParameters(dt, true, total);
            context.Response.Write(t);
        }




        /// <summary>
        /// 保存字典
        /// </summary>
        /// <param name="context"></param>
        private static void SaveData(HttpContext context)
        {

            result r = new result();
            try
            {
                string mode = context.Request["mode"].ToString();
                string pk_val = "";
                if (mode == "upd")
                {
                    // In update mode a missing pk makes ToString throw, and the catch below
                    // returns that exception's message.
                    pk_val = context.Request["pk"].ToString();
                }


                ashx.BLL.zd_zlxmer_BLL bll = new ashx.BLL.zd_zlxmer_BLL();
                ashx.Model.zd_zlxmer model = new ashx.Model.zd_zlxmer();

                if (mode == "ins")
                {
                    ashx.BLL.zd_zlxmer_BLL rbll = new ashx.BLL.zd_zlxmer_BLL();
                    // The maximum rid is taken over the whole table ("1=1") and then incremented.
                    string rid = rbll.GetMax_rid("1=1");

                    if (rid != null && rid != "")
                    {
                        // A maximum below 1000 is raised to 4000, so new ids start at 4001; a
                        // maximum of 4120 yields 4121, and an empty or null result uses 4000
                        // itself. A non-numeric rid throws FormatException, which the catch
                        // reports.
                        if (Convert.ToInt32(rid) < 1000) rid = "4000";
                        model._rid = (Convert.ToInt32(rid) + 1).ToString();
                        // _zdbh is given the same value as _rid, so both columns hold the same
                        // number for inserted rows.
                        model._zdbh = (Convert.ToInt32(rid) + 1).ToString();
                    }
                    else
                    {
                        model._rid = "4000";
                        model._zdbh = "4000";
                    }
                }
                // Only fields present in the request are set; absent ones keep the model's
                // defaults.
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
                    // A non-numeric _px, or one outside -32768..32767, throws and is reported
                    // through the catch.
                    model._px = Convert.ToInt16(context.Request["_px"].ToString());
                }

                if (mode == "ins")
                {
                    string rid = model._rid;
                    // Insertion proceeds only if no row already has the generated rid; otherwise
                    // the "number already exists" failure is returned.
                    int c = bll.GetRecordCount("rid = '" + rid + "'");
                    if (c == 0)
                    {
                        if (bll.Insert(model))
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

                if (mode == "upd")
                {
                    // The update targets the row whose key equals pk_val; _rid and _zdbh are not
                    // set on the model in this mode.
                    if (bll.Update(model, pk_val))
                    {
                        r.success = true;
                        r.msg = "修改保存成功";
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
                // Any exception becomes success=false with the exception text as msg.
                r.success = false;
                r.msg = ex.Message;
            }
            HttpContext.Current.Response.Write(JSONHelper.Convert2Json(r));
        }




        /// <summary>
        /// 字典获取
        /// </summary>
        /// <param name="context"></param>
        private static void InfoData(HttpContext context)
        {
            ashx.BLL.zd_zlxmer_BLL bll = new ashx.BLL.zd_zlxmer_BLL();
            ashx.Model.zd_zlxmer model = new ashx.Model.zd_zlxmer();
            DataTable dt = new DataTable();
            // Without pk an empty DataTable is serialized.
            if (context.Request["pk"] != null)
            {
                string rid = context.Request["pk"];
                model = bll.GetModel(rid);
                bll.GetModel(ref dt, rid);
            }

            string t = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(t);
        }


        /// <summary>
        /// 字典删除
        /// </summary>
        /// <param name="context"></param>
        private static void DeleteData(HttpContext context)
        {
            result r = new result();
            if (context.Request["pk"] != null)
            {
                string rid = context.Request["pk"];

                // pk may hold several comma-separated ids, each handled independently.
                string[] rids = rid.Split(',');
                ashx.BLL.zd_zlxmer_BLL bll = new ashx.BLL.zd_zlxmer_BLL();
                int s = 0; string temp = "";
                foreach (string id in rids)
                {
                    ashx.BLL.yljginfo_BLL bll_dwxx = new ashx.BLL.yljginfo_BLL();
                    // An id counts as in use when yljginfo's zlxm contains "-id,"; e.g. id 4001
                    // matches a zlxm holding "-4001,". Only unused ids are deleted.
                    if (bll_dwxx.GetRecordCount("zlxm like '%-" + id.Replace("'", "''") + ",%'") == 0)
                    {
                        if (bll.Delete(id))
                        {
                            s = s + 1;
                        }
                    }
                }



                // success is true even when nothing was deleted; the message reports deleted
                // versus requested, e.g. [2/3].
                r.success = true;
                r.msg = "成功删除[" + s + "/" + rids.Length + "]条数据;其余字典已使用不能删除！" + temp;
            }
            else
            {
                r.success = false;
                r.msg = "PK字段为Null";
            }



            HttpContext.Current.Response.Write(JSONHelper.Convert2Json(r));
        }

        #endregion
    }
}
