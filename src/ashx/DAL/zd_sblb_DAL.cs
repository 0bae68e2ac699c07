/*
 * Builds SQL text for the zd_sblb table and runs it through DbHelper: reads fill a DataTable via
 * DbHelper.GetTable, writes go through DbHelper.ExecuteSql. Each write has a ...SQL method that
 * only builds the statement and a companion that executes it, so the text can also be taken and
 * run elsewhere. Inserts and updates include only the columns the model reports as Changed, and
 * string values are quoted with single quotes doubled. Paged reads first call GetPageCount, which
 * calls GetRecordCount, to clamp the page number before fetching. The class keeps no fields;
 * methods that return models dispose their own temporary table, while the ref overloads fill the
 * caller's table.
 */
namespace DRAVIDEX.ashx.DAL
{
	using System;
	using System.Data;
	/// <summary>
	/// zd_sblb Data Access Layer.<br />
	/// 医疗设备类别
	/// </summary>
	public  class zd_sblb_DAL
	{
		public zd_sblb_DAL(){}

		/// <summary>
		/// 获取最大的 rid 的方法
		/// </summary>
		/// <returns>当前表最大的 rid 加一</returns>
		public string GetMax_rid(string p_strWhere)
		{
			// Starting at "0" means an empty table yields 1 as the next key.
			string strResult = "0";
			string strSQL = "select max(rid) as m from zd_sblb";
			// The condition is appended verbatim after "where"; a null argument throws on Trim, an
			// empty or blank one means the whole table.
			if (p_strWhere.Trim().Length > 0)
			{
				strSQL += " where " + p_strWhere;
			}
			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSQL, ref dtTemp);
			if ( dtTemp.Rows.Count > 0 )
			{
                // DBNull.ToString() is empty, so a null max(rid) skips this branch and leaves
                // strResult at "0".
                if (dtTemp.Rows[0]["m"].ToString().Length > 0)
                {
                    strResult = dtTemp.Rows[0]["m"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["m"].ToString();
                }
			}
			dtTemp.Dispose();
			// The max must parse as an Int32 or Convert throws; e.g. max 41 gives 42, padded with
			// 48 leading zeros to 50 digits. If rid is stored as text, the fixed width keeps
			// max(rid) in numeric order.
			return string.Format( "{0:D50}", Convert.ToInt32( strResult ) + 1 );
		}

		/// <summary>
		/// 获取最大的 rid 的方法
		/// </summary>
		/// <returns>当前表最大的 rid 加一</returns>
		public string GetMax_rid()
		{
			// An empty condition takes the max over every row.
			return GetMax_rid( "" );
		}

		/// <summary>
		/// 是否存在该记录<br />
		/// 
		/// </summary>
		/// <returns>布尔型，表示记录是否存在</returns>
		public bool Exists(string strRid)
		{
			bool Result = false;

			// Null or empty keys return false without querying the database.
			if (strRid == null) 
				return false;
			if (strRid.Length == 0) 
				return false;
			

			string strSQL = "";
			strSQL += "select count(1) as c from zd_sblb";
			strSQL += " where ";
			// Single quotes are doubled inside the literal, so a key a'b becomes 'a''b'.
			strSQL += "     rid='" + strRid.Replace("'", "''") + "'";

			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSQL, ref dtTemp);
			if ( dtTemp.Rows.Count > 0 )
			{
				// Any count above zero counts as present, so duplicate rids still give true.
				Result = Convert.ToInt32( dtTemp.Rows[0]["c"] ) > 0;
			}
			dtTemp.Dispose();
			return Result;
		}

		/// <summary>
		/// 统计总记录数<br />
		/// 
		/// </summary>
		/// <returns>返回总记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			int Result = 0;
			

			string strSQL = "";
			strSQL += "select count(1) as c from zd_sblb";
			// Same rule as in GetMax_rid: verbatim condition, null throws, blank means all rows.
			if (p_strWhere.Trim().Length > 0)
			{
				strSQL += " where " + p_strWhere;
			}

			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSQL, ref dtTemp);
			if ( dtTemp.Rows.Count > 0 )
			{
				Result = Convert.ToInt32( dtTemp.Rows[0]["c"] );
			}
			dtTemp.Dispose();
			return Result;
		}

		/// <summary>
		/// 统计总记录数<br />
		/// 
		/// </summary>
		/// <returns>返回总记录数</returns>
		public int GetRecordCount()
		{
			return  GetRecordCount("" );
		}

		/// <summary>
		/// 统计总页数<br />
		/// 
		/// </summary>
		/// <returns>返回总页数</returns>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			int Result = 0;

			// With a page size of zero or less no count is run, and the result below becomes 1.
			if (p_intPageSize > 0)
			{
				int intCount = GetRecordCount(p_strWhere);
				// Whole pages first, then one more for a remainder: 23 rows at size 10 truncate to
				// 2, and 23 > 20 makes it 3; 20 rows stay at 2.
				Result = Convert.ToInt32( Math.Truncate( Convert.ToDecimal( intCount ) / Convert.ToDecimal( p_intPageSize ) ) );
				if ( intCount > Result * p_intPageSize )
				{
					Result ++;
				}
			}
			// Never returns less than 1, even for 0 rows, so callers clamping a page number to
			// this value never get page 0.
			if ( Result == 0 )
			{
				Result ++;
			}
			return Result;
		}

		/// <summary>
		/// 统计总页数<br />
		/// 
		/// </summary>
		/// <returns>返回总页数</returns>
		public int GetPageCount(int p_intPageSize)
		{
			return  GetPageCount("", p_intPageSize );
		}



		/// <summary>
		/// 取数据实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类</returns>
		public DRAVIDEX.ashx.Model.zd_sblb GetModel(string strRid)
		{
			DRAVIDEX.ashx.Model.zd_sblb mdlResult;
			

			string strSQL = "";
			strSQL += "select * from zd_sblb";
			strSQL += " where ";
			// A null key is treated as empty and matches rid=''.
			strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

			DataTable dtTemp = new DataTable();
			DbHelper.GetTable(strSQL, ref dtTemp);
			
			// With no matching row the caller gets a freshly constructed model, not null, so
			// absence must be judged from its fields or by Exists.
			mdlResult = new DRAVIDEX.ashx.Model.zd_sblb();
			if ( dtTemp.Rows.Count > 0 )
			{
				//执行表中是否存在记录的判断
				mdlResult = new DRAVIDEX.ashx.Model.zd_sblb();
				//因为所有字段都可能为null所以在取得数据的时候都做判断
				mdlResult._rid = dtTemp.Rows[0]["rid"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["rid"].ToString();
				mdlResult._zdbh = dtTemp.Rows[0]["zdbh"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["zdbh"].ToString();
				mdlResult._zdmc = dtTemp.Rows[0]["zdmc"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["zdmc"].ToString();
				mdlResult._sjbh = dtTemp.Rows[0]["sjbh"] == System.DBNull.Value ? "" : dtTemp.Rows[0]["sjbh"].ToString();
				// A null px reads as 0; a non-null value must convert to Int32 or Convert throws.
				mdlResult._px = dtTemp.Rows[0]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32( dtTemp.Rows[0]["px"] );
			}
			dtTemp.Dispose();
			return mdlResult;
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
			// Rows already in the caller's table are removed before it is refilled; the caller
			// keeps ownership and it is not disposed here.
			p_dtData.Clear();

			string strSQL = "";
			strSQL += "select * from zd_sblb";
			strSQL += " where ";
			strSQL += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

			DbHelper.GetTable(strSQL, ref p_dtData);
		}




		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			DRAVIDEX.ashx.Model.zd_sblb[] mdlResult;
			int intPage = p_intPageNumber;
			// The page count uses the same condition as the fetch, so clamping follows the
			// filtered row count; this costs one extra count query per call.
			int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
			// Any page below 1 other than -1 becomes 1; -1 asks for the last page.
			if ( (intPage < 1 && intPage != -1) || intPage == 0 )
			{
				intPage = 1;
			}
			if ( intPage == -1 )
			{
				// E.g. 23 rows at size 10 give 3 pages, so -1 becomes page 3.
				intPage = intPageCount;
			}
			if ( intPage > intPageCount )
			{
				// Pages past the end fall back to the last page instead of returning nothing. With
				// page size 0 or less the count is 1, so this leaves page 1, which is unused
				// below.
				intPage = intPageCount;
			}

			string strSQL = "";
			strSQL += "select * from zd_sblb";
			if (p_strWhere.Trim().Length > 0)
			{
				strSQL += " where " + p_strWhere;
			}
			if (p_strOrder.Trim().Length > 0)
			{
				// The order clause is appended verbatim; with paging and no order the rows on each
				// page depend on the database's own order.
				strSQL += " order by " + p_strOrder;
			}

			DataTable dtTemp = new DataTable();
			if (p_intPageSize > 0)
			{
				// Row offset is (page - 1) * size: page 3 at size 10 skips 20 rows and takes up to
				// 10.
				DbHelper.GetTable(strSQL, ref dtTemp, (intPage - 1) * p_intPageSize, p_intPageSize);
			}
			else
			{
				// A page size of zero or less fetches every matching row.
				DbHelper.GetTable(strSQL, ref dtTemp);
			}
			// No rows gives a zero-length array, not null.
			mdlResult = new DRAVIDEX.ashx.Model.zd_sblb[dtTemp.Rows.Count];
			for( int i = 0; i < dtTemp.Rows.Count; i ++ )
			{
				mdlResult[i] = new DRAVIDEX.ashx.Model.zd_sblb();
				//因为所有字段都可能为null所以在取得数据的时候都做判断
				mdlResult[i]._rid = dtTemp.Rows[i]["rid"] == System.DBNull.Value ? "" : dtTemp.Rows[i]["rid"].ToString();
				mdlResult[i]._zdbh = dtTemp.Rows[i]["zdbh"] == System.DBNull.Value ? "" : dtTemp.Rows[i]["zdbh"].ToString();
				mdlResult[i]._zdmc = dtTemp.Rows[i]["zdmc"] == System.DBNull.Value ? "" : dtTemp.Rows[i]["zdmc"].ToString();
				mdlResult[i]._sjbh = dtTemp.Rows[i]["sjbh"] == System.DBNull.Value ? "" : dtTemp.Rows[i]["sjbh"].ToString();
				mdlResult[i]._px = dtTemp.Rows[i]["px"] == System.DBNull.Value ? 0 : Convert.ToInt32( dtTemp.Rows[i]["px"] );
			}
			dtTemp.Dispose();
			return mdlResult;
		}

		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList(string p_strWhere)
		{
			// -1 for both page arguments means all matching rows, unpaged; the other overloads
			// below fill their missing strings with "".
			return GetModelList( p_strWhere, "", -1, -1 );
		}

		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return GetModelList( p_strWhere, p_strOrder, -1, -1 );
		}

		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return GetModelList( "", "", p_intPageNumber, p_intPageSize );
		}

		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return GetModelList( p_strWhere, "", p_intPageNumber, p_intPageSize );
		}

		/// <summary>
		/// 取实体类<br />
		/// 
		/// </summary>
		/// <returns>返回一个实体类数组</returns>
		public DRAVIDEX.ashx.Model.zd_sblb[] GetModelList()
		{
			return GetModelList( "", "", -1, -1 );
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Mirrors the model-returning GetModelList but fills the caller's table; the page
			// clamping here must stay in step with that copy.
			p_dtData.Clear();

			int intPage = p_intPageNumber;
			int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
			if ( (intPage < 1 && intPage != -1) || intPage == 0 )
			{
				intPage = 1;
			}
			if ( intPage == -1 )
			{
				intPage = intPageCount;
			}
			if ( intPage > intPageCount )
			{
				intPage = intPageCount;
			}

			string strSQL = "";
			strSQL += "select * from zd_sblb";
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
				DbHelper.GetTable(strSQL, ref p_dtData, (intPage - 1) * p_intPageSize, p_intPageSize);
			}
			else
			{
				DbHelper.GetTable(strSQL, ref p_dtData);
			}
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
			// Unpaged, unordered overloads pass -1 for both page arguments, as the model versions
			// do.
			GetModelList( ref p_dtData, p_strWhere, "", -1, -1 );
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			GetModelList( ref p_dtData, p_strWhere, p_strOrder, -1, -1 );
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			GetModelList( ref p_dtData, "", "", p_intPageNumber, p_intPageSize );
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			GetModelList( ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize );
		}

		/// <summary>
		/// 取数据到数据表<br />
		/// 
		/// </summary>
		public void GetModelList(ref DataTable p_dtData)
		{
			GetModelList( ref p_dtData, "", "", -1, -1 );
		}







		/// <summary>
		/// 插入一条记录到数据库表中<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 Insert Into...Values 语句插入一条记录</param>
		/// <returns>返回拼出的 SQL 语句</returns>
		public string InsertSQL(DRAVIDEX.ashx.Model.zd_sblb model)
		{
			string strField = "";
			string strValue = "";

			// Only fields the model marks as Changed are emitted, in the fixed order rid, zdbh,
			// zdmc, sjbh, px, each prefixed with a comma.
			if ( model.Changed("rid") )
			{
				strField += ",rid";
				strValue += ",'" + model._rid.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdbh") )
			{
				strField += ",zdbh";
				strValue += ",'" + model._zdbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdmc") )
			{
				strField += ",zdmc";
				strValue += ",'" + model._zdmc.Replace("'", "''") + "'";
			}
			if ( model.Changed("sjbh") )
			{
				strField += ",sjbh";
				strValue += ",'" + model._sjbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("px") )
			{
				strField += ",px";
				//添加数值类型字段则略过 '，直接联接数值。
				strValue += "," + model._px;
			}
			string strSQL = "";
			strSQL += "insert into zd_sblb";
			strSQL += "(";
			// Substring(1) drops the leading comma; if no field changed the string is empty and
			// Substring(1) throws ArgumentOutOfRangeException.
			strSQL += strField.Substring(1);
			strSQL += ")";
			strSQL += " values";
			strSQL += "(";
			// E.g. zdbh "A" and px 3 changed give: insert into zd_sblb(zdbh,px) values('A',3).
			strSQL += strValue.Substring(1);
			strSQL += ")";

			return strSQL;
		}

		/// <summary>
		/// 插入一条记录到数据库表中<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 Insert Into...Values 语句插入一条记录</param>
		/// <returns>返回是否成功的标志</returns>
		public bool Insert(DRAVIDEX.ashx.Model.zd_sblb model)
		{
			// The result is whatever DbHelper.ExecuteSql reports for the built statement.
			return DbHelper.ExecuteSql( InsertSQL(model) );
		}

		/// <summary>
		/// 根据主键更新数据库表<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate...Where 语句更新一条数据</param>
		/// <returns>返回拼出的 SQL 语句</returns>
		public string UpdateSQL(DRAVIDEX.ashx.Model.zd_sblb model, string strRid)
		{
			string strField = "";
			string strWhere = "";

			//在做字段判断时需要判断字段类型，拼完的字符串类似为",rid='2'"
			if ( model.Changed("rid") )
			{
				// A changed rid sets a new key value while the where clause below still matches
				// the old key in strRid.
				strField += ",rid='" + model._rid.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdbh") )
			{
				strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdmc") )
			{
				strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
			}
			if ( model.Changed("sjbh") )
			{
				strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("px") )
			{
				strField += ",px=" + model._px;
			}
			// The five leading spaces are cut by Substring(5), so strRid 7 yields rid='7'; a null
			// key becomes rid=''.
			strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			strWhere = strWhere.Substring(5);
			//添加数值类型字段则略过 '，直接联接数值，去掉字段前面的,
			string strSQL = "";
			strSQL += "update zd_sblb set ";
			// As in InsertSQL, a model with no changed field makes Substring(1) throw.
			strSQL += strField.Substring(1);
			strSQL += " where ";
			strSQL += strWhere;

			return strSQL;
		}

		/// <summary>
		/// 根据主键更新数据库表<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate...Where 语句更新一条数据</param>
		/// <returns>返回是否成功的标志</returns>
		public bool Update(DRAVIDEX.ashx.Model.zd_sblb model, string strRid)
		{
			return DbHelper.ExecuteSql( UpdateSQL(model, strRid) );
		}


		/// <summary>
		/// 范围更新数据库表<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate...Where 语句更新数据</param>
		/// <returns>返回拼出的 SQL 语句</returns>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_sblb model, string p_strWhere)
		{
			string strField = "";

			//在做字段判断时需要判断字段类型，拼完的字符串类似为",rid='2'"
			if ( model.Changed("rid") )
			{
				strField += ",rid='" + model._rid.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdbh") )
			{
				strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdmc") )
			{
				strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
			}
			if ( model.Changed("sjbh") )
			{
				strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("px") )
			{
				strField += ",px=" + model._px;
			}
			//添加数值类型字段则略过 '，直接联接数值，去掉字段前面的,
			string strSQL = "";
			strSQL += "update zd_sblb set ";
			strSQL += strField.Substring(1);
			// The condition is appended as given; an empty one leaves a bare "where" with nothing
			// after it.
			strSQL += " where " + p_strWhere;

			return strSQL;
		}

		/// <summary>
		/// 范围更新数据库表<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate...Where 语句更新数据</param>
		/// <returns>返回是否成功的标志</returns>
		public bool UpdateRange(DRAVIDEX.ashx.Model.zd_sblb model, string p_strWhere)
		{
			// Runs the statement from UpdateRangeSQL and returns the flag from ExecuteSql.
			return DbHelper.ExecuteSql( UpdateRangeSQL(model, p_strWhere) );
		}

		/// <summary>
		/// 更新数据库表的全部记录<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate 语句更新全部数据</param>
		/// <returns>返回拼出的 SQL 语句</returns>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_sblb model)
		{
			string strField = "";

			//在做字段判断时需要判断字段类型，拼完的字符串类似为",rid='2'"
			if ( model.Changed("rid") )
			{
				strField += ",rid='" + model._rid.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdbh") )
			{
				strField += ",zdbh='" + model._zdbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("zdmc") )
			{
				strField += ",zdmc='" + model._zdmc.Replace("'", "''") + "'";
			}
			if ( model.Changed("sjbh") )
			{
				strField += ",sjbh='" + model._sjbh.Replace("'", "''") + "'";
			}
			if ( model.Changed("px") )
			{
				strField += ",px=" + model._px;
			}
			//添加数值类型字段则略过 '，直接联接数值，去掉字段前面的,
			string strSQL = "";
			strSQL += "update zd_sblb set ";
			// No where clause is added, so every row receives the same changed values.
			strSQL += strField.Substring(1);

			return strSQL;
		}

		/// <summary>
		/// 更新数据库表的全部记录<br />
		/// 
		/// </summary>
		/// <param name="model">实体类，将根据实体类的变化量拼出 UpDate 语句更新全部数据</param>
		/// <returns>返回是否成功的标志</returns>
		public bool UpdateAll(DRAVIDEX.ashx.Model.zd_sblb model)
		{
			// Executes UpdateAllSQL's statement against every row of the table.
			return DbHelper.ExecuteSql( UpdateAllSQL(model) );
		}

		/// <summary>
		/// 根据主键从数据库表中删除一条数据<br />
		/// 
		/// </summary>
		/// <param name="strRid">主键，将根据主键拼出 Delete...Where 语句删除一条记录</param>
		/// <returns>返回拼出的 SQL 语句</returns>	
		public string DeleteSQL(string strRid)
		{
			string strWhere = "";

			// Built the same way as the key clause in UpdateSQL: five spaces, then cut by
			// Substring(5).
			strWhere += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";

			strWhere = strWhere.Substring(5);
			string strSQL = "";
			strSQL += "delete from zd_sblb";
			strSQL += " where ";
			strSQL += strWhere;

			return strSQL;
		}


		/// <summary>
		/// 根据主键从数据库表中删除一条数据<br />
		/// 
		/// </summary>
		/// <param name="strRid">主键，将根据主键拼出 Delete...Where 语句删除一条记录</param>
		/// <returns>返回是否成功的标志</returns>	
		public bool Delete(string strRid)
		{
			// Deletes by key through ExecuteSql; a null key deletes rows whose rid is ''.
			return DbHelper.ExecuteSql( DeleteSQL(strRid) );
		}


		/// <summary>
		/// 根据范围从数据库表中删除数据<br />
		/// 
		/// </summary>
		/// <param name="p_strWhere">条件，将根据p_strWhere拼出 Delete...Where 语句删除记录</param>
		/// <returns>返回拼出的 SQL 语句</returns>	
		public string DeleteRangeSQL(string p_strWhere)
		{
			string strSQL = "";
			strSQL += "delete from zd_sblb";
			// The condition is appended verbatim; an empty one leaves "where" with nothing after
			// it.
			strSQL += " where " + p_strWhere;

			return strSQL;
		}

		/// <summary>
		/// 根据范围从数据库表中删除数据<br />
		/// 
		/// </summary>
		/// <param name="p_strWhere">根据范围删除记录</param>
		/// <returns>返回是否成功的标志</returns>	
		public bool DeleteRange(string p_strWhere)
		{
			return DbHelper.ExecuteSql( DeleteRangeSQL(p_strWhere) );
		}

		/// <summary>
		/// 删除数据库表中的全部数据<br />
		/// 
		/// </summary>
		/// <returns>返回拼出的 SQL 语句</returns>	
		public string DeleteAllSQL()
		{
			string strSQL = "";
			// No where clause, so executing this removes every row in the table.
			strSQL += "delete from zd_sblb";

			return strSQL;
		}

		/// <summary>
		/// 删除数据库表中的全部数据<br />
		/// 
		/// </summary>
		/// <returns>返回是否成功的标志</returns>	
		public bool DeleteAll()
		{
			// Returns the flag ExecuteSql gives for deleting all rows.
			return DbHelper.ExecuteSql( DeleteAllSQL() );
		}
	}
}
