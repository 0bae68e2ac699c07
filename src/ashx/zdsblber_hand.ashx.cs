/*
 * Answers HTTP requests for a dictionary of records handled through zd_sblber_BLL, writing JSON to
 * the response. ProcessRequest first requires a non-empty userno in session, then, when a mode
 * parameter is present, lets Rights.DictDenied stop the request before dispatching to listing,
 * multi-code listing, single-record fetch, insert or update, or delete. Listings replace each
 * row's sjbh code with the zdmc name looked up through zd_sblb_BLL. A successful update also
 * pushes the record's px onto matching ylsbinfo rows, and deletion skips any key still referenced
 * by ylsbinfo.sblb2.
 */
using System;
using System.Web;
using System.Data;
using System.Text.RegularExpressions;

using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;

using ThoughtWorks.QRCode.Codec;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// zdsblber_hand 的摘要说明
    /// </summary>
    public class zdsblber_hand : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty userno ends the request with success=false and a message, before
            // mode is read.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result ret = new result();
                ret.success = false;
                ret.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(ret));
            }
            else if (context.Request["mode"] != null)
            {
                // When Rights.DictDenied returns true this handler writes nothing further.
                if (Rights.DictDenied(context)) return;
                // An unrecognised mode matches no case and leaves the response body empty; ins and
                // upd share SaveData, and qry and exp both go to QueryData.
                switch (context.Request["mode"].ToString())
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
                    case "plqry": //查询多个选项设备查询
                        plQueryData(context, false);
                        break;
                    case "exp":
                        QueryData(context, true);
                        break;
                }
            }
            else
            {
                // Without a mode parameter the listing runs directly, and the DictDenied call
                // above is not reached on this path.
                QueryData(context, false);
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
        private static void QueryData(HttpContext context, bool export)
        {
            DataTable tab = new DataTable();

            zd_sblber_BLL sblbBLL = new zd_sblber_BLL();

            // The always-true 1=1 lets the optional sjbh filter begin with and.
            string strWhere = " 1=1 ";
            if (context.Request["sjbh"] != null)
            {
                string strSjbh = context.Request["sjbh"];
                if (strSjbh.Length > 0)
                {
                    strWhere +=
                        " and (";
                    strWhere += " sjbh = '" + strSjbh.Replace("'", "''") + "'";
                    strWhere += ")";
                }
            }

            //客户端排序的参数传递(注意从easyui传过来时，自动转换，所以根据设计的字段进行排序字段重新置换下)
            string strSort = "zdbh";  //缺省排序
            string strOrder = "asc";


            if (context.Request["sort"] != null)
            {
                // Whatever remains after stripping JSON_ must be only letters, digits or
                // underscores, otherwise zdbh is used: JSON_px gives px, while px;x gives zdbh.
                strSort = context.Request["sort"].Replace("JSON_", "");
                if (!Regex.IsMatch(strSort, "^[A-Za-z0-9_]+$"))
                {
                    strSort = "zdbh";
                }
                if (context.Request["order"] != null)
                {
                    // Only desc is honoured and any other value becomes asc. A direction is
                    // appended only when sort was supplied, so a request without sort orders by
                    // zdbh in the database's default direction.
                    strOrder = context.Request["order"].Trim().ToLower() == "desc" ? "desc" : "asc";
                    strSort = strSort + " " + strOrder;
                }
            }
            ///查询指定结果集

            sblbBLL.GetModelList(ref tab, strWhere, strSort);
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                try
                {
                    zd_sblb_BLL sblb = new zd_sblb_BLL();
                    // Looks up the zd_sblb entry whose zdbh equals this row's sjbh and writes its
                    // zdmc into the sjbh column. Any exception from the lookup, such as indexing
                    // an empty result, is swallowed and the row keeps its original code.
                    string sblbmc=sblb.GetModelList("zdbh = '" + tab.Rows[i]["sjbh"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                    tab.Rows[i]["sjbh"] = sblbmc;
                }
                catch (Exception ex)
                {
                }
            }
            int count = tab.Rows.Count;

            // count is the number of rows returned here; no paging is applied in this listing.
            string strJson = JSONHelper.CreateJsonParameters(tab, true, count);
            context.Response.Write(strJson);
        }

        private static void plQueryData(HttpContext context, bool export)
        {
            DataTable tab = new DataTable();

            zd_sblber_BLL sblbBLL = new zd_sblber_BLL();

            string strWhere = " ";
            if (context.Request["sjbh"] != null)
            {
                string strSjbh = context.Request["sjbh"];
                if (strSjbh.Length > 0)
                {
                    strWhere +=
                        "  (";
                    // For sjbh=A,B the loop plus the closing term build ( sjbh = 'A' or sjbh = 'B'
                    // or sjbh='' ), with each code's quotes doubled.
                    string[] terms = strSjbh.Split(',');
                    foreach (string term in terms)
                    {
                        strWhere += " sjbh = '" + term.Replace("'", "''") + "' or  ";
                    }
                    //防止最后一项多“or”
                    strWhere += "sjbh='' )";
                }
            }
            // Results are ordered by zdbh; no client sort parameters are read here.
            sblbBLL.GetModelList(ref tab, strWhere, " zdbh ");
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                try
                {
                    zd_sblb_BLL sblb = new zd_sblb_BLL();
                    string sblbmc = sblb.GetModelList("zdbh = '" + tab.Rows[i]["sjbh"].ToString().Replace("'", "''") + "'")[0]._zdmc.ToString();
                    tab.Rows[i]["sjbh"] = sblbmc;
                }
                catch (Exception ex)
                {
                }
            }
            int count = tab.Rows.Count;

            string strJson = JSONHelper.CreateJsonParameters(tab, true, count);
            context.Response.Write(strJson);
        }

        private static void SaveData(HttpContext context)
        {
            result ret = new result();
            try
            {
                string mode = context.Request["mode"].ToString();
                string pk = "";
                if (mode == "upd")
                {
                    // An upd request without pk throws NullReferenceException here, and the catch
                    // below turns it into success=false with the exception message.
                    pk = context.Request["pk"].ToString();
                }

                zd_sblber_BLL sblbBLL = new zd_sblber_BLL();
                zd_sblber model = new zd_sblber();

                if (mode == "ins")
                {
                    zd_sblber_BLL sblber = new zd_sblber_BLL();
                    string MaxId = sblber.GetMax_rid("1=1");
                    if (MaxId != null && MaxId != "")
                    {
                        // A maximum below 1000 is replaced by 4000 before the +1, so numbering
                        // starts at 4001, while a maximum of 4005 gives 4006. An empty result uses
                        // 4000 itself. Convert.ToInt32 throws on a non-numeric maximum, which the
                        // outer catch reports.
                        if (Convert.ToInt32(MaxId) < 1000) MaxId = "4000";

                        // The new number serves as both the row key and the dictionary code.
                        model._rid = (Convert.ToInt32(MaxId) + 1).ToString();
                        model._zdbh = (Convert.ToInt32(MaxId) + 1).ToString();
                    }
                    else
                    {
                        model._rid = "4000";
                        model._zdbh = "4000";
                    }
                }
                // Only parameters present in the request are assigned to the model; in update mode
                // rid and zdbh are never assigned.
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
                    // Convert.ToInt16 limits px to -32768..32767; a non-numeric or out-of-range
                    // value throws and is reported through the catch.
                    model._px = Convert.ToInt16(context.Request["_px"].ToString());
                }

                if (mode == "ins")
                {
                    string rid = model._rid;
                    // The generated rid is checked before inserting; an existing one returns the
                    // already-exists failure instead of calling Insert.
                    int count = sblbBLL.GetRecordCount("rid = '" + rid + "'");
                    if (count == 0)
                    {
                        if (sblbBLL.Insert(model))
                        {
                            ret.success = true;
                            ret.msg = "新增保存成功";
                        }
                        else
                        {
                            ret.success = false;
                            ret.msg = "新增保存失败";
                        }
                    }
                    else
                    {
                        ret.success = false;
                        ret.msg = "新增保存失败:编号已存在";
                    }

                }

                if (mode == "upd")
                {
                    if (sblbBLL.Update(model, pk))
                    {
                        ret.success = true;
                        ret.msg = "修改保存成功";
                        //同步修改所有设备设备列表中的所属sblb2
                        model = sblbBLL.GetModel(pk);
                        // The row is re-read by pk, then every ylsbinfo row whose sblb2 equals its
                        // zdbh gets the new px in px_sblb2 and its optdate moved 10 seconds later
                        // by dateadd(ss,10,...).
                        string strSQL2 = "update ylsbinfo  set optdate=dateadd(ss,10,optdate),px_sblb2 =  "
                                                  + model._px + "  where sblb2 = '" + (model._zdbh ?? "").Replace("'", "''") + "'";
                        DbHelper.ExecuteSql(strSQL2);
                    }
                    else
                    {
                        ret.success = false;
                        ret.msg = "修改保存失败:";
                    }

                }



            }
            catch (Exception ex)
            {
                ret.success = false;
                // Any exception in the save path, including parse and database errors, is returned
                // as the message with success=false.
                ret.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(ret));
        }

        private static void InfoData(HttpContext context)
        {
            zd_sblber_BLL sblbBLL = new zd_sblber_BLL();
            zd_sblber model = new zd_sblber();
            DataTable tab = new DataTable();
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                ///查询指定结果集
                model = sblbBLL.GetModel(pk);
                sblbBLL.GetModel(ref tab, pk);
            }
            // When pk is absent the table is still empty and is serialised as such.
            string strJson = JSONHelper.CreateJsonParameters(tab, true);
            context.Response.Write(strJson);
        }

        private static void DeleteData(HttpContext context)
        {
            result ret = new result();
            if (context.Request["pk"] != null)
            {
                string pk = context.Request["pk"];
                // pk may hold several keys separated by commas, and each is handled independently.
                string[] terms = pk.Split(',');
                zd_sblber_BLL sblbBLL = new zd_sblber_BLL();
                int count = 0;
                string msg = "";
                foreach (string term in terms)
                {
                    //设备型号是否被引用情况的判断
                    //需要sbinfo表中的字段sblb2
                    ylsbinfo_BLL ylsbinfoBLL = new ylsbinfo_BLL();
                    // A key is deleted only when no ylsbinfo row holds it in sblb2; referenced
                    // keys are skipped without a per-key message, and a delete that returns false
                    // is not counted.
                    if (ylsbinfoBLL.GetRecordCount("sblb2 = '" + term.Replace("'", "''") + "'") == 0)
                    {
                        if (sblbBLL.Delete(term))
                        {
                            count++;
                        }
                    }
                }
                // success is true even when nothing was deleted; the message reports deleted over
                // requested, for example [2/3] when one of three keys is still in use.
                ret.success = true;
                ret.msg = "成功删除[" + count + "/" + terms.Length + "]条数据;其余字典已使用不能删除！" + msg;
            }
            else
            {
                ret.success = false;
                ret.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(ret));
        }

    }
}
