/*
 * HTTP handler that writes plain-text JSON for the sysparams settings and needs session state to
 * check login. A request whose session has no non-empty userno gets a failure result carrying a
 * timeout message. Otherwise, mode "upd" saves one setting, mode "inf" or no mode returns data,
 * and any other mode writes nothing. Saving lqtx also shifts date columns across the whole
 * ylsbinfo table.
 */
namespace DRAVIDEX.ashx
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using DRAVIDEX.ashx.BLL;
    using DRAVIDEX.ashx.Model;
    using DRAVIDEX.unit;

    public class sysparams_hand : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if ((HttpContext.Current.Session["userno"] == null) || (HttpContext.Current.Session["userno"].ToString() == ""))
            {
                result r = new result();
                r.success = false;
                r.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(r));
            }
            else
            {
                if (context.Request["mode"] != null)
                {
                    string strMode = context.Request["mode"].ToString();
                    if (strMode != null)
                    {
                        // Any mode other than upd and inf produces an empty response body.
                        if (strMode != "upd")
                        {
                            if (strMode == "inf")
                            {
                                InfoData(context);
                            }
                        }
                        else
                        {
                            SaveData(context);
                        }
                    }
                }
                else
                {
                    InfoData(context);
                }
            }
        }

        private static void InfoData(HttpContext context)
        {
            sysparams_BLL rBLL = new sysparams_BLL();
            sysparams r = new sysparams();
            DataTable dt = new DataTable();
            int pk = 0;
            // Whatever pk value is sent, its presence loads record 1. Without pk, the empty
            // DataTable is serialized instead.
            if (context.Request["pk"] != null)
            {
                pk = 1;
                r = rBLL.GetModel(pk);
                rBLL.GetModel(ref dt, pk);
            }
            string strJson = JSONHelper.CreateJsonParameters(dt, true);
            context.Response.Write(strJson);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private static void SaveData(HttpContext context)
        {
            result r = new result();
            try
            {
                // A missing mode or modeflag makes ToString throw a NullReferenceException. The
                // catch below turns that into the failure message.
                string strmode = context.Request["mode"].ToString();
                string strmodeflag = context.Request["modeflag"].ToString();
                int pk = 0;
                if (strmode == "upd")
                {
                    pk = int.Parse(context.Request["pk"].ToString());
                }
                sysparams_BLL rBLL = new sysparams_BLL();
                sysparams model = new sysparams();
                // Only the field named by modeflag is set on the model, and only when its request
                // value is present. A non-numeric value makes Convert.ToInt32 throw a
                // FormatException, which is reported as the message.
                if (context.Request["_lqtx"] != null && strmodeflag == "lqtx") model._lqtx = System.Convert.ToInt32(context.Request["_lqtx"]);
                if (context.Request["_gqtx"] != null && strmodeflag == "gqtx") model._gqtx = System.Convert.ToInt32(context.Request["_gqtx"]);
                if (context.Request["_sjxgtx"] != null && strmodeflag == "sjxgtx") model._sjxgtx = System.Convert.ToInt32(context.Request["_sjxgtx"]);
                if (context.Request["_sfyxsa"] != null && strmodeflag == "sfyxsa") model._sfyxsa = System.Convert.ToInt32(context.Request["_sfyxsa"]);
                if (strmode == "upd")
                {
                    if (rBLL.Update(model, pk))
                    {
                        if (strmodeflag == "lqtx")
                        {
                            // After lqtx is saved, every ylsbinfo row gets xcztsyrq and xcfhsyrq
                            // set to lqtx days before sbjcyxrq and fhjcyxrq. For example, an lqtx
                            // of 30 moves them 30 days earlier. optdate is also pushed 10 seconds
                            // later.
                            string strSql = "update ylsbinfo  set xcztsyrq = dateadd(dd,-" + model._lqtx.ToString()
                                + ",sbjcyxrq), xcfhsyrq = dateadd(dd,-" + model._lqtx.ToString()
                                + ",fhjcyxrq),optdate=dateadd(ss,10,optdate)  ";
                            DbHelper.ExecuteSql(strSql);
                        }
                        r.success = true;
                        r.msg = "修改保存成功";
                    }
                    else
                    {
                        r.success = false;
                        r.msg = "修改保存失败";
                    }
                }
            }
            catch (Exception ex)
            {
                r.success = false;
                r.msg = ex.Message;
            }
            // Every path, including exceptions, writes exactly one JSON result.
            context.Response.Write(JSONHelper.Convert2Json(r));
        }
    }
}
