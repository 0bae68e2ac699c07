/*
 * Builds and runs SQL for the sysparams table, where rid and every other column are ints, by
 * concatenating text and passing it to DbHelper.GetTable for reads and DbHelper.ExecuteSql for
 * writes. Every write comes as a builder that returns the statement text and an executor that runs
 * exactly that text. Inserts and updates write only the columns the sysparams model reports as
 * changed, and the list readers call GetPageCount before fetching so the requested page can be
 * clamped into range. Integer values and keys are concatenated as numbers with no quoting.
 */
using System;
using System.Web;
using System.Data;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// 数据访问类:sysparams
	/// </summary>
	public class sysparams_DAL
	{

        #region 表基础方法（生成的基础方法）

        /// <summary>
        /// No state is kept; each method works only from its arguments.
        /// </summary>
        public sysparams_DAL()
		{}

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMax_rid(string p_strWhere)
        {
            // Starts at 0 so the caller gets 1 when the table has no rows or no max.
            int intId = 0;
            string var_strSql = "select max(rid) as m from sysparams";
            // p_strWhere must not be null since Trim is called on it; blank text means no filter.
            if (p_strWhere.Trim().Length > 0)
            {
                var_strSql += " where " + p_strWhere;
            }
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // A NULL max over an empty or filtered-out set has empty ToString and leaves intId
                // at 0; otherwise the max is converted, so a max of 7 ends as 8.
                if (var_dt.Rows[0]["m"].ToString().Length > 0)
                {
                    intId = (var_dt.Rows[0]["m"] == DBNull.Value) ? 0 : Convert.ToInt32(var_dt.Rows[0]["m"]);	//获得字段值
                }
                else
                {
                    intId = 0;
                }
            }
            var_dt.Dispose();
            // The +1 is applied here on every path, so the value returned is the next id, not the
            // current maximum.
            return intId + 1;
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMax_rid()
        {
            return GetMax_rid("");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int intRid)
		{

            bool blnRet = false;
            string var_strSql = "";
            var_strSql += "select count(1) as c from sysparams";
            var_strSql += " where ";
            // The int key is concatenated directly, which can only yield a numeric literal.
            var_strSql += "     rid=" + intRid;
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // Any positive count means present, so duplicate rids also give true.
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
            var_strSql += "select count(1) as c from sysparams";
            if (p_strWhere.Trim().Length > 0)
            {
                var_strSql += " where " + p_strWhere;
            }
            DataTable var_dt = new DataTable();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                // Holds the count from the single result row; with no rows returned the result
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
            // Page sizes of 0 or less skip the count query and fall through to the minimum of 1.
            if (p_intPageSize > 0)
            {
                int intTemp = GetRecordCount(p_strWhere);
                // Ceiling division: 20 records at size 10 gives Truncate(2) = 2, and 20 is not
                // greater than 20, so no extra page; 21 records gives 3.
                intRet = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intTemp) / Convert.ToDecimal(p_intPageSize)));
                if (intTemp > intRet * p_intPageSize)
                {
                    intRet = intRet + 1;
                }
            }

            // Never returns 0, so an empty table still has one page to clamp to.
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
        public string InsertSQL(DRAVIDEX.ashx.Model.sysparams model)
        {
            // Only changed columns are written, each prefixed by a comma that Substring(1) later
            // removes; all values are ints concatenated without quoting, e.g. only lqtx set to 5
            // gives "insert into sysparams(lqtx) values(5)".
            string strField = "";
            string strValue = "";
            if (model.Changed("rid"))
            {
                strField += ",rid";
                strValue += "," + model._rid;
            }
            if (model.Changed("lqtx"))
            {
                strField += ",lqtx";
                strValue += "," + model._lqtx;
            }
            if (model.Changed("gqtx"))
            {
                strField += ",gqtx";
                strValue += "," + model._gqtx;
            }
            if (model.Changed("sjxgtx"))
            {
                strField += ",sjxgtx";
                strValue += "," + model._sjxgtx;
            }
            if (model.Changed("sfyxsa"))
            {
                strField += ",sfyxsa";
                strValue += "," + model._sfyxsa;
            }
            string strSql = "";
            strSql += "insert into sysparams";
            strSql += "(";
            // With no column marked changed, strField is empty and Substring(1) throws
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
		public bool Insert(DRAVIDEX.ashx.Model.sysparams model)
		{
            // Executes the exact text InsertSQL builds and returns ExecuteSql's bool.
            return DbHelper.ExecuteSql(InsertSQL(model));
		}

        /// <summary>
        /// 生成一条update语句
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.sysparams model, int intRid)
        {
            string strSql1 = "";
            string strSql2 = "";
            if (model.Changed("rid"))
            {
                // rid may itself be updated; the new value comes from the model while the where
                // clause below uses intRid.
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("lqtx"))
            {
                strSql1 += ",lqtx=" + model._lqtx;
            }
            if (model.Changed("gqtx"))
            {
                strSql1 += ",gqtx=" + model._gqtx;
            }
            if (model.Changed("sjxgtx"))
            {
                strSql1 += ",sjxgtx=" + model._sjxgtx;
            }
            if (model.Changed("sfyxsa"))
            {
                strSql1 += ",sfyxsa=" + model._sfyxsa;
            }
            // The five leading spaces are dropped by Substring(5), leaving "rid=" followed by the
            // number.
            strSql2 += "     rid=" + intRid + "";
            strSql2 = strSql2.Substring(5);
            string strSql = "";
            strSql += "update sysparams set ";
            // An empty SET list, with nothing marked changed, makes this Substring(1) throw.
            strSql += strSql1.Substring(1);
            strSql += " where ";
            strSql += strSql2;
            return strSql;
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.sysparams model, int intRid)
		{
            return DbHelper.ExecuteSql(UpdateSQL(model, intRid));
		}

        /// <summary>
        /// 生成一条update语句,更改一定范围内满足条件的记录
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.sysparams model, string p_strWhere)
        {
            string strSql1 = "";
            if (model.Changed("rid"))
            {
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("lqtx"))
            {
                strSql1 += ",lqtx=" + model._lqtx;
            }
            if (model.Changed("gqtx"))
            {
                strSql1 += ",gqtx=" + model._gqtx;
            }
            if (model.Changed("sjxgtx"))
            {
                strSql1 += ",sjxgtx=" + model._sjxgtx;
            }
            if (model.Changed("sfyxsa"))
            {
                strSql1 += ",sfyxsa=" + model._sfyxsa;
            }
            string strSql = "";
            strSql += "update sysparams set ";
            strSql += strSql1.Substring(1);
            // The condition is always appended after where without a blank check, so it must be
            // non-empty condition text.
            strSql += " where " + p_strWhere + "";
            return strSql;
        }

        /// <summary>
        /// 更新一定范围内满足条件的数据
        /// </summary>
        public bool UpdateRange(DRAVIDEX.ashx.Model.sysparams model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }

        /// <summary>
        /// 生成一条update语句,更改所有记录
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.sysparams model)
        {
            string strSql1 = "";
            if (model.Changed("rid"))
            {
                strSql1 += ",rid=" + model._rid;
            }
            if (model.Changed("lqtx"))
            {
                strSql1 += ",lqtx=" + model._lqtx;
            }
            if (model.Changed("gqtx"))
            {
                strSql1 += ",gqtx=" + model._gqtx;
            }
            if (model.Changed("sjxgtx"))
            {
                strSql1 += ",sjxgtx=" + model._sjxgtx;
            }
            if (model.Changed("sfyxsa"))
            {
                strSql1 += ",sfyxsa=" + model._sfyxsa;
            }
            string strSql = "";
            strSql += "update sysparams set ";
            // No where clause, so every row gets the changed values.
            strSql += strSql1.Substring(1);

            return strSql;
        }

        /// <summary>
        /// 更新所有记录
        /// </summary>
        public bool UpdateAll(DRAVIDEX.ashx.Model.sysparams model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }

        /// <summary>
        /// 生成一条delete语句
        /// </summary>
        public string DeleteSQL(int intRid)
        {
            string strRet = "";
            string var_strSql2 = "";
            var_strSql2 += "     rid=" + intRid + "";
            // Same five-space trim as in UpdateSQL.
            var_strSql2 = var_strSql2.Substring(5);
            strRet += "delete from sysparams";
            strRet += " where ";
            strRet += var_strSql2;
            return strRet;
        }

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int intRid)
		{
            return DbHelper.ExecuteSql(DeleteSQL(intRid));
		}

        /// <summary>
        /// 生成一条delete语句
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
            string strRet = "";
            strRet += "delete from sysparams";
            // The condition is required and inserted verbatim, as in UpdateRangeSQL.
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
            // Deletes every row unconditionally.
            strRet += "delete from sysparams";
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
        public DRAVIDEX.ashx.Model.sysparams GetModel(int intRid)
        {

            string var_strSql = "";
            var_strSql += "select * from sysparams";
            var_strSql += " where ";
            var_strSql += "     rid=" + intRid + "";
            DataTable var_dt = new DataTable();
            // When no row matches, this instance from the parameterless constructor is returned
            // unchanged.
            DRAVIDEX.ashx.Model.sysparams model = new DRAVIDEX.ashx.Model.sysparams();
            DbHelper.GetTable(var_strSql, ref var_dt);
            if (var_dt.Rows.Count > 0)
            {
                model = new DRAVIDEX.ashx.Model.sysparams();
                // DBNull is turned into 0 before conversion, so a NULL column reads back the same
                // as a stored 0.
                model._rid = var_dt.Rows[0]["rid"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[0]["rid"]);    //获得字段值
                model._lqtx = var_dt.Rows[0]["lqtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[0]["lqtx"]);    //获得字段值
                model._gqtx = var_dt.Rows[0]["gqtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[0]["gqtx"]);    //获得字段值
                model._sjxgtx = var_dt.Rows[0]["sjxgtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[0]["sjxgtx"]);    //获得字段值
                model._sfyxsa = var_dt.Rows[0]["sfyxsa"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[0]["sfyxsa"]);    //获得字段值
            }
            var_dt.Dispose();
            return model;
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModel(ref DataTable p_dtData, int intRid)
        {
            // The caller's table must not be null; its rows are cleared before the query refills
            // it.
            p_dtData.Clear();
            string var_strSql = "";
            var_strSql += "select * from sysparams";
            var_strSql += " where ";
            var_strSql += "     rid=" + intRid + "";
            DbHelper.GetTable(var_strSql, ref p_dtData);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int intPageNumber = p_intPageNumber;
            // Counts pages with the same filter and size before the page number is adjusted.
            int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
            // Page normalisation: -1 means the last page, other values below 1 become 1, and
            // values beyond the last page are clamped; with 5 rows at size 2 (3 pages), page 0
            // becomes 1, page -1 becomes 3 and page 9 becomes 3.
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
            strSql += "select * from sysparams";
            if (p_strWhere.Trim().Length > 0)
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            DataTable var_dt = new DataTable();
            // A positive size passes start index (page - 1) * size and count size to GetTable, so
            // page 2 of size 2 starts at 2; size 0 or less loads all matching rows.
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSql, ref var_dt, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSql, ref var_dt);
            }

            // Sized from the returned rows, so no matches yields an empty array, not null.
            DRAVIDEX.ashx.Model.sysparams[] var_arrModelList = new DRAVIDEX.ashx.Model.sysparams[var_dt.Rows.Count];
            for (int i = 0; i < var_dt.Rows.Count; i++)
            {
                var_arrModelList[i] = new DRAVIDEX.ashx.Model.sysparams();
                // Each column reads DBNull as 0, the same mapping GetModel uses.
                var_arrModelList[i]._rid = var_dt.Rows[i]["rid"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[i]["rid"]);    //获得字段值
                var_arrModelList[i]._lqtx = var_dt.Rows[i]["lqtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[i]["lqtx"]);    //获得字段值
                var_arrModelList[i]._gqtx = var_dt.Rows[i]["gqtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[i]["gqtx"]);    //获得字段值
                var_arrModelList[i]._sjxgtx = var_dt.Rows[i]["sjxgtx"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[i]["sjxgtx"]);    //获得字段值
                var_arrModelList[i]._sfyxsa = var_dt.Rows[i]["sfyxsa"] is System.DBNull ? 0 : Convert.ToInt32(var_dt.Rows[i]["sfyxsa"]);    //获得字段值
            }
            var_dt.Dispose();
            return var_arrModelList;
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList(string p_strWhere)
        {
            // -1 for page and size means every matching row: size -1 disables paging and page -1
            // resolves to the single page.
            return GetModelList(p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sysparams[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Same normalisation and query as the array version, but the rows are left in the
            // caller's cleared table.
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
            strSql += "select * from sysparams";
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
            // Loads every row of sysparams into the caller's table, unordered and unpaged.
            GetModelList(ref p_dtData, "", "", -1, -1);
        }

        #endregion

	}
}
