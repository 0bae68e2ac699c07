/*
 * Reads and replaces one user's menu permissions for a logged-in session. With mode "qry" or no
 * mode it lists every menu and marks, per row, whether the userno in the request holds it. With
 * "ins" it deletes that user's menu rows and inserts one row per comma-separated menu number in
 * pk, after a rights check. Both paths answer with JSON from JSONHelper, and any other mode writes
 * nothing.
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
    public class usermenu_hand : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty session userno counts as a timed-out login and is answered with
            // success false.
            if ( HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result res = new result();
                res.success = false;
                res.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(res));
            }
            else
            {
                if (context.Request["mode"] != null)
                {
                    string method = context.Request["mode"].ToString();
                    switch (method)
                    {
                        case "ins":
                            SaveData(context);
                            break;
                        case "qry":
                            QueryData(context, false);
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
           // The userno request field is required here; if it is absent, ToString on null throws.
           string userno = context.Request["userno"].ToString();

           DataTable dt = new DataTable();
           sysmenu_BLL bll_ = new sysmenu_BLL();
           bll_.GetModelList(ref dt, "1 = 1", " menuno ");

           // Runs one count query per menu and overwrites the menuico column with "1" or "0" as a
           // held flag; e.g. a user holding menus 01 and 03 out of 01, 02, 03 gets 1, 0, 1.
           for (int i = 0; i < dt.Rows.Count; i++)
           {
               usermenu_BLL bll = new usermenu_BLL();
               // Single quotes in both values are doubled before they go inside the SQL string
               // literals.
               if (bll.GetRecordCount("userno='"+ userno.Replace("'", "''") +"' and menuno='" + dt.Rows[i]["menuno"].ToString().Replace("'", "''") + "'") > 0)
               {
                   dt.Rows[i]["menuico"] = "1";
               }
               else
               {
                   dt.Rows[i]["menuico"] = "0";
               }
           }
            // No paging, so the total sent to the grid equals the number of menus.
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
            usermenu_BLL bll = new usermenu_BLL();
            string userno = context.Request["userno"].ToString();
            //权限校验：只能改管理范围内其他用户的菜单权限（超级管理员不限）
            if (!Rights.CanManage(new userinfo_BLL().GetModel(userno))
                || (userno == HttpContext.Current.Session["userno"].ToString() && HttpContext.Current.Session["usertype"].ToString() != "0"))
            {
                res.success = false;
                res.msg = "无权限操作该用户！";
                context.Response.Write(JSONHelper.Convert2Json(res));
                return;
            }
                if (context.Request["pk"] != null)
                {
                    // Existing rows are removed first, so pk must carry the user's complete new
                    // menu set.
                    bll.DeleteRange("userno = '" + userno.Replace("'", "''") + "'");
                    string wheresql = context.Request["pk"];
                    // An empty pk still splits into one empty key and so one insert attempt.
                    string[] pk = wheresql.Split(',');
                                    
                    int savesum = 0;
                    string keymsg = "";
                    
                    foreach (string key in pk)
                    {
                        usermenu_BLL bll_ = new usermenu_BLL();
                        usermenu model = new usermenu();
                        // rid is the first 12 hex digits of a new GUID, upper-cased.
                        model._rid = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                        model._menuno = key;
                        model._userno = userno;
                        if (bll_.Insert(model))
                        {
                            savesum = savesum + 1;
                        }
                    }
                    res.success = true;
                    // Counts successful inserts against submitted keys, e.g. "[3/4]"; keymsg stays
                    // empty.
                    res.msg = "成功保存[" + savesum + "/" + pk.Length + "]条数据;" + keymsg;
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
