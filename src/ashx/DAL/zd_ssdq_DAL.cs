/*
 * Builds and runs T-SQL text for the zd_ssdq table, covering key lookups, counts, page counts,
 * inserts, updates and deletes. Statements are assembled by string concatenation: key values pass
 * through Quote or an inline Replace that doubles single quotes, while p_strWhere and p_strOrder
 * arguments are inserted as given. Insert, update and delete each come as a pair: a ...SQL method
 * that only returns the statement text, and a wrapper that hands that text to DbHelper.ExecuteSql.
 * Insert and update statements include only the model fields whose Changed flag is set.
 * GetModelList first calls GetPageCount, which calls GetRecordCount, to clamp the requested page
 * before fetching rows through DbHelper.GetTable.
 */
using System;
using System.Data;

namespace DRAVIDEX.ashx.DAL
{
    /// <summary>
    /// YLSBXJ公司zd_ssdq表数据访问类
    /// </summary>
    public class zd_ssdq_DAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public zd_ssdq_DAL()
        {
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Quote(string value)
        {
            // Null becomes an empty string and every single quote is doubled, so the result can
            // sit between the quotes of a T-SQL string literal; for example a'b becomes a''b.
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 记录检索函数

        /// <summary>
        /// 获取下一个记录ID值(左侧补零)
        /// </summary> 
        public string GetMax_rid(string p_strWhere)
        {
            // Stays "0" when the query returns no row or a NULL maximum, as on an empty table, so
            // the first ID produced is 1.
            string tmpMaxRid = "0";
            string strSQL = "select max(rid) as m from zd_ssdq";
            // p_strWhere must not be null because Trim is called on it; an empty or blank
            // condition takes the maximum over the whole table.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL = strSQL + " where " + p_strWhere;
            }
            DataTable tmpTab = new DataTable();
            DbHelper.GetTable(strSQL, ref tmpTab);
            if (tmpTab.Rows.Count > 0)
            {
                // DBNull.Value.ToString() is an empty string, so a NULL maximum fails this length
                // test and tmpMaxRid keeps "0".
                if (tmpTab.Rows[0]["m"].ToString().Length > 0)
                {
                    tmpMaxRid = (tmpTab.Rows[0]["m"] == DBNull.Value) ? "" : tmpTab.Rows[0]["m"].ToString();
                }
            }
            tmpTab.Dispose();
            // Convert.ToInt32 throws FormatException if the stored maximum is not a plain integer,
            // and OverflowException beyond Int32 range. D50 pads the incremented number to 50
            // digits with leading zeros: a maximum of 41 yields 48 zeros followed by 42.
            return string.Format("{0:D50}", Convert.ToInt32(tmpMaxRid) + 1);
        }

        ///获取下一个记录ID值(左侧补零);

        public string GetMax_rid()
        {
            // The empty condition is treated by the overload as no WHERE clause.
            return GetMax_rid("");
        }



        /// <summary>
        /// 查询记录是否已经存在(根据主键)
        /// </summary>
        public bool Exists(string strRid)
        {
            bool result = false;
            // Null and empty keys return false without querying the database.
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }
            string strSQL = "";
            strSQL = strSQL + "select count(1) as c from zd_ssdq";
            strSQL = strSQL + " where ";
            strSQL = strSQL + "     rid='" + Quote(strRid) + "'";
            DataTable tmpTab = new DataTable();
            DbHelper.GetTable(strSQL, ref tmpTab);
            if (tmpTab.Rows.Count > 0)
            {
                // The single row holds how many rows carry this rid; any positive count means the
                // key exists.
                result = Convert.ToInt32(tmpTab.Rows[0]["c"]) > 0;
            }
            tmpTab.Dispose();
            return result;
        }

        /// <summary>
        /// 获取满足条件的记录数
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            int result = 0;
            string strSQL = "";
            strSQL = strSQL + "select count(1) as c from zd_ssdq";
            // As in GetMax_rid, a null p_strWhere throws on Trim, while a blank one counts every
            // row.
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL = strSQL + " where " + p_strWhere;
            }
            DataTable tmpTab = new DataTable();
            DbHelper.GetTable(strSQL, ref tmpTab);
            if (tmpTab.Rows.Count > 0)
            {
                result = Convert.ToInt32(tmpTab.Rows[0]["c"]);
            }
            tmpTab.Dispose();
            return result;
        }

        ///获取满足条件的记录数;

        public int GetRecordCount()
        {
            return GetRecordCount("");
        }



        /// <summary>
        /// 获取记录数据页的数量
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int result = 0;
            // A page size of zero or less skips the count query and falls through to the minimum
            // below.
            if (p_intPageSize > 0)
            {
                int intRecordCount = this.GetRecordCount(p_strWhere);
                // Integer ceiling division: the decimal quotient is truncated, then one page is
                // added when records remain. For 25 records and a page size of 10, 2.5 truncates
                // to 2, and 25 > 20 raises it to 3; for 20 records the result stays 2.
                result = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
                if (intRecordCount > result * p_intPageSize)
                {
                    result = result + 1;
                }
            }
            // 0 records or a non-positive page size arrive here as 0 and become 1; GetModelList
            // depends on this to keep page numbers positive.
            if (result == 0)	//至少有1页
            {
                result = result + 1;
            }
            return result;
        }

        /// <summary>
        /// 获取记录数据页的数量
        /// </summary>
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        }
        #endregion

        #region 新增/修改/删除函数		

        /// <summary>
        /// 返回新增数据行的T-SQL语句(模型方式)
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.zd_ssdq model)
        {
            string strFields = "";
            string strValues = "";

            // Each changed field adds a leading comma to both lists, which Substring(1) strips
            // below. At least one field must be flagged as changed, otherwise Substring(1) on an
            // empty string throws ArgumentOutOfRangeException.
            if (model.Changed("rid"))
            {
                strFields = strFields + ",rid";
                strValues = strValues + ",'" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strFields = strFields + ",zdbh";
                strValues = strValues + ",'" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strFields = strFields + ",zdmc";
                strValues = strValues + ",'" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strFields = strFields + ",sjbh";
                strValues = strValues + ",'" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                // px is written without quotes as a numeric literal, unlike the string columns.
                strFields = strFields + ",px";
                strValues = strValues + "," + model._px;
            }
            // With only zdbh set to A1 and px set to 3, the result is insert into zd_ssdq(zdbh,px)
            // values('A1',3).
            string result = "";
            result = result + "insert into zd_ssdq";
            result = result + "(";
            result = result + strFields.Substring(1);
            result = result + ")";
            result = result + " values";
            result = result + "(";
            result = result + strValues.Substring(1);
            result = result + ")";
            return result;
        }

        /// <summary>
        /// 新增数据行(模型方式)
        /// </summary>
        public bool Insert(DRAVIDEX.ashx.Model.zd_ssdq model)
        {
            // Returns whatever DbHelper.ExecuteSql reports for the generated statement.
            return DbHelper.ExecuteSql(this.InsertSQL(model));
        }

        /// <summary>
        /// 返回修改数据行的T-SQL语句(主键，模型方式)
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.zd_ssdq model, string strRid)
        {
            string strFields = "";
            string strWhere = "";

            // rid can be in the SET list too, so a changed _rid rewrites the row's key while
            // strRid still selects the row by its current key.
            if (model.Changed("rid"))
            {
                strFields = strFields + ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strFields = strFields + ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strFields = strFields + ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strFields = strFields + ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strFields = strFields + ",px=" + model._px;
            }
            // The condition is built behind five spaces that Substring(5) then removes, leaving
            // for example rid='12'.
            strWhere = strWhere + "     rid='" + Quote(strRid) + "'";
            strWhere = strWhere.Substring(5);
            string result = "";
            result = result + "update zd_ssdq set ";
            result = result + strFields.Substring(1);
            result = result + " where ";
            result = result + strWhere;
            return result;
        }

        /// <summary>
        /// 修改数据行(主键，模型方式)
        /// </summary>
        public bool Update(DRAVIDEX.ashx.Model.zd_ssdq model, string strRid)
        {
            return DbHelper.ExecuteSql(this.UpdateSQL(model, strRid));
        }

        /// <summary>
        /// 返回修改数据行的T-SQL语句(多行，模型方式)
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_ssdq model, string p_strWhere)
        {
            string strFields = "";
            if (model.Changed("rid"))
            {
                strFields = strFields + ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strFields = strFields + ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strFields = strFields + ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strFields = strFields + ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strFields = strFields + ",px=" + model._px;
            }
            string result = "";
            result = result + "update zd_ssdq set ";
            result = result + strFields.Substring(1);
            // p_strWhere is appended with no blank check, so it must be a non-empty condition for
            // the statement to parse.
            result = result + " where " + p_strWhere;
            return result;
        }

        /// <summary>
        /// 修改数据行(多行，模型方式)
        /// </summary>
        public bool UpdateRange(DRAVIDEX.ashx.Model.zd_ssdq model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(this.UpdateRangeSQL(model, p_strWhere));
        }

        /// <summary>
        /// 返回修改数据行的T-SQL语句(所有，模型方式)
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_ssdq model)
        {
            string strFields = "";
            if (model.Changed("rid"))
            {
                strFields = strFields + ",rid='" + model._rid.Replace("'", "''") + "'";
            }
            if (model.Changed("zdbh"))
            {
                strFields = strFields + ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
            }
            if (model.Changed("zdmc"))
            {
                strFields = strFields + ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
            }
            if (model.Changed("sjbh"))
            {
                strFields = strFields + ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
            }
            if (model.Changed("px"))
            {
                strFields = strFields + ",px=" + model._px;
            }
            string result = "";
            result = result + "update zd_ssdq set ";
            // There is no WHERE clause: the SET list applies to every row in zd_ssdq.
            result = result + strFields.Substring(1);
            return result;
        }

        /// <summary>
        /// 修改数据行(所有，模型方式)
        /// </summary>
        public bool UpdateAll(DRAVIDEX.ashx.Model.zd_ssdq model)
        {
            return DbHelper.ExecuteSql(this.UpdateAllSQL(model));
        }

        /// <summary>
        /// 返回删除数据行的T-SQL语句(主键)
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string strWhere = "";
            // Same five-space build and trim as in UpdateSQL; only the row with this rid is
            // matched.
            strWhere = strWhere + "     rid='" + Quote(strRid) + "'";
            strWhere = strWhere.Substring(5);
            string result = "";
            result = result + "delete from zd_ssdq";
            result = result + " where ";
            result = result + strWhere;
            return result;
        }

        /// <summary>
        /// 删除数据行(主键)
        /// </summary>
        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(this.DeleteSQL(strRid));
        }

        /// <summary>
        /// 返回删除数据行的T-SQL语句(多行)
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
            string result = "";
            result = result + "delete from zd_ssdq";
            // An empty p_strWhere leaves a bare where at the end, which does not parse.
            result = result + " where " + p_strWhere;
            return result;
        }

        /// <summary>
        /// 删除数据行(多行)
        /// </summary>
        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(this.DeleteRangeSQL(p_strWhere));
        }

        /// <summary>
        /// 返回删除数据行的T-SQL语句(所有)
        /// </summary>
        public string DeleteAllSQL()
        {
            string result = "";
            // No condition at all, so every row is removed.
            result = result + "delete from zd_ssdq";
            return result;
        }

        /// <summary>
        /// 删除数据行(所有)
        /// </summary>
        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(this.DeleteAllSQL());
        }

        /// <summary>
        /// 获取记录数据(主键)
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq GetModel(string strRid)
        {
            string strSQL = "";
            strSQL = strSQL + "select * from zd_ssdq";
            strSQL = strSQL + " where ";
            strSQL = strSQL + "     rid='" + Quote(strRid) + "'";
            DataTable tmpTab = new DataTable();
            DbHelper.GetTable(strSQL, ref tmpTab);
            // When no row matches, this freshly constructed model is returned as is, so callers
            // get an object rather than null and must inspect its fields to detect a miss.
            DRAVIDEX.ashx.Model.zd_ssdq model = new DRAVIDEX.ashx.Model.zd_ssdq();
            if (tmpTab.Rows.Count > 0)
            {
                model = new DRAVIDEX.ashx.Model.zd_ssdq();
                // NULL columns map to an empty string for text fields and to 0 for px.
                model._rid = (tmpTab.Rows[0]["rid"] == DBNull.Value) ? "" : tmpTab.Rows[0]["rid"].ToString();
                model._zdbh = (tmpTab.Rows[0]["zdbh"] == DBNull.Value) ? "" : tmpTab.Rows[0]["zdbh"].ToString();
                model._zdmc = (tmpTab.Rows[0]["zdmc"] == DBNull.Value) ? "" : tmpTab.Rows[0]["zdmc"].ToString();
                model._sjbh = (tmpTab.Rows[0]["sjbh"] == DBNull.Value) ? "" : tmpTab.Rows[0]["sjbh"].ToString();
                model._px = (tmpTab.Rows[0]["px"] == DBNull.Value) ? 0 : Convert.ToInt32(tmpTab.Rows[0]["px"]);
            }
            tmpTab.Dispose();
            return model;
        }

        /// <summary>
        /// 获取记录数据(主键)
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            // The caller's table is cleared first, so afterwards it holds only the matching row,
            // or none.
            p_dtData.Clear();
            string strSQL = "";
            strSQL = strSQL + "select * from zd_ssdq";
            strSQL = strSQL + " where ";
            strSQL = strSQL + "     rid='" + Quote(strRid) + "'";
            DbHelper.GetTable(strSQL, ref p_dtData);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int intPageNumber = p_intPageNumber;
            // GetPageCount returns at least 1, so every branch below leaves intPageNumber at 1 or
            // more.
            int intPageCount = this.GetPageCount(p_strWhere, p_intPageSize);
            //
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
            //
            string strSQL = "";
            strSQL = strSQL + "select * from zd_ssdq";
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL = strSQL + " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSQL = strSQL + " order by " + p_strOrder;
            }
            DataTable tmpTab = new DataTable();
            // A page size of 0 or less, such as the -1 passed by the overloads, fetches every
            // matching row; the page number is then not used.
            if (p_intPageSize > 0)
            {
                // Skips (page-1)*size rows and takes size rows, so page 3 of size 10 starts at
                // offset 20.
                DbHelper.GetTable(strSQL, ref tmpTab, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSQL, ref tmpTab);
            }
            // The array length equals the fetched row count, so no match gives an empty array, not
            // null.
            DRAVIDEX.ashx.Model.zd_ssdq[] result = new DRAVIDEX.ashx.Model.zd_ssdq[tmpTab.Rows.Count];
            for (int i = 0; i < tmpTab.Rows.Count; i++)
            {
                result[i] = new DRAVIDEX.ashx.Model.zd_ssdq();
                result[i]._rid = (tmpTab.Rows[i]["rid"] == DBNull.Value) ? "" : tmpTab.Rows[i]["rid"].ToString();
                result[i]._zdbh = (tmpTab.Rows[i]["zdbh"] == DBNull.Value) ? "" : tmpTab.Rows[i]["zdbh"].ToString();
                result[i]._zdmc = (tmpTab.Rows[i]["zdmc"] == DBNull.Value) ? "" : tmpTab.Rows[i]["zdmc"].ToString();
                result[i]._sjbh = (tmpTab.Rows[i]["sjbh"] == DBNull.Value) ? "" : tmpTab.Rows[i]["sjbh"].ToString();
                result[i]._px = (tmpTab.Rows[i]["px"] == DBNull.Value) ? 0 : Convert.ToInt32(tmpTab.Rows[i]["px"]);
            }
            tmpTab.Dispose();
            return result;
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList(string p_strWhere)
        {
            // Page number and size of -1 request all matching rows in one unpaged fetch.
            return GetModelList(p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_ssdq[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Clears the caller's table, then applies the same page clamping as the array overload
            // before filling it.
            p_dtData.Clear();
            int intPageNumber = p_intPageNumber;
            int intPageCount = this.GetPageCount(p_strWhere, p_intPageSize);
            //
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
            //
            string strSQL = "";
            strSQL = strSQL + "select * from zd_ssdq";
            if (p_strWhere.Trim().Length > 0)
            {
                strSQL = strSQL + " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                strSQL = strSQL + " order by " + p_strOrder;
            }
            if (p_intPageSize > 0)
            {
                // Same offset arithmetic as the array overload: (page-1)*size rows skipped, size
                // rows taken.
                DbHelper.GetTable(strSQL, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(strSQL, ref p_dtData);
            }
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere)
        {
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 获取记录数据
        /// </summary>
        public void GetModelList(ref DataTable p_dtData)
        {
            GetModelList(ref p_dtData, "", "", -1, -1);
        }
        #endregion
    }
}
