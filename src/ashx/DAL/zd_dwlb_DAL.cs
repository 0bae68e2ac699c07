/*
 * Builds SQL text for the zd_dwlb table by string concatenation, runs it through DbHelper, and
 * maps result rows to zd_dwlb models. Each write comes as a pair: a method ending in SQL returns
 * the statement, and its partner passes that text to DbHelper.ExecuteSql and returns the Boolean
 * it gives. Inserts and updates include only the columns the model reports as changed. String
 * values have single quotes doubled before they are wrapped in quotes. Listing methods first call
 * GetPageCount, which in turn calls GetRecordCount, so the requested page can be clamped before
 * the paged fetch.
 */
using System;
using System.Data.OleDb;
using System.Data;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// Holds no state; every call builds its own SQL and its own temporary table.
	/// </summary>
	public class zd_dwlb_DAL
    {
		public zd_dwlb_DAL() {}

        #region 返回最大的行数字段值
        /// <summary>
        /// p_strWhere must not be null because it is trimmed; an empty or blank string means no
        /// filter, and anything else is appended after where as raw SQL.
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // Stays "0" when the query returns no row or a null maximum, so the first key becomes
            // 1.
            string strMax = "0";
            string strSql = "select max(rid) as m from zd_dwlb";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere;
            }
            DataTable dtTemp = new DataTable();
            DbHelper.GetTable(strSql, ref dtTemp);
            if (dtTemp.Rows.Count > 0)
            {
                if (dtTemp.Rows[0]["m"].ToString().Length > 0)
                {
                    // Reached only when the value's text is non-empty; a DBNull becomes "" through
                    // ToString and so never passes the check above.
                    strMax = (dtTemp.Rows[0]["m"] == DBNull.Value) ? "" : dtTemp.Rows[0]["m"].ToString();
                }
            }
            dtTemp.Dispose();
            // Adds one to the highest rid and zero-pads the result to 50 digits; a maximum of 41
            // gives 48 zeros followed by 42. The rid values must therefore be digit strings that
            // fit in an Int32.
            return string.Format("{0:D50}",Convert.ToInt32(strMax) + 1);
        }
        public string GetMax_rid()
        {
            return GetMax_rid("");
        }
        #endregion

		#region 判断一行是否存在
        public Boolean Exists(string strRid)
        {
			Boolean Return = false;
            // A null or empty rid returns false at once without querying the database.
            if (strRid == null) { return false; }
            if (strRid.Length == 0) { return false; }
			string strSql = "";
			strSql += "select count(1) as c from zd_dwlb";
			strSql += " where ";
			// Doubling single quotes keeps the value inside the literal: a'b becomes 'a''b'.
			strSql = strSql + "     rid='" + strRid.Replace("'", "''") + "'";

			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSql,ref dtTemp);

			if (dtTemp.Rows.Count > 0)
			{
			    // Any count above zero counts as existing, so duplicate rids still give true.
			    Return = (Convert.ToInt32(dtTemp.Rows[0]["c"]) > 0);
			}

			dtTemp.Dispose();
			return Return;
        }
		#endregion

		#region 得到记录总数
        /// <summary>
        /// The same null and blank rules for p_strWhere apply as in GetMax_rid; the result is 0 if
        /// the query yields no row.
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
			int Return = 0;

			string strSql = "";
			strSql += "select count(1) as c from zd_dwlb";

            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere;
            }

			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSql,ref dtTemp);

			if (dtTemp.Rows.Count > 0)
			{
			    Return = Convert.ToInt32(dtTemp.Rows[0]["c"]);
			}

			dtTemp.Dispose();
			return Return;
        }

        public int GetRecordCount()
        {
            return GetRecordCount("");
        }
		#endregion

		#region 得到分页总数
        /// <summary>
        /// Divides the record count by the page size and rounds up, with a floor of one page.
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
			int Return = 0;

            if (p_intPageSize > 0)
            {
                int int_recordcount = GetRecordCount(p_strWhere);

                // Truncated quotient: 25 records at a page size of 10 gives 2.
                Return = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(int_recordcount) / Convert.ToDecimal(p_intPageSize)));
                // Leftover rows add one page: 25 > 2*10, so the count becomes 3, while 20 records
                // stay at 2.
                if (int_recordcount > Return * p_intPageSize)
                {
                    Return += 1;
                }
            }
			// An empty table, or a page size of zero or less, still reports one page, so callers
			// always have a valid page 1.
			if (Return == 0) {Return += 1;}

			return Return;
        }

        public int GetPageCount(int p_intPageSize)
        {
			return GetPageCount("", p_intPageSize);
        }
		#endregion

		#region 增加一条表数据
        /// <summary>
        /// The output lists only columns whose Changed flag is set, in the fixed order rid, zdbh,
        /// zdmc, sjbh, px.
        /// </summary>
        public string InsertSQL(zd_dwlb model)
        {
            string strField = "";
			string strValue = "";

            // Each branch prefixes a comma; the leading comma is stripped later with Substring(1).
            if (model.Changed("rid"))
            {
				strField += ",rid";
				strValue += ",'" + model._rid.Replace("'","''") + "'";
            }
            if (model.Changed("zdbh"))
            {
				strField += ",zdbh";
				strValue += ",'" + model._zdbh.Replace("'","''") + "'";
            }
            if (model.Changed("zdmc"))
            {
				strField += ",zdmc";
				strValue += ",'" + model._zdmc.Replace("'","''") + "'";
            }
            if (model.Changed("sjbh"))
            {
				strField += ",sjbh";
				strValue += ",'" + model._sjbh.Replace("'","''") + "'";
            }
            if (model.Changed("px"))
            {
				strField += ",px";
				// px is written without quotes, as a number literal.
				strValue += "," + model._px;
            }

			string strSql = "";
			strSql += "insert into zd_dwlb";
			strSql += "(";
			// At least one field must be marked changed; with none, Substring(1) on the empty
			// string throws ArgumentOutOfRangeException.
			strSql += strField.Substring(1);
			strSql += ")";
			strSql += " values";
			strSql += "(";
			strSql += strValue.Substring(1);
			strSql += ")";

			return strSql;
        }

		/// <summary>
		/// Returns whatever DbHelper.ExecuteSql reports for the built statement.
		/// </summary>
		public Boolean Insert(zd_dwlb model)
		{
			return DbHelper.ExecuteSql(InsertSQL(model));
		}
		#endregion

		#region 修改一条表数据
		/// <summary>
		/// Uses the same field rules as InsertSQL but produces col=value pairs. The row is chosen
		/// by strRid, not by the model's rid, so a changed rid renames the row.
		/// </summary>
		public string UpdateSQL(zd_dwlb model, string strRid)
        {
            string strField = "";
            string strKeyId = "";

            if (model.Changed("rid"))
            {
				strField = strField + ",rid='" + model._rid.Replace("'","''") + "'";
            }
            if (model.Changed("zdbh"))
            {
				strField = strField + ",zdbh='" + model._zdbh.Replace("'","''") + "'";
            }
            if (model.Changed("zdmc"))
            {
				strField = strField + ",zdmc='" + model._zdmc.Replace("'","''") + "'";
            }
            if (model.Changed("sjbh"))
            {
				strField = strField + ",sjbh='" + model._sjbh.Replace("'","''") + "'";
            }
            if (model.Changed("px"))
            {
				strField += ",px=" + model._px;
            }

            // A null rid becomes an empty literal, and the next line cuts off the five leading
            // spaces again; a strRid of 7 gives rid='7'.
            strKeyId = strKeyId + "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			strKeyId = strKeyId.Substring(5);

			string strSql = "";
			strSql += "update zd_dwlb set ";
			// Same precondition as InsertSQL: with no changed field, this Substring throws.
			strSql += strField.Substring(1);
			strSql += " where ";
			strSql += strKeyId;

			return strSql;
        }

        public Boolean Update(zd_dwlb model, string strRid)
        {
			return DbHelper.ExecuteSql(UpdateSQL(model,strRid));
        }
		#endregion

		#region 修改指定范围的数据
        /// <summary>
        /// Sets the changed fields on every row matched by p_strWhere. The where text is appended
        /// as given and, unlike in the query methods, is not trimmed or checked for being empty.
        /// </summary>
        public string UpdateRangeSQL(zd_dwlb model, string p_strWhere)
        {
			string strField = "";

            if (model.Changed("rid"))
            {
				strField = strField + ",rid='" + model._rid.Replace("'","''") + "'";
            }
            if (model.Changed("zdbh"))
            {
				strField = strField + ",zdbh='" + model._zdbh.Replace("'","''") + "'";
            }
            if (model.Changed("zdmc"))
            {
				strField = strField + ",zdmc='" + model._zdmc.Replace("'","''") + "'";
            }
            if (model.Changed("sjbh"))
            {
				strField = strField + ",sjbh='" + model._sjbh.Replace("'","''") + "'";
            }
            if (model.Changed("px"))
            {
				strField += ",px=" + model._px;
            }

			string strSql = "";
			strSql += "update zd_dwlb set ";
			strSql += strField.Substring(1);
			strSql = strSql + " where " + p_strWhere;

			return strSql;
        }

        public Boolean UpdateRange(zd_dwlb model, string p_strWhere)
        {
			return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }
		#endregion

		#region 修改所有数据
        /// <summary>
        /// Builds an update with no where clause, so the changed fields are applied to every row of
        /// zd_dwlb.
        /// </summary>
        public string UpdateAllSQL(zd_dwlb model)
        {
			string strField = "";

            if (model.Changed("rid"))
            {
				strField = strField + ",rid='" + model._rid.Replace("'","''") + "'";
            }
            if (model.Changed("zdbh"))
            {
				strField = strField + ",zdbh='" + model._zdbh.Replace("'","''") + "'";
            }
            if (model.Changed("zdmc"))
            {
				strField = strField + ",zdmc='" + model._zdmc.Replace("'","''") + "'";
            }
            if (model.Changed("sjbh"))
            {
				strField = strField + ",sjbh='" + model._sjbh.Replace("'","''") + "'";
            }
            if (model.Changed("px"))
            {
				strField += ",px=" + model._px;
            }


			string strSql = "";
			strSql += "update zd_dwlb set ";
			strSql += strField.Substring(1);

			return strSql;
        }

        public Boolean UpdateAll(zd_dwlb model)
        {
			return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }
		#endregion

		#region 删除一条表数据
        /// <summary>
        /// Targets one rid, with the same quoting and null handling as UpdateSQL.
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string strField = "";
			strField = strField + "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			strField = strField.Substring(5);

			string strSql = "";
			strSql += "delete from zd_dwlb";
			strSql += " where ";
			strSql += strField;

			return strSql;
        }

        public Boolean Delete(string strRid)
        {
			return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }
		#endregion

		#region 删除指定范围的数据
        /// <summary>
        /// p_strWhere is inserted verbatim after where, with no empty check.
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
			string strSql = "";
			strSql += "delete from zd_dwlb";
			strSql = strSql + " where " + p_strWhere;

			return strSql;
        }

        public Boolean DeleteRange(string p_strWhere)
        {
			return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }
		#endregion

		#region 删除所有数据
        /// <summary>
        /// Has no where clause, so running it removes every row of zd_dwlb.
        /// </summary>
        public string DeleteAllSQL()
        {
			string strSql = "";
			strSql += "delete from zd_dwlb";

			return strSql;
        }

        public Boolean DeleteAll()
        {
			return DbHelper.ExecuteSql(DeleteAllSQL());
        }
		#endregion

		#region 得到一条表数据
        /// <summary>
        /// Never returns null: when no row matches, a newly constructed zd_dwlb comes back, so
        /// callers cannot detect a miss with a null check.
        /// </summary>
        public zd_dwlb GetModel(string strRid)
        {
            string strTable = "";
			strTable += "select * from zd_dwlb";
			strTable += " where ";
            strTable = strTable + "     rid='" + (strRid ?? "").Replace("'", "''") + "'"; 

            DataTable dtTemp = new DataTable();
            DbHelper.GetTable(strTable,ref dtTemp);

			zd_dwlb model = new zd_dwlb();
            if (dtTemp.Rows.Count > 0)
            {
				model = new zd_dwlb();
				// Null columns become "" for the text fields and 0 for px, so the model never
				// holds DBNull.
				model._rid = (dtTemp.Rows[0]["rid"] == DBNull.Value) ? "" : dtTemp.Rows[0]["rid"].ToString();
				model._zdbh = (dtTemp.Rows[0]["zdbh"] == DBNull.Value) ? "" : dtTemp.Rows[0]["zdbh"].ToString();
				model._zdmc = (dtTemp.Rows[0]["zdmc"] == DBNull.Value) ? "" : dtTemp.Rows[0]["zdmc"].ToString();
				model._sjbh = (dtTemp.Rows[0]["sjbh"] == DBNull.Value) ? "" : dtTemp.Rows[0]["sjbh"].ToString();
				model._px = (dtTemp.Rows[0]["px"] == DBNull.Value) ? 0 : Convert.ToInt32(dtTemp.Rows[0]["px"]);
            }

			dtTemp.Dispose();
            return model;
        }

        /// <summary>
        /// Clears the caller's table first, then fills it in place with the matching row.
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
			p_dtData.Clear();
			
            string strTable = "";
			strTable += "select * from zd_dwlb";
			strTable += " where ";
            strTable = strTable + "     rid='" + (strRid ?? "").Replace("'", "''") + "'"; 

            DbHelper.GetTable(strTable,ref p_dtData);
        }
		#endregion

		#region 得到查询条件数据
        /// <summary>
        /// Normalizes the page number against the page count, then fetches either one page or all
        /// rows.
        /// </summary>
        public zd_dwlb[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
        	int int_page_no = p_intPageNumber;
            int int_page_count = GetPageCount(p_strWhere, p_intPageSize);

            // Page 0, or any negative number other than -1, becomes page 1.
            if ((int_page_no < 1 && int_page_no != -1) || int_page_no == 0) { int_page_no = 1; }
            // -1 means the last page; with 25 rows at a page size of 10, that is page 3.
            if (int_page_no == -1) { int_page_no = int_page_count; }
            // Pages past the end are clamped to the last page, so page 9 of 3 returns page 3.
            if (int_page_no > int_page_count) { int_page_no = int_page_count; } 

			string strSql = "";
			strSql += "select * from zd_dwlb";
            // p_strWhere and p_strOrder must not be null; blank values add no clause.
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            DataTable dtTemp = new DataTable();
            if (p_intPageSize > 0)
            {
                // Skips (page-1)*size rows and takes size rows; page 3 at size 10 starts at row
                // 20.
                DbHelper.GetTable(strSql,ref dtTemp,(int_page_no - 1) * p_intPageSize,p_intPageSize);
            }
            else
            {
                // A page size of zero or less loads all matching rows, and the page number is then
                // unused.
                DbHelper.GetTable(strSql,ref dtTemp);
            }

			// The array length equals the row count, so no match gives an empty array rather than
			// null.
			zd_dwlb[] model = new zd_dwlb[dtTemp.Rows.Count];

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
				model[i] = new zd_dwlb();
				model[i]._rid = (dtTemp.Rows[i]["rid"] == DBNull.Value) ? "" : dtTemp.Rows[i]["rid"].ToString();
				model[i]._zdbh = (dtTemp.Rows[i]["zdbh"] == DBNull.Value) ? "" : dtTemp.Rows[i]["zdbh"].ToString();
				model[i]._zdmc = (dtTemp.Rows[i]["zdmc"] == DBNull.Value) ? "" : dtTemp.Rows[i]["zdmc"].ToString();
				model[i]._sjbh = (dtTemp.Rows[i]["sjbh"] == DBNull.Value) ? "" : dtTemp.Rows[i]["sjbh"].ToString();
				model[i]._px = (dtTemp.Rows[i]["px"] == DBNull.Value) ? 0 : Convert.ToInt32(dtTemp.Rows[i]["px"]);
            }

			dtTemp.Dispose();
            return model;    
        }
		public zd_dwlb[] GetModelList(string p_strWhere)
        {
           	// Passing -1 for both page number and page size selects the unpaged load of every
           	// matching row.
           	return GetModelList(p_strWhere, "", -1, -1);
        }
        public zd_dwlb[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }
        public zd_dwlb[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }
        public zd_dwlb[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        public zd_dwlb[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }
        /// <summary>
        /// Follows the same paging rules as the array version, but writes rows into the caller's
        /// cleared table instead of mapping them to models.
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
			p_dtData.Clear();
			
        	int int_page_no = p_intPageNumber;
            int int_page_count = GetPageCount(p_strWhere, p_intPageSize);

            if ((int_page_no < 1 && int_page_no != -1) || int_page_no == 0) { int_page_no = 1; }
            if (int_page_no == -1) { int_page_no = int_page_count; }
            if (int_page_no > int_page_count) { int_page_no = int_page_count; } 

			string strSql = "";			
			strSql += "select * from zd_dwlb";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSql,ref p_dtData,(int_page_no - 1) * p_intPageSize,p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql,ref p_dtData);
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
		#endregion
	}
}
