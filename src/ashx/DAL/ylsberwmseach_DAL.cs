/*
 * Builds SQL text for table ylsberwmseach and runs it through DbHelper. It covers next-id,
 * existence and count queries, writes by rid, by caller condition or over the whole table, and
 * reads into ylsberwmseach models or a caller's DataTable. Each write comes as a pair: an ...SQL
 * method that only returns the statement, and a method that passes that text to
 * DbHelper.ExecuteSql and returns its bool. Writes include only the columns the model reports as
 * Changed. String values are quoted with single quotes doubled, but where and order text from
 * callers is appended as given. Paged reads call GetPageCount first to clamp the page number.
 */
using System;
using System.Linq;
using System.Data;
using DRAVIDEX;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// ylsberwmseach_DAL is Data Access Logic of Management Database
	/// </summary>
	public class ylsberwmseach_DAL
	{
		/// <summary>
		/// ylsberwmseach_DAL Initialization
		/// </summary>
        public ylsberwmseach_DAL()
        {
        }

		/// <summary>
		/// Get Biggest id
		/// </summary>
		/// <param name="p_strWhere">Query condition</param>
		/// <returns>Biggest id</returns>
        #region public string GetMax_rid(string p_strWhere)
        public string GetMax_rid(string p_strWhere)
        {
            // Starts at "0", so a table with no usable max yields id 1.
            string strResult = "0";
            
            string strSql = "select max(rid) as m from ylsberwmseach";
            // A where clause is added only for a non-blank condition. p_strWhere must not be null,
            // because Trim is called on it.
            if (p_strWhere.Trim().Length > 0)
            {
                strSql += " where " + p_strWhere;
            }

            System.Data.DataTable dtTemp = new System.Data.DataTable();
            DbHelper.GetTable(strSql, ref dtTemp);

            if (dtTemp.Rows.Count > 0)
            {
                // max over no rows still returns one row, with a null m. DBNull's text is empty,
                // so strResult stays "0".
                if (dtTemp.Rows[0]["m"].ToString().Length > 0)
                {
                    strResult = dtTemp.Rows[0]["m"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["m"].ToString();
                }
            }
            dtTemp.Dispose();

            // Returns max + 1 zero-padded to 50 digits. For example, a stored max that parses as
            // 41 gives 42 preceded by 48 zeros. Convert.ToInt32 throws if the max is not an
            // integer within int range.
            return  string.Format("{0:D50}", Convert.ToInt32(strResult) + 1);
        }
        #endregion

        /// <summary>
        /// Get Biggest id
		/// </summary>
		/// <returns>Biggest id</returns>
        #region public string GetMax_rid()
        public string GetMax_rid()
        {
            // An empty condition takes the max over the whole table.
            return GetMax_rid("");
        }
        #endregion

		/// <summary>
		/// Assert is or not Exists id
		/// </summary>
		/// <param name="strRid">id</param>
		/// <returns>true or false</returns>
        #region public bool Exists(string strRid)
        public bool Exists(string strRid)
        {
            bool bolResult = false;
            // Null or empty ids return false without querying the database.
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }
            string strSql = "";
            strSql += "select count(1) as c from ylsberwmseach";
            strSql += " where ";
            // Single quotes in the id are doubled so the value stays one SQL string literal; for
            // example, a'b becomes 'a''b'.
            strSql += "     rid='" + strRid.Replace("'", "''") + "'";

            System.Data.DataTable dtTemp = new System.Data.DataTable();
            DbHelper.GetTable(strSql, ref dtTemp);
            if (dtTemp.Rows.Count > 0)
            {
                // True when one or more rows carry this rid, so duplicates also count as existing.
                bolResult = Convert.ToInt32(dtTemp.Rows[0]["c"]) > 0;
            }
            dtTemp.Dispose();

            return bolResult;
        }
        #endregion

        /// <summary>
		/// Get recordcount from table ylsberwmseach
		/// </summary>
		/// <returns>recordcount</returns>
        #region public int GetRecordCount()
        public int GetRecordCount(string p_strWhere)
        {
            int intRecordCount = 0;

            string strSql = "";
            strSql += "select count(1) as c from ylsberwmseach";
            // Same rule as GetMax_rid: a blank condition counts every row, and a null condition
            // throws on Trim.
            if (p_strWhere.Trim().Length > 0)
            {
                strSql += " where " + p_strWhere;
            }

            System.Data.DataTable dtTemp = new System.Data.DataTable();
            DbHelper.GetTable(strSql, ref dtTemp);
            if (dtTemp.Rows.Count > 0)
            {
                // The count comes back from the query's c column, converted to int.
                intRecordCount = Convert.ToInt32(dtTemp.Rows[0]["c"]);

            }
            dtTemp.Dispose();
            return intRecordCount;
        }
        #endregion

        /// <summary>
		/// Get recordcount from table ylsberwmseach
		/// </summary>
		/// <returns>recordcount</returns>
        #region public int GetRecordCount()
        public int GetRecordCount()
        {
            // An empty condition counts the whole table.
            return GetRecordCount("");
        }
        #endregion

        #region public int GetPageCount(string p_strWhere, int p_intPageSize)
        /// <summary>
        /// 分页时求总页码数
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_intPageSize">卷轴记录数</param>
        /// <returns>int</returns>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int i = 0;

            // A page size of zero or less skips the count entirely, so the method falls through to
            // one page.
            if (p_intPageSize > 0)
            {
                int iCount = GetRecordCount(p_strWhere);
                // Integer quotient of rows by page size, computed in decimal and truncated. For
                // example, 25 rows at size 10 gives 2.
                i = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(iCount) / Convert.ToDecimal(p_intPageSize)));
                // A remainder adds one page: 25 > 2 * 10, so the result is 3. With 20 rows at size
                // 10, the result stays 2.
                if (iCount > i * p_intPageSize)
                {
                    i += 1;
                }
            }

            // An empty table still reports one page, so page 1 is always a valid page number for
            // callers.
            if (i == 0)
            {
                i += 1;
            }

            return i;
        }
        #endregion

        #region public int GetPageCount( int p_intPageSize)
        public int GetPageCount(int p_intPageSize)
        {
            // Counts over the whole table.
            return GetPageCount("", p_intPageSize);
        }
        #endregion

		/// <summary>
		/// insert ylsberwmseach table
		/// </summary>
		/// <param name="model">Model</param>
		/// <returns>InsertSQL</returns>
        #region public string InsertSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
        public string InsertSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
        {
            string strSql = "";
            string strYlsberwmseach_Field = "";
            string strYlsberwmseach_Value = "";


            // Each column enters the statement only if the model reports it as changed. Every
            // piece starts with a comma, and the first comma is cut off when the statement is
            // assembled.
            if (model.Changed("rid"))
            {
                strYlsberwmseach_Field += ",rid";
                strYlsberwmseach_Value += ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("optdate"))
            {
                strYlsberwmseach_Field += ",optdate";
                // optdate goes in through the DateTime's default string conversion inside quotes,
                // so its text follows the current culture's date format rather than a fixed one.
                strYlsberwmseach_Value += ",'" + model._optdate + "'";
            }
            if (model.Changed("sbrid"))
            {
                strYlsberwmseach_Field += ",sbrid";
                strYlsberwmseach_Value += ",'" + model._sbrid.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strYlsberwmseach_Field += ",bz";
                strYlsberwmseach_Value += ",'" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("ssdq"))
            {
                strYlsberwmseach_Field += ",ssdq";
                strYlsberwmseach_Value += ",'" + model._ssdq.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                strYlsberwmseach_Field += ",jgdm";
                strYlsberwmseach_Value += ",'" + model._jgdm.Replace("'", "''") + "'";
            }

            strSql = "";
            strSql += "insert into ylsberwmseach";
            strSql += "(";
            // Substring(1) removes the leading comma. If no column was changed, both lists are
            // empty and Substring(1) throws ArgumentOutOfRangeException, so a model needs one or
            // more assigned fields before an insert.
            strSql += strYlsberwmseach_Field.Substring(1);
            strSql += ")";
            strSql += " values";
            strSql += "(";
            strSql += strYlsberwmseach_Value.Substring(1);
            strSql += ")";
            return strSql;
        }
        #endregion

        /// <summary>
		/// insert ylsberwmseach table
        /// </summary>
		/// <param name="model">Model</param>
        #region public bool Insert(DRAVIDEX.ashx.Model.ylsberwmseach model)
        public bool Insert(DRAVIDEX.ashx.Model.ylsberwmseach model)
        {
            // Returns whatever DbHelper.ExecuteSql reports for the insert built above.
            return DbHelper.ExecuteSql(InsertSQL(model));
        }
        #endregion

        /// <summary>
		/// update ylsberwmseach table
		/// </summary>
		/// <param name="model">Model</param>
		/// <param name="strRid">id</param>
		/// <returns>UpdateSQL</returns>
        #region public string UpdateSQL(DRAVIDEX.ashx.Model.ylsberwmseach model, string strRid)
        public string UpdateSQL(DRAVIDEX.ashx.Model.ylsberwmseach model, string strRid)
        {
            string strSql = "";
            string strYlsberwmseach_Field = "";
            string strYlsberwmseach_Where = "";


            // Assigning _rid on the model rewrites the key column itself, while the where clause
            // below still matches on strRid.
            if (model.Changed("rid"))
            {
                strYlsberwmseach_Field += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("optdate"))
            {
                strYlsberwmseach_Field += ",optdate='" + model._optdate + "'";
            }
            if (model.Changed("sbrid"))
            {
                strYlsberwmseach_Field += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strYlsberwmseach_Field += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("ssdq"))
            {
                strYlsberwmseach_Field += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                strYlsberwmseach_Field += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }


            // A null strRid is treated as empty and so matches rows whose rid is ''. The five
            // leading spaces exist only to be cut off by the Substring(5) that follows.
            strYlsberwmseach_Where += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

            strYlsberwmseach_Where = strYlsberwmseach_Where.Substring(5);

            strSql = "";
            strSql += "update ylsberwmseach set ";
            // As with inserts, a model with no changed field makes Substring(1) throw
            // ArgumentOutOfRangeException.
            strSql += strYlsberwmseach_Field.Substring(1);
            strSql += " where ";
            strSql += strYlsberwmseach_Where;
            return strSql;
        }
        #endregion

        /// <summary>
		/// update ylsberwmseach table
        /// </summary>
		/// <param name="model">Model</param>
		/// <param name="strRid">id</param>
        #region public bool Update(DRAVIDEX.ashx.Model.ylsberwmseach model, string strRid)
        public bool Update(DRAVIDEX.ashx.Model.ylsberwmseach model, string strRid)
        {
            // The result is DbHelper.ExecuteSql's bool for the single-row update statement.
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
        }
        #endregion
        
		/// <summary>
		/// update ylsberwmseach table
		/// </summary>
		/// <param name="model">Model</param>
		/// <param name="p_strWhere">Update condition</param>
		/// <returns>UpdateRangeSQL</returns>
        #region public string UpdateRangeSQL(DRAVIDEX.ashx.Model.ylsberwmseach model, string p_strWhere)
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.ylsberwmseach model, string p_strWhere)
        {
            string strSql = "";
            string strYlsberwmseach_Field = "";


            if (model.Changed("rid"))
            {
                strYlsberwmseach_Field += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("optdate"))
            {
                strYlsberwmseach_Field += ",optdate='" + model._optdate + "'";
            }
            if (model.Changed("sbrid"))
            {
                strYlsberwmseach_Field += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strYlsberwmseach_Field += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("ssdq"))
            {
                strYlsberwmseach_Field += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                strYlsberwmseach_Field += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }


            strSql = "";
            strSql += "update ylsberwmseach set ";
            strSql += strYlsberwmseach_Field.Substring(1);
            // Unlike the read and count methods, where is appended even for a blank condition, so
            // callers must supply a non-empty condition here.
            strSql += " where " + p_strWhere;
            return strSql;
        }
        #endregion

		/// <summary>
		/// update ylsberwmseach table
        /// </summary>
		/// <param name="model">Model</param>
		/// <param name="p_strWhere">Update condition</param>
        #region public bool UpdateRange(DRAVIDEX.ashx.Model.ylsberwmseach model, string p_strWhere)
        public bool UpdateRange(DRAVIDEX.ashx.Model.ylsberwmseach model, string p_strWhere)
        {
            // Runs the range update through DbHelper.ExecuteSql and passes its bool back.
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }
        #endregion

        /// <summary>
		/// update ylsberwmseach table
		/// </summary>
		/// <param name="model">Model</param>
		/// <returns>UpdateAllSQL</returns>
        #region public string UpdateAllSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
        {
            string strSql = "";
            string strYlsberwmseach_Field = "";


            if (model.Changed("rid"))
            {
                strYlsberwmseach_Field += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("optdate"))
            {
                strYlsberwmseach_Field += ",optdate='" + model._optdate + "'";
            }
            if (model.Changed("sbrid"))
            {
                strYlsberwmseach_Field += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strYlsberwmseach_Field += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("ssdq"))
            {
                strYlsberwmseach_Field += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
            }
            if (model.Changed("jgdm"))
            {
                strYlsberwmseach_Field += ",jgdm='" + model._jgdm.Replace("'", "''") + "'";
            }


            strSql = "";
            strSql += "update ylsberwmseach set ";
            // The statement has no where clause, so every row in the table receives the changed
            // columns.
            strSql += strYlsberwmseach_Field.Substring(1);
            return strSql;
        }
        #endregion

		/// <summary>
		/// update ylsberwmseach table
        /// </summary>
		/// <param name="model">Model</param>
        #region public bool UpdateAll(DRAVIDEX.ashx.Model.ylsberwmseach model)
        public bool UpdateAll(DRAVIDEX.ashx.Model.ylsberwmseach model)
        {
            // Applies the changed columns to all rows via DbHelper.ExecuteSql.
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }
        #endregion

        /// <summary>
		/// delete "ylsberwmseach" table base on indexfield
		/// </summary>
		/// <param name="strRid">id</param>
		/// <returns>DeleteSQL</returns>
        #region public string DeleteSQL(string strRid)
        public string DeleteSQL(string strRid)
        {
            string strSql = "";
            string strYlsberwmseach_Where = "";

            // Uses the same key quoting and null-to-empty rule as UpdateSQL, and Substring(5)
            // again drops the padding spaces.
            strYlsberwmseach_Where += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

            strYlsberwmseach_Where = strYlsberwmseach_Where.Substring(5);

            strSql += "delete from ylsberwmseach";
            strSql += " where ";
            strSql += strYlsberwmseach_Where;
            return strSql;
        }
        #endregion

        /// <summary>
        /// delete "ylsberwmseach" table base on indexfield
		/// </summary>
		/// <param name="strRid">id</param>
        #region public bool Delete(string strRid)
        public bool Delete(string strRid)
        {
            // Deletes the rows whose rid equals strRid and returns ExecuteSql's result.
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }
        #endregion

		/// <summary>
		/// Delete ylsberwmseach table
		/// </summary>
		/// <param name="p_strWhere">Delete condition</param>
		/// <returns>DeleteRangeSQL</returns>
        #region public string DeleteRangeSQL(string p_strWhere)
        public string DeleteRangeSQL(string p_strWhere)
        {
            string strSql = "";
            strSql += "delete from ylsberwmseach";
            // where is always appended, so a blank p_strWhere yields a statement ending in "where
            // ".
            strSql += " where " + p_strWhere;
            return strSql;
        }
        #endregion

		/// <summary>
        /// Delete "ylsberwmseach" table
		/// </summary>
		/// <param name="p_strWhere">Delete condition</param>
        #region public bool DeleteRange(string p_strWhere)
        public bool DeleteRange(string p_strWhere)
        {
            // Runs the range delete through DbHelper.ExecuteSql and returns its bool.
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }
        #endregion

		/// <summary>
		/// Delete ylsberwmseach table
		/// </summary>
		/// <returns>DeleteAllSQL</returns>
        #region public string DeleteAllSQL()
        public string DeleteAllSQL()
        {
            string strSql = "";
            // Without a condition, the statement removes every row of the table.
            strSql += "delete from ylsberwmseach";
            return strSql;
        }
        #endregion

        /// <summary>
        /// Delete "ylsberwmseach" table
		/// </summary>
        #region public bool DeleteAll()
        public bool DeleteAll()
        {
            // Empties the whole table through DbHelper.ExecuteSql.
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }
        #endregion

		/// <summary>
		/// Get Model from table ylsberwmseach
		/// </summary>
		/// <param name="strRid">id</param>
		/// <returns>Model</returns>
        #region public DRAVIDEX.ashx.Model.ylsberwmseach GetModel(string strRid)
        public DRAVIDEX.ashx.Model.ylsberwmseach GetModel(string strRid)
        {
            string strSql = "";
            string strYlsberwmseach_Where = "";

            strSql += "select * from ylsberwmseach";
            strSql += " where ";
            // Here the padding spaces are not cut off; they only add whitespace after where.
            strYlsberwmseach_Where += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";


            strSql += strYlsberwmseach_Where;

            System.Data.DataTable dtTemp = new System.Data.DataTable();
            DbHelper.GetTable(strSql, ref dtTemp);
            // When no row matches, this newly constructed model is returned with none of its
            // fields assigned.
            DRAVIDEX.ashx.Model.ylsberwmseach model = new DRAVIDEX.ashx.Model.ylsberwmseach();

            if (dtTemp.Rows.Count > 0)
            {
                model = new DRAVIDEX.ashx.Model.ylsberwmseach();


                // Only the first matching row is read. Database nulls become "" for the string
                // columns.
                model._rid = dtTemp.Rows[0]["rid"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["rid"].ToString();
                // A null optdate becomes 1900-01-01 rather than a nullable value.
                model._optdate = dtTemp.Rows[0]["optdate"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dtTemp.Rows[0]["optdate"]);
                model._sbrid = dtTemp.Rows[0]["sbrid"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["sbrid"].ToString();
                model._bz = dtTemp.Rows[0]["bz"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["bz"].ToString();
                model._ssdq = dtTemp.Rows[0]["ssdq"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["ssdq"].ToString();
                model._jgdm = dtTemp.Rows[0]["jgdm"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["jgdm"].ToString();
            }
            dtTemp.Dispose();

            return model;
        }
        #endregion

        /// <summary>
		/// Get Model from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Datatable</param>
		/// <param name="strRid">id</param>
        #region public void GetModel(ref System.Data.DataTable p_dtData, string strRid)
        public void GetModel(ref System.Data.DataTable p_dtData, string strRid)
        {
            // The caller's table must not be null. Its rows are cleared first, then refilled by
            // DbHelper with the row or rows for this rid, using the columns from select *.
            p_dtData.Clear();
            string strSql = "";
            string strYlsberwmseach_Where = "";

            strSql += "select * from ylsberwmseach";
            strSql += " where ";
            strYlsberwmseach_Where += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";


            strSql += strYlsberwmseach_Where;

            DbHelper.GetTable(strSql, ref p_dtData);
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
		/// </summary>
		/// <param name="p_strWhere">Query condition</param>
		/// <param name="p_strOrder">Sort expression</param>
		/// <param name="p_intPageNumber">Current page number</param>
		/// <param name="p_intPageSize">Every page's record</param>
		/// <returns>Model array</returns>
        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int intPageNumberTemp = p_intPageNumber;
            // The page count is computed before clamping. A page size of zero or less makes it 1.
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Zero and every negative number except -1 become page 1, and -1 selects the last
            // page. For example, with 25 rows at size 10, -1 becomes page 3.
            if ((intPageNumberTemp < 1 && intPageNumberTemp != -1) || intPageNumberTemp == 0)
            {
                intPageNumberTemp = 1;
            }
            if (intPageNumberTemp == -1)
            {
                intPageNumberTemp = intPageCount;
            }
            // Page numbers past the end are clamped to the last page; for example, page 7 of 3
            // reads page 3.
            if (intPageNumberTemp > intPageCount)
            {
                intPageNumberTemp = intPageCount;
            }
            string strSql = "";
            strSql += "select * from ylsberwmseach";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSql += " order by " + p_strOrder;
            }
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            // Only a positive page size pages the read, passing DbHelper a row offset of (page -
            // 1) * size and a row count of size. Page 3 at size 10 gives offset 20 and 10 rows.
            // Otherwise all matching rows are read and the page number has no effect.
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSql, ref dtTemp, (intPageNumberTemp - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql, ref dtTemp);
            }

            // The array is sized to the rows returned, so an empty result gives a zero-length
            // array rather than null.
            DRAVIDEX.ashx.Model.ylsberwmseach[] model = new DRAVIDEX.ashx.Model.ylsberwmseach[dtTemp.Rows.Count];

            for (int iRow = 0; iRow < dtTemp.Rows.Count; iRow++)
            {
                model[iRow] = new DRAVIDEX.ashx.Model.ylsberwmseach();


                // Each row maps the same way as in GetModel: null strings become "" and a null
                // optdate becomes 1900-01-01.
                model[iRow]._rid = dtTemp.Rows[iRow]["rid"] == System.DBNull.Value ? "" : dtTemp.Rows[iRow]["rid"].ToString();
                model[iRow]._optdate = dtTemp.Rows[iRow]["optdate"] == System.DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dtTemp.Rows[iRow]["optdate"]);
                model[iRow]._sbrid = dtTemp.Rows[iRow]["sbrid"] == System.DBNull.Value ? "" : dtTemp.Rows[iRow]["sbrid"].ToString();
                model[iRow]._bz = dtTemp.Rows[iRow]["bz"] == System.DBNull.Value ? "" : dtTemp.Rows[iRow]["bz"].ToString();
                model[iRow]._ssdq = dtTemp.Rows[iRow]["ssdq"] == System.DBNull.Value ? "" : dtTemp.Rows[iRow]["ssdq"].ToString();
                model[iRow]._jgdm = dtTemp.Rows[iRow]["jgdm"] == System.DBNull.Value ? "" : dtTemp.Rows[iRow]["jgdm"].ToString();
            }
            dtTemp.Dispose();

            return model;
        }
        #endregion

        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere)
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere)
        {
            // A page size of -1 turns paging off, so every row matching p_strWhere is returned
            // without ordering.
            return GetModelList(p_strWhere, "", -1, -1);
        }
        #endregion

        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder)
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }
        #endregion

        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(int p_intPageNumber, int p_intPageSize)
        /// <summary>
        /// No condition and no order; the page arguments follow the clamping rules above.
        /// </summary>
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }
        #endregion

        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        #endregion

        #region public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList()
        public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList()
        {
            // Reads every row of the table unpaged and unordered.
            return GetModelList("", "", -1, -1);
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Model array</param>
		/// <param name="p_strWhere">Query condition</param>
		/// <param name="p_strOrder">Sort expression</param>
		/// <param name="p_intPageNumber">Current page</param>
		/// <param name="p_intPageSize">Every page's record</param>
        #region public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // The caller's table is cleared first, then refilled with the same condition, order
            // and paging rules as the array overload, but without converting rows to models.
            p_dtData.Clear();
            int intPageNumberTemp = p_intPageNumber;
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            if ((intPageNumberTemp < 1 && intPageNumberTemp != -1) || intPageNumberTemp == 0)
            {
                intPageNumberTemp = 1;
            }
            if (intPageNumberTemp == -1)
            {
                intPageNumberTemp = intPageCount;
            }
            if (intPageNumberTemp > intPageCount)
            {
                intPageNumberTemp = intPageCount;
            }
            string strSql = "";
            strSql += "select * from ylsberwmseach";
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
                DbHelper.GetTable(strSql, ref p_dtData, (intPageNumberTemp - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql, ref p_dtData);
            }
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Model array</param>
		/// <param name="p_strWhere">Query condition</param>
        #region public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere)
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere)
        {
            // Unpaged, unordered fill for the given condition.
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Model array</param>
		/// <param name="p_strWhere">Query condition</param>
		/// <param name="p_strOrder">Sort expression</param>
        #region public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder)
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Model array</param>
		/// <param name="p_intPageNumber">Current page</param>
		/// <param name="p_intPageSize">Every page's record</param>
        #region public void GetModelList(ref System.Data.DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        public void GetModelList(ref System.Data.DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            // Paged fill over the whole table with no ordering.
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
        }
        #endregion

        /// <summary>
		/// Get Model array from table ylsberwmseach
        /// </summary>
		/// <param name="p_dtData">Model array</param>
		/// <param name="p_strWhere">Query condition</param>
		/// <param name="p_intPageNumber">Current page</param>
		/// <param name="p_intPageSize">Every page's record</param>
        #region public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        #endregion

        #region public void GetModelList(ref System.Data.DataTable p_dtData)
        public void GetModelList(ref System.Data.DataTable p_dtData)
        {
            // Fills the table with every row of ylsberwmseach.
            GetModelList(ref p_dtData, "", "", -1, -1);
        }

        #endregion
    }
}
