/*
 * Reads and saves the second-level category pairs assigned to one institution, identified by the
 * jgdm request parameter, after checking the session for a user number. Mode qry, or no mode,
 * lists every second-level dictionary entry with a bz flag marking the ones the institution holds.
 * Mode ins replaces the institution's pairs from the comma-separated pk list, then writes a code
 * string, a readable text and a sort value back to its yljginfo row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.BLL;
using DRAVIDEX.ashx.Model;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DRAVIDEX.ashx
{
    public class yljginfozlxm_hand : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
            {
                result _result=new result();
                _result.success = false;
                _result.msg = "登录超时，请重新登录！";
                context.Response.Write(JSONHelper.Convert2Json(_result));
            }
            else
            {
                if (context.Request["mode"] != null)
                {
                    string Mode = context.Request["mode"].ToString();
                    // Any other mode matches no case and writes nothing.
                    switch (Mode)
                    {
                        case "qry":
                            QueryData(context, false);
                            break;
                        case "ins":
                            SaveData(context);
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

        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        private static void QueryData(HttpContext context, bool export)
        {
            // jgdm is required; a request without it throws at ToString.
            string jgdm = context.Request["jgdm"].ToString();
            //查询资质分类
            System.Data.DataTable dt = new System.Data.DataTable();
            zd_zlxmer_BLL zlxmer_bll = new zd_zlxmer_BLL();
            // Rows come ordered by sjbh, then zdbh, so entries of one first-level category sit
            // together.
            zlxmer_bll.GetModelList(ref dt, "1 = 1", " sjbh,zdbh ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                yljginfo_zlxm_BLL zldj = new yljginfo_zlxm_BLL();
                // bz becomes 1 when at least one yljginfo_zlxm row links this institution to the
                // row's first-level and second-level codes, otherwise 0. The table must already
                // have a bz column, since none is added here.
                if(zldj.GetRecordCount("jgdm='" + SqlText(jgdm) + "' and yjlb='" + dt.Rows[i]["sjbh"].ToString() + "' and ejlb='" + dt.Rows[i]["zdbh"].ToString() + "'") > 0)
                {
                    dt.Rows[i]["bz"] = "1";
                }
                else
                {
                    dt.Rows[i]["bz"] = "0";
                }
                zd_zlxm_BLL zyj = new zd_zlxm_BLL();
                // The first-level code is swapped for its name only when a dictionary row matches;
                // unmatched codes are left as they are.
                ashx.Model.zd_zlxm[] zyj_model = zyj.GetModelList("zdbh = '" + dt.Rows[i]["sjbh"] + "'");
                if (zyj_model.Length>0)
                {
                    dt.Rows[i]["sjbh"]=zyj_model[0]._zdmc;
                }
            }
            // No paging is applied; the total is simply the number of rows returned.
            int total = dt.Rows.Count;
            string jsstring = JSONHelper.CreateJsonParameters(dt, true,total);
            context.Response.Write(jsstring); 

        }
        private static void SaveData(HttpContext context)
        {
            result _result=new result();
                yljginfo_zlxm_BLL BLL = new yljginfo_zlxm_BLL();
                string jgdm = context.Request["jgdm"].ToString();
                string strzlxm = ",";
                string strzlxmtxt = "  ";
                string yjlb="";
                if (context.Request["pk"] != null)
                {
                    // All existing pairs for the institution are deleted before the inserts, so
                    // the pk list replaces the previous set rather than adding to it.
                    BLL.DeleteRange(@"jgdm = '" + SqlText(jgdm) + "'");
                    string pk = context.Request["pk"];
                        string[] strzltemp = pk.Split(',');
                        int ncount = 0;
                        string msgtemp = "";
                        foreach (string s in strzltemp)
                        {
                            yljginfo_zlxm_BLL zlxm_bll = new yljginfo_zlxm_BLL();
                            ashx.Model.yljginfo_zlxm model = new ashx.Model.yljginfo_zlxm();
                            ashx.BLL.zd_zlxmer_BLL zlxmer = new ashx.BLL.zd_zlxmer_BLL();
                            ashx.Model.zd_zlxmer zlxmermodel = new ashx.Model.zd_zlxmer();
                            ashx.BLL.zd_zlxm_BLL zlxm = new zd_zlxm_BLL();
                            ashx.Model.zd_zlxm zlxmmodel = new ashx.Model.zd_zlxm();
                            // Each pk item is a second-level dictionary key; its sjbh gives the
                            // parent first-level entry whose name is used in the text.
                            zlxmermodel = zlxmer.GetModel(s);
                            zlxmmodel = zlxm.GetModel(zlxmermodel._sjbh);
                            // rid is the first 12 hex digits of a new GUID, in upper case.
                            model._rid = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 12).ToUpper();
                            model._yjlb = zlxmermodel._sjbh;
                            model._ejlb = zlxmermodel._zdbh;
                            model._jgdm = jgdm;
                            // Builds the code string in the form ,first-second, that
                            // infosearch_hand filters with like patterns, e.g. ,01-03,01-04,.
                            strzlxm = strzlxm + zlxmermodel._sjbh + "-" + zlxmermodel._zdbh + ",";
                            // Text grouping assumes pk lists pairs grouped by first-level code.
                            // Pairs 01-03, 01-04, 05-02 give N01:S03 ,S04 ;N05:S02 after spacing,
                            // with a semicolon only where the parent changes.
                            if (yjlb != "" && yjlb != zlxmermodel._sjbh)
                            {
                                strzlxmtxt = strzlxmtxt + ";" + zlxmmodel._zdmc + ":" + zlxmermodel._zdmc + "   ";
                            }
                            else if (yjlb == "")
                            {
                                strzlxmtxt = strzlxmtxt + zlxmmodel._zdmc + ":" + zlxmermodel._zdmc + "   ";
                            }
                            else
                            {
                                strzlxmtxt = strzlxmtxt + "," + zlxmermodel._zdmc + "   ";
                            }
                            yjlb = zlxmermodel._sjbh;
                            // ncount counts only successful inserts, and the message reports it
                            // against the number of pk items.
                            if (zlxm_bll.Insert(model))
                            {
                                ncount++;
                            }
                        }
                        ashx.BLL.zd_zlxmer_BLL px_zlxmer = new ashx.BLL.zd_zlxmer_BLL();
                        ashx.Model.zd_zlxmer px_zlxmermodel = new ashx.Model.zd_zlxmer();
                        ashx.BLL.zd_zlxm_BLL px_zlxm = new zd_zlxm_BLL();
                        ashx.Model.zd_zlxm px_zlxmmodel = new ashx.Model.zd_zlxm();
                        // The institution's sort value comes from the parent of the first pk item.
                        // If that item's sjbh is empty, the value is left as a new zd_zlxm model
                        // holds it.
                        if (strzlxmtxt.Trim() != "")
                        {
                            px_zlxmermodel = px_zlxmer.GetModel(strzltemp[0]);
                            if (px_zlxmermodel._sjbh != "")
                            {
                                px_zlxmmodel._px = px_zlxm.GetModelList("zdbh = '" + px_zlxmermodel._sjbh + "'")[0]._px;
                            }
                        }
                        yljginfo_BLL jgxx_bll = new yljginfo_BLL();
                        yljginfo jgxx_model = new yljginfo();
                        jgxx_model._jgdm = jgdm;
                        jgxx_model._zlxm = strzlxm;
                        jgxx_model._px_zlxm = px_zlxmmodel._px;
                        jgxx_model._zlxmtxt = strzlxmtxt.Trim();
                        // The yljginfo row keyed by jgdm receives the code string, the sort value
                        // and the trimmed text.
                        jgxx_bll.Update(jgxx_model, jgdm);

                        _result.success = true;
                        _result.msg = @"成功保存[" + ncount.ToString() + @"/" + strzltemp.Length.ToString() + @"]条数据;" + msgtemp;
                }
                else
                {
                    _result.success = false;
                    // Without pk, nothing is deleted and a failed result is returned.
                    _result.msg = "PK字段为Null";
                }
                context.Response.Write(JSONHelper.Convert2Json(_result));
        }

    }



}
