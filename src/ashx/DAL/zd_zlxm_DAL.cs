/*
 * Builds SQL text for the zd_zlxm table by string concatenation and runs it through DbHelper. It
 * covers next-rid generation, existence and row counts, page counts, insert, keyed, filtered and
 * table-wide update and delete, and reads into zd_zlxm models or a caller's DataTable. Each write
 * has a ...SQL method that only returns the statement, and a twin that passes that text to
 * DbHelper.ExecuteSql and returns its bool. String fields are quoted with single quotes doubled;
 * px is written as an unquoted number and read back as Int32, defaulting to 0. Paged reads call
 * GetPageCount, which calls GetRecordCount, to clamp the page before selecting.
 */
using System;
using System.Data;

namespace DRAVIDEX.ashx.DAL
{
    /// <summary>
    /// 数据访问类:zd_zlxm
    /// </summary>
    public class zd_zlxm_DAL
    {
        public zd_zlxm_DAL()
        { }
        #region  BasicMethod
        /// <summary>
        /// 获取当前最大值:rid
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // "0" is the fallback, so an empty table or a filter matching no rows produces a next
            // rid of 1.
            string l_Result = "0";
            string l_strSql = "select max(rid) as m from zd_zlxm"; ;
            // Calling Trim means p_strWhere must not be null; blank text adds no where clause,
            // anything else is appended as raw SQL.
            if (p_strWhere.Trim().Length > 0)
            {
                l_strSql += " where " + p_strWhere;
            }
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            if (l_dtTemp.Rows.Count > 0)
            {
                // ToString of DBNull is empty, so a null max never reaches the assignment and
                // l_Result stays "0".
                if (l_dtTemp.Rows[0]["m"].ToString().Length > 0)
                {
                    l_Result = l_dtTemp.Rows[0]["m"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["m"].ToString();
                }
            }
            l_dtTemp.Dispose();
            // Parses, increments and left-pads with zeros to 50 digits: a max of 9 gives 10,
            // written as 48 zeros then "10". Convert.ToInt32 throws when the stored max is not
            // integer text or is beyond Int32.MaxValue.
            return string.Format("{0:D50}", ((Convert.ToInt32(l_Result)) + 1));
        }
        /// <summary>
        /// Unfiltered overload that passes an empty where string.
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
            // Null and empty keys give false before any query runs.
            bool l_booResult = false;
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }

            string l_strSql = "";
            l_strSql += "select count(1) as c from zd_zlxm";
            l_strSql += " where ";
            // Doubling single quotes keeps the key a single string literal, so a'b becomes 'a''b'.
            l_strSql += "     rid='" + strRid.Replace("'", "''") + "'";
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            if (l_dtTemp.Rows.Count > 0)
            {
                // The count row decides the result: any count above zero, including duplicates,
                // returns true.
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
            l_strSql += "select count(1) as c from zd_zlxm";
            // Blank p_strWhere counts every row; a null one throws on Trim.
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
            // Without a positive page size no count is run and the result falls to the one-page
            // minimum.
            if (p_intPageSize > 0)
            {
                int l_intRecordCount = GetRecordCount(p_strWhere);
                // Divides, truncates, then adds one for a partial page: 31 records at size 15
                // truncate to 2, and 31 > 30 makes it 3.
                l_intResult = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(l_intRecordCount) / Convert.ToDecimal(p_intPageSize)));
                if (l_intRecordCount > (l_intResult * p_intPageSize))
                {
                    l_intResult++;
                }
            }
            // Zero records still report one page, keeping the page clamp in GetModelList at 1 or
            // more.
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
        /// Collects each field whose Changed check is true, in the order rid, zdbh, zdmc, sjbh, px,
        /// into parallel column and value lists; unlisted columns are filled by the table. With
        /// zdmc set to a and px to 5 changed, the result is insert into zd_zlxm(zdmc,px)
        /// values('a',5).
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.zd_zlxm model)
        {
            string l_strSql = "";
            string l_strSqlValue = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid";
                // String values are quoted with inner quotes doubled; a null field reaching
                // Replace throws.
                l_strSqlValue += ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                l_strSql += ",zdbh";
                l_strSqlValue += ",'" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                l_strSql += ",zdmc";
                l_strSqlValue += ",'" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                l_strSql += ",sjbh";
                l_strSqlValue += ",'" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                l_strSql += ",px";
                // px goes in without quotes or escaping, as the text form of the numeric _px.
                l_strSqlValue += "," + model._px;
            }

            string l_strResult = "";
            l_strResult += "insert into zd_zlxm";
            l_strResult += "(";
            // Substring(1) removes the leading comma; with no changed field both lists are empty
            // and it throws ArgumentOutOfRangeException.
            l_strResult += l_strSql.Substring(1);
            l_strResult += ")";
            l_strResult += " values";
            l_strResult += "(";
            l_strResult += l_strSqlValue.Substring(1);
            l_strResult += ")";
            return l_strResult;
        }

        public bool Insert(DRAVIDEX.ashx.Model.zd_zlxm model)
        {
            return DbHelper.ExecuteSql(InsertSQL(model));
        }
		#endregion
		#region  Maintain  Update

        /// <summary>
        /// Writes only the changed fields to the row keyed by strRid; since rid may be changed too,
        /// strRid is the current key and _rid the replacement.
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.zd_zlxm model, string strRid)
        {
            string l_strSql = "";
            string l_strSqlWhere = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                l_strSql += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                l_strSql += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                l_strSql += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                // Numeric px is assigned unquoted, for example ,px=5.
                l_strSql += ",px=" + model._px;
            }
            // A null key becomes an empty one, so only rows with an empty rid match.
            l_strSqlWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            // Strips the five leading spaces, leaving rid='...' for the where clause.
            l_strSqlWhere = l_strSqlWhere.Substring(5);
                     
            // Needs at least one changed field, or Substring(1) on the empty SET list throws.
            return "update zd_zlxm set " + l_strSql.Substring(1) + " where " + l_strSqlWhere + "";
        }

        public bool Update(DRAVIDEX.ashx.Model.zd_zlxm model, string strRid)
        {
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
        }
		#endregion
		#region  Maintain  UpdateRange

        /// <summary>
        /// The changed fields go to every row matched by p_strWhere, inserted verbatim; an empty
        /// filter leaves "where " with no condition.
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_zlxm model, string p_strWhere)
        {
            string l_strSql = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                l_strSql += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                l_strSql += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                l_strSql += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                l_strSql += ",px=" + model._px;
            }

            return "update zd_zlxm set " + l_strSql.Substring(1) + " where " + p_strWhere;
        }

        public bool UpdateRange(DRAVIDEX.ashx.Model.zd_zlxm model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }
		#endregion
		#region  Maintain  UpdateAll

        /// <summary>
        /// No condition is added, so every row of the table receives the changed fields.
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_zlxm model)
        {
            string l_strSql = "";
            if (model.Changed("rid"))
            {
                l_strSql += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                l_strSql += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                l_strSql += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                l_strSql += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                l_strSql += ",px=" + model._px;
            }

            return "update zd_zlxm set " + l_strSql.Substring(1);
        }

        public bool UpdateAll(DRAVIDEX.ashx.Model.zd_zlxm model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }
		#endregion
		#region  Maintain  Delete

        /// <summary>
        /// Same key condition as UpdateSQL; a null key targets only rows whose rid is empty.
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string l_strSqlWhere = "";
            l_strSqlWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            l_strSqlWhere = l_strSqlWhere.Substring(5);
            
            return "delete from zd_zlxm where " + l_strSqlWhere + "";
        }

        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }
		#endregion
		#region  Maintain  DeleteRange

        /// <summary>
        /// The raw p_strWhere follows "where" and must be non-empty for a complete statement.
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
          return "delete from zd_zlxm where " + p_strWhere;
        }

        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }
		#endregion
		#region  Maintain  DeleteAll

        /// <summary>
        /// Unconditional delete of every row in the table.
        /// </summary>
        public string DeleteAllSQL()
        {
            return "delete from zd_zlxm";
        }

        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }
		#endregion
		#region  BasicMethod

        /// <summary>
        /// When no row matches, a freshly constructed model comes back instead of null.
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_zlxm GetModel(string strRid)
        {

            string l_strSql = "";
            l_strSql += "select * from zd_zlxm";
            l_strSql += " where ";
            l_strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DataTable l_dtTemp = new DataTable();
            DbHelper.GetTable(l_strSql, ref l_dtTemp);
            DRAVIDEX.ashx.Model.zd_zlxm model = new DRAVIDEX.ashx.Model.zd_zlxm();
	        // Only the first matching row is mapped; any further rows with the same rid are
	        // ignored.
	        if (l_dtTemp.Rows.Count > 0)
	        {
		        model = new DRAVIDEX.ashx.Model.zd_zlxm();
                // DBNull string columns read as empty strings, indistinguishable from stored empty
                // strings.
                model._rid = l_dtTemp.Rows[0]["rid"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["rid"].ToString();
                model._zdbh = l_dtTemp.Rows[0]["zdbh"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["zdbh"].ToString();
                model._zdmc = l_dtTemp.Rows[0]["zdmc"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["zdmc"].ToString();
                model._sjbh = l_dtTemp.Rows[0]["sjbh"] == System.DBNull.Value ? "" : l_dtTemp.Rows[0]["sjbh"].ToString();
                // A DBNull px reads as 0, the same as a stored 0; Convert.ToInt32 throws if the
                // value does not fit Int32.
                model._px = l_dtTemp.Rows[0]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32(l_dtTemp.Rows[0]["px"]);

	        }
            l_dtTemp.Dispose();
            return model;
        }

        /// <summary>
        /// Empties the caller's table, then fills it with the unmapped select * row for the key;
        /// p_dtData must not be null.
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            p_dtData.Clear();
            string l_strSql = "";
            l_strSql += "select * from zd_zlxm";
            l_strSql += " where ";
            l_strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DbHelper.GetTable(l_strSql, ref p_dtData);
            
        }

        /// <summary>
        /// Clamps the page number, adds optional filter and order, fetches one page, or all rows
        /// when p_intPageSize is zero or less, and converts each row into a zd_zlxm.
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int l_intPageNumber = p_intPageNumber;
            // A count query runs before the select; its page count is never below 1, which the
            // clamping relies on.
            int l_intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Page 0 and every negative number except -1 are reset to the first page.
            if ((l_intPageNumber < 1 && l_intPageNumber != -1) || (l_intPageNumber == 0))
            {
                l_intPageNumber = 1;
            }
            // -1 selects the last page: 31 rows at size 15 give page 3.
            if (l_intPageNumber == -1)
            {
                l_intPageNumber = l_intPageCount;
            }
            // Numbers beyond the last page are capped, so page 9 of 3 returns page 3.
            if (l_intPageNumber > l_intPageCount)
            {
                l_intPageNumber = l_intPageCount;
            }
            string l_strSql = "";
            l_strSql += "select * from zd_zlxm";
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
                // Start offset is zero-based: page 3 at size 15 starts at 30.
                DbHelper.GetTable(l_strSql, ref l_dtTemp, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                // A non-positive page size ignores the page number and loads all matching rows.
                DbHelper.GetTable(l_strSql, ref l_dtTemp);
            }
            // Sized to the rows actually loaded; no rows yield an empty array, not null.
            DRAVIDEX.ashx.Model.zd_zlxm[] l_objResult = new DRAVIDEX.ashx.Model.zd_zlxm[l_dtTemp.Rows.Count];
            for (int l_intIndex = 0; l_intIndex < l_dtTemp.Rows.Count; l_intIndex++)
            {
                l_objResult[l_intIndex] = new DRAVIDEX.ashx.Model.zd_zlxm();
                l_objResult[l_intIndex]._rid = l_dtTemp.Rows[l_intIndex]["rid"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["rid"].ToString();
                l_objResult[l_intIndex]._zdbh = l_dtTemp.Rows[l_intIndex]["zdbh"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["zdbh"].ToString();
                l_objResult[l_intIndex]._zdmc = l_dtTemp.Rows[l_intIndex]["zdmc"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["zdmc"].ToString();
                l_objResult[l_intIndex]._sjbh = l_dtTemp.Rows[l_intIndex]["sjbh"] == System.DBNull.Value ? "" : l_dtTemp.Rows[l_intIndex]["sjbh"].ToString();
                l_objResult[l_intIndex]._px = l_dtTemp.Rows[l_intIndex]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32(l_dtTemp.Rows[l_intIndex]["px"]);

            }
            l_dtTemp.Dispose();
            return l_objResult;
        }
        /// <summary>
        /// The short overloads fill in empty filter or order text and -1 for page and size, giving
        /// an unpaged load of every matching row.
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList(string p_strWhere)
        {
            return GetModelList(p_strWhere, "", -1, -1);
        }
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.zd_zlxm[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }


        /// <summary>
        /// Mirrors the array version's paging, but leaves the rows in the caller's DataTable with
        /// their raw columns.
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Clearing removes rows left from an earlier call on a reused table; p_dtData must not
            // be null.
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
            l_strSql += "select * from zd_zlxm";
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
