/*
 * Returns user records as JSON and refuses the request when the session holds no userno.
 * ProcessRequest checks the session and picks a mode. QueryData turns request values into a
 * filter, a sort and a page, reads through userinfo_BLL into a DataTable, masks the passwords, and
 * writes JSON with the total count.
 */
using System;
using System.Web;
using System.Web.SessionState;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
using System.Data;

namespace DRAVIDEX.ashx
{
    public class userinfo_h : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// The handler has no instance fields, so one instance can serve several requests.
        /// </summary>
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // A missing or empty userno ends the request with a JSON failure message instead of
            // data.
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result rs = new result();
                rs.success = false;
                rs.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(rs));
                return;
            }
            if (context.Request["mode"] != null)
            {
                string str_mode = context.Request["mode"].ToString();
                // Only qry and exp run a query; any other mode writes nothing, while a request
                // with no mode defaults to a query.
                switch (str_mode)
                {
                    case "qry":
                        QueryData(context);
                        break;
                    case "exp":
                        QueryData(context, true);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                QueryData(context);
            }
        }

        #region QueryData
        private static void QueryData(HttpContext context, bool export = false)
        {
            int page;
            // page and rows default to 1 and 10; a non-numeric value makes int.Parse throw.
            if (context.Request["page"] != null)
                page = int.Parse(context.Request["page"]);
            else
                page = 1;
            int pagesize;
            if (context.Request["rows"] != null)
                pagesize = int.Parse(context.Request["rows"]);
            else
                pagesize = 10;
            string where = " 1=1 ";
            string so_keywords;
            if (context.Request["so_keywords"] != null)
            {
                // Single quotes are doubled before the keyword goes into the like patterns.
                so_keywords = context.Request["so_keywords"].Replace("'", "''");
                if (so_keywords.Length > 0)
                {
                    where = where + " and (";
                    where = where + " userno like '%" + so_keywords + "%'";
                    where = where + " or username like '%" + so_keywords + "%'";
                    where = where + " or usertype like '%" + so_keywords + "%'";
                    where = where + " or ssdq like '%" + so_keywords + "%'";
                    where = where + ")";
                }
            }
            string sortname = "userno";
            string sortorder = "asc";
            // A sort name is accepted only if it is made of letters, digits, underscores and
            // commas; anything else keeps the sort on userno.
            if (context.Request["sort"] != null && System.Text.RegularExpressions.Regex.IsMatch(context.Request["sort"], "^[A-Za-z0-9_,]+$"))
                sortname = context.Request["sort"];
            // Only desc is taken from the request; any other value keeps asc.
            if (context.Request["order"] != null && context.Request["order"] == "desc")
                sortorder = context.Request["order"];
            userinfo_BLL bll = new userinfo_BLL();
            DataTable dt = new DataTable();
            bll.GetModelList(ref dt, where, sortname + " " + sortorder, page, pagesize);
            int i = 0;
            while (i < dt.Rows.Count)
            {
                // Passwords are replaced before the table is serialized, so no stored password
                // value leaves the handler.
                dt.Rows[i]["userpass"] = "******";
                i++;

            }

            if (export)
            {
                // Export mode writes an empty body.
                context.Response.Write("");
            }
            else
            {
                // The total count uses the same where text, so paging controls receive the
                // filtered total.
                string json_data = JSONHelper.CreateJsonParameters(dt, true, bll.GetRecordCount(where));
                context.Response.Write(json_data);
            }
        }

        #endregion
    }
}
