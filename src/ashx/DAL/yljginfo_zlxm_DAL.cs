/*
 * Builds SQL text for the yljginfo_zlxm table by string concatenation and runs it through
 * DbHelper. It covers next-rid generation, existence and row counts, page counts, insert, keyed,
 * filtered and table-wide update and delete, and reads into model objects or a caller's DataTable.
 * Each write has a ...SQL method that only returns the statement, and a twin that passes that text
 * to DbHelper.ExecuteSql and returns its bool. Inserts and updates carry only the fields the model
 * reports as changed, with single quotes in values doubled. Paged reads call GetPageCount, which
 * calls GetRecordCount, to clamp the page before the select runs.
 */
using System;
using System.Data;

namespace DRAVIDEX.ashx.DAL
{
    /// <summary>
    /// 数据访问类:yljginfo_zlxm
    /// </summary>
    public class yljginfo_zlxm_DAL
    {
        public yljginfo_zlxm_DAL()
        { }
        #region  BasicMethod
        /// <summary>
        /// 获取当前最大值:rid
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // Starts at "0" so that an empty result or a null max, as from an empty table or a
            // filter matching nothing, yields a next rid of 1.
            string l_Result = "0";
            string l_strSql = "select max(rid) as m from yljginfo_zlxm"; ;
            // p_strWhere must not be null because Trim is called on it; a blank string means no
            // filter, and any other text is appended after "where" as raw SQL.
            if (p_strWhere.Trim().Length > 0)
            {
                l_strSql += " where " + p_strWhere;
            }
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            if (l_dtTemp.Rows.Count > 0)
            {
                // A DBNull max turns into an empty string through ToString, so this check leaves
                // l_Result at "0" in that case.
                if (l_dtTemp.Rows[0]["m"].ToString().Length > 0)
                {
                    l_Result = l_dtTemp.Rows[0]["m"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["m"].ToString();
                }
            }
            l_dtTemp.Dispose();
            // Parses the max as Int32, adds one and zero-pads to 50 digits: a stored max of 41
            // becomes 42, written as 48 zeros followed by "42". Convert.ToInt32 throws if the
            // stored max is not integer text or exceeds Int32.MaxValue.
            return string.Format("{0:D50}", ((Convert.ToInt32(l_Result)) + 1));
        }
        /// <summary>
        /// Whole-table overload; passes an empty filter.
        /// </summary>
        public string GetMax_rid()
        {
            return GetMax_rid("");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string strRid)
        {
            bool l_booResult = false;
            // A null or empty key returns false without querying the database.
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }

            string l_strSql = "";
            l_strSql += "select count(1) as c from yljginfo_zlxm";
            l_strSql += " where ";
            // Single quotes in the key are doubled so the value stays one string literal: a'b is
            // sent as 'a''b'.
            l_strSql += "     rid='" + strRid.Replace("'", "''") + "'";
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            if (l_dtTemp.Rows.Count > 0)
            {
                // count(1) yields one row, so the key exists when that count is above zero;
                // duplicate rids also give true.
                l_booResult = Convert.ToInt32(l_dtTemp.Rows[0]["c"]) > 0;
            }
            l_dtTemp.Dispose();
            return l_booResult;
        }
        /// <summary>
        /// 返回总记录数
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            int l_intResult = 0;
            string l_strSql = "";
            l_strSql += "select count(1) as c from yljginfo_zlxm";
            // Same filter rule as GetMax_rid: p_strWhere must be non-null, and blank means every
            // row is counted.
            if (p_strWhere.Trim().Length > 0)
            {
                l_strSql += " where " + p_strWhere;
            }
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            if (l_dtTemp.Rows.Count > 0)
            {
                l_intResult = Convert.ToInt32(l_dtTemp.Rows[0]["c"]);
            }
            l_dtTemp.Dispose();
            return l_intResult;
        }
        public int GetRecordCount()
        {
            return GetRecordCount("");
        }
        /// <summary>
        /// 返回总页码
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int l_intResult = 0;
            // A page size of zero or less skips the count query and falls through to the minimum
            // of one page.
            if (p_intPageSize > 0)
            {
                int l_intRecordCount = GetRecordCount(p_strWhere);
                // Truncating division plus the remainder check below gives the ceiling: 25 records
                // at size 10 truncate to 2, then 25 > 20 adds one for 3 pages; 20 records give
                // exactly 2.
                l_intResult = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(l_intRecordCount) / Convert.ToDecimal(p_intPageSize)));
                if (l_intRecordCount > (l_intResult * p_intPageSize))
                {
                    l_intResult++;
                }
            }
            // An empty result still reports one page, so the clamping in GetModelList never
            // reaches page 0 or a negative offset.
            if (l_intResult == 0)
            {
                l_intResult++;
            }
            return l_intResult;
        }
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        } 
        #endregion

		#region  Maintain  Insert


        /// <summary>
        /// Builds a column list and a matching value list from the fields whose Changed check is
        /// true, in the fixed order rid, jgdm, yjlb, ejlb; columns left out are filled by the
        /// table. With only jgdm and ejlb changed to x and y, the result is insert into
        /// yljginfo_zlxm(jgdm,ejlb) values('x','y').
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.yljginfo_zlxm model)
        {
            string l_strSql = "";
            string l_strSqlValue = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid";
                // Each string value is quoted with embedded quotes doubled; a null _rid reaching
                // this line throws on Replace.
                l_strSqlValue += ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                l_strSql += ",jgdm";
                l_strSqlValue += ",'" + model._jgdm.Replace("'", "''") + "'";
            }
            if (model.Changed("yjlb"))
            {
                l_strSql += ",yjlb";
                l_strSqlValue += ",'" + model._yjlb.Replace("'", "''") + "'";
            }
            if (model.Changed("ejlb"))
            {
                l_strSql += ",ejlb";
                l_strSqlValue += ",'" + model._ejlb.Replace("'", "''") + "'";
            }

            string l_strResult = "";
            l_strResult += "insert into yljginfo_zlxm";
            l_strResult += "(";
            // Substring(1) drops the leading comma both lists start with; if no field is changed
            // the lists are empty and Substring(1) throws ArgumentOutOfRangeException, so at least
            // one field must be changed.
            l_strResult += l_strSql.Substring(1);
            l_strResult += ")";
            l_strResult += " values";
            l_strResult += "(";
            l_strResult += l_strSqlValue.Substring(1);
            l_strResult += ")";
            return l_strResult;
        }

        public bool Insert(DRAVIDEX.ashx.Model.yljginfo_zlxm model)
        {
            return DbHelper.ExecuteSql(InsertSQL(model));
        }
		#endregion
		#region  Maintain  Update

        /// <summary>
        /// Sets only the changed fields on the row whose rid equals strRid; because rid itself can
        /// be in the SET list, strRid is the existing key and _rid the new one.
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.yljginfo_zlxm model, string strRid)
        {
            string l_strSql = "";
            string l_strSqlWhere = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                l_strSql += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }
            if (model.Changed("yjlb"))
            {
                l_strSql += ",yjlb='" + model._yjlb.Replace("'", "''") + "'";
            }
            if (model.Changed("ejlb"))
            {
                l_strSql += ",ejlb='" + model._ejlb.Replace("'", "''") + "'";
            }
            // A null strRid is treated as an empty key, which matches only rows whose rid is the
            // empty string.
            l_strSqlWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            // Removes the five leading spaces added just above, leaving rid='...' for the where
            // clause.
            l_strSqlWhere = l_strSqlWhere.Substring(5);
                     
            // As in InsertSQL, Substring(1) strips the first comma and throws when no field is
            // changed.
            return "update yljginfo_zlxm set " + l_strSql.Substring(1) + " where " + l_strSqlWhere + "";
        }

        public bool Update(DRAVIDEX.ashx.Model.yljginfo_zlxm model, string strRid)
        {
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
        }
		#endregion
		#region  Maintain  UpdateRange

        /// <summary>
        /// Applies the changed fields to every row matched by p_strWhere, which is inserted
        /// verbatim; an empty filter leaves the statement ending in "where " with no condition.
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.yljginfo_zlxm model, string p_strWhere)
        {
            string l_strSql = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                l_strSql += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }
            if (model.Changed("yjlb"))
            {
                l_strSql += ",yjlb='" + model._yjlb.Replace("'", "''") + "'";
            }
            if (model.Changed("ejlb"))
            {
                l_strSql += ",ejlb='" + model._ejlb.Replace("'", "''") + "'";
            }

            return "update yljginfo_zlxm set " + l_strSql.Substring(1) + " where " + p_strWhere;
        }

        public bool UpdateRange(DRAVIDEX.ashx.Model.yljginfo_zlxm model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }
		#endregion
		#region  Maintain  UpdateAll

        /// <summary>
        /// No where clause: the changed fields are written to every row of the table.
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.yljginfo_zlxm model)
        {
            string l_strSql = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                l_strSql += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }
            if (model.Changed("yjlb"))
            {
                l_strSql += ",yjlb='" + model._yjlb.Replace("'", "''") + "'";
            }
            if (model.Changed("ejlb"))
            {
                l_strSql += ",ejlb='" + model._ejlb.Replace("'", "''") + "'";
            }

            return "update yljginfo_zlxm set " + l_strSql.Substring(1);
        }

        public bool UpdateAll(DRAVIDEX.ashx.Model.yljginfo_zlxm model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }
		#endregion
		#region  Maintain  Delete

        /// <summary>
        /// Uses the same rid='...' condition as UpdateSQL, so a null key deletes only rows with an
        /// empty rid.
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string l_strSqlWhere = "";
            l_strSqlWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            l_strSqlWhere = l_strSqlWhere.Substring(5);
            
            return "delete from yljginfo_zlxm where " + l_strSqlWhere + "";
        }

        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }
		#endregion
		#region  Maintain  DeleteRange

        /// <summary>
        /// p_strWhere is appended as raw SQL after "where" and must be non-empty to form a complete
        /// statement.
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
          return "delete from yljginfo_zlxm where " + p_strWhere;
        }

        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }
		#endregion
		#region  Maintain  DeleteAll

        /// <summary>
        /// Removes every row of the table; there is no filter argument.
        /// </summary>
        public string DeleteAllSQL()
        {
            return "delete from yljginfo_zlxm";
        }

        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }
		#endregion
		#region  BasicMethod

        /// <summary>
        /// Returns a freshly constructed model rather than null when no row matches the key.
        /// </summary>
        public DRAVIDEX.ashx.Model.yljginfo_zlxm GetModel(string strRid)
        {

            string l_strSql = "";
            l_strSql += "select * from yljginfo_zlxm";
            l_strSql += " where ";
            l_strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            DRAVIDEX.ashx.Model.yljginfo_zlxm model = new DRAVIDEX.ashx.Model.yljginfo_zlxm();
	        // Only the first row is read; if several rows share the rid, the rest are ignored.
	        if (l_dtTemp.Rows.Count > 0)
	        {
		        model = new DRAVIDEX.ashx.Model.yljginfo_zlxm();
                // DBNull columns become empty strings, so a stored null and a stored empty string
                // read back the same.
                model._rid = l_dtTemp.Rows[0]["rid"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["rid"].ToString();
                model._jgdm = l_dtTemp.Rows[0]["jgdm"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["jgdm"].ToString();
                model._yjlb = l_dtTemp.Rows[0]["yjlb"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["yjlb"].ToString();
                model._ejlb = l_dtTemp.Rows[0]["ejlb"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["ejlb"].ToString();

	        }
            l_dtTemp.Dispose();
            return model;
        }

        /// <summary>
        /// Clears the caller's table and refills it with the raw select * result for the key,
        /// without mapping to a model; p_dtData must not be null.
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            p_dtData.Clear();
            string l_strSql = "";
            l_strSql += "select * from yljginfo_zlxm";
            l_strSql += " where ";
            l_strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DbHelper.GetTable(l_strSql, ref p_dtData);
            
        }

        /// <summary>
        /// Normalises the page number, applies the optional filter and order, loads one page, or
        /// every row when p_intPageSize is zero or less, and maps each row to a new model.
        /// </summary>
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int l_intPageNumber = p_intPageNumber;
            // Runs a separate count query first; the page count is at least 1, which the clamping
            // below relies on.
            int l_intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Any page number below 1 other than -1 becomes 1.
            if ((l_intPageNumber < 1 && l_intPageNumber != -1) || (l_intPageNumber == 0))
            {
                l_intPageNumber = 1;
            }
            // -1 asks for the last page: 25 rows at size 10 give page 3.
            if (l_intPageNumber == -1)
            {
                l_intPageNumber = l_intPageCount;
            }
            // A page past the end is pulled back to the last page, so page 7 of 3 returns page 3
            // rather than nothing.
            if (l_intPageNumber > l_intPageCount)
            {
                l_intPageNumber = l_intPageCount;
            }
            string l_strSql = "";
            l_strSql += "select * from yljginfo_zlxm";
            if (p_strWhere.Trim().Length > 0)
            {
                l_strSql += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                l_strSql += " order by " + p_strOrder;
            }
            DataTable l_dtTemp = new DataTable();
            if (p_intPageSize > 0)
            {
                // Passes a zero-based start offset and the page size: page 3 at size 10 gives
                // offset 20.
                DbHelper.GetTable(l_strSql, ref l_dtTemp, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                // With no positive page size the page number is ignored and every matching row is
                // loaded.
                DbHelper.GetTable(l_strSql, ref l_dtTemp);
            }
            // The array is sized to the rows returned, so an empty result gives an empty array
            // rather than null.
            DRAVIDEX.ashx.Model.yljginfo_zlxm[] l_objResult = new DRAVIDEX.ashx.Model.yljginfo_zlxm[l_dtTemp.Rows.Count];
            for (int l_intIndex = 0; l_intIndex < l_dtTemp.Rows.Count; l_intIndex++)
            {
                l_objResult[l_intIndex] = new DRAVIDEX.ashx.Model.yljginfo_zlxm();
                l_objResult[l_intIndex]._rid = l_dtTemp.Rows[l_intIndex]["rid"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["rid"].ToString();
                l_objResult[l_intIndex]._jgdm = l_dtTemp.Rows[l_intIndex]["jgdm"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["jgdm"].ToString();
                l_objResult[l_intIndex]._yjlb = l_dtTemp.Rows[l_intIndex]["yjlb"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["yjlb"].ToString();
                l_objResult[l_intIndex]._ejlb = l_dtTemp.Rows[l_intIndex]["ejlb"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["ejlb"].ToString();

            }
            l_dtTemp.Dispose();
            return l_objResult;
        }
        /// <summary>
        /// This and the other short overloads supply an empty filter or order and -1 for page and
        /// size, which loads every matching row unpaged.
        /// </summary>
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList(string p_strWhere)
        {
            return GetModelList(p_strWhere, "", -1, -1);
        }
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.yljginfo_zlxm[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }


        /// <summary>
        /// Same paging and clamping as the array version, but fills the caller's DataTable with the
        /// raw columns instead of building models.
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Clearing first keeps rows from an earlier call out of a reused table; p_dtData must
            // not be null.
            p_dtData.Clear();
            int l_intPageNumber = p_intPageNumber;
            int l_intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            if ((l_intPageNumber < 1 && l_intPageNumber != -1) || (l_intPageNumber == 0))
            {
                l_intPageNumber = 1;
            }
            if (l_intPageNumber == -1)
            {
                l_intPageNumber = l_intPageCount;
            }
            if (l_intPageNumber > l_intPageCount)
            {
                l_intPageNumber = l_intPageCount;
            }
            string l_strSql = "";
            l_strSql += "select * from yljginfo_zlxm";
            if (p_strWhere.Trim().Length > 0)
            {
                l_strSql += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                l_strSql += " order by " + p_strOrder;
            }

            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(l_strSql, ref p_dtData, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(l_strSql, ref p_dtData);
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
