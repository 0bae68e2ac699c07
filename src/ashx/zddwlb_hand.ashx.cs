/*
 * HTTP handler for maintaining the zd_dwlb dictionary through the zd_dwlb_BLL layer.
 * ProcessRequest first requires a logged-in session and a Rights check, then sends the request by
 * its "mode" parameter to query, detail, save or delete. Responses are written as plain-text JSON
 * built by JSONHelper. Saving an existing entry also copies its px value onto yljginfo rows that
 * reference it, and delete refuses entries that yljginfo rows still use.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DRAVIDEX;

namespace DRAVIDEX.ashx
{
	/// <summary>
	/// zddwlb_hand 的摘要说明
	/// </summary>
	public class zddwlb_hand : IHttpHandler, IRequiresSessionState
	{

		public void ProcessRequest(System.Web.HttpContext context)
		{
			context.Response.ContentType = "text/plain";
			// A missing or empty userno in the session ends the request with a JSON failure result
			// before any rights check or data access.
			if (HttpContext.Current.Session["userno"] == null || HttpContext.Current.Session["userno"].ToString() == "")
			{
				result rst = new result();
				rst.success = false;
				rst.msg = "登录超时，请重新登录！";
				context.Response.Write(JSONHelper.Convert2Json(rst));
				return;
			}
			// When DictDenied returns true, processing stops here and nothing more is written by
			// this method.
			if (Rights.DictDenied(context)) return;
			if (context.Request["mode"] != null)
			{
				string mode = context.Request["mode"].ToString();
				switch (mode)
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
					case "exp":
						QueryData(context, true);
						break;
					case "del":
						DeleteData(context);
						break;
					case "qry":
						QueryData(context, false);
						break;
					// An unknown mode writes no response, while a request with no mode at all
					// falls back to a plain query.
					default:
						return;
				}
			}
			else
			{
				QueryData(context, false);
			}
		}
		public bool IsReusable
		{
			get { return false; }
		}

		/// <summary>
		/// 查询
		/// </summary>
		static void QueryData(HttpContext context, bool export)
		{

			System.Data.DataTable dt = new System.Data.DataTable();
			DRAVIDEX.ashx.BLL.zd_dwlb_BLL bll = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
			string strOrder = "zdbh";
			string sord = "asc";
			if (context.Request["sort"] != null)
			{
				// The "JSON_" prefix is stripped from the sort column, which must then be letters,
				// digits and underscores only, or it falls back to zdbh. The direction is appended
				// only when "order" is present. Any value other than desc, after trimming and
				// lowercasing, becomes asc, so sort=JSON_zdmc&order=DESC gives "zdmc DESC".
				strOrder = context.Request["sort"].Replace("JSON_", "");
				if (!System.Text.RegularExpressions.Regex.IsMatch(strOrder, "^[A-Za-z0-9_]+$"))
				{
					strOrder = "zdbh";
				}
				if (context.Request["order"] != null)
				{
					sord = context.Request["order"];
					if (sord.Trim().ToLower() != "desc")
					{
						sord = "asc";
					}
					strOrder = strOrder + " " + sord;
				}
			}
			// Reads all rows with a blank condition and the chosen order; the row count goes into
			// the JSON as the total.
			bll.GetModelList(ref dt, " ", strOrder);
			int countNum = dt.Rows.Count;
			string jsonStr = JSONHelper.CreateJsonParameters(dt, true, countNum);
			context.Response.Write(jsonStr);

		}
		/// <summary>
		/// 保存记录（包括新增与修改）
		/// </summary>
		static void SaveData(HttpContext context)
		{
			result rst = new result();
			try
			{
				string mode = context.Request["mode"].ToString();
				string pk = "";
				if (mode == "upd")
				{
					// Update needs a pk parameter; without one this throws, and the catch returns
					// the error message as the result.
					pk = context.Request["pk"].ToString();
				}
				DRAVIDEX.ashx.BLL.zd_dwlb_BLL bll = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
				DRAVIDEX.ashx.Model.zd_dwlb md = new DRAVIDEX.ashx.Model.zd_dwlb();
				if (mode == "ins")
				{
					DRAVIDEX.ashx.BLL.zd_dwlb_BLL bll_ = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
					// New ids follow the current maximum but never fall below 2001. A maximum of
					// 15 is raised to 2000, giving 2001, and a maximum of 2005 gives 2006. A null
					// or empty result starts at 2000, and rid and zdbh always get the same value.
					string stemp = bll_.GetMax_rid("1=1");
					if (stemp != null && stemp != "")
					{
						if (Convert.ToInt32(stemp) < 1000)
						{
							stemp = "2000";
						}
						md._rid = (Convert.ToInt32(stemp) + 1).ToString();
						md._zdbh = (Convert.ToInt32(stemp) + 1).ToString();
					}
					else
					{
						md._rid = "2000";
						md._zdbh = "2000";
					}
				}
				if (context.Request["_zdmc"] != null)
				{
					md._zdmc = context.Request["_zdmc"];
				}
				if (context.Request["_sjbh"] != null)
				{
					md._sjbh = context.Request["_sjbh"];
				}
				if (context.Request["_px"] != null)
				{
					// A non-numeric _px makes Convert.ToInt16 throw, and the catch reports the
					// message instead of saving.
					md._px = Convert.ToInt16(context.Request["_px"].ToString());
				}
				if (mode == "ins")
				{
					string rid = md._rid;
					// A duplicate rid is refused before Insert, so a generated id that already
					// exists gives "编号已存在" rather than a database error.
					int iChk = bll.GetRecordCount("rid = '" + (rid ?? "").Replace("'", "''") + "'");
					if (iChk == 0)
					{
						if (bll.Insert(md))
						{
							rst.success = true;
							rst.msg = "新增保存成功";
						}
						else
						{
							rst.success = false;
							rst.msg = "新增保存失败";
						}
					}
					else
					{
						rst.success = false;
						rst.msg = "新增保存失败:编号已存在";
					}
				}
				if (mode == "upd")
				{
					if (bll.Update(md, pk))
					{
						rst.success = true;
						rst.msg = "修改保存成功";
						// Reloads the saved row by pk so that px and zdbh reflect the stored
						// values. Every yljginfo row whose dwlb equals that zdbh then gets the new
						// px_dwlb, and its optdate is moved forward by 10 seconds.
						md = bll.GetModel(pk);

						string strSql = "update yljginfo  set optdate=dateadd(ss,10,optdate),px_dwlb =  " + md._px.ToString() + "  where dwlb = '" + (md._zdbh ?? "").Replace("'", "''") + "'";
						DbHelper.ExecuteSql(strSql);
					}
					else
					{
						rst.success = false;
						rst.msg = "修改保存失败:";
					}
				}
			}
			catch (Exception err)
			{
				rst.success = false;
				rst.msg = err.Message;
			}
			context.Response.Write(JSONHelper.Convert2Json(rst));
		}
		/// <summary>
		/// 详细信息
		/// </summary>
		static void InfoData(HttpContext context)
		{
			DRAVIDEX.ashx.BLL.zd_dwlb_BLL bll = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
			DRAVIDEX.ashx.Model.zd_dwlb md = new DRAVIDEX.ashx.Model.zd_dwlb();
			DataTable dt = new DataTable();
			if (context.Request["pk"] != null)
			{
				string pk = context.Request["pk"];
				md = bll.GetModel(pk);
				bll.GetModel(ref dt, pk);
			}
			// Without pk the table stays empty, so the response is JSON built from an empty table.
			string jsonStr = JSONHelper.CreateJsonParameters(dt, true);
			context.Response.Write(jsonStr);
		}
		/// <summary>
		/// 刪除記録
		/// </summary>
		static void DeleteData(HttpContext context)
		{
			result rst = new result();
			if (context.Request["pk"] != null)
			{
				string pk = context.Request["pk"];
				// pk is a comma-separated list, and each entry is deleted only when no yljginfo
				// row has it as dwlb. For example, "a,b,c" with b in use deletes two and reports
				// [2/3]. The result is marked success even when nothing was deleted.
				string[] pks = pk.Split(',');
				DRAVIDEX.ashx.BLL.zd_dwlb_BLL bll = new DRAVIDEX.ashx.BLL.zd_dwlb_BLL();
				int ret = 0;
				string err = "";
				foreach (string p in pks)
				{
					DRAVIDEX.ashx.BLL.yljginfo_BLL bll1 = new DRAVIDEX.ashx.BLL.yljginfo_BLL();
					if (bll1.GetRecordCount("dwlb = '" + p.Replace("'", "''") + "'") == 0)
					{
						if (bll.Delete(p))
						{
							ret++;
						}
					}
				}
				rst.success = true;
				rst.msg = "成功删除[" + ret + "/" + pks.Length + "]条数据;剩余字典已使用不能删除！" + err;
			}
			else
			{
				rst.success = false;
				rst.msg = "PK字段为Null";
			}
			context.Response.Write(JSONHelper.Convert2Json(rst));
		}
	}
}
