/*
 * Builds SQL text for the zd_pcjg table by string concatenation, runs it through DbHelper and maps
 * result rows onto DRAVIDEX.ashx.Model.zd_pcjg objects. Most write and delete actions come in
 * pairs: one method only returns the SQL string, and a wrapper passes that string to
 * DbHelper.ExecuteSql, so callers can take the text without running it. String values are put in
 * single quotes with any embedded quotes doubled. The px value is written unquoted, and
 * caller-supplied where and order text is appended verbatim. The list reads call GetPageCount, and
 * through it GetRecordCount, before the main select, so each list read costs two queries.
 */
using System;
using System.Data;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// 数据访问类:zd_pcjg
	/// </summary>
	public class zd_pcjg_DAL
	{
		public zd_pcjg_DAL()
		{}
		#region  ExtensionMethod

		/// <summary>
		/// 获得最大编号字段
		/// </summary>

        public string GetMax_rid(string p_strWhere)
		{
			// Seed used when the table or the filtered subset has no rows, or max(rid) is null, so
			// the first generated key is 1.
			string strMax = "0";
			string strSql = "select max(rid) as m from zd_pcjg";
            // p_strWhere must not be null because Trim is called on it. Empty or whitespace means
            // no filter, and any other text is appended after where as it stands.
            if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}
			DataTable dtTable = new DataTable();
			DbHelper.GetTable(strSql, ref dtTable);
			if (dtTable.Rows.Count > 0)
			{
                // DBNull.Value converts to an empty string, so this length test already skips a
                // null max and the seed stays "0".
                if (dtTable.Rows[0]["m"].ToString().Length > 0)
				{
                    strMax = dtTable.Rows[0]["m"] == System.DBNull.Value ? "" : dtTable.Rows[0]["m"].ToString();
				}
			}
			dtTable.Dispose();
            // Adds one and zero-pads to 50 digits: a stored max of 41 gives 48 zeros followed by
            // 42. A max that is not a whole number within Int32 range makes Convert.ToInt32 throw
            // instead.
            return string.Format("{0:D50}", (Convert.ToInt32(strMax) + 1));
		}
        public string GetMax_rid()
        {
            return GetMax_rid("");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
			bool bolExists = false;
            // Null or empty keys return false without any database call.
            if (strRid == null) { return false; }
            if (strRid.Length == 0) { return false; }
            string strSql = "";
			strSql += "select count(1) as c from zd_pcjg";
			strSql += " where ";
			// The key is quoted with embedded single quotes doubled, so a value A'B is sent as
			// 'A''B'.
			strSql += "     rid='" + strRid.Replace("'", "''") + "'";
			DataTable dtTable = new DataTable();
            DbHelper.GetTable(strSql, ref dtTable);
			if (dtTable.Rows.Count > 0)
			{
                // count(1) yields one row, and any count above zero reports true, including when
                // several rows share the same rid.
                bolExists = Convert.ToInt32(dtTable.Rows[0]["c"]) > 0;
			}
			dtTable.Dispose();
			return bolExists;
		}

		/// <summary>
		/// 返回记录总数
		/// </summary>
        public int GetRecordCount(string p_strWhere)
		{
			int intRecordCount = 0;
            string strSql = "";
			strSql += "select count(1) as c from zd_pcjg";
            // Same where rule as GetMax_rid: p_strWhere must be non-null, and blank text counts
            // the whole table.
            if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}
			DataTable dtTable = new DataTable();
            DbHelper.GetTable(strSql, ref dtTable);
			if (dtTable.Rows.Count > 0)
			{
                intRecordCount = Convert.ToInt32(dtTable.Rows[0]["c"]);
			}
			dtTable.Dispose();
			return intRecordCount;
		}
        public int GetRecordCount()
        {
            return GetRecordCount("");
        }

		/// <summary>
		/// 返回页数
		/// </summary>

		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			int intPageCount = 0;
			// A non-positive page size skips the count query and falls through to the one-page
			// minimum below.
			if (p_intPageSize > 0)
			{
                int intRecordCount = GetRecordCount(p_strWhere);
				// Truncated quotient: 25 records at size 10 gives 2.5, which truncates to 2. The
				// next line then sees 25 > 20 and raises it to 3, while an exact multiple such as
				// 20 stays at 2.
				intPageCount = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
                if (intRecordCount > intPageCount * p_intPageSize) { intPageCount++; }
			}
			// Zero records, or no paging, still report one page, so GetModelList always has a page
			// 1 to clamp to.
			if (intPageCount == 0) { intPageCount++; }
            return intPageCount;
            
		}
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        }

		/// <summary>
		/// 生成插入数据的Sql语句
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.zd_pcjg model)
		{
			// Only columns for which model.Changed returns true are listed, each prefixed with a
			// comma that Substring(1) strips below. If nothing is marked changed, Substring(1) on
			// an empty string throws ArgumentOutOfRangeException.
			string strfieldlist = "";
			string strvaluelist = "";
            // rid is written only when the caller has set it on the model; nothing in this method
            // fills it in.
            if (model.Changed("rid")) { strfieldlist += ",rid"; strvaluelist += ",'" + model._rid.Replace("'", "''") + "'"; };
			if (model.Changed("zdbh")) { strfieldlist += ",zdbh"; strvaluelist += ",'" + model._zdbh.Replace("'", "''") + "'"; };
			if (model.Changed("zdmc")) { strfieldlist += ",zdmc"; strvaluelist += ",'" + model._zdmc.Replace("'", "''") + "'"; };
			if (model.Changed("sjbh")) { strfieldlist += ",sjbh"; strvaluelist += ",'" + model._sjbh.Replace("'", "''") + "'"; };
			// px is numeric and goes in without quotes. For example, changed zdbh A'B and px 3
			// give insert into zd_pcjg(zdbh,px) values('A''B',3).
			if (model.Changed("px")) { strfieldlist += ",px"; strvaluelist += "," + model._px; };

			string strSql = "";
			strSql += "insert into zd_pcjg";
			strSql += "(";
			strSql += strfieldlist.Substring(1);
			strSql += ")";
			strSql += " values";
			strSql += "(";
			strSql += strvaluelist.Substring(1);
			strSql += ")";
			return strSql;
		}

		/// <summary>
		/// 插入数据
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.zd_pcjg model)
		{
			// Database errors arrive as exceptions rather than as false, because
			// DbHelper.ExecuteSql rethrows them.
			return DbHelper.ExecuteSql(InsertSQL(model));
		}

		/// <summary>
		/// 生成更新数据的Sql语句
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.zd_pcjg model, string strRid)
		{
			string strvaluelist = "";
            string strWhere = "";
            // Marking rid changed rewrites the key itself, while the row is still found by strRid,
            // the old key.
            if (model.Changed("rid")) { strvaluelist += ",rid='" + model._rid.Replace("'", "''") + "'"; };
			if (model.Changed("zdbh")) { strvaluelist += ",zdbh='" + model._zdbh.Replace("'", "''") + "'"; };
			if (model.Changed("zdmc")) { strvaluelist += ",zdmc='" + model._zdmc.Replace("'", "''") + "'"; };
			if (model.Changed("sjbh")) { strvaluelist += ",sjbh='" + model._sjbh.Replace("'", "''") + "'"; };
			if (model.Changed("px")) { strvaluelist += ",px=" + model._px; };

            // Substring(5) on the next line removes the five leading spaces, leaving rid='...'. A
            // null strRid matches rid=''.
            strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            strWhere = strWhere.Substring(5);

			string strSql = "";
			strSql += "update zd_pcjg set ";
			// Same empty-set rule as InsertSQL: at least one field must be marked changed.
			strSql += strvaluelist.Substring(1);
			strSql += " where ";
			strSql += strWhere;
			return strSql;
		}

		/// <summary>
		/// 更新数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.zd_pcjg model, string strRid)
		{
			// Matching no row still returns true, since ExecuteSql treats a zero row count as
			// success.
			return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
		}

		/// <summary>
		/// 生成批量更新数据的Sql语句
		/// </summary>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_pcjg model, string p_strWhere)
		{
			string strvaluelist = "";
            if (model.Changed("rid")) { strvaluelist += ",rid='" + model._rid.Replace("'", "''") + "'"; };
			if (model.Changed("zdbh")) { strvaluelist += ",zdbh='" + model._zdbh.Replace("'", "''") + "'"; };
			if (model.Changed("zdmc")) { strvaluelist += ",zdmc='" + model._zdmc.Replace("'", "''") + "'"; };
			if (model.Changed("sjbh")) { strvaluelist += ",sjbh='" + model._sjbh.Replace("'", "''") + "'"; };
			if (model.Changed("px")) { strvaluelist += ",px=" + model._px; };

			string strSql = "";
			strSql += "update zd_pcjg set ";
			strSql += strvaluelist.Substring(1);
            // The where keyword is added unconditionally, so p_strWhere must hold a condition, and
            // it is inserted verbatim.
            strSql += " where " + p_strWhere;
			return strSql;
		}

		/// <summary>
		/// 批量更新数据
		/// </summary>
        public bool UpdateRange(DRAVIDEX.ashx.Model.zd_pcjg model, string p_strWhere)
		{
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }

		/// <summary>
		/// 生成全部更新数据的Sql语句
		/// </summary>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_pcjg model)
		{
			string strvaluelist = "";
            if (model.Changed("rid")) { strvaluelist += ",rid='" + model._rid.Replace("'", "''") + "'"; };
			if (model.Changed("zdbh")) { strvaluelist += ",zdbh='" + model._zdbh.Replace("'", "''") + "'"; };
			if (model.Changed("zdmc")) { strvaluelist += ",zdmc='" + model._zdmc.Replace("'", "''") + "'"; };
			if (model.Changed("sjbh")) { strvaluelist += ",sjbh='" + model._sjbh.Replace("'", "''") + "'"; };
			if (model.Changed("px")) { strvaluelist += ",px=" + model._px; };

			string strSql = "";
			strSql += "update zd_pcjg set ";
			strSql += strvaluelist.Substring(1);
            // There is no where clause, so the set list applies to every row of zd_pcjg.
            return strSql;
		}

		/// <summary>
		/// 全部更新数据
		/// </summary>
		public bool UpdateAll(DRAVIDEX.ashx.Model.zd_pcjg model)
		{
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }

		/// <summary>
		/// 生成删除数据的Sql语句
		/// </summary>

		public string DeleteSQL(string strRid)
		{
            string strWhere = "";
            strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            // As in UpdateSQL, the row is matched by exact rid, and a null key becomes an empty
            // one.
            strWhere = strWhere.Substring(5);

            string strSql = "";
			strSql += "delete from zd_pcjg";
			strSql += " where ";
			strSql += strWhere;
			return strSql;
		}

		/// <summary>
		/// 删除数据
		/// </summary>
        public bool Delete(string strRid)
		{
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
		}

		/// <summary>
		/// 生成批量删除数据的Sql语句
		/// </summary>

		public string DeleteRangeSQL(string p_strWhere)
		{
            string strSql = "";
			strSql += "delete from zd_pcjg";
            // As in UpdateRangeSQL, where is always added, so p_strWhere must hold a condition.
            strSql += " where " + p_strWhere;
			return strSql;
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
        public bool DeleteRange(string p_strWhere)
		{
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
		}

		/// <summary>
		/// 生成批量删除数据的Sql语句
		/// </summary>

		public string DeleteAllSQL()
		{
			string strSql = "";
			// Removes every row, since this method takes no filter.
			strSql += "delete from zd_pcjg";
			return strSql;
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteAll()
		{
            return DbHelper.ExecuteSql(DeleteAllSQL());
		}

		/// <summary>
		/// 得到一个实体
		/// </summary>

		public DRAVIDEX.ashx.Model.zd_pcjg GetModel(string strRid)
		{
            string strSql = "";
			strSql += "select * from zd_pcjg";
			strSql += " where ";
			strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			DataTable dtTable = new DataTable();
            DbHelper.GetTable(strSql, ref dtTable);
			// When no row matches, this freshly constructed model is returned with its default
			// field values, so the result is never null.
			DRAVIDEX.ashx.Model.zd_pcjg model = new DRAVIDEX.ashx.Model.zd_pcjg();
			// Only the first row is mapped. Null text columns become empty strings and a null px
			// becomes 0.
			if (dtTable.Rows.Count > 0)
			{
				model = new DRAVIDEX.ashx.Model.zd_pcjg();
				model._rid = dtTable.Rows[0]["rid"] == System.DBNull.Value ? "" : dtTable.Rows[0]["rid"].ToString();
				model._zdbh = dtTable.Rows[0]["zdbh"] == System.DBNull.Value ? "" : dtTable.Rows[0]["zdbh"].ToString();
				model._zdmc = dtTable.Rows[0]["zdmc"] == System.DBNull.Value ? "" : dtTable.Rows[0]["zdmc"].ToString();
				model._sjbh = dtTable.Rows[0]["sjbh"] == System.DBNull.Value ? "" : dtTable.Rows[0]["sjbh"].ToString();
                model._px = dtTable.Rows[0]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtTable.Rows[0]["px"]);
			}
			dtTable.Dispose();
			return model;
		}

		/// <summary>
		/// 得到一个实体
		/// </summary>

		public void GetModel(ref DataTable p_dtData, string strRid)
		{
            // Clear throws if the table is null. DbHelper.GetTable then points the caller's
            // variable at the table it filled, so the cleared table is not the one the caller ends
            // up with.
            p_dtData.Clear();
            string strSql = "";
			strSql += "select * from zd_pcjg";
			strSql += " where ";
			strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DbHelper.GetTable(strSql, ref p_dtData);
		}

		/// <summary>
		/// 得到一个对象列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
            int intPageNumber = p_intPageNumber;
            // The count query uses the same filter, so page clamping follows the filtered row
            // count.
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Normalizes the page: -1 passes this line and then means the last page, 0 and other
            // negatives become 1, and anything past the end is clamped. With 25 rows at size 10,
            // -1 becomes 3, 7 becomes 3 and -5 becomes 1.
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0) { intPageNumber = 1; }
            if (intPageNumber == -1) { intPageNumber = intPageCount; }
            if (intPageNumber > intPageCount) { intPageNumber = intPageCount; }
            string strSql = "";
			strSql += "select * from zd_pcjg";
            if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}
            if (p_strOrder.Trim().Length > 0)
			{
                // p_strOrder is inserted verbatim after order by and, like p_strWhere, must not be
                // null.
                strSql += " order by " + p_strOrder;
			}
			DataTable dtTable = new DataTable();
            if (p_intPageSize > 0)
            {
                // DbHelper takes a starting row index, not a page number, so page 3 at size 10
                // becomes offset 20 and only the rows from 20 to 29 that exist are copied.
                DbHelper.GetTable(strSql, ref dtTable, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else 
            {
                // A non-positive page size returns every matching row; the shorter overloads pass
                // -1, -1 for this.
                DbHelper.GetTable(strSql, ref dtTable);
            }

			// The array length equals the number of rows returned, so an empty result gives an
			// empty array, never null.
			DRAVIDEX.ashx.Model.zd_pcjg[] modelList = new DRAVIDEX.ashx.Model.zd_pcjg[dtTable.Rows.Count];
			for (int n = 0; n < dtTable.Rows.Count; n++)
			{
				modelList[n] = new DRAVIDEX.ashx.Model.zd_pcjg();
				modelList[n]._rid = dtTable.Rows[n]["rid"] == System.DBNull.Value ? "" : dtTable.Rows[n]["rid"].ToString();
				modelList[n]._zdbh = dtTable.Rows[n]["zdbh"] == System.DBNull.Value ? "" : dtTable.Rows[n]["zdbh"].ToString();
				modelList[n]._zdmc = dtTable.Rows[n]["zdmc"] == System.DBNull.Value ? "" : dtTable.Rows[n]["zdmc"].ToString();
				modelList[n]._sjbh = dtTable.Rows[n]["sjbh"] == System.DBNull.Value ? "" : dtTable.Rows[n]["sjbh"].ToString();
                // In the paged path DbHelper creates string-typed columns, so px arrives as text
                // here and Convert.ToInt32 parses it.
                modelList[n]._px = dtTable.Rows[n]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtTable.Rows[n]["px"]);
            }
			dtTable.Dispose();
			return modelList;
		}
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList(string p_strWhere)
		{
            // Page -1 with size -1 disables paging and returns the full filtered list; the other
            // overloads fill blanks with empty where or order text.
            return GetModelList(p_strWhere, "", -1, -1);
        }
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList(string p_strWhere, string p_strOrder)
		{
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
		}
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
            return GetModelList("", "", p_intPageNumber, p_intPageSize);

		}
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
		}
		public DRAVIDEX.ashx.Model.zd_pcjg[] GetModelList()
		{
            return GetModelList("", "", -1, -1);
		}

		/// <summary>
		/// 得到一个对象列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
            // Rows are cleared but existing columns stay. In the paged path DbHelper adds a column
            // for each result column, so a table that already has those names makes Columns.Add
            // throw DuplicateNameException.
            p_dtData.Clear();
            int intPageNumber = p_intPageNumber;
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Same page normalization as the array overload.
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0) { intPageNumber = 1; }
            if (intPageNumber == -1) { intPageNumber = intPageCount; }
            if (intPageNumber > intPageCount) { intPageNumber = intPageCount; }
            string strSql = "";
			strSql += "select * from zd_pcjg";
            if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}
            if (p_strOrder.Trim().Length > 0)
			{
                strSql += " order by " + p_strOrder;
			}
            if (p_intPageSize > 0)
            {
                // When paged, rows are appended into the caller's table; when unpaged, the
                // caller's reference is replaced by DbHelper's own table.
                DbHelper.GetTable(strSql, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else 
            {
                DbHelper.GetTable(strSql, ref p_dtData);
            }
		}
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
		}
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
		}
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
		}
		public void GetModelList(ref DataTable p_dtData)
		{
            GetModelList(ref p_dtData, "", "", -1, -1);
		}

		#endregion  ExtensionMethod
	}
}
