/*
 * Builds SQL text for the zd_dwjb table by string concatenation and runs it through DbHelper,
 * turning result rows into zd_dwjb model objects. Each write has a ...SQL method that only returns
 * the statement and a companion that passes that text to DbHelper.ExecuteSql and returns its bool.
 * Inserts and updates include only fields the model reports as changed, quoting string values and
 * doubling embedded single quotes. The listing methods first call GetPageCount, which calls
 * GetRecordCount, to clamp the requested page before DbHelper.GetTable fetches the rows.
 */
using System;
using System.Data;

using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// 数据访问类:zd_dwjb
	/// </summary>
	public class zd_dwjb_DAL
	{
		public zd_dwjb_DAL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public string GetMax_rid(string p_strWhere)
		{
            // Produces the next rid: the current maximum plus one, padded to 50 digits.
            string strSQL = "select max(rid) as m from zd_dwjb";
            // Default used when no row matches, so the first id handed out is 1.
            string strReturn = "0";

            // p_strWhere must not be null, since Trim would throw; a blank filter scans the whole
            // table.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }
            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            if (dtData.Rows.Count > 0)
            {
                // A NULL max turns into an empty string, so this length test leaves strReturn at
                // "0"; the DBNull test inside then always sees a real value.
                if (dtData.Rows[0]["m"].ToString().Length > 0)
                {
                    strReturn = ((dtData.Rows[0]["m"] == System.DBNull.Value) ? "" : dtData.Rows[0]["m"].ToString());
                }
            }
            dtData.Dispose();
            // The stored rid must parse as Int32, and leading zeros are allowed; a max of 41 gives
            // 42, written as 48 zeros then 42, 50 characters in all, while an empty table gives 49
            // zeros then 1.
            return string.Format("{0:D50}", Convert.ToInt32(strReturn) + 1);
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public string GetMax_rid()
		{
            // Empty filter, so the maximum is taken over all rows.
            return GetMax_rid("");
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
            // Null or empty rid answers false without touching the database.
            if (strRid == null) { return false; }
                else if (strRid.Length == 0) { return false; }

            bool bolReturn = false;
            string strSQL = "";
            strSQL += "select count(1) as c from zd_dwjb";
            strSQL += " where ";
            // Doubling single quotes keeps the rid inside the SQL string literal.
            strSQL += "     rid='" + strRid.Replace("'", "''") + "'";

            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            if (dtData.Rows.Count > 0)
            {
                // count(1) returns one row; any positive count means at least one match.
                bolReturn = Convert.ToInt32(dtData.Rows[0]["c"]) > 0;
            }
            dtData.Dispose();

            return bolReturn;
		}
		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string p_strWhere)
		{
            int intReturn = 0;

            string strSQL = "";
            strSQL += "select count(1) as c from zd_dwjb";

            // Same rule as GetMax_rid: a null filter throws, a blank one counts every row.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }
            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            // An empty result leaves the count at 0.
            if (dtData.Rows.Count > 0) { intReturn = Convert.ToInt32(dtData.Rows[0]["c"]); }
            dtData.Dispose();

            return intReturn;
		}
		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount()
		{
            return GetRecordCount("");
		}
          /// <summary>
          /// 获得查询分页数据的页数
          /// </summary>
          public int GetPageCount(string p_strWhere, int p_intPageSize)
          {
              int intReturn = 0;
              // A page size of zero or less skips the count query and falls through to the
              // one-page minimum.
              if (p_intPageSize > 0)
              {
                  int intRecordCount = GetRecordCount(p_strWhere);
                  // Rounds up: 25 records at size 10 gives Truncate(2.5) = 2, then 25 > 20 raises
                  // it to 3; 20 records gives exactly 2 with no bump.
                  intReturn = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
                  if (intRecordCount > intReturn * p_intPageSize)
                  {
                      intReturn++;
                  }
              }
              // At least one page is always reported, so with no records the clamping in
              // GetModelList lands on page 1 and an offset of 0.
              if (intReturn == 0)
              {
                  intReturn++;
              }
              return intReturn;
          }
          /// <summary>
          /// 获得查询分页数据的页数
          /// </summary>
          public int GetPageCount(int p_intPageSize)
          {
              return GetPageCount("", p_intPageSize);
          }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.zd_dwjb model)
		{
            string Columns = "";
            string Values = "";

            // Each changed field adds a leading comma to both lists; unchanged fields are left out
            // of the insert entirely.
            if (model.Changed("rid"))
            {
                Columns += ",rid";
                Values += ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                Columns += ",zdbh";
                Values += ",'" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                Columns += ",zdmc";
                Values += ",'" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                Columns += ",sjbh";
                Values += ",'" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                Columns += ",px";
                // px is numeric and goes in unquoted.
                Values += "," + model._px;
            }

            string strSQL = "";
            strSQL += "insert into zd_dwjb";
            strSQL += "(";
            // Substring(1) strips the first comma, so at least one field must be changed, or it
            // throws ArgumentOutOfRangeException on the empty list; zdbh "A'B" and px 3 give
            // insert into zd_dwjb(zdbh,px) values('A''B',3).
            strSQL += Columns.Substring(1);
            strSQL += ")";
            strSQL += " values";
            strSQL += "(";
            strSQL += Values.Substring(1);
            strSQL += ")";

            return strSQL;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.zd_dwjb model)
		{
            // Any exception from building the text is raised before anything runs; otherwise
            // DbHelper.ExecuteSql's bool is returned.
            return DbHelper.ExecuteSql(InsertSQL(model));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.zd_dwjb model, string strRid)
		{
            string Columns = "";
            string strWhere = "";

            // rid can itself be rewritten when marked changed, apart from the strRid that picks
            // the row.
            if (model.Changed("rid"))
            {
                Columns += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                Columns += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                Columns += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                Columns += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                Columns += ",px=" + model._px;
            }
            // A null strRid becomes an empty literal, giving rid=''; the five leading spaces are
            // cut by the next line.
            strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            strWhere = strWhere.Substring(5);

            string strSQL = "";
            strSQL += "update zd_dwjb set ";
            // As in InsertSQL, a model with no changed field makes Substring(1) throw.
            strSQL += Columns.Substring(1);
            strSQL += " where ";
            strSQL += strWhere;

            return strSQL;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.zd_dwjb model, string strRid)
		{
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
		}
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_dwjb model, string p_strWhere)
          {
              string Columns = "";
              if (model.Changed("rid"))
              {
                  Columns += ",rid='" + model._rid.Replace("'", "''") + "'";
              }
              if (model.Changed("zdbh"))
              {
                  Columns += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
              }
              if (model.Changed("zdmc"))
              {
                  Columns += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
              }
              if (model.Changed("sjbh"))
              {
                  Columns += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
              }
              if (model.Changed("px"))
              {
                  Columns += ",px=" + model._px;
              }

              string strSQL = "";
              strSQL += "update zd_dwjb set ";
              strSQL += Columns.Substring(1);
              // p_strWhere is appended verbatim with no blank test, so the caller must pass a real
              // condition for valid SQL.
              strSQL += " where " + p_strWhere;

              return strSQL;
          }
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public bool UpdateRange(DRAVIDEX.ashx.Model.zd_dwjb model, string p_strWhere)
          {
              return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
          }
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_dwjb model)
          {
              string Columns = "";
              if (model.Changed("rid"))
              {
                  Columns += ",rid='" + model._rid.Replace("'", "''") + "'";
              }
              if (model.Changed("zdbh"))
              {
                  Columns += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
              }
              if (model.Changed("zdmc"))
              {
                  Columns += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
              }
              if (model.Changed("sjbh"))
              {
                  Columns += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
              }
              if (model.Changed("px"))
              {
                  Columns += ",px=" + model._px;
              }

              string strSQL = "";
              strSQL += "update zd_dwjb set ";
              // No where clause: the update applies to every row of zd_dwjb.
              strSQL += Columns.Substring(1);
              return strSQL;
          }
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public bool UpdateAll(DRAVIDEX.ashx.Model.zd_dwjb model)
          {
              return DbHelper.ExecuteSql(UpdateAllSQL(model));
          }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public string DeleteSQL(string strRid)
		{
            string strSQL = "";
            string strWhere = "";
            // A null strRid targets only rows whose rid is the empty string.
            strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            strWhere = strWhere.Substring(5);

            strSQL += "delete from zd_dwjb";
            strSQL += " where ";
            strSQL += strWhere;

            return strSQL;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string strRid)
		{
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
		}
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public string DeleteRangeSQL(string p_strWhere)
          {
              string strSQL = "";
              strSQL += "delete from zd_dwjb";
              // The condition is appended unchecked, as in UpdateRangeSQL.
              strSQL += " where " + p_strWhere;
              return strSQL;
          }
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public bool DeleteRange(string p_strWhere)
          {
              return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
          }
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public string DeleteAllSQL()
          {
              string strSQL = "";
              // With no where clause this removes all rows of the table.
              strSQL += "delete from zd_dwjb";
              return strSQL;
          }
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public bool DeleteAll()
          {
              return DbHelper.ExecuteSql(DeleteAllSQL());
          }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_dwjb GetModel(string strRid)
		{
            string strSQL = "";
            strSQL += "select * from zd_dwjb";
            strSQL += " where ";
            // A null strRid matches rid=''.
            strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            // The result is never null: on a miss the caller gets this blank model, with whatever
            // defaults its constructor sets.
            DRAVIDEX.ashx.Model.zd_dwjb model = new DRAVIDEX.ashx.Model.zd_dwjb();
            if (dtData.Rows.Count > 0)
            {
                model = new DRAVIDEX.ashx.Model.zd_dwjb();
                    // Only the first row is read; NULL columns become "" for strings and 0 for px.
                    model._rid = ((dtData.Rows[0]["rid"] == System.DBNull.Value) ? "" : dtData.Rows[0]["rid"].ToString());
                    model._zdbh = ((dtData.Rows[0]["zdbh"] == System.DBNull.Value) ? "" : dtData.Rows[0]["zdbh"].ToString());
                    model._zdmc = ((dtData.Rows[0]["zdmc"] == System.DBNull.Value) ? "" : dtData.Rows[0]["zdmc"].ToString());
                    model._sjbh = ((dtData.Rows[0]["sjbh"] == System.DBNull.Value) ? "" : dtData.Rows[0]["sjbh"].ToString());
                    model._px = ((dtData.Rows[0]["px"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dtData.Rows[0]["px"]));
                }
            dtData.Dispose();

            return model;
		}
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
            // Rows are cleared but columns kept; p_dtData must already be a table, not null,
            // before DbHelper.GetTable fills it.
            p_dtData.Clear();
            string strSQL = "";
            strSQL += "select * from zd_dwjb";
            strSQL += " where ";
            strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DbHelper.GetTable(strSQL, ref p_dtData);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			int intPageNumber = p_intPageNumber;
			// The count query runs first so the requested page can be clamped to the real range.
			int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
			// Page 0 or any negative other than -1 becomes 1, -1 means the last page, and anything
			// past the end is cut back: with 25 records at size 10 there are 3 pages, so -1 and 7
			// both fetch page 3.
			if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0) { intPageNumber = 1; }
			if (intPageNumber == -1) { intPageNumber = intPageCount; }
			if (intPageNumber > intPageCount) { intPageNumber = intPageCount; }

            string strSQL = "";
            strSQL += "select * from zd_dwjb";
            // Filter and order must be non-null; blank ones are simply omitted.
            if (p_strWhere.Trim().Length > 0) { strSQL += " where " + p_strWhere; }
            if (p_strOrder.Trim().Length > 0) { strSQL += " order by " + p_strOrder; }

            DataTable dtData = new DataTable();
            // A positive size skips (page - 1) * size rows and takes size rows, so page 3 at size
            // 10 starts at row 20; size zero or less fetches everything and ignores the page.
            if (p_intPageSize > 0) { DbHelper.GetTable(strSQL, ref dtData, (intPageNumber -1) * p_intPageSize, p_intPageSize); }
                else { DbHelper.GetTable(strSQL, ref dtData); }

            // Array length equals the row count, so no rows give an empty array rather than null.
            DRAVIDEX.ashx.Model.zd_dwjb[] arrModel = new DRAVIDEX.ashx.Model.zd_dwjb[dtData.Rows.Count];
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                arrModel[i] = new DRAVIDEX.ashx.Model.zd_dwjb();
                arrModel[i]._rid = ((dtData.Rows[i]["rid"] == System.DBNull.Value) ? "" : dtData.Rows[i]["rid"].ToString());
                arrModel[i]._zdbh = ((dtData.Rows[i]["zdbh"] == System.DBNull.Value) ? "" : dtData.Rows[i]["zdbh"].ToString());
                arrModel[i]._zdmc = ((dtData.Rows[i]["zdmc"] == System.DBNull.Value) ? "" : dtData.Rows[i]["zdmc"].ToString());
                arrModel[i]._sjbh = ((dtData.Rows[i]["sjbh"] == System.DBNull.Value) ? "" : dtData.Rows[i]["sjbh"].ToString());
                arrModel[i]._px = ((dtData.Rows[i]["px"] == System.DBNull.Value) ? 0 : Convert.ToInt32(dtData.Rows[i]["px"]));
            }
            dtData.Dispose();

            return arrModel;
		}
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere)
          {
              // Size -1 turns paging off, returning the whole filtered set with no order by
              // clause.
              return GetModelList(p_strWhere, "", -1, -1);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, string p_strOrder)
          {
              return GetModelList(p_strWhere, p_strOrder, -1, -1);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(int p_intPageNumber, int p_intPageSize)
          {
              // No where or order by clause, only paging over the whole table.
              return GetModelList("", "", p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
          {
              return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList()
          {
              return GetModelList("", "", -1, -1);
          }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
			// Cleared first so rows from an earlier call do not pile up; columns stay.
			p_dtData.Clear();
        	int intPageNumber = p_intPageNumber;
        	// Same count and clamping steps as the array form of GetModelList.
        	int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
			if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0) { intPageNumber = 1; }
			if (intPageNumber == -1) { intPageNumber = intPageCount; }
			if (intPageNumber > intPageCount) { intPageNumber = intPageCount; }

            string strSQL = "";
            strSQL += "select * from zd_dwjb";
            if (p_strWhere.Trim().Length > 0) { strSQL += " where " + p_strWhere; }
            if (p_strOrder.Trim().Length > 0) { strSQL += " order by " + p_strOrder; }
            // Rows land directly in the caller's table; no model objects are built.
            if (p_intPageSize > 0) { DbHelper.GetTable(strSQL, ref p_dtData, (intPageNumber-1)*p_intPageSize, p_intPageSize); }
                else { DbHelper.GetTable(strSQL, ref p_dtData); }
        }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, string p_strWhere)
          {
              GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
          {
              GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
          {
              GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
          {
              GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData)
          {
              // No filter, order or paging: every row of zd_dwjb goes into p_dtData.
              GetModelList(ref p_dtData, "", "", -1, -1);
          }

		#endregion  BasicMethod
	}
}
