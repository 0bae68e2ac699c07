/*
 * Answers session-protected HTTP requests for inspection records with JSON, dispatching on the
 * "mode" parameter to paged listing, reading one record, inserting or updating, and deleting.
 * Listing builds a SQL WHERE text from the session's user type and organisation or area, plus
 * optional request filters, then pages through sbjyinfo_BLL and swaps stored codes for display
 * names from several lookup BLLs. Saving builds the record model, taking the device fields from
 * the linked ylsbinfo record. Insert refuses a second record for the same device and year. After
 * any successful save, the device's newest record is copied back onto the device row. Session keys
 * userno, usertype, jgdm and ssdq are read, and the last listing filter is written back to the
 * session under sbjyinfo_sql.
 */
using System;
using System.Web;
using System.Data;
using System.Web.SessionState;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// HTTP handler that implements IRequiresSessionState so the session is available, and every
    /// branch reads the session.
    /// </summary>
    public class sbjyinfo_hand : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty user number is reported as a timed-out login in the normal JSON
            // shape with success false, not as an HTTP error status, so clients must check the
            // success flag.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result Json = new result();
                Json.success = false;
                Json.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(Json));
            }
            else
            {
                // Without a mode the request is treated as a plain listing; a mode not matched by
                // the switch falls through and writes an empty body.
                if (context.Request["mode"] != null)
                {
                    string mode = context.Request["mode"].ToString();
                    // The user number is only needed by SaveData, which stamps it as the operator
                    // of the saved record.
                    string Session_userno = HttpContext.Current.Session["userno"].ToString();
                    switch (mode)
                    {
                        case "inf":
                            InfoData(context);
                            break;
                        // Insert and update share SaveData, which reads mode again itself to
                        // choose between generating a new key and using the "pk" key.
                        case "ins":
                            SaveData(context,Session_userno);
                            break;
                        case "upd":
                            SaveData(context, Session_userno);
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

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Page number is 1-based and defaults to 1, page size comes from "limit" and defaults to
        /// 10; int.Parse throws on non-numeric values, and nothing here catches it.
        /// </summary>
        private static void QueryData(HttpContext context, bool export)
        {
            int pageindex;
            if (context.Request["pageindex"] != null)
                pageindex = int.Parse(context.Request["pageindex"]);
            else
                pageindex = 1;

            int pagecount;
            if (context.Request["limit"] != null)
                pagecount = int.Parse(context.Request["limit"]);
            else
                pagecount = 10;

            //WHERE参数设置
            string strWhere = " 1=1 ";

            //检查单位
            if (Convert.ToInt32( HttpContext.Current.Session["usertype"].ToString()) >= 3)
            {
                // User type 3 or higher is locked to the organisation code held in the session,
                // and the request's yljg is ignored. For example, jgdm "A1" appends " and ( yljg =
                // 'A1')" to " 1=1 ".
                string organ_id = HttpContext.Current.Session["jgdm"].ToString();
                if (organ_id.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " yljg = '" + organ_id + "'";
                    strWhere += ")";
                }
            }
            else
            {
                // Lower user types may pick any organisation through the request; an absent or
                // empty yljg adds no condition.
                if (context.Request["yljg"] != null)
                {
                    string organ_id = context.Request["yljg"];
                    if (organ_id.Length > 0)
                    {
                        strWhere += " and (";
                        strWhere = strWhere + " yljg = '" + HandlerSql.Quote(organ_id) + "'";
                        strWhere += ")";
                    }
                }
            }
            //使用地区
            if (Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                // User type 2 or higher is locked to the session's area code, so a type 3 user is
                // restricted by both organisation and area.
                string organ_ssdq = HttpContext.Current.Session["ssdq"].ToString();
                if (organ_ssdq.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " ssdq = " + organ_ssdq;
                    strWhere += ")";
                }
            }
            else
            {
                if (context.Request["ssdq"] != null)
                {
                    string organ_ssdq = context.Request["ssdq"];
                    if (organ_ssdq.Length > 0)
                    {
                        strWhere += " and (";
                        strWhere = strWhere + " ssdq = '" + HandlerSql.Quote(organ_ssdq) + "'";
                        strWhere += ")";
                    }
                }
            } 
 
            //设备编号
            if (context.Request["sbbh"] != null)
            {
                // The device number filter matches anywhere inside sbbh through like '%…%', so
                // "12" also finds "A123".
                string sbbh = context.Request["sbbh"];
                if (sbbh.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sbbh like '%" + HandlerSql.Quote(sbbh) + "%'";
                    strWhere += ")";
                }
            }
            //设备类别
            if (context.Request["sblb1"] != null)
            {
                string sblb_id = context.Request["sblb1"];
                if (sblb_id.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sblb1 = '" + HandlerSql.Quote(sblb_id) + "'";
                    strWhere += ")";
                }
            }
            //设备类别
            if (context.Request["sblb1"] != null)
            {
                string sblb_id = context.Request["sblb1"];
                if (sblb_id.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sblb1 = '" + HandlerSql.Quote(sblb_id) + "'";
                    strWhere += ")";
                }
            }
            //设备类别
            if (context.Request["sblb2"] != null)
            {
                // The second-level category is matched exactly and independently of sblb1.
                string sblb_child_id = context.Request["sblb2"];
                if (sblb_child_id.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sblb2 = '" + HandlerSql.Quote(sblb_child_id) + "'";
                    strWhere += ")";
                }
            }
            //时间
            if (context.Request["b_jcrq"] != null && context.Request["e_jcrq"] != null)
            {
                // Both date keys must be present for any date filter, and the begin date must be
                // non-empty. An empty end date gives only a lower bound, while an empty begin date
                // drops the whole range even if the end is set.
                string b_jcrq = context.Request["b_jcrq"];
                string e_jcrq = context.Request["e_jcrq"];
                if (b_jcrq.Length > 0)
                {
                    strWhere += " and (";
                    strWhere = strWhere + " sbjcrq >= '" + HandlerSql.Quote(b_jcrq) + "'" + (e_jcrq.Length > 0 ? " and sbjcrq <= '" + HandlerSql.Quote(e_jcrq) + "'" : "");
                    strWhere += ")";
                }
            }
            //排序参数设置
            string sort = "ssdq,yljg,sblb1,sblb2,sbbh,sbjcrq";
            // In the default order "ssdq,yljg,sblb1,sblb2,sbbh,sbjcrq desc", SQL applies desc only
            // to the last column; the other five sort ascending. Request sort and order values go
            // through HandlerSql.Identifier and are joined with a space.
            string order = "desc";
            if (context.Request["sort"] != null)
                 sort = HandlerSql.Identifier(context.Request["sort"]);
            if (context.Request["order"] != null)
                order = HandlerSql.Identifier(context.Request["order"]);

            //DataTable分页显示.
            sbjyinfo_BLL obj = new sbjyinfo_BLL();
            DataTable ObjectList = new DataTable();

            // The count and the page use the same WHERE text, so RecordCount is the total of the
            // filtered set, not the size of the returned page.
            int RecordCount = obj.GetRecordCount(strWhere);
            obj.GetModelList(ref ObjectList, strWhere, sort + " " + order, pageindex, pagecount);
            // The filter of the latest listing replaces any earlier one in this session key on
            // every query or export call.
            HttpContext.Current.Session["sbjyinfo_sql"] = strWhere;

            // Each row's codes are replaced in place by names. sblb2 becomes "first-level
            // name--second-level name", with the second-level lookup keyed by both its own code
            // and its parent sblb1. If a lookup finds nothing, the [0] index throws and the catch
            // leaves the rest of that row's codes unchanged, but replacements made earlier in the
            // same row stay.
            for (int i = 0; i < ObjectList.Rows.Count; i++)
            {
                zd_ssdq_BLL zd_ssdq_BLLObj = new zd_ssdq_BLL();
                zd_sblb_BLL zd_sblb_BLLObj = new zd_sblb_BLL();
                zd_sblber_BLL zd_sblber_BLLObj = new zd_sblber_BLL();
                zd_jcjg_BLL zd_jcjg_BLLObj = new zd_jcjg_BLL();
                yljginfo_BLL yljginfo_BLLObj = new yljginfo_BLL();
                try
                {
                    ObjectList.Rows[i]["ssdq"] = zd_ssdq_BLLObj.GetModelList("zdbh = '" + ObjectList.Rows[i]["ssdq"] + "'")[0]._zdmc.ToString();
                    ObjectList.Rows[i]["yljg"] = yljginfo_BLLObj.GetModelList("jgdm = '" + ObjectList.Rows[i]["yljg"] + "'")[0]._jgmc.ToString();
                    //取出二、三级分类代码的名称
                    string sb_name1 = zd_sblb_BLLObj.GetModelList("zdbh = '" + ObjectList.Rows[i]["sblb1"] + "'")[0]._zdmc.ToString();
                    string sb_name2 = zd_sblber_BLLObj.GetModelList("zdbh = '" + ObjectList.Rows[i]["sblb2"] + "' and sjbh='"+ ObjectList.Rows[i]["sblb1"]+ "'")[0]._zdmc.ToString();
                    ObjectList.Rows[i]["sblb2"] = sb_name1 + "--" + sb_name2;
                    ObjectList.Rows[i]["fhpjjg"] = zd_jcjg_BLLObj.GetModelList("zdbh = '" + ObjectList.Rows[i]["fhpjjg"] + "'")[0]._zdmc.ToString();
                    ObjectList.Rows[i]["kzpjjg"] = zd_jcjg_BLLObj.GetModelList("zdbh = '" + ObjectList.Rows[i]["kzpjjg"] + "'")[0]._zdmc.ToString();
                }
                catch
                {
                }
            }

            if (export)
            {
                context.Response.Write("");
                 
            }
            else
            {
                // The page rows and the total count are serialized together so the client can draw
                // its pager.
                string strJson = JSONHelper.CreateJsonParameters(ObjectList, true, RecordCount);
                context.Response.Write(strJson);
            }
        }

        /// <summary>
        /// Any exception in the steps below, including a missing "pk" on update or an unparsable
        /// date, is caught and returned as success false with the exception's message.
        /// </summary>
        private static void SaveData(HttpContext context, string Session_userno)
        {
            result Json = new result();
            try
            {
                string mode = context.Request["mode"].ToString();
                string Id = "";
                if (mode == "upd")
                {
                    Id = context.Request["pk"].ToString();
                }

                //设备信息
                ylsbinfo_BLL ylsbinfoBLLObj = new ylsbinfo_BLL();
                Model.ylsbinfo ylsbinfoModel = new Model.ylsbinfo();

                //保存检验记录表
                sbjyinfo_BLL obj = new sbjyinfo_BLL();
                Model.sbjyinfo model = new Model.sbjyinfo();

                if (mode == "ins")
                {
                    // The new key is the first 12 hex digits of a GUID with dashes removed,
                    // upper-cased; the insert path below also checks that no stored record already
                    // uses it.
                    model._rid = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                }
                //设备RID
                if (context.Request["_sbrid"] != null)
                {
                    // When the device is found, its number, both categories, area and organisation
                    // are copied onto the record, so these fields always follow the device rather
                    // than any request values.
                    model._sbrid = context.Request["_sbrid"];
                    ylsbinfoModel = ylsbinfoBLLObj.GetModel(model._sbrid);
                    if (ylsbinfoModel != null)
                    {
                        model._sbbh = ylsbinfoModel._sbbh;
                        model._sblb1 = ylsbinfoModel._sblb1;
                        model._sblb2 = ylsbinfoModel._sblb2;
                        model._ssdq = ylsbinfoModel._ssdq;
                        model._yljg = ylsbinfoModel._yljg;
                    }
                }

                //防护检测评级
                if (context.Request["_fhpjjg"] != null)
                {
                    model._fhpjjg = context.Request["_fhpjjg"];
                }
                //状态检测评级
                if (context.Request["_kzpjjg"] != null)
                {
                    model._kzpjjg = context.Request["_kzpjjg"];
                }
                //防护检测日期
                if (context.Request["_fhjcrq"] != null)
                {
                    // Convert.ToDateTime throws FormatException on text it cannot parse; the outer
                    // catch turns that into the response message.
                    model._fhjcrq = Convert.ToDateTime(context.Request["_fhjcrq"].ToString());
                }
                //状态检测日期
                if (context.Request["_sbjcrq"] != null)
                {
                    model._sbjcrq = Convert.ToDateTime(context.Request["_sbjcrq"].ToString());
                    // The inspection year is derived from sbjcrq and is the second half of the
                    // insert duplicate key.
                    model._jcnf = Convert.ToDateTime(context.Request["_sbjcrq"].ToString()).Year;
                }

                //防护检测结果
                if (context.Request["_fhjcjg"] != null)
                {
                    model._fhjcjg = context.Request["_fhjcjg"];
                }
                //状态检测结果

                if (context.Request["_sbjcjg"] != null)
                {
                    model._sbjcjg = context.Request["_sbjcjg"];
                }
                //防护检测报告
                if (context.Request["_fhjcbg"] != null)
                {
                    model._fhjcbg = context.Request["_fhjcbg"];
                }
                //状态检测报告
                if (context.Request["_kzjcbg"] != null)
                {
                    model._kzjcbg = context.Request["_kzjcbg"];
                }

                // Every save restamps the operation time and operator, so an update records the
                // last editor.
                model._optdate = DateTime.Now;
                model._optuser = Session_userno;
                if (mode == "ins")
                {
                    string Sql_rid = model._rid;
                    // Insert only proceeds when neither the new rid nor a record with the same
                    // device and year exists. For example, a second record for one device with an
                    // sbjcrq in the same year is rejected with "检验记录已存在".
                    int k = obj.GetRecordCount("rid = '" + Sql_rid + "'");
                    int k_sbrid = obj.GetRecordCount("sbrid = '" + HandlerSql.Quote(model._sbrid) + "' and jcnf = "+ model._jcnf);
                    if (k == 0 && k_sbrid ==0)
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
                        Json.msg = "新增保存失败:检验记录已存在";
                    }
                }

                if (mode == "upd")
                {
                    // Update writes the model over the record whose key came from "pk".
                    if (obj.Update(model, Id))
                    {
                        Json.success = true;
                        Json.msg = "修改保存成功";
                    }
                    else
                    {
                        Json.success = false;
                        Json.msg = "修改保存失败:";
                    }
                }

                // After either kind of successful save, every record of the device is read newest
                // sbjcrq first. The top row is copied onto the device record with the sbrid as
                // key, so the device reflects the newest inspection, which need not be the one
                // just saved.
                if (Json.success)
                {
                    DataTable dtable = new DataTable();
                    ylsbinfo_BLL obj1 = new ylsbinfo_BLL();
                    Model.ylsbinfo model1 = new Model.ylsbinfo();
                    sbjyinfo_BLL sbjyinfobl = new sbjyinfo_BLL();
                    zd_jcjg_BLL zd_jcjg_BLLObj = new zd_jcjg_BLL();
                    //获取最后检验记录生产设备最近检验
                    sbjyinfobl.GetModelList(ref dtable, "sbrid = '" + HandlerSql.Quote(model._sbrid) + "'" , "sbjcrq desc" );
                    if (dtable.Rows.Count>0)
                    {
                        model1._syjl = dtable.Rows[0]["rid"].ToString();
                        model1._fhjc = dtable.Rows[0]["fhjcjg"].ToString();
                        model1._fhjcbg = dtable.Rows[0]["fhjcbg"].ToString();
                        model1._fhpjjg = dtable.Rows[0]["fhpjjg"].ToString();
                        //未填的评级、日期不转换，其余照常写回设备
                        if (dtable.Rows[0]["fhpjjg"].ToString() != "")
                            model1._fhpjjgtxt = zd_jcjg_BLLObj.GetModelList("zdbh = '" + dtable.Rows[0]["fhpjjg"].ToString()  + "'")[0]._zdmc.ToString();
                        if (dtable.Rows[0]["fhjcrq"].ToString() != "")
                            model1._fhjcrq = Convert.ToDateTime(dtable.Rows[0]["fhjcrq"].ToString());
                        model1._sbjc = dtable.Rows[0]["sbjcjg"].ToString();
                        model1._sbjcbg = dtable.Rows[0]["kzjcbg"].ToString();
                        model1._sbpjjg = dtable.Rows[0]["kzpjjg"].ToString();
                        if (dtable.Rows[0]["kzpjjg"].ToString() != "")
                            model1._sbpjjgtxt = zd_jcjg_BLLObj.GetModelList("zdbh = '" + dtable.Rows[0]["kzpjjg"].ToString() + "'")[0]._zdmc.ToString(); ;
                        if (dtable.Rows[0]["sbjcrq"].ToString() != "")
                        {
                            // The next due date is the inspection date plus 11 months; AddMonths
                            // keeps the day but clamps it to the target month's length, so day 31
                            // of month 3 becomes day 28 or 29 of month 2 in the next year.
                            model1._sbjcrq = Convert.ToDateTime(dtable.Rows[0]["sbjcrq"].ToString());
                            //下次到期日期
                            model1._xcztsyrq = Convert.ToDateTime(dtable.Rows[0]["sbjcrq"].ToString()).AddMonths(11);
                        }
                        // model1 is a fresh object, so only the fields assigned above carry values
                        // from the newest record.
                        obj1.Update(model1,model._sbrid);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in the save, including the device write-back, produce success
                // false, even if the record itself was already stored.
                Json.success = false;
                Json.msg = ex.Message;
            }
            context.Response.Write(JSONHelper.Convert2Json(Json));
        }

        /// <summary>
        /// Reads one record by "pk" into a DataTable and serializes it; with no "pk" the table
        /// stays empty and an empty result is written.
        /// </summary>
        private static void InfoData(HttpContext context)
        {
            sbjyinfo_BLL obj = new sbjyinfo_BLL();
            Model.sbjyinfo model = new Model.sbjyinfo();
            DataTable model1 = new DataTable();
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

                // "pk" may hold several keys separated by commas, and each is deleted separately.
                // An empty piece, such as the one after a trailing comma, still counts toward the
                // total.
                string[] IDs = id.Split(new Char[] { ',' });
                sbjyinfo_BLL obj = new sbjyinfo_BLL();
                int sum = 0;
                string strMsg = "";
                foreach (string rid in IDs)
                {
                    if (obj.Delete(rid))
                    {
                        sum++;
                    }
                }
                // Success is reported even if nothing was deleted; the message carries deleted
                // over requested, so "A,B,C" with two deletions reads [2/3].
                Json.success = true;
                Json.msg = "成功删除[" + sum + "/" + IDs.Length + "]条数据;" + strMsg;
            }
            else
            {
                // Only a missing "pk" key is treated as an error; an empty value goes through the
                // delete loop as one key.
                Json.success = false;
                Json.msg = "PK字段为Null";
            }
            context.Response.Write(JSONHelper.Convert2Json(Json));
        }

    }
 

}
