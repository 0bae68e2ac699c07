/*
 * Builds and runs SQL text against the yljginfo table: next-key generation, existence and count
 * checks, page counting, insert, update, delete and row-to-model mapping. Each write has a ...SQL
 * method that only assembles the statement as a string, plus a wrapper that passes that string to
 * DbHelper.ExecuteSql, so callers can take the text alone or run it directly. Writes emit only the
 * columns the model reports through Changed; text values are wrapped in single quotes with
 * embedded quotes doubled, and numeric ones go in unquoted. Reads go through DbHelper.GetTable and
 * turn DBNull into empty strings, 0 or 1900-01-01. The paged readers call GetPageCount first and
 * use its result to clamp the requested page number before querying.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.DAL
{
    /// <summary>
    /// 机构基本信息
    /// </summary>
    public class yljginfo_DAL
    {
        #region 获取机构的最大编码+1
		/// <summary>
		/// Returns max(jgdm)+1 as a zero-padded string of at least 50 digits. p_strWhere is
		/// appended verbatim as a SQL condition and must not be null, since Trim is called on it.
		/// The stored maximum must parse as an Int32 for Convert.ToInt32. Example: a max of '17'
		/// gives 18, formatted as 48 zeros then '18'. An empty table or a NULL max leaves strRes at
		/// '0', giving 49 zeros then '1'.
		/// </summary>
		public string GetMax_jgdm(string p_strWhere)
		{
			string strRes = "0";
			string sql = "select max(jgdm) as m from yljginfo";
			if(p_strWhere.Trim().Length > 0)
			{
				sql += " where "+p_strWhere;
			}

			DataTable dtTmp = new DataTable();
			DbHelper.GetTable(sql,ref dtTmp);
			if(dtTmp.Rows.Count > 0)
			{
				// DBNull.ToString() yields an empty string, so a NULL max fails this test and
				// strRes keeps its '0' default.
				if(dtTmp.Rows[0]["m"].ToString().Length > 0)
				{
					strRes = dtTmp.Rows[0]["m"]==DBNull.Value?"":dtTmp.Rows[0]["m"].ToString();
				}
			}
			dtTmp.Dispose();
			return String.Format("{0:D50}",Convert.ToInt32(strRes)+1);
		}
		/// <summary>
		/// Same as the filtered overload with no condition, so the maximum is taken over the whole
		/// table.
		/// </summary>
		public string GetMax_jgdm()
		{
			return GetMax_jgdm("");
		}
        #endregion

        #region 是否存在
		/// <summary>
		/// A null or empty key returns false without querying. Otherwise it counts rows whose jgdm
		/// equals the key, with single quotes doubled so the value stays inside one SQL string
		/// literal.
		/// </summary>
		public bool Exists( string strJgdm )
		{
			bool bRes = false;
			if( strJgdm == null )
			{
			return false;
		}
			if( strJgdm.Length == 0 )
			{
			return false;
		}
			string sql = "";
			
			sql += "select count(1) as c from yljginfo";

			sql += " where ";
			sql += 				"     jgdm='" + strJgdm.Replace("'","''") + "'";

			DataTable dtTmp = new DataTable();
			DbHelper.GetTable(sql,ref dtTmp);
			if(dtTmp.Rows.Count > 0)
			{
				// count(1) comes back as a single row; any count above zero, including several
				// rows sharing the key, reads as true.
				bRes = Convert.ToInt32(dtTmp.Rows[0]["c"]) > 0;
			}
			dtTmp.Dispose();
			return bRes;
		}
        #endregion

        #region 获取记录总数
		/// <summary>
		/// Counts rows matching p_strWhere, which is appended as-is after where. An empty or
		/// whitespace-only condition counts the whole table, and null throws on Trim.
		/// </summary>
		public int GetRecordCount(string p_strWhere)
		{
			int intRes = 0;
			string sql = "";

			sql += "select count(1) as c from yljginfo";
			if(p_strWhere.Trim().Length > 0)
			{
				sql += " where "+p_strWhere;
			}
			DataTable dtTmp = new DataTable();
			DbHelper.GetTable(sql,ref dtTmp);
			if(dtTmp.Rows.Count > 0)
			{
				intRes = Convert.ToInt32(dtTmp.Rows[0]["c"]);
			}
			dtTmp.Dispose();
			return intRes;
		}
		public int GetRecordCount()
		{
			return GetRecordCount("");
		}
        #endregion

		/// <summary>
		/// Returns the ceiling of record count divided by page size, never below 1. Example: 23
		/// rows with size 10 gives truncate(2.3)=2, and since 23&gt;20 the result is 3. Zero rows
		/// gives 0, which is raised to 1. A size of 0 or less skips the count query and returns 1,
		/// and GetModelList relies on this when it reads everything unpaged.
		/// </summary>
		public int GetPageCount(string p_strWhere,int p_intPageSize)
		{
			int intRes = 0;
			if(p_intPageSize>0)
			{
				int intRecordCount = GetRecordCount(p_strWhere);
				intRes = Convert.ToInt32(Math.Truncate((Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize))));
				if(intRecordCount > (intRes * p_intPageSize))
				{
					intRes += 1;
				}
			}
			// Guarantees at least one page, so the page clamping in GetModelList never reaches 0
			// and never produces a negative offset.
			if(intRes == 0)
			{
				intRes += 1;
			}
			return intRes;
		}
		public int GetPageCount(int p_intPageSize)
		{
			return GetPageCount("",p_intPageSize);
		}


        #region 插入
		/// <summary>
		/// Builds an insert that lists only the fields the model marks as changed, in a fixed
		/// column order. Column names and values are accumulated in parallel, each with a leading
		/// comma, so their positions line up. At least one field must be changed, or Substring(1)
		/// on an empty string throws. A changed text field that holds null makes Replace throw.
		/// </summary>
		public string InsertSQL(yljginfo model)
		{
			string strSQLA = "";
			string strSQLB = "";


			if(model.Changed("jgdm"))
			{
				strSQLA += ",jgdm";
				strSQLB += ",'" + model._jgdm.Replace("'","''") + "'";
			}

			if(model.Changed("jgmc"))
			{
				strSQLA += ",jgmc";
				strSQLB += ",'" + model._jgmc.Replace("'","''") + "'";
			}

			if(model.Changed("ssdq"))
			{
				strSQLA += ",ssdq";
				strSQLB += ",'" + model._ssdq.Replace("'","''") + "'";
			}

			if(model.Changed("xxdz"))
			{
				strSQLA += ",xxdz";
				strSQLB += ",'" + model._xxdz.Replace("'","''") + "'";
			}

			if(model.Changed("dwlb"))
			{
				strSQLA += ",dwlb";
				strSQLB += ",'" + model._dwlb.Replace("'","''") + "'";
			}

			if(model.Changed("dwjb"))
			{
				strSQLA += ",dwjb";
				strSQLB += ",'" + model._dwjb.Replace("'","''") + "'";
			}

			if(model.Changed("frdb"))
			{
				strSQLA += ",frdb";
				strSQLB += ",'" + model._frdb.Replace("'","''") + "'";
			}

			if(model.Changed("zgry"))
			{
				strSQLA += ",zgry";
				strSQLB += ",'" + model._zgry.Replace("'","''") + "'";
			}

			if(model.Changed("telno"))
			{
				strSQLA += ",telno";
				strSQLB += ",'" + model._telno.Replace("'","''") + "'";
			}

			if(model.Changed("phoneno"))
			{
				strSQLA += ",phoneno";
				strSQLB += ",'" + model._phoneno.Replace("'","''") + "'";
			}

			// optdate is quoted using the value's default string conversion, so its text form
			// follows the current culture, and no quote doubling is applied to it.
			if(model.Changed("optdate"))
			{
				strSQLA += ",optdate";
				strSQLB += ",'" + model._optdate + "'";
			}

			if(model.Changed("optuser"))
			{
				strSQLA += ",optuser";
				strSQLB += ",'" + model._optuser.Replace("'","''") + "'";
			}

			// shzt and the px_ columns are concatenated unquoted, as numbers.
			if(model.Changed("shzt"))
			{
				strSQLA += ",shzt";
				strSQLB += "," + model._shzt;
			}

			if(model.Changed("zlxm"))
			{
				strSQLA += ",zlxm";
				strSQLB += ",'" + model._zlxm.Replace("'","''") + "'";
			}

			if(model.Changed("zlxmtxt"))
			{
				strSQLA += ",zlxmtxt";
				strSQLB += ",'" + model._zlxmtxt.Replace("'","''") + "'";
			}

			if(model.Changed("xkzzp"))
			{
				strSQLA += ",xkzzp";
				strSQLB += ",'" + model._xkzzp.Replace("'","''") + "'";
			}

			if(model.Changed("px_ssdq"))
			{
				strSQLA += ",px_ssdq";
				strSQLB += "," + model._px_ssdq;
			}

			if(model.Changed("px_dwlb"))
			{
				strSQLA += ",px_dwlb";
				strSQLB += "," + model._px_dwlb;
			}

			if(model.Changed("px_dwjb"))
			{
				strSQLA += ",px_dwjb";
				strSQLB += "," + model._px_dwjb;
			}

			if(model.Changed("px_zlxm"))
			{
				strSQLA += ",px_zlxm";
				strSQLB += "," + model._px_zlxm;
			}

			if(model.Changed("yjjgzp"))
			{
				strSQLA += ",yjjgzp";
				strSQLB += ",'" + model._yjjgzp.Replace("'","''") + "'";
			}




			string strSQL = "";
			strSQL += "insert into yljginfo";
			strSQL += "(";
			// Substring(1) drops the leading comma added by the first changed column; the same is
			// done for the values below.
			strSQL += strSQLA.Substring(1);
			strSQL += ")";
			strSQL += " values";
			strSQL += "(";
			strSQL += strSQLB.Substring(1);
			strSQL += ")";
			
			return strSQL;
		}

		/// <summary>
		/// Returns whatever DbHelper.ExecuteSql reports for the generated insert.
		/// </summary>
		public bool Insert(yljginfo model)
		{
			return DbHelper.ExecuteSql(InsertSQL(model));
		}

		#endregion

        #region 修改
		/// <summary>
		/// Uses the same changed-field selection as InsertSQL, written as col=value pairs and
		/// restricted to the row whose jgdm equals strJgdm. A null key becomes an empty literal. If
		/// jgdm itself is changed, the key is rewritten while the where clause still matches the
		/// old strJgdm. Throws when no field is changed.
		/// </summary>
		public string UpdateSQL(yljginfo model,string strJgdm)
		{
			string strUpdateSQL = "";
			string strWhereSQL = "";

			if(model.Changed("jgdm"))
			{
				strUpdateSQL += ",jgdm='" + model._jgdm.Replace("'","''") + "'";
			}

			if(model.Changed("jgmc"))
			{
				strUpdateSQL += ",jgmc='" + model._jgmc.Replace("'","''") + "'";
			}

			if(model.Changed("ssdq"))
			{
				strUpdateSQL += ",ssdq='" + model._ssdq.Replace("'","''") + "'";
			}

			if(model.Changed("xxdz"))
			{
				strUpdateSQL += ",xxdz='" + model._xxdz.Replace("'","''") + "'";
			}

			if(model.Changed("dwlb"))
			{
				strUpdateSQL += ",dwlb='" + model._dwlb.Replace("'","''") + "'";
			}

			if(model.Changed("dwjb"))
			{
				strUpdateSQL += ",dwjb='" + model._dwjb.Replace("'","''") + "'";
			}

			if(model.Changed("frdb"))
			{
				strUpdateSQL += ",frdb='" + model._frdb.Replace("'","''") + "'";
			}

			if(model.Changed("zgry"))
			{
				strUpdateSQL += ",zgry='" + model._zgry.Replace("'","''") + "'";
			}

			if(model.Changed("telno"))
			{
				strUpdateSQL += ",telno='" + model._telno.Replace("'","''") + "'";
			}

			if(model.Changed("phoneno"))
			{
				strUpdateSQL += ",phoneno='" + model._phoneno.Replace("'","''") + "'";
			}

			if(model.Changed("optdate"))
			{
				strUpdateSQL += ",optdate='" + model._optdate + "'";
			}

			if(model.Changed("optuser"))
			{
				strUpdateSQL += ",optuser='" + model._optuser.Replace("'","''") + "'";
			}

			if(model.Changed("shzt"))
			{
				strUpdateSQL += ",shzt=" + model._shzt;
			}

			if(model.Changed("zlxm"))
			{
				strUpdateSQL += ",zlxm='" + model._zlxm.Replace("'","''") + "'";
			}

			if(model.Changed("zlxmtxt"))
			{
				strUpdateSQL += ",zlxmtxt='" + model._zlxmtxt.Replace("'","''") + "'";
			}

			if(model.Changed("xkzzp"))
			{
				strUpdateSQL += ",xkzzp='" + model._xkzzp.Replace("'","''") + "'";
			}

			if(model.Changed("px_ssdq"))
			{
				strUpdateSQL += ",px_ssdq=" + model._px_ssdq;
			}

			if(model.Changed("px_dwlb"))
			{
				strUpdateSQL += ",px_dwlb=" + model._px_dwlb;
			}

			if(model.Changed("px_dwjb"))
			{
				strUpdateSQL += ",px_dwjb=" + model._px_dwjb;
			}

			if(model.Changed("px_zlxm"))
			{
				strUpdateSQL += ",px_zlxm=" + model._px_zlxm;
			}

			if(model.Changed("yjjgzp"))
			{
				strUpdateSQL += ",yjjgzp='" + model._yjjgzp.Replace("'","''") + "'";
			}


			// The five leading spaces are padding that Substring(5) below strips off, leaving
			// jgdm='...'.
			strWhereSQL += 				"     jgdm='" + (strJgdm ?? "").Replace("'","''") + "'";

			strUpdateSQL = strUpdateSQL.Substring(1);
			strWhereSQL = strWhereSQL.Substring(5);

			string strSQL = "";
			strSQL += "update yljginfo set ";
			strSQL += strUpdateSQL;
			strSQL += " where ";
			strSQL += strWhereSQL;
			
			return strSQL;
		}

		/// <summary>
		/// Runs the single-key update and returns the result of DbHelper.ExecuteSql.
		/// </summary>
		public bool Update(yljginfo model,string strJgdm)
		{
			return DbHelper.ExecuteSql(UpdateSQL(model,strJgdm));
		}

		/// <summary>
		/// Writes the changed fields to every row matching p_strWhere, which is appended as-is. The
		/// where keyword is always emitted, so the caller must pass a non-empty condition.
		/// </summary>
		public string UpdateRangeSQL(yljginfo model,string p_strWhere)
		{
			string strUpdateSQL = "";

			if(model.Changed("jgdm"))
			{
				strUpdateSQL += ",jgdm='" + model._jgdm.Replace("'","''") + "'";
			}

			if(model.Changed("jgmc"))
			{
				strUpdateSQL += ",jgmc='" + model._jgmc.Replace("'","''") + "'";
			}

			if(model.Changed("ssdq"))
			{
				strUpdateSQL += ",ssdq='" + model._ssdq.Replace("'","''") + "'";
			}

			if(model.Changed("xxdz"))
			{
				strUpdateSQL += ",xxdz='" + model._xxdz.Replace("'","''") + "'";
			}

			if(model.Changed("dwlb"))
			{
				strUpdateSQL += ",dwlb='" + model._dwlb.Replace("'","''") + "'";
			}

			if(model.Changed("dwjb"))
			{
				strUpdateSQL += ",dwjb='" + model._dwjb.Replace("'","''") + "'";
			}

			if(model.Changed("frdb"))
			{
				strUpdateSQL += ",frdb='" + model._frdb.Replace("'","''") + "'";
			}

			if(model.Changed("zgry"))
			{
				strUpdateSQL += ",zgry='" + model._zgry.Replace("'","''") + "'";
			}

			if(model.Changed("telno"))
			{
				strUpdateSQL += ",telno='" + model._telno.Replace("'","''") + "'";
			}

			if(model.Changed("phoneno"))
			{
				strUpdateSQL += ",phoneno='" + model._phoneno.Replace("'","''") + "'";
			}

			if(model.Changed("optdate"))
			{
				strUpdateSQL += ",optdate='" + model._optdate + "'";
			}

			if(model.Changed("optuser"))
			{
				strUpdateSQL += ",optuser='" + model._optuser.Replace("'","''") + "'";
			}

			if(model.Changed("shzt"))
			{
				strUpdateSQL += ",shzt=" + model._shzt;
			}

			if(model.Changed("zlxm"))
			{
				strUpdateSQL += ",zlxm='" + model._zlxm.Replace("'","''") + "'";
			}

			if(model.Changed("zlxmtxt"))
			{
				strUpdateSQL += ",zlxmtxt='" + model._zlxmtxt.Replace("'","''") + "'";
			}

			if(model.Changed("xkzzp"))
			{
				strUpdateSQL += ",xkzzp='" + model._xkzzp.Replace("'","''") + "'";
			}

			if(model.Changed("px_ssdq"))
			{
				strUpdateSQL += ",px_ssdq=" + model._px_ssdq;
			}

			if(model.Changed("px_dwlb"))
			{
				strUpdateSQL += ",px_dwlb=" + model._px_dwlb;
			}

			if(model.Changed("px_dwjb"))
			{
				strUpdateSQL += ",px_dwjb=" + model._px_dwjb;
			}

			if(model.Changed("px_zlxm"))
			{
				strUpdateSQL += ",px_zlxm=" + model._px_zlxm;
			}

			if(model.Changed("yjjgzp"))
			{
				strUpdateSQL += ",yjjgzp='" + model._yjjgzp.Replace("'","''") + "'";
			}




			strUpdateSQL = strUpdateSQL.Substring(1);

			string strSQL = "";
			strSQL += "update yljginfo set ";
			strSQL += strUpdateSQL;
			strSQL += " where " + p_strWhere;
			
			return strSQL;
		}

		public bool UpdateRange(yljginfo model,string p_strWhere)
		{
			return DbHelper.ExecuteSql(UpdateRangeSQL(model,p_strWhere));
		}


		/// <summary>
		/// Writes the changed fields to every row in the table, because no where clause is added.
		/// </summary>
		public string UpdateAllSQL(yljginfo model)
		{
			string strUpdateSQL = "";

			if(model.Changed("jgdm"))
			{
				strUpdateSQL += ",jgdm='" + model._jgdm.Replace("'","''") + "'";
			}

			if(model.Changed("jgmc"))
			{
				strUpdateSQL += ",jgmc='" + model._jgmc.Replace("'","''") + "'";
			}

			if(model.Changed("ssdq"))
			{
				strUpdateSQL += ",ssdq='" + model._ssdq.Replace("'","''") + "'";
			}

			if(model.Changed("xxdz"))
			{
				strUpdateSQL += ",xxdz='" + model._xxdz.Replace("'","''") + "'";
			}

			if(model.Changed("dwlb"))
			{
				strUpdateSQL += ",dwlb='" + model._dwlb.Replace("'","''") + "'";
			}

			if(model.Changed("dwjb"))
			{
				strUpdateSQL += ",dwjb='" + model._dwjb.Replace("'","''") + "'";
			}

			if(model.Changed("frdb"))
			{
				strUpdateSQL += ",frdb='" + model._frdb.Replace("'","''") + "'";
			}

			if(model.Changed("zgry"))
			{
				strUpdateSQL += ",zgry='" + model._zgry.Replace("'","''") + "'";
			}

			if(model.Changed("telno"))
			{
				strUpdateSQL += ",telno='" + model._telno.Replace("'","''") + "'";
			}

			if(model.Changed("phoneno"))
			{
				strUpdateSQL += ",phoneno='" + model._phoneno.Replace("'","''") + "'";
			}

			if(model.Changed("optdate"))
			{
				strUpdateSQL += ",optdate='" + model._optdate + "'";
			}

			if(model.Changed("optuser"))
			{
				strUpdateSQL += ",optuser='" + model._optuser.Replace("'","''") + "'";
			}

			if(model.Changed("shzt"))
			{
				strUpdateSQL += ",shzt=" + model._shzt;
			}

			if(model.Changed("zlxm"))
			{
				strUpdateSQL += ",zlxm='" + model._zlxm.Replace("'","''") + "'";
			}

			if(model.Changed("zlxmtxt"))
			{
				strUpdateSQL += ",zlxmtxt='" + model._zlxmtxt.Replace("'","''") + "'";
			}

			if(model.Changed("xkzzp"))
			{
				strUpdateSQL += ",xkzzp='" + model._xkzzp.Replace("'","''") + "'";
			}

			if(model.Changed("px_ssdq"))
			{
				strUpdateSQL += ",px_ssdq=" + model._px_ssdq;
			}

			if(model.Changed("px_dwlb"))
			{
				strUpdateSQL += ",px_dwlb=" + model._px_dwlb;
			}

			if(model.Changed("px_dwjb"))
			{
				strUpdateSQL += ",px_dwjb=" + model._px_dwjb;
			}

			if(model.Changed("px_zlxm"))
			{
				strUpdateSQL += ",px_zlxm=" + model._px_zlxm;
			}

			if(model.Changed("yjjgzp"))
			{
				strUpdateSQL += ",yjjgzp='" + model._yjjgzp.Replace("'","''") + "'";
			}




			// Throws when no field is changed, as the other builders do.
			strUpdateSQL = strUpdateSQL.Substring(1);

			string strSQL = "";
			strSQL += "update yljginfo set ";
			strSQL += strUpdateSQL;
			
			return strSQL;
		}

		public bool UpdateAll(yljginfo model)
		{
			return DbHelper.ExecuteSql(UpdateAllSQL(model));
		}

		#endregion

        #region 删除
		/// <summary>
		/// Deletes rows whose jgdm equals the key. A null key becomes '', so the statement then
		/// matches rows with an empty jgdm.
		/// </summary>
		public string DeleteSQL( string strJgdm )
		{
			string strSQL = "";
			string strWhereSQL = "";

			strWhereSQL += 				"     jgdm='" + (strJgdm ?? "").Replace("'","''") + "'";

			strWhereSQL = strWhereSQL.Substring(5);

			strSQL += "delete from yljginfo";
			strSQL += " where ";
			strSQL += strWhereSQL;
			
			return strSQL;
		}

		public bool Delete( string strJgdm )
		{
			return DbHelper.ExecuteSql(DeleteSQL(strJgdm));
		}

		/// <summary>
		/// The where keyword is always emitted and p_strWhere is appended unchanged, so the caller
		/// must supply a condition.
		/// </summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			string strSQL = "";
			strSQL += "delete from yljginfo";
			strSQL += " where " + p_strWhere;
			
			return strSQL;
		}

		public bool DeleteRange(string p_strWhere)
		{
			return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
		}

		/// <summary>
		/// Produces a statement that removes every row of the table.
		/// </summary>
		public string DeleteAllSQL()
		{
			string strSQL = "";
			strSQL += "delete from yljginfo";
			
			return strSQL;
		}

		public bool DeleteAll()
		{
			return DbHelper.ExecuteSql(DeleteAllSQL());
		}

		#endregion

        #region 获取单个对象
		/// <summary>
		/// Reads the row for strJgdm and copies it field by field into a new model. With no match,
		/// the caller gets a freshly constructed model rather than null. Only the first returned
		/// row is used. NULL columns become '', 0 or 1900-01-01, so a stored NULL cannot be told
		/// apart from those values.
		/// </summary>
		public yljginfo GetModel( string strJgdm )
		{
			string strSQL = "";

			strSQL += "select * from yljginfo";
			strSQL += " where ";
			strSQL +=  				"     jgdm='" + (strJgdm ?? "").Replace("'","''") + "'";
			DataTable dt = new DataTable();
			DbHelper.GetTable(strSQL,ref dt);
			yljginfo model = new yljginfo();
			if(dt.Rows.Count > 0)
			{
				model = new yljginfo();
				model._jgdm = dt.Rows[0]["jgdm"]==DBNull.Value?"":dt.Rows[0]["jgdm"].ToString();
				model._jgmc = dt.Rows[0]["jgmc"]==DBNull.Value?"":dt.Rows[0]["jgmc"].ToString();
				model._ssdq = dt.Rows[0]["ssdq"]==DBNull.Value?"":dt.Rows[0]["ssdq"].ToString();
				model._xxdz = dt.Rows[0]["xxdz"]==DBNull.Value?"":dt.Rows[0]["xxdz"].ToString();
				model._dwlb = dt.Rows[0]["dwlb"]==DBNull.Value?"":dt.Rows[0]["dwlb"].ToString();
				model._dwjb = dt.Rows[0]["dwjb"]==DBNull.Value?"":dt.Rows[0]["dwjb"].ToString();
				model._frdb = dt.Rows[0]["frdb"]==DBNull.Value?"":dt.Rows[0]["frdb"].ToString();
				model._zgry = dt.Rows[0]["zgry"]==DBNull.Value?"":dt.Rows[0]["zgry"].ToString();
				model._telno = dt.Rows[0]["telno"]==DBNull.Value?"":dt.Rows[0]["telno"].ToString();
				model._phoneno = dt.Rows[0]["phoneno"]==DBNull.Value?"":dt.Rows[0]["phoneno"].ToString();
				model._optdate = dt.Rows[0]["optdate"]==DBNull.Value?Convert.ToDateTime("1900-01-01"):Convert.ToDateTime(dt.Rows[0]["optdate"]);
				model._optuser = dt.Rows[0]["optuser"]==DBNull.Value?"":dt.Rows[0]["optuser"].ToString();
				model._shzt = dt.Rows[0]["shzt"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[0]["shzt"]);
				model._zlxm = dt.Rows[0]["zlxm"]==DBNull.Value?"":dt.Rows[0]["zlxm"].ToString();
				model._zlxmtxt = dt.Rows[0]["zlxmtxt"]==DBNull.Value?"":dt.Rows[0]["zlxmtxt"].ToString();
				model._xkzzp = dt.Rows[0]["xkzzp"]==DBNull.Value?"":dt.Rows[0]["xkzzp"].ToString();
				model._px_ssdq = dt.Rows[0]["px_ssdq"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[0]["px_ssdq"]);
				model._px_dwlb = dt.Rows[0]["px_dwlb"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[0]["px_dwlb"]);
				model._px_dwjb = dt.Rows[0]["px_dwjb"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[0]["px_dwjb"]);
				model._px_zlxm = dt.Rows[0]["px_zlxm"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[0]["px_zlxm"]);
				model._yjjgzp = dt.Rows[0]["yjjgzp"]==DBNull.Value?"":dt.Rows[0]["yjjgzp"].ToString();
			}
			dt.Dispose();
			return model;
		}

		/// <summary>
		/// Clears the caller's table first so earlier rows do not mix with the result, then fills
		/// it with the unmapped row for strJgdm.
		/// </summary>
		public void GetModel(ref DataTable p_dtData,string strJgdm)
		{
            p_dtData.Clear();
			string strSQL = "";

			strSQL += "select * from yljginfo";
			strSQL += " where ";
			strSQL +=  				"     jgdm='" + (strJgdm ?? "").Replace("'","''") + "'";
			DbHelper.GetTable(strSQL,ref p_dtData);
		}
        #endregion

        #region 获取数据集合
		/// <summary>
		/// Normalises the page number before querying: -1 means the last page, 0 and other
		/// negatives mean page 1, and anything past the end is clamped to the last page. Example:
		/// 23 rows, size 10, page 5 gives a page count of 3, so the page is clamped to 3 and
		/// GetTable receives offset (3-1)*10=20 and size 10. With a size of 0 or less the page
		/// number is ignored and the unpaged GetTable overload runs.
		/// </summary>
		public yljginfo[] GetModelList(string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
		{
			int intPageNumber = p_intPageNumber;
			int intPageCount = GetPageCount(p_strWhere,p_intPageSize);
			// -1 is let through here so the next check can map it to the last page.
			if((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
			{
				intPageNumber = 1;
			}
			if(intPageNumber == -1)
			{
				intPageNumber = intPageCount;
			}
			if(intPageNumber > intPageCount)
			{
				intPageNumber = intPageCount;
			}
			string sql = "";

			sql += "select * from yljginfo";
			// Both p_strWhere and p_strOrder are spliced into the SQL as given, and neither may be
			// null because Trim is called on each.
			if(p_strWhere.Trim().Length > 0)
			{
				sql += " where "+p_strWhere;
			}
			if(p_strOrder.Trim().Length > 0)
			{
				sql += " order by "+p_strOrder;
			}

			DataTable dtTmp = new DataTable();
			if(p_intPageSize > 0)
			{
				// The page is at least 1 here because GetPageCount never returns less than 1, so
				// the offset (page-1)*size is never negative.
				DbHelper.GetTable(sql,ref dtTmp,(intPageNumber-1)*p_intPageSize,p_intPageSize);
			}
			else
			{
				DbHelper.GetTable(sql,ref dtTmp);
			}

			// The array is sized to the rows returned, so an empty result gives a zero-length
			// array, not null.
			yljginfo[] result = new yljginfo[dtTmp.Rows.Count];
			for(int i = 0;i < dtTmp.Rows.Count;i++)
			{
				result[i] = new yljginfo();
				result[i]._jgdm = dtTmp.Rows[i]["jgdm"]==DBNull.Value?"":dtTmp.Rows[i]["jgdm"].ToString();
				result[i]._jgmc = dtTmp.Rows[i]["jgmc"]==DBNull.Value?"":dtTmp.Rows[i]["jgmc"].ToString();
				result[i]._ssdq = dtTmp.Rows[i]["ssdq"]==DBNull.Value?"":dtTmp.Rows[i]["ssdq"].ToString();
				result[i]._xxdz = dtTmp.Rows[i]["xxdz"]==DBNull.Value?"":dtTmp.Rows[i]["xxdz"].ToString();
				result[i]._dwlb = dtTmp.Rows[i]["dwlb"]==DBNull.Value?"":dtTmp.Rows[i]["dwlb"].ToString();
				result[i]._dwjb = dtTmp.Rows[i]["dwjb"]==DBNull.Value?"":dtTmp.Rows[i]["dwjb"].ToString();
				result[i]._frdb = dtTmp.Rows[i]["frdb"]==DBNull.Value?"":dtTmp.Rows[i]["frdb"].ToString();
				result[i]._zgry = dtTmp.Rows[i]["zgry"]==DBNull.Value?"":dtTmp.Rows[i]["zgry"].ToString();
				result[i]._telno = dtTmp.Rows[i]["telno"]==DBNull.Value?"":dtTmp.Rows[i]["telno"].ToString();
				result[i]._phoneno = dtTmp.Rows[i]["phoneno"]==DBNull.Value?"":dtTmp.Rows[i]["phoneno"].ToString();
				result[i]._optdate = dtTmp.Rows[i]["optdate"]==DBNull.Value?Convert.ToDateTime("1900-01-01"):Convert.ToDateTime(dtTmp.Rows[i]["optdate"]);
				result[i]._optuser = dtTmp.Rows[i]["optuser"]==DBNull.Value?"":dtTmp.Rows[i]["optuser"].ToString();
				result[i]._shzt = dtTmp.Rows[i]["shzt"]==DBNull.Value?0:Convert.ToInt32(dtTmp.Rows[i]["shzt"]);
				result[i]._zlxm = dtTmp.Rows[i]["zlxm"]==DBNull.Value?"":dtTmp.Rows[i]["zlxm"].ToString();
				result[i]._zlxmtxt = dtTmp.Rows[i]["zlxmtxt"]==DBNull.Value?"":dtTmp.Rows[i]["zlxmtxt"].ToString();
				result[i]._xkzzp = dtTmp.Rows[i]["xkzzp"]==DBNull.Value?"":dtTmp.Rows[i]["xkzzp"].ToString();
				result[i]._px_ssdq = dtTmp.Rows[i]["px_ssdq"]==DBNull.Value?0:Convert.ToInt32(dtTmp.Rows[i]["px_ssdq"]);
				result[i]._px_dwlb = dtTmp.Rows[i]["px_dwlb"]==DBNull.Value?0:Convert.ToInt32(dtTmp.Rows[i]["px_dwlb"]);
				result[i]._px_dwjb = dtTmp.Rows[i]["px_dwjb"]==DBNull.Value?0:Convert.ToInt32(dtTmp.Rows[i]["px_dwjb"]);
				result[i]._px_zlxm = dtTmp.Rows[i]["px_zlxm"]==DBNull.Value?0:Convert.ToInt32(dtTmp.Rows[i]["px_zlxm"]);
				result[i]._yjjgzp = dtTmp.Rows[i]["yjjgzp"]==DBNull.Value?"":dtTmp.Rows[i]["yjjgzp"].ToString();
			}
			dtTmp.Dispose();
			return result;
		}

		/// <summary>
		/// Passing -1 for both page and size makes GetPageCount return 1 and selects the unpaged
		/// query, so all matching rows come back.
		/// </summary>
		public yljginfo[] GetModelList(string p_strWhere)
		{
			return GetModelList(p_strWhere,"",-1,-1);
		}

		public yljginfo[] GetModelList(string p_strWhere,string p_strOrder)
		{
			return GetModelList(p_strWhere,p_strOrder,-1,-1);
		}

		/// <summary>
		/// Paging over the whole table with no filter and no ordering.
		/// </summary>
		public yljginfo[] GetModelList(int p_intPageNumber,int p_intPageSize)
		{
			return GetModelList("","",p_intPageNumber,p_intPageSize);
		}
		public yljginfo[] GetModelList(string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			return GetModelList(p_strWhere,"",p_intPageNumber,p_intPageSize);
		}

		public yljginfo[] GetModelList()
		{
			return GetModelList("","",-1,-1);
		}

		/// <summary>
		/// DataTable counterpart of the paged GetModelList, with the same page clamping and SQL. It
		/// fills the caller's table instead of mapping rows to models, so columns keep their
		/// database types and NULLs stay DBNull.
		/// </summary>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
		{
			// Clear runs before GetPageCount and the query, so if either throws, the caller's
			// table is left empty.
			p_dtData.Clear();
			int intPageNumber = p_intPageNumber;
			int intPageCount = GetPageCount(p_strWhere,p_intPageSize);
			if((intPageNumber < 1 && intPageNumber != -1) || intPageNumber == 0)
			{
				intPageNumber = 1;
			}
			if(intPageNumber == -1)
			{
				intPageNumber = intPageCount;
			}
			if(intPageNumber > intPageCount)
			{
				intPageNumber = intPageCount;
			}
			string sql = "";

			sql += "select * from yljginfo";
			if(p_strWhere.Trim().Length > 0)
			{
				sql += " where "+p_strWhere;
			}
			if(p_strOrder.Trim().Length > 0)
			{
				sql += " order by "+p_strOrder;
			}

			if(p_intPageSize > 0)
			{
				DbHelper.GetTable(sql,ref p_dtData,(intPageNumber-1)*p_intPageSize,p_intPageSize);
			}
			else
			{
				DbHelper.GetTable(sql,ref p_dtData);
			}


		}

		/// <summary>
		/// These overloads fill in empty filter or order and -1 page values, meaning every matching
		/// row, unpaged.
		/// </summary>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere)
		{
			GetModelList(ref p_dtData,p_strWhere,"",-1,-1);
		}

		public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder)
		{
			GetModelList(ref p_dtData,p_strWhere,p_strOrder,-1,-1);
		}

		public void GetModelList(ref DataTable p_dtData,int p_intPageNumber,int p_intPageSize)
		{
			GetModelList(ref p_dtData,"","",p_intPageNumber,p_intPageSize);
		}
		public void GetModelList(ref DataTable p_dtData,string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			GetModelList(ref p_dtData,p_strWhere,"",p_intPageNumber,p_intPageSize);
		}

		public void GetModelList(ref DataTable p_dtData)
		{
			GetModelList(ref p_dtData,"","",-1,-1);
		}
        #endregion
    }
}
