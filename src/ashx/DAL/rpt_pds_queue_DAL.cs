/*
 * Builds and runs SQL for the rpt_pds_queue table by concatenating text and handing it to
 * DbHelper, using GetTable to fill a DataTable for reads and ExecuteSql to run writes. Each write
 * is split into a method that only builds the statement and a same-named method that executes
 * exactly that text, so the two always agree. Insert and update statements include only the
 * columns the rpt_pds_queue model reports as changed. Reads map rows back into models with every
 * column as a string, and the list readers call GetPageCount first so the requested page can be
 * clamped into range before fetching.
 */
using System;
using System.Web;
using System.Data;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// 数据访问类:rpt_pds_queue
	/// </summary>
	public partial class rpt_pds_queue_DAL
	{
        #region 表基础方法（生成的基础方法）

        /// <summary>
        /// Holds no state, so every method builds its SQL from its arguments alone.
        /// </summary>
        public rpt_pds_queue_DAL()
		{}

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // Stays empty only if GetTable returns no rows at all; otherwise it is set below.
            string strId = "";
            string var_strSql = "select max(rid) as m from rpt_pds_queue";
            // p_strWhere must not be null because Trim is called on it; whitespace-only text
            // counts as no filter.
            if (p_strWhere.Trim().Length > 0)
            {
                // The filter is appended verbatim after where, so it must be valid SQL condition
                // text for this table.
                var_strSql += " where " + p_strWhere;
            }
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // max(rid) over an empty or filtered-out set is NULL, whose ToString is empty, so
                // the next id becomes "1"; otherwise the max is converted to int and incremented,
                // e.g. max 41 gives "42". A max that cannot convert to int makes Convert.ToInt32
                // throw.
                if (var_dt.Rows[0]["m"].ToString().Length > 0)
                    strId = (Convert.ToInt32(var_dt.Rows[0]["m"]) + 1).ToString();
                else
                    strId = "1";
            }
            // The table is local, so it is disposed once the value has been copied out.
            var_dt.Dispose();
            return strId;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMax_rid()
        {
            // An empty filter means the max is taken over the whole table.
            return GetMax_rid("");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{

            bool blnRet = false;
            string var_strSql = "";
            var_strSql += "select count(1) as c from rpt_pds_queue";
            var_strSql += " where ";
            // The key goes through DbHelper.SQLString before concatenation, unlike the where text
            // the range methods take.
            var_strSql += "     rid=" + DbHelper.SQLString( strRid ) + "";
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // Any count above zero counts as present, so duplicate rids still give true.
                blnRet = Convert.ToInt32(var_dt.Rows[0]["c"]) > 0;
            }
            var_dt.Dispose();
            return blnRet;

		}

        /// <summary>
        /// 得到记录数
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            int intRet = 0;
            string var_strSql = "";
            var_strSql += "select count(1) as c from rpt_pds_queue";
            // Same filter handling as GetMax_rid: null throws, blank means every row.
            if (p_strWhere.Trim().Length > 0)
            {
                var_strSql += " where " + p_strWhere;
            }
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // The single count row gives the total; if GetTable returns no rows the result
                // stays 0.
                intRet = Convert.ToInt32(var_dt.Rows[0]["c"]);
            }
            var_dt.Dispose();
            return intRet;
        }

        /// <summary>
        /// 得到记录数
        /// </summary>
        public int GetRecordCount()
        {
            return GetRecordCount("");
        }

        /// <summary>
        /// 取得总页数
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int intRet = 0;
            // A page size of 0 or less skips the count query entirely, and the result then falls
            // to the floor of 1 below.
            if (p_intPageSize > 0)
            {
                int intTemp = GetRecordCount(p_strWhere);
                // Ceiling division done in decimal: 25 records at size 10 gives Truncate(2.5) = 2,
                // and since 25 > 2 * 10 one more page is added, giving 3.
                intRet = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intTemp) / Convert.ToDecimal(p_intPageSize)));
                if (intTemp > intRet * p_intPageSize)
                {
                    intRet = intRet + 1;
                }
            }

            // Never returns 0: an empty result still counts as one page, so the clamping in
            // GetModelList always has page 1 to land on.
            if (intRet == 0)
            {
                intRet = intRet + 1;
            }

            return intRet;
        }

        /// <summary>
        /// 取得总页数
        /// </summary>
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        }

        /// <summary>
        /// 生成一条insert语句
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.rpt_pds_queue model)
        {
            // Each column is added only when the model has marked it changed, with a leading comma
            // that Substring(1) strips later; e.g. with only band_name set the result is "insert
            // into rpt_pds_queue(band_name) values(" plus the SQLString of the name plus ")".
            string strField = "";
            string strValue = "";
            if (model.Changed("rid"))
            {
                strField += ",rid";
                // rid is concatenated as raw text while every other column goes through
                // DbHelper.SQLString, so the rid string lands in the statement exactly as held.
                strValue += "," + model._rid;
            }
            if (model.Changed("rpt_pds_queue_uuid"))
            {
                strField += ",rpt_pds_queue_uuid";
                strValue += "," + DbHelper.SQLString(model._rpt_pds_queue_uuid);
            }
            if (model.Changed("band_name"))
            {
                strField += ",band_name";
                strValue += "," + DbHelper.SQLString(model._band_name);
            }
            if (model.Changed("band_type"))
            {
                strField += ",band_type";
                strValue += "," + DbHelper.SQLString(model._band_type);
            }
            if (model.Changed("data_source"))
            {
                strField += ",data_source";
                strValue += "," + DbHelper.SQLString(model._data_source);
            }
            if (model.Changed("band_parent_name"))
            {
                strField += ",band_parent_name";
                strValue += "," + DbHelper.SQLString(model._band_parent_name);
            }
            string strSql = "";
            strSql += "insert into rpt_pds_queue";
            strSql += "(";
            // If no column is marked changed, strField is empty and Substring(1) throws
            // ArgumentOutOfRangeException, so at least one property must have been set.
            strSql += strField.Substring(1);
            strSql += ")";
            strSql += " values";
            strSql += "(";
            strSql += strValue.Substring(1);
            strSql += ")";
            return strSql;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.rpt_pds_queue model)
		{
            // Runs the exact text InsertSQL returns; the bool is whatever DbHelper.ExecuteSql
            // reports.
            return DbHelper.ExecuteSql(InsertSQL(model));
		}

        /// <summary>
        /// 生成一条update语句
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.rpt_pds_queue model, string strRid)
        {
            string strSql1 = "";
            string strSql2 = "";
            if (model.Changed("rid"))
            {
                // The update can change rid itself; the new value is written raw here, while the
                // where clause below quotes the old key through SQLString.
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("rpt_pds_queue_uuid"))
            {
                strSql1 += ",rpt_pds_queue_uuid=" + DbHelper.SQLString(model._rpt_pds_queue_uuid);
            }
            if (model.Changed("band_name"))
            {
                strSql1 += ",band_name=" + DbHelper.SQLString(model._band_name);
            }
            if (model.Changed("band_type"))
            {
                strSql1 += ",band_type=" + DbHelper.SQLString(model._band_type);
            }
            if (model.Changed("data_source"))
            {
                strSql1 += ",data_source=" + DbHelper.SQLString(model._data_source);
            }
            if (model.Changed("band_parent_name"))
            {
                strSql1 += ",band_parent_name=" + DbHelper.SQLString(model._band_parent_name);
            }
            // The five leading spaces are removed by Substring(5) on the next line, leaving "rid="
            // plus the quoted key.
            strSql2 += "     rid=" + DbHelper.SQLString( strRid ) + "";
            strSql2 = strSql2.Substring(5);
            string strSql = "";
            strSql += "update rpt_pds_queue set ";
            // Same rule as InsertSQL: a model with no changed column leaves strSql1 empty and this
            // Substring(1) throws.
            strSql += strSql1.Substring(1);
            strSql += " where ";
            strSql += strSql2;
            return strSql;
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.rpt_pds_queue model, string strRid)
		{
            // Executes exactly the statement UpdateSQL builds for this model and key.
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
		}

        /// <summary>
        /// 生成一条update语句,更改一定范围内满足条件的记录
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.rpt_pds_queue model, string p_strWhere)
        {
            string strSql1 = "";
            if (model.Changed("rid"))
            {
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("rpt_pds_queue_uuid"))
            {
                strSql1 += ",rpt_pds_queue_uuid=" + DbHelper.SQLString(model._rpt_pds_queue_uuid);
            }
            if (model.Changed("band_name"))
            {
                strSql1 += ",band_name=" + DbHelper.SQLString(model._band_name);
            }
            if (model.Changed("band_type"))
            {
                strSql1 += ",band_type=" + DbHelper.SQLString(model._band_type);
            }
            if (model.Changed("data_source"))
            {
                strSql1 += ",data_source=" + DbHelper.SQLString(model._data_source);
            }
            if (model.Changed("band_parent_name"))
            {
                strSql1 += ",band_parent_name=" + DbHelper.SQLString(model._band_parent_name);
            }
            string strSql = "";
            strSql += "update rpt_pds_queue set ";
            strSql += strSql1.Substring(1);
            // p_strWhere is always placed after where with no blank check, so it must be non-empty
            // condition text; it alone decides which rows are updated.
            strSql += " where " + p_strWhere + "";
            return strSql;
        }

        /// <summary>
        /// 更新一定范围内满足条件的数据
        /// </summary>
        public bool UpdateRange(DRAVIDEX.ashx.Model.rpt_pds_queue model, string p_strWhere)
        {
            // Runs the text from UpdateRangeSQL unchanged.
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }

        /// <summary>
        /// 生成一条update语句,更改所有记录
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.rpt_pds_queue model)
        {
            string strSql1 = "";
            if (model.Changed("rid"))
            {
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("rpt_pds_queue_uuid"))
            {
                strSql1 += ",rpt_pds_queue_uuid=" + DbHelper.SQLString(model._rpt_pds_queue_uuid);
            }
            if (model.Changed("band_name"))
            {
                strSql1 += ",band_name=" + DbHelper.SQLString(model._band_name);
            }
            if (model.Changed("band_type"))
            {
                strSql1 += ",band_type=" + DbHelper.SQLString(model._band_type);
            }
            if (model.Changed("data_source"))
            {
                strSql1 += ",data_source=" + DbHelper.SQLString(model._data_source);
            }
            if (model.Changed("band_parent_name"))
            {
                strSql1 += ",band_parent_name=" + DbHelper.SQLString(model._band_parent_name);
            }
            string strSql = "";
            strSql += "update rpt_pds_queue set ";
            // No where clause is added, so the statement sets the changed columns on every row of
            // the table.
            strSql += strSql1.Substring(1);

            return strSql;
        }

        /// <summary>
        /// 更新所有记录
        /// </summary>
        public bool UpdateAll(DRAVIDEX.ashx.Model.rpt_pds_queue model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }

        /// <summary>
        /// 生成一条delete语句
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string strRet = "";
            string var_strSql2 = "";
            var_strSql2 += "     rid=" + DbHelper.SQLString( strRid ) + "";
            // Same five-space trim as in UpdateSQL, leaving "rid=" plus the quoted key.
            var_strSql2 = var_strSql2.Substring(5);
            strRet += "delete from rpt_pds_queue";
            strRet += " where ";
            strRet += var_strSql2;
            return strRet;
        }

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string strRid)
		{
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
		}

        /// <summary>
        /// 生成一条delete语句
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
            string strRet = "";
            strRet += "delete from rpt_pds_queue";
            // As with UpdateRangeSQL, the condition is required and appended verbatim.
            strRet += " where " + p_strWhere + "";
            return strRet;
        }

        /// <summary>
        /// 删除满足条件的数据
        /// </summary>
        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }

        /// <summary>
        /// 生成一条delete语句,删除所有记录
        /// </summary>
        public string DeleteAllSQL()
        {
            string strRet = "";
            // Deletes every row with no condition.
            strRet += "delete from rpt_pds_queue";
            return strRet;
        }

        /// <summary>
        /// 删除所有记录
        /// </summary>
        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue GetModel(string strRid)
        {

            string var_strSql = "";
            var_strSql += "select * from rpt_pds_queue";
            var_strSql += " where ";
            var_strSql += "     rid=" + DbHelper.SQLString( strRid ) + "";
            DataTable var_dt = new DataTable();
            // If no row matches, this fresh model is returned as is, with all fields empty strings
            // and every Changed flag false.
            DRAVIDEX.ashx.Model.rpt_pds_queue model = new DRAVIDEX.ashx.Model.rpt_pds_queue();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // Assigning through the setters marks all six Changed flags true, so passing this
                // model straight to UpdateSQL writes every column back; ToString turns a DBNull
                // column into an empty string.
                model = new DRAVIDEX.ashx.Model.rpt_pds_queue();
                model._rid = var_dt.Rows[0]["rid"].ToString();
                model._rpt_pds_queue_uuid = var_dt.Rows[0]["rpt_pds_queue_uuid"].ToString();
                model._band_name = var_dt.Rows[0]["band_name"].ToString();
                model._band_type = var_dt.Rows[0]["band_type"].ToString();
                model._data_source = var_dt.Rows[0]["data_source"].ToString();
                model._band_parent_name = var_dt.Rows[0]["band_parent_name"].ToString();
            }
            var_dt.Dispose();
            return model;
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            // Clear removes the rows already in the caller's table before the query refills it;
            // columns are left in place, and the table must not be null.
            p_dtData.Clear();
            string var_strSql = "";
            var_strSql += "select * from rpt_pds_queue";
            var_strSql += " where ";
            var_strSql += "     rid=" + DbHelper.SQLString( strRid ) + "";
            DbHelper.GetTable(var_strSql, ref p_dtData);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int intPageNumber = p_intPageNumber;
            // The page count is fetched first by its own count query, using the same filter and
            // page size.
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Normalises the page number: -1 means the last page, any other value below 1 becomes
            // 1, and anything past the last page is clamped to it; with 25 matching rows and size
            // 10 (3 pages), page 5 becomes 3, page -1 becomes 3 and page -4 becomes 1.
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
            {
                intPageNumber = 1;
            }
            if (intPageNumber == -1)
            {
                intPageNumber = intPageCount;
            }
            if (intPageNumber > intPageCount)
            {
                intPageNumber = intPageCount;
            }
            string strSql = "";
            strSql += "select * from rpt_pds_queue";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere ;
            }
            // Blank order text means no order by clause, so row order is left to the database.
            if (p_strOrder.Trim().Length > 0)
            {
                strSql = strSql + " order by " + p_strOrder ;
            }
            DataTable var_dt = new DataTable();
            // With a positive page size GetTable is given the start index (page - 1) * size and
            // the count size, e.g. page 3 of size 10 starts at 20; with size 0 or less all
            // matching rows are loaded and the page number has no effect.
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSql, ref var_dt, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql, ref var_dt);
            }

            // The array is sized from the rows actually returned, so an empty result gives an
            // empty array rather than null.
            DRAVIDEX.ashx.Model.rpt_pds_queue[] var_arrModelList = new DRAVIDEX.ashx.Model.rpt_pds_queue[var_dt.Rows.Count];
            for (int i = 0; i < var_dt.Rows.Count; i++)
            {
                var_arrModelList[i] = new DRAVIDEX.ashx.Model.rpt_pds_queue();
                var_arrModelList[i]._rid = var_dt.Rows[i]["rid"].ToString();
                var_arrModelList[i]._rpt_pds_queue_uuid = var_dt.Rows[i]["rpt_pds_queue_uuid"].ToString();
                var_arrModelList[i]._band_name = var_dt.Rows[i]["band_name"].ToString();
                var_arrModelList[i]._band_type = var_dt.Rows[i]["band_type"].ToString();
                var_arrModelList[i]._data_source = var_dt.Rows[i]["data_source"].ToString();
                var_arrModelList[i]._band_parent_name = var_dt.Rows[i]["band_parent_name"].ToString();
            }
            var_dt.Dispose();
            return var_arrModelList;
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList(string p_strWhere)
        {
            // Page and size of -1 mean all matching rows: size -1 skips paging, and page -1
            // resolves to the only page GetPageCount reports.
            return GetModelList(p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            // Empty filter and order mean the requested page is taken from the whole table in
            // database order.
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.rpt_pds_queue[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Same steps as the array version, but the rows stay in the caller's table, which is
            // cleared first.
            p_dtData.Clear();
            int intPageNumber = p_intPageNumber;
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
            {
                intPageNumber = 1;
            }
            if (intPageNumber == -1)
            {
                intPageNumber = intPageCount;
            }
            if (intPageNumber > intPageCount)
            {
                intPageNumber = intPageCount;
            }
            string strSql = "";
            strSql += "select * from rpt_pds_queue";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere ;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSql = strSql + " order by " + p_strOrder ;
            }
            if (p_intPageSize > 0)
            {
                // Same start-index and count arguments as in the array version.
                DbHelper.GetTable(strSql, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql, ref p_dtData);
            }
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere)
        {
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData)
        {
            // Loads every row of the table into the caller's table, unordered and unpaged.
            GetModelList(ref p_dtData, "", "", -1, -1);
        }

        #endregion
	}
}
