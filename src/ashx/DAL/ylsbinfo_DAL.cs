/*
 * Builds and runs SQL text for the ylsbinfo table: new-key generation, existence and count checks,
 * page counting, insert, update, delete, and reads into either ylsbinfo model objects or a
 * caller's DataTable. Each write comes as a pair. A method ending in SQL only assembles the
 * statement string, and the matching method passes that string to DbHelper.ExecuteSql and returns
 * its bool, so callers can also take the text alone. Insert and update statements list only the
 * columns the model reports as Changed. Paged reads call GetPageCount, which runs GetRecordCount,
 * so one page costs a count query before the data query. The class keeps no state between calls.
 */
using System;
using System.Linq;
namespace DRAVIDEX.ashx.DAL
{
	///<summary>
	///ylsbinfo(数据操作层)
	///</summary>
	public class ylsbinfo_DAL
	{
		/// <summary>
		/// Nothing to set up: the class holds no fields, so one instance can serve any number of
		/// calls in any order.
		/// </summary>
		public ylsbinfo_DAL()
		{

		}
		
		
		///<summary>
		/// 取当前最大ID
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		///<returns>表主键</returns>
		public string GetMax_rid(string p_strWhere)
		{
			// Starts at "0" for the case where the table is empty or no row matches the filter. In
			// that case max(rid) comes back as DBNull, whose ToString is empty, so the length
			// check below leaves this default in place and the first key becomes 1.
			string l_strResult="0";
			string l_strSql="select max(rid) as m from ylsbinfo";
			//检查查询条件
			if(p_strWhere.Trim().Length>0)
			{
				// The where keyword is added here, so p_strWhere carries only the condition. It
				// must not be null, because Trim is called on it. An all-blank string means the
				// whole table is searched.
				l_strSql += " where " + p_strWhere;
			}
			System.Data.DataTable l_dtData=new System.Data.DataTable();
			// DbHelper.GetTable fills the local table through the ref argument. The aggregate
			// query yields at most one row with the single column m.
			DbHelper.GetTable(l_strSql,ref l_dtData);
			//取出当前数据
			if(l_dtData.Rows.Count>0)
			{
				// A row is only read when its m value has text. A DBNull maximum prints as empty,
				// so this test keeps the "0" default for an empty match.
				if(l_dtData.Rows[0]["m"].ToString().Length>0)
				{
					l_strResult=l_dtData.Rows[0]["m"]==System.DBNull.Value?"":l_dtData.Rows[0]["m"].ToString();
				}
			}
			// Frees the table before the return below. That return parses the text as an Int32,
			// adds one and left-pads with zeros to exactly 50 digits. A current maximum of 41
			// becomes 48 zeros followed by 42, and the empty default becomes 49 zeros followed by
			// 1.
			l_dtData.Dispose();
			//返回当前最大编号

			return string.Format("{0:D50}",System.Convert.ToInt32(l_strResult)+1);
		}
		

		
		///<summary>
		/// 取当前最大ID
		///</summary>
		///<returns>表主键</returns>
		public string GetMax_rid()
		{
			// Unfiltered form: the empty condition skips the where clause, so the largest rid of
			// the whole table decides the next key.
			return GetMax_rid("");
		}
		
		
		///<summary>
		/// 检查数据是否存在
		///</summary>
		///<param name="strRid">记录ID</param>
		///<returns>true表示存在，false表示不存在</returns>
		public bool  Exists(string strRid)
		{
			// Stays false unless the count query below returns a positive number.
			bool l_blnIsExists=false;
			// Null and empty ids return false at once without touching the database, so a blank
			// key is never reported as present.
			if (strRid==null)
			{
				return false;
			}
			if (strRid.Length==0)
			{
				return false;
			}
			string l_strSql =  "";
			l_strSql =l_strSql +  "select count(1) as c from ylsbinfo";
			l_strSql =l_strSql +  " where ";
			// The id goes inside single quotes with each embedded quote doubled, so a value such
			// as a'b is sent as 'a''b' and still reads as one literal. The run of spaces before
			// rid is plain whitespace after the where keyword.
			l_strSql=l_strSql+"     rid='"+strRid.Replace("'","''")+"'";
			System.Data.DataTable l_dtData=new System.Data.DataTable();
			DbHelper.GetTable(l_strSql,ref l_dtData);
			//检查查询结果
			if(l_dtData.Rows.Count>0)
			{
				// count(1) returns one row holding the number of matching rows. Any value above
				// zero counts as present, whether one row or several share this rid.
				l_blnIsExists=System.Convert.ToInt32(l_dtData.Rows[0]["c"])>0;
			}
			l_dtData.Dispose();
			// The table is disposed before returning; only the bool leaves the method.
			return l_blnIsExists;
		}
		
		///<summary>
		/// 取记录数
		///</summary>
		///<returns>记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			// Left at 0 only if GetTable yields no rows at all.
			int l_intResult=0;
			string l_strSql =  "";
			l_strSql =l_strSql +  "select count(1) as c from ylsbinfo";
			//检查查询条件
			if(p_strWhere.Trim().Length>0)
			{
				// As in GetMax_rid, the where keyword is written here and p_strWhere supplies only
				// the condition. It must not be null, because Trim is called on it. Blank counts
				// every row.
				l_strSql += " where " + p_strWhere;
			}
			System.Data.DataTable l_dtData=new System.Data.DataTable();
			DbHelper.GetTable(l_strSql,ref l_dtData);
			//检查查询结果
			if(l_dtData.Rows.Count>0)
			{
				// Convert.ToInt32 turns the database's count value into the int returned to
				// callers such as GetPageCount.
				l_intResult=System.Convert.ToInt32(l_dtData.Rows[0]["c"]);
			}
			l_dtData.Dispose();
			return l_intResult;
		}
		
		///<summary>
		/// 取记录数
		///</summary>
		///<returns>记录数</returns>
		public int GetRecordCount()
		{
			// Counts every row of the table by passing an empty condition to the filtered
			// overload.
			return GetRecordCount("");
		}
		
		///<summary>
		/// 取总页数
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		///<param name="p_intPageSize">每页大小</param>
		///<returns>总页数</returns>
		public int GetPageCount(string p_strWhere,int p_intPageSize)
		{
			int l_intResult=0;
			// A page size of zero or less skips the count query entirely and falls through to the
			// minimum of one page. This is what the unpaged GetModelList calls rely on.
			if(p_intPageSize>0)
			{
				int l_intRecordCount=GetRecordCount(p_strWhere);
				// Divides in decimal and truncates to the number of full pages. The check below
				// then adds one for a partial page. For example, 25 rows at 10 per page gives 2
				// full pages, and since 25 is more than 20 the result becomes 3, while exactly 20
				// rows stays at 2.
				l_intResult=System.Convert.ToInt32(System.Math.Truncate(System.Convert.ToDecimal(l_intRecordCount)/System.Convert.ToDecimal(p_intPageSize)));
				if(l_intRecordCount>l_intResult*p_intPageSize)
				{
					l_intResult++;
				}
			}
			// An empty result still reports one page, so page numbers built from this value are
			// never below 1. For example, 0 rows at a page size of 10 gives 1.
			if(l_intResult==0)
			{
				l_intResult=1;
			}
			return l_intResult;
		}
		
		///<summary>
		/// 取总页数
		///</summary>
		///<param name="p_intPageSize">每页大小</param>
		///<returns>总页数</returns>
		public int GetPageCount(int p_intPageSize)
		{
			// Page count over the whole table with no condition.
			return GetPageCount("",p_intPageSize);
		}
		
		///<summary>
		/// 插入数据语句
		///</summary>
		///<param name="model">数据</param>
		///<returns>插入语句</returns>
		public string InsertSQL(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// Column names and values are built side by side. Each entry is prefixed with a comma
			// and appended in the same branch, so the two lists always match in order and length.
			string l_strSQLField="";
			string l_strSQLValue="";
			// Changed is asked by column name. Only columns the model reports as changed are
			// written; the others are left out of the insert, so the database fills them as it
			// would for any omitted column.
			if (model.Changed("rid"))
			{
				l_strSQLField = l_strSQLField + ",rid";
				// Text values go inside single quotes with embedded quotes doubled. Replace is
				// called on the field, so a field marked changed must hold a non-null string.
				l_strSQLValue = l_strSQLValue + ",'"+model._rid.Replace("'","''")+"'";
			}
			if (model.Changed("sbbh"))
			{
				l_strSQLField = l_strSQLField + ",sbbh";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbbh.Replace("'","''")+"'";
			}
			if (model.Changed("ssdq"))
			{
				l_strSQLField = l_strSQLField + ",ssdq";
				l_strSQLValue = l_strSQLValue + ",'"+model._ssdq.Replace("'","''")+"'";
			}
			if (model.Changed("yljg"))
			{
				l_strSQLField = l_strSQLField + ",yljg";
				l_strSQLValue = l_strSQLValue + ",'"+model._yljg.Replace("'","''")+"'";
			}
			if (model.Changed("sccj"))
			{
				l_strSQLField = l_strSQLField + ",sccj";
				l_strSQLValue = l_strSQLValue + ",'"+model._sccj.Replace("'","''")+"'";
			}
			if (model.Changed("sbxh"))
			{
				l_strSQLField = l_strSQLField + ",sbxh";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbxh.Replace("'","''")+"'";
			}
			if (model.Changed("zycs"))
			{
				l_strSQLField = l_strSQLField + ",zycs";
				l_strSQLValue = l_strSQLValue + ",'"+model._zycs.Replace("'","''")+"'";
			}
			if (model.Changed("szcs"))
			{
				l_strSQLField = l_strSQLField + ",szcs";
				l_strSQLValue = l_strSQLValue + ",'"+model._szcs.Replace("'","''")+"'";
			}
			if (model.Changed("sblb1"))
			{
				l_strSQLField = l_strSQLField + ",sblb1";
				l_strSQLValue = l_strSQLValue + ",'"+model._sblb1.Replace("'","''")+"'";
			}
			if (model.Changed("sblb2"))
			{
				l_strSQLField = l_strSQLField + ",sblb2";
				l_strSQLValue = l_strSQLValue + ",'"+model._sblb2.Replace("'","''")+"'";
			}
			if (model.Changed("sbtp"))
			{
				l_strSQLField = l_strSQLField + ",sbtp";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbtp.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcjg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcjg";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("kzjcjg"))
			{
				l_strSQLField = l_strSQLField + ",kzjcjg";
				l_strSQLValue = l_strSQLValue + ",'"+model._kzjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("optdate"))
			{
				l_strSQLField = l_strSQLField + ",optdate";
				// Date fields are concatenated without Replace. The literal is therefore the
				// DateTime's default ToString text under the current culture, and the database has
				// to accept that form as a date.
				l_strSQLValue = l_strSQLValue + ",'"+model._optdate+"'";
			}
			if (model.Changed("optuser"))
			{
				l_strSQLField = l_strSQLField + ",optuser";
				l_strSQLValue = l_strSQLValue + ",'"+model._optuser.Replace("'","''")+"'";
			}
			if (model.Changed("shzt"))
			{
				l_strSQLField = l_strSQLField + ",shzt";
				// Integer fields are written bare, as plain decimal text with no quotes.
				l_strSQLValue = l_strSQLValue + ","+model._shzt;
			}
			if (model.Changed("xcfhsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcfhsyrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._xcfhsyrq+"'";
			}
			if (model.Changed("xcztsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcztsyrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._xcztsyrq+"'";
			}
			if (model.Changed("syjl"))
			{
				l_strSQLField = l_strSQLField + ",syjl";
				l_strSQLValue = l_strSQLValue + ",'"+model._syjl.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbjcrq+"'";
			}
			if (model.Changed("sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjg";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("sbpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjgtxt";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcbg"))
			{
				l_strSQLField = l_strSQLField + ",sbjcbg";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("sbjc"))
			{
				l_strSQLField = l_strSQLField + ",sbjc";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbjc.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhjcrq+"'";
			}
			if (model.Changed("fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjg";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("fhpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjgtxt";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcbg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcbg";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("fhjc"))
			{
				l_strSQLField = l_strSQLField + ",fhjc";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhjc.Replace("'","''")+"'";
			}
			if (model.Changed("sblbbz"))
			{
				l_strSQLField = l_strSQLField + ",sblbbz";
				l_strSQLValue = l_strSQLValue + ",'"+model._sblbbz.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcyxrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._sbjcyxrq+"'";
			}
			if (model.Changed("fhjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcyxrq";
				l_strSQLValue = l_strSQLValue + ",'"+model._fhjcyxrq+"'";
			}
			if (model.Changed("ztsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",ztsyhlqx";
				// The remaining integer columns, the hlqx and px_ fields, follow the same unquoted
				// form as shzt.
				l_strSQLValue = l_strSQLValue + ","+model._ztsyhlqx;
			}
			if (model.Changed("fhsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",fhsyhlqx";
				l_strSQLValue = l_strSQLValue + ","+model._fhsyhlqx;
			}
			if (model.Changed("px_ssdq"))
			{
				l_strSQLField = l_strSQLField + ",px_ssdq";
				l_strSQLValue = l_strSQLValue + ","+model._px_ssdq;
			}
			if (model.Changed("px_sblb1"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb1";
				l_strSQLValue = l_strSQLValue + ","+model._px_sblb1;
			}
			if (model.Changed("px_sblb2"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb2";
				l_strSQLValue = l_strSQLValue + ","+model._px_sblb2;
			}
			if (model.Changed("px_fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_fhpjjg";
				l_strSQLValue = l_strSQLValue + ","+model._px_fhpjjg;
			}
			if (model.Changed("px_sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_sbpjjg";
				l_strSQLValue = l_strSQLValue + ","+model._px_sbpjjg;
			}
			string l_strSQL="";
			l_strSQL =l_strSQL +  "insert into ylsbinfo";
			l_strSQL =l_strSQL +  "(";
			// Substring(1) drops the comma before the first column. If no field was changed both
			// lists are empty and Substring throws ArgumentOutOfRangeException, so at least one
			// field must be marked changed.
			l_strSQL=l_strSQL+l_strSQLField.Substring(1);
			l_strSQL =l_strSQL +  ")";
			l_strSQL =l_strSQL +  " values";
			l_strSQL =l_strSQL +  "(";
			// Same leading-comma trim for the values, which line up one for one with the columns
			// above.
			l_strSQL=l_strSQL+l_strSQLValue.Substring(1);
			l_strSQL =l_strSQL +  ")";

			// For a model where only rid was set to A1 and shzt to 2, the text is insert into
			// ylsbinfo(rid,shzt) values('A1',2).
			return l_strSQL;
		}
		
		///<summary>
		/// 插入数据
		///</summary>
		///<param name="model">数据</param>
		public bool Insert(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// Runs the text from InsertSQL and returns DbHelper.ExecuteSql's bool. InsertSQL is
			// public, so the same statement can also be fetched without running it.
			return DbHelper.ExecuteSql(InsertSQL(model));
		}
		
	
		///<summary>
		/// 更新数据语句
		///</summary>
		///<param name="model">数据</param>
		///<param name="strRid">原始记录ID</param>
		///<returns>更新语句</returns>
		public string UpdateSQL(DRAVIDEX.ashx.Model.ylsbinfo model,string strRid)
		{
			// The set list is built as comma-prefixed column=value pairs from the changed fields
			// only, with the same quoting rules as InsertSQL: text quoted with doubled quotes,
			// dates quoted as their ToString text, integers bare.
			string l_strSQLField="";
			string l_strSQLWhere="";
			if (model.Changed("rid"))
			{
				// rid may appear in the set list. The row is located by strRid, the old id, so a
				// record can be given a new key in this one statement.
				l_strSQLField = l_strSQLField + ",rid='"+model._rid.Replace("'","''")+"'";
			}
			if (model.Changed("sbbh"))
			{
				l_strSQLField = l_strSQLField + ",sbbh='"+model._sbbh.Replace("'","''")+"'";
			}
			if (model.Changed("ssdq"))
			{
				l_strSQLField = l_strSQLField + ",ssdq='"+model._ssdq.Replace("'","''")+"'";
			}
			if (model.Changed("yljg"))
			{
				l_strSQLField = l_strSQLField + ",yljg='"+model._yljg.Replace("'","''")+"'";
			}
			if (model.Changed("sccj"))
			{
				l_strSQLField = l_strSQLField + ",sccj='"+model._sccj.Replace("'","''")+"'";
			}
			if (model.Changed("sbxh"))
			{
				l_strSQLField = l_strSQLField + ",sbxh='"+model._sbxh.Replace("'","''")+"'";
			}
			if (model.Changed("zycs"))
			{
				l_strSQLField = l_strSQLField + ",zycs='"+model._zycs.Replace("'","''")+"'";
			}
			if (model.Changed("szcs"))
			{
				l_strSQLField = l_strSQLField + ",szcs='"+model._szcs.Replace("'","''")+"'";
			}
			if (model.Changed("sblb1"))
			{
				l_strSQLField = l_strSQLField + ",sblb1='"+model._sblb1.Replace("'","''")+"'";
			}
			if (model.Changed("sblb2"))
			{
				l_strSQLField = l_strSQLField + ",sblb2='"+model._sblb2.Replace("'","''")+"'";
			}
			if (model.Changed("sbtp"))
			{
				l_strSQLField = l_strSQLField + ",sbtp='"+model._sbtp.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcjg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcjg='"+model._fhjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("kzjcjg"))
			{
				l_strSQLField = l_strSQLField + ",kzjcjg='"+model._kzjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("optdate"))
			{
				// Date assignment uses the DateTime's ToString text inside quotes, with no
				// escaping, as in InsertSQL.
				l_strSQLField = l_strSQLField + ",optdate='"+model._optdate+"'";
			}
			if (model.Changed("optuser"))
			{
				l_strSQLField = l_strSQLField + ",optuser='"+model._optuser.Replace("'","''")+"'";
			}
			if (model.Changed("shzt"))
			{
				// Integer assignments are bare numbers, for example shzt=2.
				l_strSQLField = l_strSQLField + ",shzt="+model._shzt;
			}
			if (model.Changed("xcfhsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcfhsyrq='"+model._xcfhsyrq+"'";
			}
			if (model.Changed("xcztsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcztsyrq='"+model._xcztsyrq+"'";
			}
			if (model.Changed("syjl"))
			{
				l_strSQLField = l_strSQLField + ",syjl='"+model._syjl.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcrq='"+model._sbjcrq+"'";
			}
			if (model.Changed("sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjg='"+model._sbpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("sbpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjgtxt='"+model._sbpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcbg"))
			{
				l_strSQLField = l_strSQLField + ",sbjcbg='"+model._sbjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("sbjc"))
			{
				l_strSQLField = l_strSQLField + ",sbjc='"+model._sbjc.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcrq='"+model._fhjcrq+"'";
			}
			if (model.Changed("fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjg='"+model._fhpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("fhpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjgtxt='"+model._fhpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcbg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcbg='"+model._fhjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("fhjc"))
			{
				l_strSQLField = l_strSQLField + ",fhjc='"+model._fhjc.Replace("'","''")+"'";
			}
			if (model.Changed("sblbbz"))
			{
				l_strSQLField = l_strSQLField + ",sblbbz='"+model._sblbbz.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcyxrq='"+model._sbjcyxrq+"'";
			}
			if (model.Changed("fhjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcyxrq='"+model._fhjcyxrq+"'";
			}
			if (model.Changed("ztsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",ztsyhlqx="+model._ztsyhlqx;
			}
			if (model.Changed("fhsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",fhsyhlqx="+model._fhsyhlqx;
			}
			if (model.Changed("px_ssdq"))
			{
				l_strSQLField = l_strSQLField + ",px_ssdq="+model._px_ssdq;
			}
			if (model.Changed("px_sblb1"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb1="+model._px_sblb1;
			}
			if (model.Changed("px_sblb2"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb2="+model._px_sblb2;
			}
			if (model.Changed("px_fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_fhpjjg="+model._px_fhpjjg;
			}
			if (model.Changed("px_sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_sbpjjg="+model._px_sbpjjg;
			}
			// A null strRid is treated as empty, so the statement still builds and targets rows
			// whose rid is the empty string. Quotes in the id are doubled.
			l_strSQLWhere = l_strSQLWhere + "     rid='"+(strRid??"").Replace("'","''")+"'";
			// Removes the five leading spaces written before rid, leaving rid='...' to follow the
			// where keyword added below.
			l_strSQLWhere=l_strSQLWhere.Substring(5);
			string l_strSQL="";
			l_strSQL =l_strSQL +  "update ylsbinfo set ";
			// Drops the comma before the first pair. With no changed field this Substring throws,
			// so the model must carry at least one change.
			l_strSQL=l_strSQL+l_strSQLField.Substring(1);
			l_strSQL =l_strSQL +  " where ";
			l_strSQL=l_strSQL+l_strSQLWhere;
			// Changing only optuser to x for record A1 gives update ylsbinfo set optuser='x' where
			// rid='A1'.
			return l_strSQL;
		}
		///<summary>
		/// 更新数据
		///</summary>
		///<param name="model">数据</param>
		///<param name="strRid">原始记录ID</param>
		public bool Update(DRAVIDEX.ashx.Model.ylsbinfo model,string strRid)
		{
			// Runs UpdateSQL's text through DbHelper.ExecuteSql and passes its bool back.
			return DbHelper.ExecuteSql(UpdateSQL(model,strRid));
		}
		
		///<summary>
		/// 批量更新数据语句
		///</summary>
		///<param name="model">数据</param>
		///<param name="p_strWhere">条件</param>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.ylsbinfo model,string p_strWhere)
		{
			// Same changed-field set list as UpdateSQL. The rows affected are chosen by the
			// caller's condition instead of a single id.
			string l_strSQLField="";
			if (model.Changed("rid"))
			{
				// A changed rid is written into every row the condition matches, so all of them
				// end up with the same id.
				l_strSQLField = l_strSQLField + ",rid='"+model._rid.Replace("'","''")+"'";
			}
			if (model.Changed("sbbh"))
			{
				l_strSQLField = l_strSQLField + ",sbbh='"+model._sbbh.Replace("'","''")+"'";
			}
			if (model.Changed("ssdq"))
			{
				l_strSQLField = l_strSQLField + ",ssdq='"+model._ssdq.Replace("'","''")+"'";
			}
			if (model.Changed("yljg"))
			{
				l_strSQLField = l_strSQLField + ",yljg='"+model._yljg.Replace("'","''")+"'";
			}
			if (model.Changed("sccj"))
			{
				l_strSQLField = l_strSQLField + ",sccj='"+model._sccj.Replace("'","''")+"'";
			}
			if (model.Changed("sbxh"))
			{
				l_strSQLField = l_strSQLField + ",sbxh='"+model._sbxh.Replace("'","''")+"'";
			}
			if (model.Changed("zycs"))
			{
				l_strSQLField = l_strSQLField + ",zycs='"+model._zycs.Replace("'","''")+"'";
			}
			if (model.Changed("szcs"))
			{
				l_strSQLField = l_strSQLField + ",szcs='"+model._szcs.Replace("'","''")+"'";
			}
			if (model.Changed("sblb1"))
			{
				l_strSQLField = l_strSQLField + ",sblb1='"+model._sblb1.Replace("'","''")+"'";
			}
			if (model.Changed("sblb2"))
			{
				l_strSQLField = l_strSQLField + ",sblb2='"+model._sblb2.Replace("'","''")+"'";
			}
			if (model.Changed("sbtp"))
			{
				l_strSQLField = l_strSQLField + ",sbtp='"+model._sbtp.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcjg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcjg='"+model._fhjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("kzjcjg"))
			{
				l_strSQLField = l_strSQLField + ",kzjcjg='"+model._kzjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("optdate"))
			{
				l_strSQLField = l_strSQLField + ",optdate='"+model._optdate+"'";
			}
			if (model.Changed("optuser"))
			{
				l_strSQLField = l_strSQLField + ",optuser='"+model._optuser.Replace("'","''")+"'";
			}
			if (model.Changed("shzt"))
			{
				l_strSQLField = l_strSQLField + ",shzt="+model._shzt;
			}
			if (model.Changed("xcfhsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcfhsyrq='"+model._xcfhsyrq+"'";
			}
			if (model.Changed("xcztsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcztsyrq='"+model._xcztsyrq+"'";
			}
			if (model.Changed("syjl"))
			{
				l_strSQLField = l_strSQLField + ",syjl='"+model._syjl.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcrq='"+model._sbjcrq+"'";
			}
			if (model.Changed("sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjg='"+model._sbpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("sbpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjgtxt='"+model._sbpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcbg"))
			{
				l_strSQLField = l_strSQLField + ",sbjcbg='"+model._sbjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("sbjc"))
			{
				l_strSQLField = l_strSQLField + ",sbjc='"+model._sbjc.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcrq='"+model._fhjcrq+"'";
			}
			if (model.Changed("fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjg='"+model._fhpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("fhpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjgtxt='"+model._fhpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcbg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcbg='"+model._fhjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("fhjc"))
			{
				l_strSQLField = l_strSQLField + ",fhjc='"+model._fhjc.Replace("'","''")+"'";
			}
			if (model.Changed("sblbbz"))
			{
				l_strSQLField = l_strSQLField + ",sblbbz='"+model._sblbbz.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcyxrq='"+model._sbjcyxrq+"'";
			}
			if (model.Changed("fhjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcyxrq='"+model._fhjcyxrq+"'";
			}
			if (model.Changed("ztsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",ztsyhlqx="+model._ztsyhlqx;
			}
			if (model.Changed("fhsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",fhsyhlqx="+model._fhsyhlqx;
			}
			if (model.Changed("px_ssdq"))
			{
				l_strSQLField = l_strSQLField + ",px_ssdq="+model._px_ssdq;
			}
			if (model.Changed("px_sblb1"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb1="+model._px_sblb1;
			}
			if (model.Changed("px_sblb2"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb2="+model._px_sblb2;
			}
			if (model.Changed("px_fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_fhpjjg="+model._px_fhpjjg;
			}
			if (model.Changed("px_sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_sbpjjg="+model._px_sbpjjg;
			}
			string l_strSQL="";
			l_strSQL =l_strSQL +  "update ylsbinfo set ";
			l_strSQL=l_strSQL+l_strSQLField.Substring(1);
			// The where keyword is always written and p_strWhere follows verbatim. The argument
			// must therefore be a complete condition, and it alone decides how many rows change.
			l_strSQL =l_strSQL +  " where "+p_strWhere;
			return l_strSQL;
		}
		///<summary>
		/// 批量更新数据
		///</summary>
		///<param name="model">数据</param>
		///<param name="p_strWhere">条件</param>
		public bool UpdateRange(DRAVIDEX.ashx.Model.ylsbinfo model,string p_strWhere)
		{
			// Runs UpdateRangeSQL's text and returns the ExecuteSql result.
			return DbHelper.ExecuteSql(UpdateRangeSQL(model,p_strWhere));
		}
		///<summary>
		/// 全部更新数据
		///</summary>
		///<param name="model">数据</param>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// Same changed-field set list, but the statement ends after it with no where clause,
			// so every row in the table receives these values.
			string l_strSQLField="";
			if (model.Changed("rid"))
			{
				l_strSQLField = l_strSQLField + ",rid='"+model._rid.Replace("'","''")+"'";
			}
			if (model.Changed("sbbh"))
			{
				l_strSQLField = l_strSQLField + ",sbbh='"+model._sbbh.Replace("'","''")+"'";
			}
			if (model.Changed("ssdq"))
			{
				l_strSQLField = l_strSQLField + ",ssdq='"+model._ssdq.Replace("'","''")+"'";
			}
			if (model.Changed("yljg"))
			{
				l_strSQLField = l_strSQLField + ",yljg='"+model._yljg.Replace("'","''")+"'";
			}
			if (model.Changed("sccj"))
			{
				l_strSQLField = l_strSQLField + ",sccj='"+model._sccj.Replace("'","''")+"'";
			}
			if (model.Changed("sbxh"))
			{
				l_strSQLField = l_strSQLField + ",sbxh='"+model._sbxh.Replace("'","''")+"'";
			}
			if (model.Changed("zycs"))
			{
				l_strSQLField = l_strSQLField + ",zycs='"+model._zycs.Replace("'","''")+"'";
			}
			if (model.Changed("szcs"))
			{
				l_strSQLField = l_strSQLField + ",szcs='"+model._szcs.Replace("'","''")+"'";
			}
			if (model.Changed("sblb1"))
			{
				l_strSQLField = l_strSQLField + ",sblb1='"+model._sblb1.Replace("'","''")+"'";
			}
			if (model.Changed("sblb2"))
			{
				l_strSQLField = l_strSQLField + ",sblb2='"+model._sblb2.Replace("'","''")+"'";
			}
			if (model.Changed("sbtp"))
			{
				l_strSQLField = l_strSQLField + ",sbtp='"+model._sbtp.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcjg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcjg='"+model._fhjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("kzjcjg"))
			{
				l_strSQLField = l_strSQLField + ",kzjcjg='"+model._kzjcjg.Replace("'","''")+"'";
			}
			if (model.Changed("optdate"))
			{
				l_strSQLField = l_strSQLField + ",optdate='"+model._optdate+"'";
			}
			if (model.Changed("optuser"))
			{
				l_strSQLField = l_strSQLField + ",optuser='"+model._optuser.Replace("'","''")+"'";
			}
			if (model.Changed("shzt"))
			{
				l_strSQLField = l_strSQLField + ",shzt="+model._shzt;
			}
			if (model.Changed("xcfhsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcfhsyrq='"+model._xcfhsyrq+"'";
			}
			if (model.Changed("xcztsyrq"))
			{
				l_strSQLField = l_strSQLField + ",xcztsyrq='"+model._xcztsyrq+"'";
			}
			if (model.Changed("syjl"))
			{
				l_strSQLField = l_strSQLField + ",syjl='"+model._syjl.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcrq='"+model._sbjcrq+"'";
			}
			if (model.Changed("sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjg='"+model._sbpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("sbpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",sbpjjgtxt='"+model._sbpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcbg"))
			{
				l_strSQLField = l_strSQLField + ",sbjcbg='"+model._sbjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("sbjc"))
			{
				l_strSQLField = l_strSQLField + ",sbjc='"+model._sbjc.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcrq='"+model._fhjcrq+"'";
			}
			if (model.Changed("fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjg='"+model._fhpjjg.Replace("'","''")+"'";
			}
			if (model.Changed("fhpjjgtxt"))
			{
				l_strSQLField = l_strSQLField + ",fhpjjgtxt='"+model._fhpjjgtxt.Replace("'","''")+"'";
			}
			if (model.Changed("fhjcbg"))
			{
				l_strSQLField = l_strSQLField + ",fhjcbg='"+model._fhjcbg.Replace("'","''")+"'";
			}
			if (model.Changed("fhjc"))
			{
				l_strSQLField = l_strSQLField + ",fhjc='"+model._fhjc.Replace("'","''")+"'";
			}
			if (model.Changed("sblbbz"))
			{
				l_strSQLField = l_strSQLField + ",sblbbz='"+model._sblbbz.Replace("'","''")+"'";
			}
			if (model.Changed("sbjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",sbjcyxrq='"+model._sbjcyxrq+"'";
			}
			if (model.Changed("fhjcyxrq"))
			{
				l_strSQLField = l_strSQLField + ",fhjcyxrq='"+model._fhjcyxrq+"'";
			}
			if (model.Changed("ztsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",ztsyhlqx="+model._ztsyhlqx;
			}
			if (model.Changed("fhsyhlqx"))
			{
				l_strSQLField = l_strSQLField + ",fhsyhlqx="+model._fhsyhlqx;
			}
			if (model.Changed("px_ssdq"))
			{
				l_strSQLField = l_strSQLField + ",px_ssdq="+model._px_ssdq;
			}
			if (model.Changed("px_sblb1"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb1="+model._px_sblb1;
			}
			if (model.Changed("px_sblb2"))
			{
				l_strSQLField = l_strSQLField + ",px_sblb2="+model._px_sblb2;
			}
			if (model.Changed("px_fhpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_fhpjjg="+model._px_fhpjjg;
			}
			if (model.Changed("px_sbpjjg"))
			{
				l_strSQLField = l_strSQLField + ",px_sbpjjg="+model._px_sbpjjg;
			}
			string l_strSQL="";
			l_strSQL =l_strSQL +  "update ylsbinfo set ";
			// As elsewhere, at least one changed field is needed for Substring(1) to succeed. With
			// only shzt changed to 0, the text is update ylsbinfo set shzt=0.
			l_strSQL=l_strSQL+l_strSQLField.Substring(1);
			return l_strSQL;
		}
		///<summary>
		/// 全部更新数据
		///</summary>
		///<param name="model">数据</param>
		public bool UpdateAll(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// Runs the table-wide update and returns ExecuteSql's bool.
			return DbHelper.ExecuteSql(UpdateAllSQL(model));
		}
		///<summary>
		/// 删除数据语句
		///</summary>
		///<param name="strRid">记录ID</param>
		///<returns>删除语句</returns>
		public string DeleteSQL(string strRid)
		{
			string l_strSQLWhere="";
			string l_strSQL="";
			// Same id filter as UpdateSQL: null becomes empty, quotes are doubled, and the five
			// padding spaces are cut off on the next line.
			l_strSQLWhere = l_strSQLWhere + "     rid='"+(strRid??"").Replace("'","''")+"'";
			l_strSQLWhere=l_strSQLWhere.Substring(5);
			l_strSQL =l_strSQL +  "delete from ylsbinfo";
			l_strSQL =l_strSQL +  " where ";
			l_strSQL=l_strSQL+l_strSQLWhere;
			// For id A1 the result is delete from ylsbinfo where rid='A1'. An id with no row
			// matches nothing and removes nothing.
			return l_strSQL;
		}
		///<summary>
		/// 删除数据
		///</summary>
		///<param name="strRid">记录ID</param>
		public bool Delete(string strRid)
		{
			// Runs the single-id delete and returns ExecuteSql's bool.
			return DbHelper.ExecuteSql(DeleteSQL(strRid));
		}
		
		
		///<summary>
		/// 批量删除数据
		///</summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			string l_strSQL="";
			l_strSQL =l_strSQL +  "delete from ylsbinfo";
			// No blank check here: where is always written and p_strWhere follows as given, so it
			// must be a full condition.
			l_strSQL =l_strSQL +  " where "+p_strWhere;
			return l_strSQL;
		}
		///<summary>
		/// 批量删除数据
		///</summary>
		///<param name="p_strWhere">条件</param>
		public bool DeleteRange(string p_strWhere)
		{
			// Runs the conditional delete built above.
			return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
		}
		
		
		///<summary>
		/// 删除全部数据
		///</summary>
		public string DeleteAllSQL()
		{
			string l_strSQL="";
			// No where clause: the statement removes every row of ylsbinfo.
			l_strSQL =l_strSQL +  "delete from ylsbinfo";
			return l_strSQL;
		}
		///<summary>
		/// 删除全部数据
		///</summary>
		public bool DeleteAll()
		{
			// Runs the whole-table delete and returns ExecuteSql's bool.
			return DbHelper.ExecuteSql(DeleteAllSQL());
		}
		///<summary>
		/// 取出指定数据
		///</summary>
		///<param name="strRid">记录ID</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo GetModel(string strRid)
		{
			string l_strSQL =  "";
			l_strSQL =l_strSQL +  "select * from ylsbinfo";
			l_strSQL =l_strSQL +  " where ";
			// Same quoted, quote-doubled id filter as Exists, but a null id is turned into an
			// empty one instead of returning early.
			l_strSQL=l_strSQL+"     rid='"+(strRid??"").Replace("'","''")+"'";
			System.Data.DataTable l_dtData=new System.Data.DataTable();
			DbHelper.GetTable(l_strSQL,ref l_dtData);
			// When no row matches, the caller gets this default-constructed model rather than
			// null.
			DRAVIDEX.ashx.Model.ylsbinfo l_mdlResult=new DRAVIDEX.ashx.Model.ylsbinfo();
			//检查查询结果
			if(l_dtData.Rows.Count>0)
			{
				// Only the first returned row is mapped; any further rows with the same rid are
				// ignored.
				l_mdlResult=new DRAVIDEX.ashx.Model.ylsbinfo();
				// Text columns map DBNull to an empty string, and every other value through
				// ToString.
				l_mdlResult._rid=l_dtData.Rows[0]["rid"]==System.DBNull.Value?"":l_dtData.Rows[0]["rid"].ToString();
				l_mdlResult._sbbh=l_dtData.Rows[0]["sbbh"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbbh"].ToString();
				l_mdlResult._ssdq=l_dtData.Rows[0]["ssdq"]==System.DBNull.Value?"":l_dtData.Rows[0]["ssdq"].ToString();
				l_mdlResult._yljg=l_dtData.Rows[0]["yljg"]==System.DBNull.Value?"":l_dtData.Rows[0]["yljg"].ToString();
				l_mdlResult._sccj=l_dtData.Rows[0]["sccj"]==System.DBNull.Value?"":l_dtData.Rows[0]["sccj"].ToString();
				l_mdlResult._sbxh=l_dtData.Rows[0]["sbxh"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbxh"].ToString();
				l_mdlResult._zycs=l_dtData.Rows[0]["zycs"]==System.DBNull.Value?"":l_dtData.Rows[0]["zycs"].ToString();
				l_mdlResult._szcs=l_dtData.Rows[0]["szcs"]==System.DBNull.Value?"":l_dtData.Rows[0]["szcs"].ToString();
				l_mdlResult._sblb1=l_dtData.Rows[0]["sblb1"]==System.DBNull.Value?"":l_dtData.Rows[0]["sblb1"].ToString();
				l_mdlResult._sblb2=l_dtData.Rows[0]["sblb2"]==System.DBNull.Value?"":l_dtData.Rows[0]["sblb2"].ToString();
				l_mdlResult._sbtp=l_dtData.Rows[0]["sbtp"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbtp"].ToString();
				l_mdlResult._fhjcjg=l_dtData.Rows[0]["fhjcjg"]==System.DBNull.Value?"":l_dtData.Rows[0]["fhjcjg"].ToString();
				l_mdlResult._kzjcjg=l_dtData.Rows[0]["kzjcjg"]==System.DBNull.Value?"":l_dtData.Rows[0]["kzjcjg"].ToString();
				// Date columns map DBNull to 1900-01-01, so that date stands for a missing value
				// on the model. Other values go through Convert.ToDateTime.
				l_mdlResult._optdate=l_dtData.Rows[0]["optdate"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["optdate"]);
				l_mdlResult._optuser=l_dtData.Rows[0]["optuser"]==System.DBNull.Value?"":l_dtData.Rows[0]["optuser"].ToString();
				// Integer columns map DBNull to 0. A non-null value that cannot become an Int32
				// makes Convert throw.
				l_mdlResult._shzt=l_dtData.Rows[0]["shzt"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["shzt"]);
				l_mdlResult._xcfhsyrq=l_dtData.Rows[0]["xcfhsyrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["xcfhsyrq"]);
				l_mdlResult._xcztsyrq=l_dtData.Rows[0]["xcztsyrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["xcztsyrq"]);
				l_mdlResult._syjl=l_dtData.Rows[0]["syjl"]==System.DBNull.Value?"":l_dtData.Rows[0]["syjl"].ToString();
				l_mdlResult._sbjcrq=l_dtData.Rows[0]["sbjcrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["sbjcrq"]);
				l_mdlResult._sbpjjg=l_dtData.Rows[0]["sbpjjg"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbpjjg"].ToString();
				l_mdlResult._sbpjjgtxt=l_dtData.Rows[0]["sbpjjgtxt"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbpjjgtxt"].ToString();
				l_mdlResult._sbjcbg=l_dtData.Rows[0]["sbjcbg"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbjcbg"].ToString();
				l_mdlResult._sbjc=l_dtData.Rows[0]["sbjc"]==System.DBNull.Value?"":l_dtData.Rows[0]["sbjc"].ToString();
				l_mdlResult._fhjcrq=l_dtData.Rows[0]["fhjcrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["fhjcrq"]);
				l_mdlResult._fhpjjg=l_dtData.Rows[0]["fhpjjg"]==System.DBNull.Value?"":l_dtData.Rows[0]["fhpjjg"].ToString();
				l_mdlResult._fhpjjgtxt=l_dtData.Rows[0]["fhpjjgtxt"]==System.DBNull.Value?"":l_dtData.Rows[0]["fhpjjgtxt"].ToString();
				l_mdlResult._fhjcbg=l_dtData.Rows[0]["fhjcbg"]==System.DBNull.Value?"":l_dtData.Rows[0]["fhjcbg"].ToString();
				l_mdlResult._fhjc=l_dtData.Rows[0]["fhjc"]==System.DBNull.Value?"":l_dtData.Rows[0]["fhjc"].ToString();
				l_mdlResult._sblbbz=l_dtData.Rows[0]["sblbbz"]==System.DBNull.Value?"":l_dtData.Rows[0]["sblbbz"].ToString();
				l_mdlResult._sbjcyxrq=l_dtData.Rows[0]["sbjcyxrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["sbjcyxrq"]);
				l_mdlResult._fhjcyxrq=l_dtData.Rows[0]["fhjcyxrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[0]["fhjcyxrq"]);
				l_mdlResult._ztsyhlqx=l_dtData.Rows[0]["ztsyhlqx"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["ztsyhlqx"]);
				l_mdlResult._fhsyhlqx=l_dtData.Rows[0]["fhsyhlqx"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["fhsyhlqx"]);
				l_mdlResult._px_ssdq=l_dtData.Rows[0]["px_ssdq"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["px_ssdq"]);
				l_mdlResult._px_sblb1=l_dtData.Rows[0]["px_sblb1"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["px_sblb1"]);
				l_mdlResult._px_sblb2=l_dtData.Rows[0]["px_sblb2"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["px_sblb2"]);
				l_mdlResult._px_fhpjjg=l_dtData.Rows[0]["px_fhpjjg"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["px_fhpjjg"]);
				l_mdlResult._px_sbpjjg=l_dtData.Rows[0]["px_sbpjjg"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[0]["px_sbpjjg"]);
			}
			// The table is disposed once its values have been copied into plain fields of the
			// model.
			l_dtData.Dispose();
			return l_mdlResult;
		}
	
		///<summary>
		/// 取出指定数据
		///</summary>
		///<param name="strRid">记录ID</param>
		///<returns>数据</returns>
		public void GetModel(ref System.Data.DataTable p_dtData,string strRid)
		{
			// Clears the caller's table first so rows from an earlier query do not mix with this
			// one. p_dtData must not be null.
			p_dtData.Clear();
			string l_strSQL =  "";
			l_strSQL =l_strSQL +  "select * from ylsbinfo";
			l_strSQL =l_strSQL +  " where ";
			l_strSQL=l_strSQL+"     rid='"+(strRid??"").Replace("'","''")+"'";
			// Passed by ref, so DbHelper.GetTable can fill this table or hand back another. The
			// caller receives the raw columns, with DBNull left as is instead of the model
			// defaults.
			DbHelper.GetTable(l_strSQL,ref p_dtData);
		}

		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_strOrder">排序条件,为空不排序</param>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList(string p_strWhere,string p_strOrder,
								int p_intPageNumber,int p_intPageSize)
		{
			//取总页数
			int l_intPageNumber=p_intPageNumber;
			// Runs a count query with the same condition before the data query. When p_intPageSize
			// is zero or less, this is simply 1 without a query.
			int l_intPageCount=GetPageCount(p_strWhere,p_intPageSize);
			//检查页数
			if(l_intPageNumber<1&&l_intPageNumber!=-1)
			{
				// Any page below 1 other than the -1 marker is raised to the first page, so 0 or
				// -5 become 1.
				l_intPageNumber=1;
			}
			if(l_intPageNumber==-1)
			{
				// -1 selects the last page: with 25 rows at 10 per page that is page 3.
				l_intPageNumber=l_intPageCount;
			}
			if(l_intPageNumber>l_intPageCount)
			{
				// Pages past the end are clamped to the last page, so asking for page 7 of 3
				// returns page 3 rather than nothing. Rows added between the count and the fetch
				// are not reflected in this clamp.
				l_intPageNumber=l_intPageCount;
			}
			string l_strSQL="";
			l_strSQL =l_strSQL +  "select * from ylsbinfo";
			//检查查询条件
			if(p_strWhere.Trim().Length>0)
			{
				// The condition is appended after a where written here. p_strWhere must be
				// non-null, and blank means no filter.
				l_strSQL += " where " + p_strWhere;
			}
			//检查排序条件
			if(p_strOrder.Trim().Length>0)
			{
				// p_strOrder is appended verbatim after order by and must be non-null. When it is
				// blank, rows come back in whatever order the database chooses, which can differ
				// between pages.
				l_strSQL += " order by " + p_strOrder;
			}
			System.Data.DataTable l_dtData=new System.Data.DataTable();
			//取当前页记录
			if(p_intPageSize>0)
			{
				// Passes the row offset and the row count. Page 3 at 10 per page starts after
				// (3-1)*10 = 20 rows and asks for 10.
				DbHelper.GetTable(l_strSQL,ref l_dtData,(l_intPageNumber-1)*p_intPageSize,p_intPageSize);
			}
			else
			{
				// A page size of zero or less fetches every matching row in one call.
				DbHelper.GetTable(l_strSQL,ref l_dtData);
			}
			// The array length equals the fetched row count, so an empty result gives an empty
			// array, never null.
			DRAVIDEX.ashx.Model.ylsbinfo[] l_mdlResult=new DRAVIDEX.ashx.Model.ylsbinfo[l_dtData.Rows.Count];
			for(int l_intRow=0;l_intRow<l_dtData.Rows.Count;l_intRow++)
			{
				l_mdlResult[l_intRow]=new DRAVIDEX.ashx.Model.ylsbinfo();
				// Each row is mapped with the same DBNull defaults as GetModel: empty string for
				// text, 1900-01-01 for dates and 0 for integers.
				l_mdlResult[l_intRow]._rid=l_dtData.Rows[l_intRow]["rid"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["rid"].ToString();
				l_mdlResult[l_intRow]._sbbh=l_dtData.Rows[l_intRow]["sbbh"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbbh"].ToString();
				l_mdlResult[l_intRow]._ssdq=l_dtData.Rows[l_intRow]["ssdq"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["ssdq"].ToString();
				l_mdlResult[l_intRow]._yljg=l_dtData.Rows[l_intRow]["yljg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["yljg"].ToString();
				l_mdlResult[l_intRow]._sccj=l_dtData.Rows[l_intRow]["sccj"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sccj"].ToString();
				l_mdlResult[l_intRow]._sbxh=l_dtData.Rows[l_intRow]["sbxh"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbxh"].ToString();
				l_mdlResult[l_intRow]._zycs=l_dtData.Rows[l_intRow]["zycs"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["zycs"].ToString();
				l_mdlResult[l_intRow]._szcs=l_dtData.Rows[l_intRow]["szcs"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["szcs"].ToString();
				l_mdlResult[l_intRow]._sblb1=l_dtData.Rows[l_intRow]["sblb1"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sblb1"].ToString();
				l_mdlResult[l_intRow]._sblb2=l_dtData.Rows[l_intRow]["sblb2"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sblb2"].ToString();
				l_mdlResult[l_intRow]._sbtp=l_dtData.Rows[l_intRow]["sbtp"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbtp"].ToString();
				l_mdlResult[l_intRow]._fhjcjg=l_dtData.Rows[l_intRow]["fhjcjg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["fhjcjg"].ToString();
				l_mdlResult[l_intRow]._kzjcjg=l_dtData.Rows[l_intRow]["kzjcjg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["kzjcjg"].ToString();
				l_mdlResult[l_intRow]._optdate=l_dtData.Rows[l_intRow]["optdate"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["optdate"]);
				l_mdlResult[l_intRow]._optuser=l_dtData.Rows[l_intRow]["optuser"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["optuser"].ToString();
				l_mdlResult[l_intRow]._shzt=l_dtData.Rows[l_intRow]["shzt"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["shzt"]);
				l_mdlResult[l_intRow]._xcfhsyrq=l_dtData.Rows[l_intRow]["xcfhsyrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["xcfhsyrq"]);
				l_mdlResult[l_intRow]._xcztsyrq=l_dtData.Rows[l_intRow]["xcztsyrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["xcztsyrq"]);
				l_mdlResult[l_intRow]._syjl=l_dtData.Rows[l_intRow]["syjl"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["syjl"].ToString();
				l_mdlResult[l_intRow]._sbjcrq=l_dtData.Rows[l_intRow]["sbjcrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["sbjcrq"]);
				l_mdlResult[l_intRow]._sbpjjg=l_dtData.Rows[l_intRow]["sbpjjg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbpjjg"].ToString();
				l_mdlResult[l_intRow]._sbpjjgtxt=l_dtData.Rows[l_intRow]["sbpjjgtxt"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbpjjgtxt"].ToString();
				l_mdlResult[l_intRow]._sbjcbg=l_dtData.Rows[l_intRow]["sbjcbg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbjcbg"].ToString();
				l_mdlResult[l_intRow]._sbjc=l_dtData.Rows[l_intRow]["sbjc"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sbjc"].ToString();
				l_mdlResult[l_intRow]._fhjcrq=l_dtData.Rows[l_intRow]["fhjcrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["fhjcrq"]);
				l_mdlResult[l_intRow]._fhpjjg=l_dtData.Rows[l_intRow]["fhpjjg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["fhpjjg"].ToString();
				l_mdlResult[l_intRow]._fhpjjgtxt=l_dtData.Rows[l_intRow]["fhpjjgtxt"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["fhpjjgtxt"].ToString();
				l_mdlResult[l_intRow]._fhjcbg=l_dtData.Rows[l_intRow]["fhjcbg"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["fhjcbg"].ToString();
				l_mdlResult[l_intRow]._fhjc=l_dtData.Rows[l_intRow]["fhjc"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["fhjc"].ToString();
				l_mdlResult[l_intRow]._sblbbz=l_dtData.Rows[l_intRow]["sblbbz"]==System.DBNull.Value?"":l_dtData.Rows[l_intRow]["sblbbz"].ToString();
				l_mdlResult[l_intRow]._sbjcyxrq=l_dtData.Rows[l_intRow]["sbjcyxrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["sbjcyxrq"]);
				l_mdlResult[l_intRow]._fhjcyxrq=l_dtData.Rows[l_intRow]["fhjcyxrq"]==System.DBNull.Value?System.Convert.ToDateTime("1900-01-01"):System.Convert.ToDateTime(l_dtData.Rows[l_intRow]["fhjcyxrq"]);
				l_mdlResult[l_intRow]._ztsyhlqx=l_dtData.Rows[l_intRow]["ztsyhlqx"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["ztsyhlqx"]);
				l_mdlResult[l_intRow]._fhsyhlqx=l_dtData.Rows[l_intRow]["fhsyhlqx"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["fhsyhlqx"]);
				l_mdlResult[l_intRow]._px_ssdq=l_dtData.Rows[l_intRow]["px_ssdq"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["px_ssdq"]);
				l_mdlResult[l_intRow]._px_sblb1=l_dtData.Rows[l_intRow]["px_sblb1"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["px_sblb1"]);
				l_mdlResult[l_intRow]._px_sblb2=l_dtData.Rows[l_intRow]["px_sblb2"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["px_sblb2"]);
				l_mdlResult[l_intRow]._px_fhpjjg=l_dtData.Rows[l_intRow]["px_fhpjjg"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["px_fhpjjg"]);
				l_mdlResult[l_intRow]._px_sbpjjg=l_dtData.Rows[l_intRow]["px_sbpjjg"]==System.DBNull.Value?0:System.Convert.ToInt32(l_dtData.Rows[l_intRow]["px_sbpjjg"]);
			}
			// The table is released after all rows have been copied into the model array.
			l_dtData.Dispose();
			return l_mdlResult;
		}
		
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList(string p_strWhere)
		{
			// Unpaged and unordered: page size -1 turns paging off, and page -1 resolves to the
			// only page.
			return GetModelList(p_strWhere,"",-1,-1);
		}
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_strOrder">排序条件,为空不排序</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList(string p_strWhere,string p_strOrder)
		{
			// Unpaged read that adds the caller's order by clause.
			return GetModelList(p_strWhere,p_strOrder,-1,-1);
		}

		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList(int p_intPageNumber,int p_intPageSize)
		{
			// Whole table, one page of it, with the same page clamping as the full overload.
			return GetModelList("","",p_intPageNumber,p_intPageSize);
		}
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList(string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			// Filtered page without ordering.
			return GetModelList(p_strWhere,"",p_intPageNumber,p_intPageSize);
		}

		///<summary>
		/// 取出数据
		///</summary>
		///<returns>数据</returns>
		public DRAVIDEX.ashx.Model.ylsbinfo[]  GetModelList()
		{
			// Every row, in whatever order the database returns.
			return GetModelList("","",-1,-1);
		}


		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_strOrder">排序条件,为空不排序</param>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData,string p_strWhere,string p_strOrder,
								int p_intPageNumber,int p_intPageSize)
		{
			// Clears the caller's table before the count and fetch, so on return it holds only
			// this page. p_dtData must not be null.
			p_dtData.Clear();
			//取总页数
			int l_intPageNumber=p_intPageNumber;
			// Same page normalisation as the array version: numbers below 1 become 1, -1 becomes
			// the last page, and pages past the end are clamped.
			int l_intPageCount=GetPageCount(p_strWhere,p_intPageSize);
			//检查页数
			if(l_intPageNumber<1&&l_intPageNumber!=-1)
			{
				l_intPageNumber=1;
			}
			if(l_intPageNumber==-1)
			{
				l_intPageNumber=l_intPageCount;
			}
			if(l_intPageNumber>l_intPageCount)
			{
				l_intPageNumber=l_intPageCount;
			}
			string l_strSQL="";
			l_strSQL =l_strSQL +  "select * from ylsbinfo";
			//检查查询条件
			if(p_strWhere.Trim().Length>0)
			{
				l_strSQL += " where " + p_strWhere;
			}
			//检查排序条件
			if(p_strOrder.Trim().Length>0)
			{
				l_strSQL += " order by " + p_strOrder;
			}
			//取当前页记录
			if(p_intPageSize>0)
			{
				// Offset (page-1)*size with size rows, filling the caller's table directly instead
				// of mapping to models.
				DbHelper.GetTable(l_strSQL,ref p_dtData,(l_intPageNumber-1)*p_intPageSize,p_intPageSize);
			}
			else
			{
				// A non-positive page size loads all matching rows into the caller's table.
				DbHelper.GetTable(l_strSQL,ref p_dtData);
			}
		}
		
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData,string p_strWhere)
		{
			// Unpaged, unordered fill of the caller's table with the filtered rows.
			GetModelList(ref  p_dtData,p_strWhere,"",-1,-1);
		}
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_strOrder">排序条件,为空不排序</param>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData,string p_strWhere,string p_strOrder)
		{
			// Unpaged fill with the given condition and ordering.
			GetModelList(ref p_dtData,p_strWhere,p_strOrder,-1,-1);
		}

		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData,int p_intPageNumber,int p_intPageSize)
		{
			// One page of the whole table into the caller's table.
			GetModelList(ref p_dtData,"","",p_intPageNumber,p_intPageSize);
		}
		///<summary>
		/// 取出数据
		///</summary>
		/// <param name="p_strWhere">条件(格式:where 条件)</param>
		/// <param name="p_intPageNumber">当前页码，为-1表示最后一页</param>
		/// <param name="p_intPageSize">页面大小:小于等于零表示没有限制</param>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData,string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			// One filtered page, unordered, into the caller's table.
			GetModelList(ref p_dtData,p_strWhere,"",p_intPageNumber,p_intPageSize);
		}

		///<summary>
		/// 取出数据
		///</summary>
		///<returns>数据</returns>
		public void GetModelList(ref System.Data.DataTable p_dtData)
		{
			// Loads every row of ylsbinfo into the caller's table.
			GetModelList(ref p_dtData,"","",-1,-1);
		}
	}
}
