/*
 * Builds SQL text for the zd_jcjg table and runs it through DbHelper, mapping the columns rid,
 * zdbh, zdmc, sjbh and px to and from zd_jcjg model objects. Each write comes as a pair: a method
 * ending in SQL assembles the statement as a string, and a wrapper passes that string to
 * DbHelper.ExecuteSql and returns its bool. Inserts and updates include only the columns the model
 * reports through Changed; string values are quoted with single quotes doubled, and px is written
 * as a bare number. Reads fill a DataTable through DbHelper.GetTable, which is either copied into
 * model objects or handed back to the caller by ref. Paged reads call GetPageCount, which calls
 * GetRecordCount, to clamp the requested page before the main query runs.
 */
using System;
using System.Data;
using System.Text;
using DRAVIDEX.ashx;
using DRAVIDEX.ashx.DAL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{

	/// <summary>
	/// 数据访问类:zd_jcjg_DAL
	/// </summary>
	public class zd_jcjg_DAL
	{
		/// <summary>
		/// The class declares no fields; every method builds its own StringBuilder and DataTable,
		/// so one instance can serve any sequence of calls.
		/// </summary>
		public zd_jcjg_DAL()
		{}

		#region  BasicMethod

		/// <summary>
        /// 获得最大记录编号
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // Starting at "0" means an empty table, or a filter that matches nothing, produces the
            // first number 1.
            string strMax = "0";
            StringBuilder sbSQL=new StringBuilder();
            sbSQL.Append("select max(rid) as m from zd_jcjg");
            // p_strWhere must not be null because Trim is called on it; an empty or blank string
            // means no filter, otherwise the text is placed after where as it stands.
            if(p_strWhere.Trim().Length>0)
            {
                sbSQL.Append(" where "+p_strWhere);
            }
            DataTable  dtData=new DataTable();
            DbHelper.GetTable(sbSQL.ToString(),ref dtData);
            if(dtData.Rows.Count>0)
            {
                // A DBNull max turns into an empty string here, so this test leaves strMax at "0"
                // when no row matched.
                if(dtData.Rows[0]["m"].ToString().Length>0)
                {
                    strMax=(dtData.Rows[0]["m"]==DBNull.Value?"":dtData.Rows[0]["m"].ToString());
                }
            }
            dtData.Dispose();
            // Adds one and pads with zeros to 50 digits: a max of 41 becomes 42, returned as 48
            // zeros followed by 42.
            return string.Format("{0:D50}",Convert.ToInt32(strMax)+1);
        }

		/// <summary>
        /// 获得最大记录编号
        /// </summary>
        public string GetMax_rid()
        {
            // An empty condition makes the max run over the whole table.
            return GetMax_rid("");
        }

		/// <summary>
        /// 检查对象是否存在
        /// </summary>
		public bool Exists(string strRid)
        {
            bool boolResult=false;
            // A null or empty id returns false without querying the database.
            if(strRid==null)
            {
                return false;
            }
            if(strRid.Length==0)
            {
                return false;
            }
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("select count(1) as c from zd_jcjg");
			sbSQL.Append(" where ");
			// Doubling each single quote keeps the id inside the SQL string literal, so a'b is
			// sent as 'a''b'.
			sbSQL.Append("     rid='" + strRid.Replace("'","''") + "'");
			DataTable  dtData=new DataTable();
			DbHelper.GetTable(sbSQL.ToString(),ref dtData);
			if(dtData.Rows.Count>0)
			{
				// Any count above zero gives true, so several rows sharing the same rid still
				// report true.
				boolResult=Convert.ToInt32(dtData.Rows[0]["c"])>0;
			}
			dtData.Dispose();
			return boolResult;
        }

		/// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            int intResult=0;
            StringBuilder sbSQL=new StringBuilder();
            sbSQL.Append("select count(1) as c from zd_jcjg");
            if(p_strWhere.Trim().Length>0)
            {
                sbSQL.Append(" where "+p_strWhere);
            }
            DataTable  dtData=new DataTable();
            DbHelper.GetTable(sbSQL.ToString(),ref dtData);
            if(dtData.Rows.Count>0)
            {
                // count(1) returns a single row, so this is the number of rows that match the
                // condition.
                intResult=Convert.ToInt32(dtData.Rows[0]["c"]);
            }
            dtData.Dispose();
            return intResult;
        }

		/// <summary>
		/// 查询记录总数
		/// </summary>
		public int GetRecordCount()
		{
			// Counts every row in the table.
			return GetRecordCount("");
		}

		/// <summary>
		/// 获得分页总数
		/// </summary>
		public int GetPageCount(string p_strWhere,int p_intPageSize)
		{
			int intResult=0;
			// A page size of zero or less skips the count query and falls through to the one-page
			// minimum below.
			if(p_intPageSize>0)
            {
                int intRecordCount=GetRecordCount(p_strWhere);
                // Truncated quotient of records over page size; 23 records with a size of 10 give
                // 2.
                intResult=Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount)/Convert.ToDecimal(p_intPageSize)));
				// Rounds up when a partial page is left: 23 > 2*10, so the result becomes 3, while
				// exactly 20 records stay at 2.
				if(intRecordCount>(intResult*p_intPageSize))
				{
					intResult=intResult+1;
				}
            }
			// Guarantees at least one page even with no matching records, so the page clamping in
			// GetModelList does not end at page 0.
			if(intResult==0)
			{
				intResult=intResult+1;
			}
			return intResult;
		}

		/// <summary>
		/// 获得分页总数
		/// </summary>
		public int GetPageCount(int p_intPageSize)
		{
			// Page count over the whole table, with no filter.
			return GetPageCount("",p_intPageSize);
		}
		#endregion  BasicMethod

		/// <summary>
		/// 生成增加记录的SQL语句
		/// </summary>
		public string InsertSQL(zd_jcjg model)
		{
			// The column list and the value list grow in step; each item carries a leading comma
			// that Substring(1) strips afterwards.
			string strSQL1="";
			string strSQL2="";

			// A field goes into the statement only when the model reports it as changed; unchanged
			// fields are left out of the column list entirely.
			if(model.Changed("rid"))
			{
				strSQL1=strSQL1+",rid";
				strSQL2=strSQL2+",'" + model._rid.Replace("'","''") + "'";
			}
			if(model.Changed("zdbh"))
			{
				strSQL1=strSQL1+",zdbh";
				strSQL2=strSQL2+",'" + model._zdbh.Replace("'","''") + "'";
			}
			if(model.Changed("zdmc"))
			{
				strSQL1=strSQL1+",zdmc";
				strSQL2=strSQL2+",'" + model._zdmc.Replace("'","''") + "'";
			}
			if(model.Changed("sjbh"))
			{
				strSQL1=strSQL1+",sjbh";
				strSQL2=strSQL2+",'" + model._sjbh.Replace("'","''") + "'";
			}
			if(model.Changed("px"))
			{
				strSQL1=strSQL1+",px";
				// px is appended without quotes, as the text of the integer.
				strSQL2=strSQL2+"," + model._px + "";
			}
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("insert into zd_jcjg");
			sbSQL.Append("(");
			// At least one field must be marked changed: with none, strSQL1 is empty and
			// Substring(1) throws ArgumentOutOfRangeException.
			sbSQL.Append(strSQL1.Substring(1));
			sbSQL.Append(")");
			sbSQL.Append(" values");
			sbSQL.Append("(");
			sbSQL.Append(strSQL2.Substring(1));
			sbSQL.Append(")");
			return sbSQL.ToString();
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(zd_jcjg model)
		{
			// Returns whatever DbHelper.ExecuteSql reports for the generated insert.
			return DbHelper .ExecuteSql(InsertSQL(model));
		}


		/// <summary>
		/// 生成更新记录的SQL语句
		/// </summary>
		public string UpdateSQL(zd_jcjg model,string strRid)
		{
			string strResult="";
			string strConditions="";

			// rid itself is rewritten when the model marks it changed, while the row to update is
			// still found by the strRid argument.
			if(model.Changed("rid"))
			{
				strResult=strResult+",rid='" + model._rid.Replace("'","''") + "'";
			}
			if(model.Changed("zdbh"))
			{
				strResult=strResult+",zdbh='" + model._zdbh.Replace("'","''") + "'";
			}
			if(model.Changed("zdmc"))
			{
				strResult=strResult+",zdmc='" + model._zdmc.Replace("'","''") + "'";
			}
			if(model.Changed("sjbh"))
			{
				strResult=strResult+",sjbh='" + model._sjbh.Replace("'","''") + "'";
			}
			if(model.Changed("px"))
			{
				strResult=strResult+",px=" + model._px + "";
			}
			// A null strRid is treated as an empty id, so the condition compares rid with ''.
			strConditions=strConditions+"     rid='" + (strRid??"").Replace("'","''") + "'";
			// Strips the five leading spaces, turning "     rid='7'" into "rid='7'".
			strConditions=strConditions.Substring(5);
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("update zd_jcjg set ");
			// Drops the leading comma; as in InsertSQL, at least one changed field is required or
			// Substring throws.
			sbSQL.Append(strResult.Substring(1));
			sbSQL.Append(" where ");
			sbSQL.Append(strConditions);
			return sbSQL.ToString();
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(zd_jcjg model,string strRid)
		{
			return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
		}



		/// <summary>
		/// 生成更新区域的SQL语句
		/// </summary>
		public string UpdateRangeSQL(zd_jcjg model,string p_strWhere)
		{
			string strResult="";
			if(model.Changed("rid"))
			{
				strResult=strResult+",rid='" + model._rid.Replace("'","''") + "'";
			}
			if(model.Changed("zdbh"))
			{
				strResult=strResult+",zdbh='" + model._zdbh.Replace("'","''") + "'";
			}
			if(model.Changed("zdmc"))
			{
				strResult=strResult+",zdmc='" + model._zdmc.Replace("'","''") + "'";
			}
			if(model.Changed("sjbh"))
			{
				strResult=strResult+",sjbh='" + model._sjbh.Replace("'","''") + "'";
			}
			if(model.Changed("px"))
			{
				strResult=strResult+",px=" + model._px + "";
			}
            StringBuilder sbSQL=new StringBuilder();
            sbSQL.Append("update zd_jcjg set ");
            sbSQL.Append(strResult.Substring(1));
			// where is added whether or not p_strWhere has text, so callers must supply a
			// condition here.
			sbSQL.Append(" where "+p_strWhere);
			return sbSQL.ToString();
		}

		/// <summary>
		/// 更新区域数据
		/// </summary>
		public bool UpdateRange(zd_jcjg model,string p_strWhere)
		{
			return DbHelper.ExecuteSql(UpdateRangeSQL(model,p_strWhere));
		}

		/// <summary>
		/// 生成更新符合条件的SQL语句
		/// </summary>
		public string UpdateAllSQL(zd_jcjg model)
		{
			string strResult="";

			if(model.Changed("rid"))
			{
				strResult=strResult+",rid='" + model._rid.Replace("'","''") + "'";
			}
			if(model.Changed("zdbh"))
			{
				strResult=strResult+",zdbh='" + model._zdbh.Replace("'","''") + "'";
			}
			if(model.Changed("zdmc"))
			{
				strResult=strResult+",zdmc='" + model._zdmc.Replace("'","''") + "'";
			}
			if(model.Changed("sjbh"))
			{
				strResult=strResult+",sjbh='" + model._sjbh.Replace("'","''") + "'";
			}
			if(model.Changed("px"))
			{
				strResult=strResult+",px=" + model._px + "";
			}
            StringBuilder sbSQL=new StringBuilder();
            sbSQL.Append("update zd_jcjg set ");
            // No where clause is added, so the statement sets the changed columns on every row of
            // the table.
            sbSQL.Append(strResult.Substring(1));
			return sbSQL.ToString();
		}

		/// <summary>
		/// 更新所有符合条件的数据
		/// </summary>
		public bool UpdateAll(zd_jcjg model)
		{
			return DbHelper.ExecuteSql(UpdateAllSQL(model));
		}


		/// <summary>
        /// 生成删除指定记录的SQL语句
        /// </summary>
        public string DeleteSQL(string strRid)
        {
            string strConditions="";

            // Same null-to-empty handling and five-space trim as UpdateSQL; only rows whose rid
            // equals strRid are targeted.
            strConditions=strConditions+"     rid='" + (strRid??"").Replace("'","''") + "'";
            strConditions=strConditions.Substring(5);
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("delete from zd_jcjg");
			sbSQL.Append(" where ");
			sbSQL.Append(strConditions);
			return sbSQL.ToString();
        }

		/// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string strRid)
        {
            return DbHelper.ExecuteSql(DeleteSQL(strRid));
        }


        /// <summary>
        /// 生成删除区域记录的SQL语句
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("delete from zd_jcjg");
			// Unlike GetRecordCount, where is always added, so p_strWhere must hold a condition;
			// DeleteAllSQL is the form without one.
			sbSQL.Append(" where "+p_strWhere);
			return sbSQL.ToString();
        }

        /// <summary>
        /// 删除区域记录
        /// </summary>
        public bool DeleteRange(string p_strWhere)
        {
            return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
        }

		/// <summary>
        /// 生成删除所有记录的SQL语句
        /// </summary>
        public string DeleteAllSQL()
        {
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("delete from zd_jcjg");
			// No condition, so the statement removes every row of zd_jcjg.
			return sbSQL.ToString();
        }

        /// <summary>
        /// 删除所有记录
        /// </summary>
        public bool DeleteAll()
        {
            return DbHelper.ExecuteSql(DeleteAllSQL());
        }


		/// <summary>
        /// 根据指定条件获得数据对象
        /// </summary>
		public zd_jcjg GetModel(string strRid)
		{
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("select * from zd_jcjg");
			sbSQL.Append(" where ");
			sbSQL.Append("     rid='" + (strRid??"").Replace("'","''") + "'");
			DataTable dtData=new DataTable();
			DbHelper.GetTable(sbSQL.ToString(),ref dtData);
            // The model is created before the row check, so an id with no matching row returns a
            // freshly constructed model rather than null.
            zd_jcjg model =new zd_jcjg();
			if(dtData.Rows.Count>0)
			{
				model=new zd_jcjg();
				// DBNull text columns become empty strings and a DBNull px becomes 0, so callers
				// get plain values for each field.
				model._rid=dtData.Rows[0]["rid"]==DBNull.Value?"":dtData.Rows[0]["rid"].ToString();
				model._zdbh=dtData.Rows[0]["zdbh"]==DBNull.Value?"":dtData.Rows[0]["zdbh"].ToString();
				model._zdmc=dtData.Rows[0]["zdmc"]==DBNull.Value?"":dtData.Rows[0]["zdmc"].ToString();
				model._sjbh=dtData.Rows[0]["sjbh"]==DBNull.Value?"":dtData.Rows[0]["sjbh"].ToString();
				model._px=dtData.Rows[0]["px"]==DBNull.Value?0:Convert.ToInt32(dtData.Rows[0]["px"]);
			}
            dtData.Dispose();
            return model;
		}


        /// <summary>
        /// 根据指定条件获得数据对象
        /// </summary>
        public void GetModel(ref DataTable p_dtData,string strRid)
        {
            // Removes rows left in the caller's table before the lookup fills it again.
            p_dtData.Clear();
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("select * from zd_jcjg");
			sbSQL.Append(" where ");
			sbSQL.Append("     rid='" + (strRid??"").Replace("'","''") + "'");
			DbHelper.GetTable(sbSQL.ToString(),ref p_dtData);
        }
		/// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList(string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
        {
            // 获取指定页码的记录
            // 参数说明：p_intPageNumber 指定页，-1为指定最后页
            //           p_intPageSize 每页页记录数
            int intPageNumber=p_intPageNumber;
            // The shorter overloads pass -1 as the size, in which case GetPageCount returns 1
            // without a count query and the page number only affects clamping.
            int intPageCount=GetPageCount(p_strWhere,p_intPageSize);
            // Any page below 1 becomes 1, except -1, which asks for the last page.
            if(intPageNumber<1&&intPageNumber!=-1) intPageNumber=1;
            if(intPageNumber==-1) intPageNumber=intPageCount;
            // Clamps a page past the end: 23 records, size 10 and page 5 give 3 pages, so page 3
            // is fetched.
            if(intPageNumber>intPageCount) intPageNumber=intPageCount;

            // 构建SQL语句
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("select * from zd_jcjg");
            // Both p_strWhere and p_strOrder must be non-null; blank text leaves out the where or
            // order by clause.
            if(p_strWhere.Trim().Length>0)
            {
                sbSQL.Append(" where "+p_strWhere);
            }
            if(p_strOrder.Trim().Length>0)
            {
                sbSQL.Append(" order by "+p_strOrder);
            }

            // 执行查询
            DataTable dtData=new DataTable();
            if(p_intPageSize>0)
            {
                // Passes the row offset (page - 1) * size and the size; page 3 of size 10 gives
                // offset 20 and 10 rows.
                DbHelper.GetTable(sbSQL.ToString(),ref dtData,(intPageNumber-1)*p_intPageSize,p_intPageSize);
            }
            else
            {
                // A page size of zero or less fetches every matching row in one call.
                DbHelper.GetTable(sbSQL.ToString(),ref dtData);
            }

            // 初始化模型数组，提取查询结果
			zd_jcjg[] arrModel=new zd_jcjg[dtData.Rows.Count];
            // The array is sized from the returned rows, so an empty result gives a zero-length
            // array, not null.
            for(int i=0;i<dtData.Rows.Count;i++)
            {
				arrModel[i]=new zd_jcjg();
				arrModel[i]._rid=dtData.Rows[i]["rid"]==DBNull.Value?"":dtData.Rows[i]["rid"].ToString();
				arrModel[i]._zdbh=dtData.Rows[i]["zdbh"]==DBNull.Value?"":dtData.Rows[i]["zdbh"].ToString();
				arrModel[i]._zdmc=dtData.Rows[i]["zdmc"]==DBNull.Value?"":dtData.Rows[i]["zdmc"].ToString();
				arrModel[i]._sjbh=dtData.Rows[i]["sjbh"]==DBNull.Value?"":dtData.Rows[i]["sjbh"].ToString();
				arrModel[i]._px=dtData.Rows[i]["px"]==DBNull.Value?0:Convert.ToInt32(dtData.Rows[i]["px"]);
            }
            // The table was needed only for copying, so it is disposed before the array is
            // returned.
            dtData.Dispose();
            return arrModel;
        }

        /// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList(string p_strWhere)
        {
            // -1 for page and size means no paging: all rows matching p_strWhere, in no requested
            // order.
            return GetModelList(p_strWhere,"",-1,-1);
        }

        /// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList(string p_strWhere,string p_strOrder)
        {
            // Unpaged read with a caller-supplied order by.
            return GetModelList(p_strWhere,p_strOrder,-1,-1);
        }

        /// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList(int p_intPageNumber,int p_intPageSize)
        {
            // Paged read over the whole table without order by, so row order within a page is up
            // to the database.
            return GetModelList("","",p_intPageNumber,p_intPageSize);
        }

        /// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList(string p_strWhere,int p_intPageNumber,int p_intPageSize)
        {
            // Filtered and paged, with no order by.
            return GetModelList(p_strWhere,"",p_intPageNumber,p_intPageSize);
        }

        /// <summary>
        /// 根据指定条件，页码，页大小等获得数据对象集合
        /// </summary>
        public zd_jcjg[] GetModelList()
        {
            // Every row of the table, unpaged and unordered.
            return GetModelList("","",-1,-1);
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
        {
            // Clears the caller's rows first; the table belongs to the caller, so it is not
            // disposed here.
            p_dtData.Clear();
            // 获取指定页码的记录
            // 参数说明：p_intPageNumber 指定页，-1为指定最后页
            //           p_intPageSize 每页页记录数
            int intPageNumber=p_intPageNumber;
            int intPageCount=GetPageCount(p_strWhere,p_intPageSize);
            if(intPageNumber<1&&intPageNumber!=-1) intPageNumber=1;
            if(intPageNumber==-1) intPageNumber=intPageCount;
            if(intPageNumber>intPageCount) intPageNumber=intPageCount;

            // 构建SQL语句
			StringBuilder sbSQL=new StringBuilder();
			sbSQL.Append("select * from zd_jcjg");
            if(p_strWhere.Trim().Length>0)
            {
                sbSQL.Append(" where "+p_strWhere);
            }
            if(p_strOrder.Trim().Length>0)
            {
                sbSQL.Append(" order by "+p_strOrder);
            }

            // 执行查询
            if(p_intPageSize>0)
            {
                // Same offset arithmetic as the array overload: page 2 of size 15 starts at row
                // offset 15.
                DbHelper.GetTable(sbSQL.ToString(),ref p_dtData,(intPageNumber-1)*p_intPageSize,p_intPageSize);
            }
            else
            {
                DbHelper.GetTable(sbSQL.ToString(),ref p_dtData);
            }
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData,string p_strWhere)
        {
            // All rows matching p_strWhere, unpaged, into the caller's table.
            GetModelList(ref p_dtData,p_strWhere,"",-1,-1);
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder)
        {
            GetModelList(ref p_dtData,p_strWhere,p_strOrder,-1,-1);
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData,int p_intPageNumber,int p_intPageSize)
        {
            GetModelList(ref p_dtData,"","",p_intPageNumber,p_intPageSize);
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData,string p_strWhere,int p_intPageNumber,int p_intPageSize)
        {
            GetModelList(ref p_dtData,p_strWhere,"",p_intPageNumber,p_intPageSize);
        }

        /// <summary>
        /// 根据查询条件获得数据集
        /// </summary>
        public void GetModelList(ref DataTable p_dtData)
        {
            // Every row of the table into the caller's table.
            GetModelList(ref p_dtData,"","",-1,-1);
        }

    }
} 
