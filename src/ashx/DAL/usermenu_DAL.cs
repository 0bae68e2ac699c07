/*
 * Builds and runs SQL text against the usermenu table, whose rows carry rid, userno, menuno and
 * ruleno as strings. Each write comes as a pair: a ...SQL method returns the statement as a
 * string, and a same-named method without the suffix passes it to DbHelper.ExecuteSql, so callers
 * can run it now or collect it. Inserts and updates include only the columns whose model setter
 * was called, as reported by Changed. Reads go through DbHelper.GetTable into a DataTable, and
 * paged reads first clamp the page number with GetPageCount, which in turn calls GetRecordCount.
 */
namespace DRAVIDEX.ashx.DAL
{
    public class usermenu_DAL
    {
        public usermenu_DAL()
        {

        }
        /// <summary>
        /// 得到最大主键值
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // Stays "0" when the table or the filtered set is empty, so the next rid then starts
            // from 1.
            string _strMax_rid = "0";

            string _strSQL = "select max(rid) as m from usermenu";

            // The condition is inserted exactly as written, so it must be valid SQL for this
            // table; a null argument throws on Trim.
            if (p_strWhere.Trim().Length > 0)
            {
                _strSQL += " where " + p_strWhere;
            }

            System.Data.DataTable _dtTable = new System.Data.DataTable();
            DbHelper.GetTable(_strSQL, ref _dtTable);
            if (_dtTable.Rows.Count > 0)
            {
                // max() over no rows gives NULL, and DBNull.ToString() is an empty string, so this
                // check keeps the "0" default in that case.
                if (_dtTable.Rows[0]["m"].ToString().Length > 0)
                {
                    _strMax_rid = _dtTable.Rows[0]["m"] == System.DBNull.Value ? "" : _dtTable.Rows[0]["m"].ToString();
                }
            }
            _dtTable.Dispose();

            // Adds one and zero-pads to 50 digits: a stored maximum of 7 returns 8 preceded by 49
            // zeros. Convert.ToInt32 throws if the maximum is not numeric or is beyond the Int32
            // range.
            return string.Format("{0:D50}",
                (System.Convert.ToInt32(_strMax_rid) + 1)
                );
        }

        /// <summary>
        /// 得到最大主键值-无条件
        /// </summary>
        public string GetMax_rid()
        {
            return GetMax_rid("");
        }

        /// <summary>
        /// 是否存在记录
        /// </summary>
        /// <param name="strRid">主键</param>
        /// <returns></returns>
        public bool Exists(string strRid)
        {
            bool _blExists = false;
            // Null or empty keys return false without querying the database.
            if (strRid == null)
            {
                return false;
            }
            if (strRid.Length == 0)
            {
                return false;
            }

            string _strSQL = "";
            _strSQL += "select count(1) as c from usermenu";
            _strSQL += " where ";
            // Single quotes are doubled so the key cannot end the string literal early.
            _strSQL += "     rid='" + strRid.Replace("'", "''") + "'";

            System.Data.DataTable _dtTable = new System.Data.DataTable();
            DbHelper.GetTable(_strSQL, ref _dtTable);
            if (_dtTable.Rows.Count > 0)
            {
                // A count(1) without grouping yields one row; any count above zero means the rid
                // is present.
                _blExists = (System.Convert.ToInt32(_dtTable.Rows[0]["c"]) > 0);
            }
            _dtTable.Dispose();

            return _blExists;
        }

        /// <summary>
        /// 得到数据库里的指定条记录的记录数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string p_strWhere)
        {
            int _count;
            _count = 0;
            string _strSQL;
            _strSQL = "";
            _strSQL += "select count(1) as c from usermenu";

            // Same raw-condition rule as in GetMax_rid; an empty or blank condition counts every
            // row.
            if (p_strWhere.Trim().Length > 0)
            {
                _strSQL += " where " + p_strWhere;
            }

            System.Data.DataTable _dtTable = new System.Data.DataTable();
            DbHelper.GetTable(_strSQL, ref _dtTable);

            if (_dtTable.Rows.Count > 0)
            {
                _count = System.Convert.ToInt32(_dtTable.Rows[0]["c"]);
            }

            _dtTable.Dispose();

            return _count;
        }
        public int GetRecordCount()
        {
            return GetRecordCount("");
        }

        /// <summary>
        /// 得到页数
        /// </summary>
        /// <param name="p_intPageSize"></param>
        /// <returns></returns>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            int _intPageCount;
            _intPageCount = 0;
            if (p_intPageSize > 0)
            {
                int _intRecordCount;
                _intRecordCount = GetRecordCount(p_strWhere);
                // Ceiling division: 23 records with size 10 give Truncate(2.3) = 2, and since 23 >
                // 20 one page is added, making 3.
                _intPageCount = (int)(System.Math.Truncate((decimal)_intRecordCount / (decimal)p_intPageSize));
                if (_intRecordCount > _intPageCount * p_intPageSize)
                {
                    _intPageCount += 1;
                }
            }
            // An empty result or a page size of 0 or less still reports one page, so the page
            // number in GetModelList never ends up below 1.
            if (_intPageCount == 0)
            {
                _intPageCount += 1;
            }
            return _intPageCount;
        }
        public int GetPageCount(int p_intPageSize)
        {
            return GetPageCount("", p_intPageSize);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">Model.usermenu</param>
        /// <returns></returns>
        public string InsertSQL(DRAVIDEX.ashx.Model.usermenu model)
        {
            string _strSQL_Fir;
            string _strSQL_End;

            _strSQL_Fir = "";
            _strSQL_End = "";

            // Only columns whose setter has been called are listed, each with a leading comma that
            // Substring(1) below removes. If no setter was called both strings are empty, and
            // Substring(1) throws ArgumentOutOfRangeException.
            if (model.Changed("rid"))
            {
                _strSQL_Fir += ",rid";
                _strSQL_End += ",'" + model._rid.Replace("'", "''") + "'";
            }

            if (model.Changed("userno"))
            {
                _strSQL_Fir += ",userno";
                _strSQL_End += ",'" + model._userno.Replace("'", "''") + "'";
            }

            if (model.Changed("menuno"))
            {
                _strSQL_Fir += ",menuno";
                _strSQL_End += ",'" + model._menuno.Replace("'", "''") + "'";
            }

            if (model.Changed("ruleno"))
            {
                _strSQL_Fir += ",ruleno";
                _strSQL_End += ",'" + model._ruleno.Replace("'", "''") + "'";
            }

            string _strSQL;
            _strSQL = "";
            _strSQL += "insert into usermenu";
            _strSQL += "(";
            // Column list and value list are built in the same order, so each value lines up with
            // its column.
            _strSQL += _strSQL_Fir.Substring(1);
            _strSQL += ")";
            _strSQL += " values";
            _strSQL += "(";
            _strSQL += _strSQL_End.Substring(1);
            _strSQL += ")";

            return _strSQL;
        }
        public bool Insert(DRAVIDEX.ashx.Model.usermenu model)
        {
            return DbHelper.ExecuteSql(InsertSQL(model));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Model.usermenu</param>
        /// <param name="strRid">原始主键</param>
        /// <returns></returns>
        public string UpdateSQL(DRAVIDEX.ashx.Model.usermenu model, string strRid)
        {
            string _strSQL_Fir;
            string _strSQL_End;

            _strSQL_Fir = "";
            _strSQL_End = "";

            // Same changed-column selection as InsertSQL, producing col='value' pairs. Setting
            // _rid changes the key itself, while strRid still picks the row by its old key.
            if (model.Changed("rid"))
            {
                _strSQL_Fir += ",rid='" + model._rid.Replace("'", "''") + "'";
            }

            if (model.Changed("userno"))
            {
                _strSQL_Fir += ",userno='" + model._userno.Replace("'", "''") + "'";
            }

            if (model.Changed("menuno"))
            {
                _strSQL_Fir += ",menuno='" + model._menuno.Replace("'", "''") + "'";
            }

            if (model.Changed("ruleno"))
            {
                _strSQL_Fir += ",ruleno='" + model._ruleno.Replace("'", "''") + "'";
            }

            // The five leading spaces are cut off again by Substring(5), leaving rid='…'; a null
            // strRid becomes rid=''.
            _strSQL_End += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            _strSQL_End = _strSQL_End.Substring(5);

            string _strSQL;
            _strSQL = "";
            _strSQL += "update usermenu set ";
            // Throws when no column was marked changed, as in InsertSQL.
            _strSQL += _strSQL_Fir.Substring(1);
            _strSQL += " where ";
            _strSQL += _strSQL_End;

            return _strSQL;
        }

        public bool Update(DRAVIDEX.ashx.Model.usermenu model, string strRid)
        {
            return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
        }

        /// <summary>
        /// 更新多条数据-指定条件
        /// </summary>
        /// <param name="model">Model.usermenu</param>
        /// <param name="p_strWhere">条件</param>
        /// <returns></returns>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.usermenu model, string p_strWhere)
        {
            string _strSQL_Fir;

            _strSQL_Fir = "";

            if (model.Changed("rid"))
            {
                _strSQL_Fir += ",rid='" + model._rid.Replace("'", "''") + "'";
            }

            if (model.Changed("userno"))
            {
                _strSQL_Fir += ",userno='" + model._userno.Replace("'", "''") + "'";
            }

            if (model.Changed("menuno"))
            {
                _strSQL_Fir += ",menuno='" + model._menuno.Replace("'", "''") + "'";
            }

            if (model.Changed("ruleno"))
            {
                _strSQL_Fir += ",ruleno='" + model._ruleno.Replace("'", "''") + "'";
            }

            string _strSQL;
            _strSQL = "";
            _strSQL += "update usermenu set ";
            _strSQL += _strSQL_Fir.Substring(1);
            // The condition always follows where, so the caller must pass a non-empty one;
            // UpdateAllSQL is the variant that touches every row.
            _strSQL += " where " + p_strWhere;

            return _strSQL;
        }
        public bool UpdateRange(DRAVIDEX.ashx.Model.usermenu model, string p_strWhere)
        {
            return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
        }

        /// <summary>
        /// 更新多条数据-全部
        /// </summary>
        /// <param name="model">Model.usermenu</param>
        /// <returns></returns>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.usermenu model)
        {
            string _strSQL_Fir;

            _strSQL_Fir = "";

            if (model.Changed("rid"))
            {
                _strSQL_Fir += ",rid='" + model._rid.Replace("'", "''") + "'";
            }

            if (model.Changed("userno"))
            {
                _strSQL_Fir += ",userno='" + model._userno.Replace("'", "''") + "'";
            }

            if (model.Changed("menuno"))
            {
                _strSQL_Fir += ",menuno='" + model._menuno.Replace("'", "''") + "'";
            }

            if (model.Changed("ruleno"))
            {
                _strSQL_Fir += ",ruleno='" + model._ruleno.Replace("'", "''") + "'";
            }

            string _strSQL;
            _strSQL = "";
            _strSQL += "update usermenu set ";
            // No where clause: every row of usermenu receives the changed values.
            _strSQL += _strSQL_Fir.Substring(1);

            return _strSQL;
        }
        public bool UpdateAll(DRAVIDEX.ashx.Model.usermenu model)
        {
            return DbHelper.ExecuteSql(UpdateAllSQL(model));
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="strRid">主键</param>
        /// <returns></returns>
        public string DeleteSQL(string strRid)
        {
            string _strSQL_End;

            _strSQL_End = "";

            // Same key clause as in UpdateSQL: spaces trimmed by Substring(5), quotes doubled, and
            // null treated as an empty key.
            _strSQL_End += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
            _strSQL_End = _strSQL_End.Substring(5);

            string _strSQL;
            _strSQL = "";
            _strSQL += "delete from usermenu";
            _strSQL += " where ";
            _strSQL += _strSQL_End;

            return _strSQL;
        }

        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }

        /// <summary>
        /// 指定条件删除多条数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <returns></returns>
        public string DeleteRangeSQL(string p_strWhere)
        {
            string _strSQL;

            _strSQL = "";
            _strSQL += "delete from usermenu";
            // As with UpdateRangeSQL, a non-empty condition is required because where is always
            // written.
            _strSQL += " where " + p_strWhere;

            return _strSQL;
        }

        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }

        /// <summary>
        /// 全部删除
        /// </summary>
        /// <returns></returns>
        public string DeleteAllSQL()
        {
            string _strSQL;

            _strSQL = "";
            // No condition, so every row is removed.
            _strSQL += "delete from usermenu";

            return _strSQL;
        }

        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }

        /// <summary>
        /// 要获得的模型
        /// </summary>
        public DRAVIDEX.ashx.Model.usermenu GetModel(string strRid)
        {
            string _strSQL = "";
            _strSQL += "select * from usermenu";
            _strSQL += " where ";
            _strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

            System.Data.DataTable _dtTable = new System.Data.DataTable();
            DbHelper.GetTable(_strSQL, ref _dtTable);

            // If no row matches, the caller gets this freshly constructed model rather than null.
            DRAVIDEX.ashx.Model.usermenu _objModel = new DRAVIDEX.ashx.Model.usermenu();
            if (_dtTable.Rows.Count > 0)
            {
                _objModel = new DRAVIDEX.ashx.Model.usermenu();
                // Only the first returned row is read, and DBNull columns become empty strings.
                _objModel._rid = _dtTable.Rows[0]["rid"] == System.DBNull.Value ? "" : _dtTable.Rows[0]["rid"].ToString();
                _objModel._userno = _dtTable.Rows[0]["userno"] == System.DBNull.Value ? "" : _dtTable.Rows[0]["userno"].ToString();
                _objModel._menuno = _dtTable.Rows[0]["menuno"] == System.DBNull.Value ? "" : _dtTable.Rows[0]["menuno"].ToString();
                _objModel._ruleno = _dtTable.Rows[0]["ruleno"] == System.DBNull.Value ? "" : _dtTable.Rows[0]["ruleno"].ToString();
            }
            _dtTable.Dispose();

            return _objModel;
        }
        /// <summary>
        /// 要获得的模型
        /// </summary>
        public void GetModel(ref System.Data.DataTable p_dtData, string strRid)
        {
            // DataTable.Clear removes the caller's existing rows before the new result is loaded
            // into the same table.
            p_dtData.Clear();
            string _strSQL = "";
            _strSQL += "select * from usermenu";
            _strSQL += " where ";
            _strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

            DbHelper.GetTable(_strSQL, ref p_dtData);
        }

        /// <summary>
        /// 指定条件要获得的模型列表
        /// </summary>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            int _intPageNumber = p_intPageNumber;
            // Counts rows with the same condition first, which costs one extra query per call.
            int _intPageCount = GetPageCount(p_strWhere, p_intPageSize);

            // Page -1 means the last page, 0 and other negatives mean the first, and anything past
            // the end is clamped to the last. With 23 rows and size 10, page 7 and page -1 both
            // become 3, and page -4 becomes 1.
            if ((_intPageNumber < 1 && _intPageNumber != -1) || _intPageNumber == 0)
            {
                _intPageNumber = 1;
            }

            if (_intPageNumber == -1)
            {
                _intPageNumber = _intPageCount;
            }

            if (_intPageNumber > _intPageCount)
            {
                _intPageNumber = _intPageCount;
            }

            string _strSQL = "";
            _strSQL += "select * from usermenu";

            if (p_strWhere.Trim().Length > 0)
            {
                _strSQL += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                _strSQL += " order by " + p_strOrder;
            }
            System.Data.DataTable _dtTable = new System.Data.DataTable();
            // Page 3 with size 10 passes a row offset of 20; a page size of 0 or less fetches
            // every matching row and ignores the page number.
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(_strSQL, ref _dtTable, (_intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(_strSQL, ref _dtTable);
            }
            // One model per returned row, with each column copied and DBNull mapped to an empty
            // string.
            DRAVIDEX.ashx.Model.usermenu[] _objModels = new DRAVIDEX.ashx.Model.usermenu[_dtTable.Rows.Count];
            for (int i = 0; i < _dtTable.Rows.Count; i++)
            {
                _objModels[i] = new DRAVIDEX.ashx.Model.usermenu();
                _objModels[i]._rid = _dtTable.Rows[i]["rid"] == System.DBNull.Value ? "" : _dtTable.Rows[i]["rid"].ToString();
                _objModels[i]._userno = _dtTable.Rows[i]["userno"] == System.DBNull.Value ? "" : _dtTable.Rows[i]["userno"].ToString();
                _objModels[i]._menuno = _dtTable.Rows[i]["menuno"] == System.DBNull.Value ? "" : _dtTable.Rows[i]["menuno"].ToString();
                _objModels[i]._ruleno = _dtTable.Rows[i]["ruleno"] == System.DBNull.Value ? "" : _dtTable.Rows[i]["ruleno"].ToString();
            }
            _dtTable.Dispose();
            return _objModels;
        }
        /// <summary>
        /// The shorter overloads fill in an empty condition or order and -1 for page number and
        /// size, which fetches all rows.
        /// </summary>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere)
        {
            return GetModelList(p_strWhere, "", -1, -1);
        }
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return GetModelList(p_strWhere, p_strOrder, -1, -1);
        }
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList("", "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList()
        {
            return GetModelList("", "", -1, -1);
        }

        /// <summary>
        /// 指定条件要获得的模型列表
        /// </summary>
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Same page rules as the array overload, but the rows go straight into the caller's
            // table instead of into models.
            p_dtData.Clear();
            int _intPageNumber = p_intPageNumber;
            int _intPageCount = GetPageCount(p_strWhere, p_intPageSize);

            if ((_intPageNumber < 1 && _intPageNumber != -1) || _intPageNumber == 0)
            {
                _intPageNumber = 1;
            }

            if (_intPageNumber == -1)
            {
                _intPageNumber = _intPageCount;
            }

            if (_intPageNumber > _intPageCount)
            {
                _intPageNumber = _intPageCount;
            }

            string _strSQL = "";
            _strSQL += "select * from usermenu";

            if (p_strWhere.Trim().Length > 0)
            {
                _strSQL += " where " + p_strWhere;
            }
            if (p_strOrder.Trim().Length > 0)
            {
                _strSQL += " order by " + p_strOrder;
            }
            if (p_intPageSize > 0)
            {
                DbHelper.GetTable(_strSQL, ref p_dtData, (_intPageNumber - 1) * p_intPageSize, p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(_strSQL, ref p_dtData);
            }
        }
        /// <summary>
        /// These overloads fill in the same defaults as the array overloads, so passing -1 as page
        /// size returns every row.
        /// </summary>
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere)
        {
            GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
        }
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
        }
        public void GetModelList(ref System.Data.DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
        }
        public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
        }
        public void GetModelList(ref System.Data.DataTable p_dtData)
        {
            GetModelList(ref p_dtData, "", "", -1, -1);
        }
    }
}
