/*
 * Data-access code for the sbjyinfo_pic table, built by joining SQL strings that DbHelper then
 * runs. Single-row operations key on the rid column; range operations append a caller-supplied
 * WHERE fragment verbatim. Write methods come in pairs: a *SQL method builds the statement text,
 * and its partner sends that text to DbHelper.ExecuteSql. The reads go through DbHelper.GetTable
 * into a DataTable, and the array overloads turn each row into a model with null columns given
 * defaults. Paged reads call GetPageCount first so they can clamp the requested page before they
 * compute the row offset.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DRAVIDEX.ashx.DAL
{
	/// <summary>
	///
	/// sbjyinfo_pic
	///
	/// </summary>
	public class sbjyinfo_pic_DAL
	{
		/// <summary>
		///		构造函数
		/// </summary>
		public sbjyinfo_pic_DAL()
		{
		}

		/// <summary>
		/// 取Rid最大的编号
		/// </summary>
		public string GetMax_rid(string p_strWhere)
		{
			// The seed is "0", so an empty table or a null maximum gives 1 as the next number.
			string strMax = "0";
			string strSql = "select max(rid) as m from sbjyinfo_pic";
			// p_strWhere must not be null because Trim is called on it; a blank string means no
			// filter.
			if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}

			DataTable dt = new DataTable();
			DbHelper.GetTable(strSql, ref dt);

			if (dt.Rows.Count > 0)
			{
				// A NULL max comes back as DBNull, whose ToString is empty, so this test already
				// skips it; strMax then stays "0".
				if (dt.Rows[0]["m"].ToString().Length > 0)
				{
					strMax = dt.Rows[0]["m"] == DBNull.Value ? "" : dt.Rows[0]["m"].ToString();
				}
			}
			dt.Dispose();

			// Adds one to the current maximum and left-pads with zeros to 50 digits. For example,
			// a maximum of 41 gives 42 padded to "000…042", 50 characters long. A stored maximum
			// that is not a valid Int32 makes Convert.ToInt32 throw.
			return string.Format("{0:D50}", Convert.ToInt32(strMax) + 1);
		}

		/// <summary>
		/// 取Rid最大的编号
		/// </summary>
		public string GetMax_rid()
		{
			return GetMax_rid("");
		}

		/// <summary>
		/// 是否存在该记录   根据条件判断
		/// </summary>
		public Boolean Exists(string strRid)
		{
			Boolean blnRet = false;
			// A null or empty rid returns false at once, without querying.
			if (strRid == null)
			{
				return false;
			}
			if (strRid.Length == 0)
			{
				return false;
			}


			string strSql = "";
			strSql += "select count(1) as c from sbjyinfo_pic";
			strSql += " where ";
			// Single quotes are doubled so that the rid stays inside one SQL string literal.
			strSql += "     rid='" + strRid.Replace("'", "''") + "'";

			DataTable dt = new DataTable();
			DbHelper.GetTable(strSql, ref dt);
			if (dt.Rows.Count > 0)
			{
				// count(1) always yields one row, so the result is true when at least one row has
				// this rid.
				blnRet = Convert.ToInt32(dt.Rows[0]["c"]) > 0;
			}
			dt.Dispose();

			return blnRet;
		}

		//获取数据库中的数据总数量
		public int GetRecordCount(string p_strWhere)
		{
			int intRecordCount = 0;

			string strSql = "";
			strSql += "select count(1) as c from sbjyinfo_pic";
			// As in GetMax_rid, a whitespace-only condition counts all rows, and a null condition
			// throws.
			if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}

			DataTable dt = new DataTable();
			DbHelper.GetTable(strSql, ref dt);
			if (dt.Rows.Count > 0)
			{
				intRecordCount = Convert.ToInt32(dt.Rows[0]["c"]);
			}
			dt.Dispose();

			return intRecordCount;
		}

		//获取数据库中的数据总数量
		public int GetRecordCount()
		{
			return GetRecordCount("");
		}



		//根据条件得到共有几页
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			int intPageCount = 0;
			// A page size of zero or less skips the count query and falls through to the minimum
			// of one page.
			if (p_intPageSize > 0)
			{
				int intRecordCount = GetRecordCount(p_strWhere);
				// Integer division rounded down and then bumped by one for a partial page, which
				// amounts to a ceiling. For example, 25 records at page size 10 give
				// Truncate(2.5)=2, and since 25 > 20 the result is 3.
				intPageCount = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
				if (intRecordCount > intPageCount * p_intPageSize)
				{
					intPageCount++;
				}
			}
			// The result is never below 1, even with no records, so callers can clamp a page
			// number to it without getting page 0.
			if (intPageCount == 0)
			{
				intPageCount++;
			}
			return intPageCount;
		}

		//根据条件得到共有几页
		public int GetPageCount(int p_intPageSize)
		{
			return GetPageCount("", p_intPageSize);
		}

		/// <summary>
		/// 增加sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
		{
			string strFields = "";
			string strValues = "";

			// Only fields marked as changed on the model are written, so unchanged columns keep
			// their database defaults. Each piece starts with a comma, which is stripped later.
			if (model.Changed("rid"))
			{
				strFields += ",rid";
				strValues += ",'" + model._rid.Replace("'", "''") + "'";
			}

			if (model.Changed("jyrid"))
			{
				strFields += ",jyrid";
				strValues += ",'" + model._jyrid.Replace("'", "''") + "'";
			}

			if (model.Changed("bglx"))
			{
				strFields += ",bglx";
				strValues += ",'" + model._bglx.Replace("'", "''") + "'";
			}

			if (model.Changed("pic"))
			{
				strFields += ",pic";
				strValues += ",'" + model._pic.Replace("'", "''") + "'";
			}

			if (model.Changed("optdate"))
			{
				strFields += ",optdate";
				// The date is inserted in its default string form without escaping, and zcbj below
				// is inserted as a bare number without quotes.
				strValues += ",'" + model._optdate + "'";
			}

			if (model.Changed("zcbj"))
			{
				strFields += ",zcbj";
				strValues += "," + model._zcbj;
			}

			if (model.Changed("oldpic"))
			{
				strFields += ",oldpic";
				strValues += ",'" + model._oldpic.Replace("'", "''") + "'";
			}


			string strSql = "";
			strSql += "insert into sbjyinfo_pic";
			strSql += "(";
			// Substring(1) drops the leading comma. If no field is marked changed, both strings
			// are empty and Substring(1) throws ArgumentOutOfRangeException, so at least one field
			// must be changed.
			strSql += strFields.Substring(1);
			strSql += ")";
			strSql += " values";
			strSql += "(";
			strSql += strValues.Substring(1);
			strSql += ")";
			return strSql;
		}
		/// <summary>
		/// 增加sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public Boolean Insert(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
		{
			return DbHelper.ExecuteSql(InsertSQL(model));
		}



		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string strRid)
		{
			string strFieldsValues = "";
			string strWheres = "";

			// Builds SET pairs from the changed fields only. A changed rid is written too, so the
			// key can be changed while strRid still finds the old row.
			if (model.Changed("rid"))
			{
				strFieldsValues += ",rid='" + model._rid.Replace("'", "''") + "'";
			}

			if (model.Changed("jyrid"))
			{
				strFieldsValues += ",jyrid='" + model._jyrid.Replace("'", "''") + "'";
			}

			if (model.Changed("bglx"))
			{
				strFieldsValues += ",bglx='" + model._bglx.Replace("'", "''") + "'";
			}

			if (model.Changed("pic"))
			{
				strFieldsValues += ",pic='" + model._pic.Replace("'", "''") + "'";
			}

			if (model.Changed("optdate"))
			{
				strFieldsValues += ",optdate='" + model._optdate + "'";
			}

			if (model.Changed("zcbj"))
			{
				strFieldsValues += ",zcbj=" + model._zcbj + "";
			}

			if (model.Changed("oldpic"))
			{
				strFieldsValues += ",oldpic='" + model._oldpic.Replace("'", "''") + "'";
			}



			// The row is found by strRid, not by model._rid. A null strRid becomes an empty string
			// and matches rid=''. The five leading spaces are removed by the next Substring(5).
			strWheres += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			strWheres = strWheres.Substring(5);


			string strSql = "";
			strSql += "update sbjyinfo_pic set ";
			// As in InsertSQL, a model with no changed fields makes Substring(1) throw here.
			strSql += strFieldsValues.Substring(1);
			strSql += " where ";
			strSql += strWheres;
			return strSql;
		}
		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public Boolean Update(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string strRid)
		{
			return DbHelper.ExecuteSql(UpdateSQL(model, strRid));
		}


		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string p_strWhere)
		{
			string strFieldsValues = "";

			if (model.Changed("rid"))
			{
				strFieldsValues += ",rid='" + model._rid.Replace("'", "''") + "'";
			}

			if (model.Changed("jyrid"))
			{
				strFieldsValues += ",jyrid='" + model._jyrid.Replace("'", "''") + "'";
			}

			if (model.Changed("bglx"))
			{
				strFieldsValues += ",bglx='" + model._bglx.Replace("'", "''") + "'";
			}

			if (model.Changed("pic"))
			{
				strFieldsValues += ",pic='" + model._pic.Replace("'", "''") + "'";
			}

			if (model.Changed("optdate"))
			{
				strFieldsValues += ",optdate='" + model._optdate + "'";
			}

			if (model.Changed("zcbj"))
			{
				strFieldsValues += ",zcbj=" + model._zcbj + "";
			}

			if (model.Changed("oldpic"))
			{
				strFieldsValues += ",oldpic='" + model._oldpic.Replace("'", "''") + "'";
			}


			string strSql = "";
			strSql += "update sbjyinfo_pic set ";
			strSql += strFieldsValues.Substring(1);
			// The condition is appended verbatim, with no blank check, so the caller must pass a
			// real WHERE condition.
			strSql += " where " + p_strWhere;
			return strSql;
		}
		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public Boolean UpdateRange(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string p_strWhere)
		{
			return DbHelper.ExecuteSql(UpdateRangeSQL(model, p_strWhere));
		}



		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
		{
			string strFieldsValues = "";

			if (model.Changed("rid"))
			{
				strFieldsValues += ",rid='" + model._rid.Replace("'", "''") + "'";
			}

			if (model.Changed("jyrid"))
			{
				strFieldsValues += ",jyrid='" + model._jyrid.Replace("'", "''") + "'";
			}

			if (model.Changed("bglx"))
			{
				strFieldsValues += ",bglx='" + model._bglx.Replace("'", "''") + "'";
			}

			if (model.Changed("pic"))
			{
				strFieldsValues += ",pic='" + model._pic.Replace("'", "''") + "'";
			}

			if (model.Changed("optdate"))
			{
				strFieldsValues += ",optdate='" + model._optdate + "'";
			}

			if (model.Changed("zcbj"))
			{
				strFieldsValues += ",zcbj=" + model._zcbj + "";
			}

			if (model.Changed("oldpic"))
			{
				strFieldsValues += ",oldpic='" + model._oldpic.Replace("'", "''") + "'";
			}


			// No WHERE clause is added, so the SET list applies to every row in the table.
			string strSql = "";
			strSql += "update sbjyinfo_pic set ";
			strSql += strFieldsValues.Substring(1);
			return strSql;
		}
		/// <summary>
		/// 修改sbjyinfo_pic的数据至数据库（SqlServer）
		/// </summary>
		public Boolean UpdateAll(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
		{
			return DbHelper.ExecuteSql(UpdateAllSQL(model));
		}

		/// <summary>
		/// 从数据库中删除一个sbjyinfo_pic的数据
		/// </summary>
		public string DeleteSQL(string strRid)
		{
			string strWheres = "";

			// Uses the same null-to-empty and Substring(5) pattern as UpdateSQL to target one rid.
			strWheres += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			strWheres = strWheres.Substring(5);


			string strSql = "";
			strSql += "delete from sbjyinfo_pic";
			strSql += " where ";
			strSql += strWheres;

			return strSql;
		}
		/// <summary>
		/// 从数据库中删除一个sbjyinfo_pic的数据
		/// </summary>
		public Boolean Delete(string strRid)
		{
			return DbHelper.ExecuteSql(DeleteSQL(strRid));
		}

		/// <summary>
		/// 从数据库中范围删除sbjyinfo_pic的数据
		/// </summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			string strSql = "";
			strSql += "delete from sbjyinfo_pic";
			// " where " is always appended, so an empty p_strWhere leaves a statement that ends in
			// a bare WHERE.
			strSql += " where " + p_strWhere;

			return strSql;
		}
		/// <summary>
		/// 从数据库中范围删除sbjyinfo_pic的数据
		/// </summary>
		public Boolean DeleteRange(string p_strWhere)
		{
			return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
		}

		/// <summary>
		/// 从数据库中删除全部sbjyinfo_pic的数据
		/// </summary>
		public string DeleteAllSQL()
		{
			string strSql = "";
			// With no WHERE clause, running this statement removes every row.
			strSql += "delete from sbjyinfo_pic";
			return strSql;
		}
		/// <summary>
		/// 从数据库中删除全部sbjyinfo_pic的数据
		/// </summary>
		public Boolean DeleteAll()
		{
			return DbHelper.ExecuteSql(DeleteAllSQL());
		}



		/// <summary>
		/// 从数据库中取得一个sbjyinfo_pic的数据
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic GetModel(string strRid)
		{
			string strSql = "";
			strSql += "select * from sbjyinfo_pic";
			strSql += " where ";
			strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";



			DataTable dt = new DataTable();
			DbHelper.GetTable(strSql, ref dt);

			// A fresh model is returned even when no row matches, so callers get default field
			// values rather than null.
			DRAVIDEX.ashx.Model.sbjyinfo_pic model = new DRAVIDEX.ashx.Model.sbjyinfo_pic();

			if (dt.Rows.Count > 0)
			{
				model = new DRAVIDEX.ashx.Model.sbjyinfo_pic();
				model._rid = dt.Rows[0]["rid"] == DBNull.Value ? "" : dt.Rows[0]["rid"].ToString();
				model._jyrid = dt.Rows[0]["jyrid"] == DBNull.Value ? "" : dt.Rows[0]["jyrid"].ToString();
				model._bglx = dt.Rows[0]["bglx"] == DBNull.Value ? "" : dt.Rows[0]["bglx"].ToString();
				model._pic = dt.Rows[0]["pic"] == DBNull.Value ? "" : dt.Rows[0]["pic"].ToString();
				// NULL columns become empty strings, 0, or a fixed date, so model fields are never
				// left as DBNull. Only the first matching row is read.
				model._optdate = dt.Rows[0]["optdate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[0]["optdate"]);
				model._zcbj = dt.Rows[0]["zcbj"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["zcbj"]);
				model._oldpic = dt.Rows[0]["oldpic"] == DBNull.Value ? "" : dt.Rows[0]["oldpic"].ToString();
			}
			dt.Dispose();
			return model;

		}
		/// <summary>
		/// 从数据库中取得一个sbjyinfo_pic的数据
		/// </summary>
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
			// Clears the caller's table first so that rows from an earlier fill do not mix with
			// this result. The table must not be null.
			p_dtData.Clear();
			string strSql = "";
			strSql += "select * from sbjyinfo_pic";
			strSql += " where ";
			strSql += "     rid='" + (strRid ?? "").Replace("'", "''") + "'";
			DbHelper.GetTable(strSql, ref p_dtData);
		}



		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			int intPageNumber = p_intPageNumber;
			int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
			// Page 0 or any value below -1 becomes 1, and -1 means the last page. Anything past
			// the end is then clamped to the page count. For example, -1 with 25 rows at size 10
			// gives page 3.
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
			strSql += "select * from sbjyinfo_pic";

			// Both p_strWhere and p_strOrder must be non-null because of Trim; blank values leave
			// out their clause.
			if (p_strWhere.Trim().Length > 0)
			{
				strSql += " where " + p_strWhere;
			}
			if (p_strOrder.Trim().Length > 0)
			{
				strSql += " order by " + p_strOrder;
			}

			DataTable dt = new DataTable();
			if (p_intPageSize > 0)
			{
				// Rows are skipped by (page−1)×size. For page 3 at size 10 that skips 20 rows and
				// takes up to 10, so the last page holds 5 of 25.
				DbHelper.GetTable(strSql, ref dt, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
			}
			else
			{
				// A page size of zero or less reads every matching row in one call and ignores the
				// page number.
				DbHelper.GetTable(strSql, ref dt);
			}

			DRAVIDEX.ashx.Model.sbjyinfo_pic[] modelList = new DRAVIDEX.ashx.Model.sbjyinfo_pic[dt.Rows.Count];

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				modelList[i] = new DRAVIDEX.ashx.Model.sbjyinfo_pic();
				// Maps each row with the same null defaults as GetModel, keeping the array in
				// query order.
				modelList[i]._rid = dt.Rows[i]["rid"] == DBNull.Value ? "" : dt.Rows[i]["rid"].ToString();
				modelList[i]._jyrid = dt.Rows[i]["jyrid"] == DBNull.Value ? "" : dt.Rows[i]["jyrid"].ToString();
				modelList[i]._bglx = dt.Rows[i]["bglx"] == DBNull.Value ? "" : dt.Rows[i]["bglx"].ToString();
				modelList[i]._pic = dt.Rows[i]["pic"] == DBNull.Value ? "" : dt.Rows[i]["pic"].ToString();
				modelList[i]._optdate = dt.Rows[i]["optdate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[i]["optdate"]);
				modelList[i]._zcbj = dt.Rows[i]["zcbj"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[i]["zcbj"]);
				modelList[i]._oldpic = dt.Rows[i]["oldpic"] == DBNull.Value ? "" : dt.Rows[i]["oldpic"].ToString();
			}
			dt.Dispose();
			return modelList;

		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere)
		{
			// Passing -1, -1 means no paging: size -1 reads all rows and page -1 resolves to 1.
			return GetModelList(p_strWhere, "", -1, -1);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return GetModelList(p_strWhere, p_strOrder, -1, -1);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return GetModelList("", "", p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList()
		{
			return GetModelList("", "", -1, -1);
		}


		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// DataTable form of the paged list. It clears the caller's table and then applies the
			// same page clamping and SQL as the array version, leaving the rows in p_dtData
			// instead of mapping them.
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
			strSql += "select * from sbjyinfo_pic";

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
				DbHelper.GetTable(strSql, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
			}
			else
			{
				DbHelper.GetTable(strSql, ref p_dtData);
			}
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
			GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得sbjyinfo_pic的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData)
		{
			GetModelList(ref p_dtData, "", "", -1, -1);
		}
	}
}
