/*
 * Builds SQL text for the zd_zlxmer table and runs it through DbHelper: key generation, existence
 * and row counts, page counts, inserts, updates, deletes, and reads into models or into a caller's
 * DataTable. Each write pairs a *SQL method with a second method. The *SQL method only assembles
 * the statement, and the second passes that string to DbHelper.ExecuteSql and returns its bool.
 * Inserts and updates include only the columns the model reports through Changed, so callers set
 * the wanted properties first. String values have single quotes doubled, while condition and order
 * strings are appended as given. Paged reads call GetPageCount, which calls GetRecordCount, to
 * clamp the page before fetching.
 */
using System;
using System.Data;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	/// zd_zlxmer 数据访问实现类
	/// </summary>
	public class zd_zlxmer_DAL
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public zd_zlxmer_DAL()
		{
		}

		#region -- 公共方法

        /// <summary>
        /// 获得最大编号
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>最大编号</returns>
        public string GetMax_rid(string p_strWhere)
        {
            // Starts at "0" so that an empty table, or a maximum that comes back empty, yields the
            // key 1.
            string strReturn = "0";
            string strSQL = "select max(rid) as m from zd_zlxmer";
            // p_strWhere must not be null, because Trim is called on it. An empty or blank string
            // means no condition, and any other text is used verbatim as SQL.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }

            DataTable dtData = new DataTable();
            // DbHelper.GetTable runs the query and loads its result into dtData, which is then
            // read as a single-row result.
            DbHelper.GetTable(strSQL, ref dtData);
            if (dtData.Rows.Count > 0)
            {
                // When no rows match, max returns DBNull, which prints as an empty string here, so
                // strReturn keeps "0".
                if (dtData.Rows[0]["m"].ToString().Length > 0)
                {
                    strReturn = dtData.Rows[0]["m"] == DBNull.Value ? "" : dtData.Rows[0]["m"].ToString();
                }
            }
            dtData.Dispose();
            // Adds one to the current maximum and left-pads with zeros to 50 digits. For example,
            // a stored maximum of "000…041" parses as 41 and returns 42 padded to 50 characters.
            // Convert.ToInt32 accepts the leading zeros but throws if the maximum is not a whole
            // number within Int32 range. Because every key has the same width, comparing keys as
            // strings gives the same order as comparing their numbers.
            return string.Format("{0:D50}", (Convert.ToInt32(strReturn) + 1));
        }

        /// <summary>
        /// 获得最大编号
        /// </summary>
        /// <returns>最大编号</returns>
        public string GetMax_rid()
        {
            // An empty condition takes the maximum over the whole table.
            return GetMax_rid("");
        }

        /// <summary>
        /// 记录是否已经存在
        /// </summary>
        /// <param name="strRid">编号</param>
        /// <returns>true已存在,false不存在</returns>
        public bool Exists(string strRid)
        {
            bool bReturn = false;
            // Null or empty keys count as absent, and the database is not queried at all.
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }
            string strSQL = "";
            strSQL += "select count(1) as c from zd_zlxmer";
            strSQL += " where ";
            // Single quotes in the key are doubled so the value stays inside the SQL string
            // literal.
            strSQL += "     rid='" + strRid.Replace("'", "''") + "'";
            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            if (dtData.Rows.Count > 0)
            {
                // An aggregate count without grouping returns one row, and any count above zero
                // means the key exists.
                bReturn = Convert.ToInt32(dtData.Rows[0]["c"]) > 0;
            }
            dtData.Dispose();
            return bReturn;
        }

        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(string p_strWhere)
        {
            int intReturn = 0;
            string strSQL = "";
            strSQL += "select count(1) as c from zd_zlxmer";
            // Same blank-means-no-condition rule as GetMax_rid, and the same requirement that
            // p_strWhere is not null.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }

            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            if (dtData.Rows.Count > 0)
            {
                intReturn = Convert.ToInt32(dtData.Rows[0]["c"]);
            }
            dtData.Dispose();
            return intReturn;
        }

        /// <summary>
        /// 记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetRecordCount()
        {
            return GetRecordCount("");
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_intPageSize">每页数量</param>
        /// <returns>页数</returns>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int intReturn = 0;
            // A page size of zero or less skips the count query entirely and falls through to a
            // result of one page.
            if (p_intPageSize > 0)
            {
                int intTemp = GetRecordCount(p_strWhere);
                // Divides and truncates, then rounds up when rows remain. With 25 rows and size
                // 10, 2.5 truncates to 2, and since 25 > 20 the result becomes 3. With 20 rows the
                // result stays exactly 2.
                intReturn = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intTemp) / Convert.ToDecimal(p_intPageSize)));
                if (intTemp > intReturn * p_intPageSize)
                {
                    intReturn++;
                }
            }
            // Zero rows still report one page, so the result is at least 1 and the page clamping
            // in GetModelList never lands on page 0.
            if (intReturn == 0)
            {
                intReturn++;
            }
            return intReturn;
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <param name="p_intPageSize">每页数量</param>
        /// <returns>页数</returns>
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        }

		#endregion

		#region -- 增删改查方法

        /// <summary>
        /// 产生增加SQL语句
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>增加SQL语句</returns>
        public string InsertSQL(DRAVIDEX.ashx.Model.zd_zlxmer model)
        {
            // strField and strValue collect comma-prefixed column names and values in the same
            // order, so each column lines up with its value.
            string strField = "";
            string strValue = "";
            // Only columns flagged by Changed are written. Unflagged columns are left out of the
            // statement and are left to the database.
            if (model.Changed("rid"))
            {
                strField += ",rid";
                // A null string in a flagged text property throws at Replace, so every changed
                // text field must hold a non-null value.
                strValue += ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strField += ",zdbh";
                strValue += ",'" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strField += ",zdmc";
                strValue += ",'" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strField += ",sjbh";
                strValue += ",'" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strField += ",bz";
                strValue += ",'" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strField += ",px";
                // px is written without quotes, as a number.
                strValue += "," + model._px;
            }

            string strReturn = "";
            strReturn += "insert into zd_zlxmer";
            strReturn += "(";
            // Substring(1) drops the leading comma. If no column is flagged, both strings are
            // empty and Substring throws ArgumentOutOfRangeException.
            strReturn += strField.Substring(1);
            strReturn += ")";
            strReturn += " values";
            strReturn += "(";
            strReturn += strValue.Substring(1);
            strReturn += ")";
            return strReturn;
        }

        /// <summary>
        /// 数据实体添加操作
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>成功状态true，失败状态false</returns>
        public bool Insert(DRAVIDEX.ashx.Model.zd_zlxmer model)
        {
            // Returns whatever DbHelper.ExecuteSql reports for the generated statement.
            return DbHelper.ExecuteSql(InsertSQL(model));
        }

        /// <summary>
        /// 产生更新SQL语句
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="strRid">原编号</param>
        /// <returns>更新SQL语句</returns>
        public string UpdateSQL(DRAVIDEX.ashx.Model.zd_zlxmer model, string strRid)
        {
            string strField = "";
            string strValue = "";
            if (model.Changed("rid"))
            {
                // Changing rid is allowed here. The new value goes into SET, while the WHERE
                // clause below still matches the old key strRid.
                strField += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strField += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strField += ",px=" + model._px;
            }
            // A null strRid becomes an empty key, which matches only rows whose rid is an empty
            // string.
            strValue += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            // Substring(5) strips the five padding spaces added above, leaving for example
            // rid='00…042'.
            strValue = strValue.Substring(5);

            string strReturn = "";
            strReturn += "update zd_zlxmer set ";
            // As in InsertSQL, at least one changed column is needed or Substring(1) throws.
            strReturn += strField.Substring(1);
            strReturn += " where ";
            strReturn += strValue;
            return strReturn;
        }

        /// <summary>
        /// 数据实体更新操作
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="strRid">原编号</param>
        /// <returns>执行成功状态true，失败状态false</returns>
        public bool Update(DRAVIDEX.ashx.Model.zd_zlxmer model, string strRid)
        {
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
        }

        /// <summary>
        /// 产生批量更新SQL语句
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>批量更新SQL语句</returns>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_zlxmer model, string p_strWhere)
        {
            string strField = "";
            if (model.Changed("rid"))
            {
                strField += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strField += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strField += ",px=" + model._px;
            }

            string strReturn = "";
            strReturn += "update zd_zlxmer set ";
            strReturn += strField.Substring(1);
            // p_strWhere is appended after WHERE without the blank check the read methods use, so
            // it must be a complete condition.
            strReturn += " where " + p_strWhere;
            return strReturn;
        }

        /// <summary>
        /// 数据实体批量更新操作
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>执行成功状态true，失败状态false</returns>
        public bool UpdateRange(DRAVIDEX.ashx.Model.zd_zlxmer model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }

        /// <summary>
        /// 产生全部更新SQL语句
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>批量更新SQL语句</returns>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_zlxmer model)
        {
            string strField = "";
            if (model.Changed("rid"))
            {
                strField += ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("bz"))
            {
                strField += ",bz='" + model._bz.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strField += ",px=" + model._px;
            }

            string strReturn = "";
            strReturn += "update zd_zlxmer set ";
            // There is no WHERE clause, so the statement sets the changed columns on every row of
            // the table.
            strReturn += strField.Substring(1);
            return strReturn;
        }

        /// <summary>
        /// 数据实体全部更新操作
        /// </summary>
        /// <param name="model">数据实体</param>
        /// <returns>执行成功状态true，失败状态false</returns>
        public bool UpdateAll(DRAVIDEX.ashx.Model.zd_zlxmer model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }

        /// <summary>
        /// 产生删除SQL语句
        /// </summary>
        /// <param name="strRid">编号</param>
        /// <returns>删除SQL语句</returns>
        public string DeleteSQL(string strRid)
        {
            string strSQL = "";
            string strValue = "";
            // Uses the same padding-and-strip step as UpdateSQL, producing rid='key', with a null
            // key treated as empty.
            strValue += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            strValue = strValue.Substring(5);

            strSQL += "delete from zd_zlxmer";
            strSQL += " where ";
            strSQL += strValue;
            return strSQL;
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="strRid">编号</param>
        /// <returns>成功状态true，失败状态false</returns>
        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }

        /// <summary>
        /// 产生批量删除SQL语句
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>删除SQL语句</returns>
        public string DeleteRangeSQL(string p_strWhere)
        {
            string strSQL = "";
            strSQL += "delete from zd_zlxmer";
            // The condition is required here, since it goes straight after WHERE with no blank
            // check.
            strSQL += " where " + p_strWhere;
            return strSQL;
        }

        /// <summary>
        /// 批量删除操作
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>成功状态true，失败状态false</returns>
        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }

        /// <summary>
        /// 产生全部删除SQL语句
        /// </summary>
        /// <returns>删除SQL语句</returns>
        public string DeleteAllSQL()
        {
            string strSQL = "";
            strSQL += "delete from zd_zlxmer";
            // There is no condition, so the statement removes every row of zd_zlxmer.
            return strSQL;
        }

        /// <summary>
        /// 全部删除操作
        /// </summary>
        /// <returns>成功状态true，失败状态false</returns>
        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }

        /// <summary>
        /// 获取数据实体
        /// </summary>
        /// <param name="strRid">编号</param>
        /// <returns>数据实体</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer GetModel(string strRid)
        {
            string strSQL = "";
            strSQL += "select * from zd_zlxmer";
            strSQL += " where ";
            strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DataTable dtData = new DataTable();
            DbHelper.GetTable(strSQL, ref dtData);
            // The model is created before the lookup, so an unmatched key returns a model with no
            // fields assigned rather than null.
            DRAVIDEX.ashx.Model.zd_zlxmer model = new DRAVIDEX.ashx.Model.zd_zlxmer();
            if (dtData.Rows.Count > 0)
            {
                model = new DRAVIDEX.ashx.Model.zd_zlxmer();
                // DBNull columns map to "" for text and to 0 for px, so no DBNull reaches the
                // model.
                model._rid = dtData.Rows[0]["rid"] == DBNull.Value ? "" : dtData.Rows[0]["rid"].ToString();
                model._zdbh = dtData.Rows[0]["zdbh"] == DBNull.Value ? "" : dtData.Rows[0]["zdbh"].ToString();
                model._zdmc = dtData.Rows[0]["zdmc"] == DBNull.Value ? "" : dtData.Rows[0]["zdmc"].ToString();
                model._sjbh = dtData.Rows[0]["sjbh"] == DBNull.Value ? "" : dtData.Rows[0]["sjbh"].ToString();
                model._bz = dtData.Rows[0]["bz"] == DBNull.Value ? "" : dtData.Rows[0]["bz"].ToString();
                model._px = dtData.Rows[0]["px"] == DBNull.Value ? 0 : Convert.ToInt32(dtData.Rows[0]["px"]);
            }
            dtData.Dispose();
            return model;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="strRid">编号</param>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            // Clear removes any rows the caller's table already holds, but keeps its columns,
            // before the query result is loaded into it.
            p_dtData.Clear();
            string strSQL = "";
            strSQL += "select * from zd_zlxmer";
            strSQL += " where ";
            strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            DbHelper.GetTable(strSQL, ref p_dtData);
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_strOrder">排序串</param>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int intPageNumber = p_intPageNumber;
            // Computed before clamping so that -1 and too-large page numbers can be mapped to the
            // last page. This runs its own count query with the same condition.
            int intPageNumberMax = GetPageCount(p_strWhere, p_intPageSize);
            // Any page below 1 other than -1 becomes 1, and -1 then means the last page. Anything
            // past the last page is pulled back to it. For example, 25 rows at size 10 give 3
            // pages, so page -1 or page 7 both become 3.
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
            {
                intPageNumber = 1;
            }
            if (intPageNumber == -1)
            {
                intPageNumber = intPageNumberMax;
            }
            if (intPageNumber > intPageNumberMax)
            {
                intPageNumber = intPageNumberMax;
            }

            string strSQL = "";
            strSQL += "select * from zd_zlxmer";
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSQL += " order by " + p_strOrder;
            }

            DataTable dtData = new DataTable();
            // The row offset is (page-1)*size: page 3 at size 10 starts at row 20 and asks for 10
            // rows, returning the final 5 when 25 rows exist. Without a positive size, every
            // matching row is loaded and the page number has no effect.
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSQL, ref dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSQL, ref dtData);
            }
            // The array is sized to the loaded rows, so an empty result gives a zero-length array,
            // not null.
            DRAVIDEX.ashx.Model.zd_zlxmer[] modelList = new DRAVIDEX.ashx.Model.zd_zlxmer[dtData.Rows.Count];
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                modelList[i] = new DRAVIDEX.ashx.Model.zd_zlxmer();
                modelList[i]._rid = dtData.Rows[i]["rid"] == DBNull.Value ? "" : dtData.Rows[i]["rid"].ToString();
                modelList[i]._zdbh = dtData.Rows[i]["zdbh"] == DBNull.Value ? "" : dtData.Rows[i]["zdbh"].ToString();
                modelList[i]._zdmc = dtData.Rows[i]["zdmc"] == DBNull.Value ? "" : dtData.Rows[i]["zdmc"].ToString();
                modelList[i]._sjbh = dtData.Rows[i]["sjbh"] == DBNull.Value ? "" : dtData.Rows[i]["sjbh"].ToString();
                modelList[i]._bz = dtData.Rows[i]["bz"] == DBNull.Value ? "" : dtData.Rows[i]["bz"].ToString();
                modelList[i]._px = dtData.Rows[i]["px"] == DBNull.Value ? 0 : Convert.ToInt32(dtData.Rows[i]["px"]);
            }
            dtData.Dispose();
            return modelList;
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList(string p_strWhere)
        {
            // Passing -1, -1 loads every matching row without paging.
            return GetModelList(p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_strOrder">排序串</param>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取数据实体集合
        /// </summary>
        /// <returns>集合</returns>
        public DRAVIDEX.ashx.Model.zd_zlxmer[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_strOrder">排序串</param>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Follows the same paging rules as the array overload, but the rows stay in the
            // caller's DataTable, which is emptied first.
            p_dtData.Clear();
            int intPageNumber = p_intPageNumber;
            int intPageNumberMax = GetPageCount(p_strWhere, p_intPageSize);
            if ((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
            {
                intPageNumber = 1;
            }
            if (intPageNumber == -1)
            {
                intPageNumber = intPageNumberMax;
            }
            if (intPageNumber > intPageNumberMax)
            {
                intPageNumber = intPageNumberMax;
            }

            string strSQL = "";
            strSQL += "select * from zd_zlxmer";
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSQL += " order by " + p_strOrder;
            }
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(strSQL, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSQL, ref p_dtData);
            }
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="p_strWhere">条件串</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere)
        {
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_strOrder">排序串</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        /// <param name="p_strWhere">条件串</param>
        /// <param name="p_intPageNumber">取第几页数据,1…n,当为-1后取最末页</param>
        /// <param name="p_intPageSize">每页取几条数据,-1取所有数据</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="p_dtData">存储数据的表</param>
        public void GetModelList(ref DataTable p_dtData)
        {
            GetModelList(ref p_dtData, "", "", -1, -1);
        }

		#endregion
	}
}
