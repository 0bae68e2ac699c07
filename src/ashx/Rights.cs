/*
 * Works out what the signed-in user may reach from the session keys usertype, ssdq and jgdm, where
 * a larger usertype means a narrower scope. CanManage checks one user record, Scope returns SQL
 * conditions to append to a list's WHERE, and DictDenied answers dictionary write requests itself.
 */
using System;
using System.Web;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// 权限校验。用户类型：0 超级管理员、1 市级管理员、2 区级管理员、3 机构管理员（数字越大，管理范围越小）
    /// </summary>
    internal static class Rights
    {
        /// <summary>
        /// 只能管理级别不高于自己的用户，区级用户限本区，机构用户限本机构
        /// </summary>
        /// <param name="model">被管理的用户</param>
        public static bool CanManage(DRAVIDEX.ashx.Model.userinfo model)
        {
            int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());
            // Example: a district admin (2) may manage types 2 and 3 only in the same ssdq, while
            // types 0 and 1 skip both location checks; a null model is always refused.
            return model != null && model._usertype >= usertype
                && (usertype < 2 || model._ssdq == HttpContext.Current.Session["ssdq"].ToString())
                && (usertype < 3 || model._ssjg == HttpContext.Current.Session["jgdm"].ToString());
        }

        /// <summary>
        /// 本级看得到的数据（同各列表的查询）：机构用户限本机构（机构代码列 jgColumn），区级及以下限本区；返回追加到 where 的条件
        /// </summary>
        public static string Scope(string jgColumn)
        {
            int usertype = Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString());
            string scope = "";
            if (usertype >= 3)
                scope += " and " + jgColumn + " = '" + HandlerSql.Quote(HttpContext.Current.Session["jgdm"].ToString()) + "'";
            if (usertype >= 2)
                scope += " and ssdq = '" + HandlerSql.Quote(HttpContext.Current.Session["ssdq"].ToString()) + "'";
            return scope;
        }

        /// <summary>
        /// 字典只由超级、市级管理员增删改：区级、机构用户的 ins/upd/del 回复无权限，返回 true
        /// </summary>
        public static bool DictDenied(HttpContext context)
        {
            string mode = context.Request["mode"];
            // After a true result the response already holds the JSON refusal, so the caller must
            // return without writing more.
            if ((mode == "ins" || mode == "upd" || mode == "del") && Convert.ToInt32(HttpContext.Current.Session["usertype"].ToString()) >= 2)
            {
                result rs = new result();
                rs.success = false;
                rs.msg = "无权限操作！";
                context.Response.Write(JSONHelper.Convert2Json(rs));
                return true;
            }
            return false;
        }
    }
}
