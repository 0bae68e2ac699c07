/*
 * Builds and runs SQL text for the sbjyinfo table. It counts rows, generates the next key, inserts
 * or updates only the columns a model marks as changed, deletes rows, and reads rows into model
 * objects or into a caller's DataTable. Each ...SQL method only returns a statement string, and
 * its paired method hands that string to DbHelper.ExecuteSql; reads go through DbHelper.GetTable.
 * Text values are wrapped in single quotes with embedded quotes doubled, while caller-supplied
 * where and order clauses are appended verbatim. A paged read first calls GetPageCount, which
 * calls GetRecordCount, so a count query runs before the select.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
namespace DRAVIDEX.ashx.DAL
{
public class sbjyinfo_DAL
{
	// Methods
	public sbjyinfo_DAL ()
	{
	}
	
	
	/// <summary>
	/// Returns the next key as a 50-digit zero-padded number: the largest rid among rows matching
	/// p_strWhere, plus one. For example, a maximum of 41 gives 48 zeros followed by 42. An empty
	/// table yields a null max, which leaves the default 0 and gives 49 zeros followed by 1.
	/// </summary>
	public string GetMax_rid (string p_strWhere)
	{
		string strData = "0";
		string strSQL = "select max(rid) as m from sbjyinfo";
	
		// p_strWhere must not be null. An empty or blank string means no filter; any other text is
		// appended unchanged after where.
		if (p_strWhere.Trim().Length > 0)
		{
			strSQL += " where " + p_strWhere;
		}
	
		DataTable dt = new DataTable();
		DbHelper.GetTable (strSQL, ref dt);
		if (dt.Rows.Count > 0)
		{
			// A null max converts to an empty string, so this check keeps strData at "0" for an
			// empty table, and the DBNull test below only ever sees a non-null value.
			if (dt.Rows[0]["m"].ToString().Length > 0)
			{
				strData = dt.Rows[0]["m"] == DBNull.Value ? "" : dt.Rows[0]["m"].ToString();
			}
		}
		dt.Dispose();
		
		// Convert.ToInt32 throws unless the maximum is a decimal integer within the Int32 range.
		// When rid holds text, padding every key to the same fixed width keeps the text maximum
		// equal to the numeric maximum.
		return String.Format("{0:D50}", Convert.ToInt32(strData) + 1);
	}
	
	public string GetMax_rid ()
	{
		// No filter, so the maximum is taken over the whole table.
		return GetMax_rid ("");
	}
	
	/// <summary>
	/// Returns true when at least one row has this rid. A null or empty key returns false without
	/// querying.
	/// </summary>
	public bool Exists (string strRid)
	{
		bool blnData = false;
		if (strRid == null)
		{
			return false;
		}
		if (strRid.Length == 0)
		{
			return false;
		}
		string strSQL = "";
		strSQL += "select count(1) as c from sbjyinfo";
		strSQL += " where ";
		// Quotes inside the key are doubled so the value stays a single SQL string literal.
		strSQL += "     rid='" + strRid.Replace("'", "''") + "'";
		
		DataTable dt = new DataTable();
		DbHelper.GetTable (strSQL, ref dt);
		if (dt.Rows.Count > 0)
		{
			blnData = Convert.ToInt32 (dt.Rows[0]["c"]) > 0;
		}
		dt.Dispose();
		
		return blnData;
	}


	/// <summary>
	/// Counts rows matching p_strWhere under the same null and empty rules as GetMax_rid. Returns 0
	/// if the query yields no row.
	/// </summary>
	public int GetRecordCount (string p_strWhere)
	{
		int intData = 0;

		string strSQL = "";
		strSQL += "select count(1) as c from sbjyinfo";

		if (p_strWhere.Trim().Length > 0)
		{
			strSQL += " where " + p_strWhere;
		}

		DataTable dt = new DataTable();
		DbHelper.GetTable (strSQL, ref dt);
		if (dt.Rows.Count > 0)
		{
			intData = Convert.ToInt32 (dt.Rows[0]["c"]);
		}
		dt.Dispose();
		
		return intData;
	}
	
	public int GetRecordCount ()
	{
		return GetRecordCount ("");
	}
	
	/// <summary>
	/// Returns the number of pages of p_intPageSize rows, never less than 1. With 25 matching rows
	/// and size 10, truncation gives 2 and the 5 left over add a third page, so the result is 3.
	/// Zero rows gives 1. A size of 0 or below also gives 1, and in that case no count query is
	/// run.
	/// </summary>
	public int GetPageCount (string p_strWhere, int p_intPageSize)
	{
		int intData = 0;
		
		if (p_intPageSize > 0)
		{
			int intRecordCount = GetRecordCount (p_strWhere);
			intData = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));

			if (intRecordCount > (intData * p_intPageSize))
			{
				intData ++;
			}
		}
		
		// Ensures at least one page, so callers that clamp a page number to this count never end
		// up with page 0.
		if (intData == 0)
		{
			intData ++;
		}
		
		return intData;
	}
	
	public int GetPageCount (int p_intPageSize)
	{
		return GetPageCount ("", p_intPageSize);
	}
	
	/// <summary>
	/// Builds an insert that lists only the columns the model reports as changed, in a fixed column
	/// order, with matching values. At least one column must be changed, otherwise Substring(1) on
	/// the empty lists throws. A changed string property that is null throws at Replace.
	/// </summary>
	public string InsertSQL (DRAVIDEX.ashx.Model.sbjyinfo model)
	{
		string strField = "";
		string strValue = "";

		// Each branch prepends a comma, and Substring(1) later removes the first one, so
		// ",rid,ssdq" becomes "rid,ssdq".
		if (model.Changed ("rid"))
		{
			strField += ",rid";
			strValue += ",'" + model._rid.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbrid"))
		{
			strField += ",sbrid";
			strValue += ",'" + model._sbrid.Replace("'", "''") + "'";
		}
		if (model.Changed ("ssdq"))
		{
			strField += ",ssdq";
			strValue += ",'" + model._ssdq.Replace("'", "''") + "'";
		}
		if (model.Changed ("yljg"))
		{
			strField += ",yljg";
			strValue += ",'" + model._yljg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbbh"))
		{
			strField += ",sbbh";
			strValue += ",'" + model._sbbh.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb1"))
		{
			strField += ",sblb1";
			strValue += ",'" + model._sblb1.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb2"))
		{
			strField += ",sblb2";
			strValue += ",'" + model._sblb2.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhpjjg"))
		{
			strField += ",fhpjjg";
			strValue += ",'" + model._fhpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzpjjg"))
		{
			strField += ",kzpjjg";
			strValue += ",'" + model._kzpjjg.Replace("'", "''") + "'";
		}
		// Date values are quoted but not escaped; their text is the value's default string
		// conversion.
		if (model.Changed ("fhjcrq"))
		{
			strField += ",fhjcrq";
			strValue += ",'" + model._fhjcrq + "'";
		}
		if (model.Changed ("fhjcjg"))
		{
			strField += ",fhjcjg";
			strValue += ",'" + model._fhjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbjcrq"))
		{
			strField += ",sbjcrq";
			strValue += ",'" + model._sbjcrq + "'";
		}
		if (model.Changed ("sbjcjg"))
		{
			strField += ",sbjcjg";
			strValue += ",'" + model._sbjcjg.Replace("'", "''") + "'";
		}
		// jcnf goes in without quotes, as a numeric literal.
		if (model.Changed ("jcnf"))
		{
			strField += ",jcnf";
			strValue += "," + model._jcnf;
		}
		if (model.Changed ("fhjcbg"))
		{
			strField += ",fhjcbg";
			strValue += ",'" + model._fhjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzjcbg"))
		{
			strField += ",kzjcbg";
			strValue += ",'" + model._kzjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("optdate"))
		{
			strField += ",optdate";
			strValue += ",'" + model._optdate + "'";
		}
		if (model.Changed ("optuser"))
		{
			strField += ",optuser";
			strValue += ",'" + model._optuser.Replace("'", "''") + "'";
		}

		string strSQL = "";
		strSQL += "insert into sbjyinfo";
		strSQL += "(" + strField.Substring(1) + ")";
		strSQL += " values";
		strSQL += "(" + strValue.Substring(1) + ")";
		
		return strSQL;
	}
	
	/// <summary>
	/// Returns whatever DbHelper.ExecuteSql reports for the generated insert.
	/// </summary>
	public bool Insert (DRAVIDEX.ashx.Model.sbjyinfo model)
	{
		return DbHelper.ExecuteSql (InsertSQL (model));
	}
	
	/// <summary>
	/// Builds an update of the changed columns for the row whose rid equals strRid. The same rule
	/// applies that at least one column must be changed. If rid itself is changed, the key is
	/// rewritten while the where clause still matches the old strRid.
	/// </summary>
	public string UpdateSQL (DRAVIDEX.ashx.Model.sbjyinfo model, string strRid)
	{
		string strField = "";
		string strWhere = "";

		if (model.Changed ("rid"))
		{
			strField += ",rid='" + model._rid.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbrid"))
		{
			strField += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
		}
		if (model.Changed ("ssdq"))
		{
			strField += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
		}
		if (model.Changed ("yljg"))
		{
			strField += ",yljg='" + model._yljg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbbh"))
		{
			strField += ",sbbh='" + model._sbbh.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb1"))
		{
			strField += ",sblb1='" + model._sblb1.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb2"))
		{
			strField += ",sblb2='" + model._sblb2.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhpjjg"))
		{
			strField += ",fhpjjg='" + model._fhpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzpjjg"))
		{
			strField += ",kzpjjg='" + model._kzpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhjcrq"))
		{
			strField += ",fhjcrq='" + model._fhjcrq + "'";
		}
		if (model.Changed ("fhjcjg"))
		{
			strField += ",fhjcjg='" + model._fhjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbjcrq"))
		{
			strField += ",sbjcrq='" + model._sbjcrq + "'";
		}
		if (model.Changed ("sbjcjg"))
		{
			strField += ",sbjcjg='" + model._sbjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("jcnf"))
		{
			strField += ",jcnf=" + model._jcnf;
		}
		if (model.Changed ("fhjcbg"))
		{
			strField += ",fhjcbg='" + model._fhjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzjcbg"))
		{
			strField += ",kzjcbg='" + model._kzjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("optdate"))
		{
			strField += ",optdate='" + model._optdate + "'";
		}
		if (model.Changed ("optuser"))
		{
			strField += ",optuser='" + model._optuser.Replace("'", "''") + "'";
		}
		// A null strRid concatenates as nothing, producing rid='' rather than throwing. The five
		// leading spaces are cut by Substring(5) on the next line, leaving for example rid='A1'.
		strWhere += "     rid='" + (strRid == null ? null : strRid.Replace("'", "''")) + "'";
		strWhere = strWhere.Substring(5);

		string strSQL = "";
		strSQL += "update sbjyinfo set " + strField.Substring(1);
		strSQL += " where ";
		strSQL += strWhere;
		
		return strSQL;
	}
	
	public bool Update (DRAVIDEX.ashx.Model.sbjyinfo model, string strRid)
	{
		return DbHelper.ExecuteSql (UpdateSQL (model, strRid));
	}
	
	/// <summary>
	/// Uses the same set clause as UpdateSQL, but the target rows are chosen by p_strWhere, which
	/// is appended after where exactly as given.
	/// </summary>
	public string UpdateRangeSQL (DRAVIDEX.ashx.Model.sbjyinfo model, string p_strWhere)
	{
		string strField = "";
			
		if (model.Changed ("rid"))
		{
			strField += ",rid='" + model._rid.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbrid"))
		{
			strField += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
		}
		if (model.Changed ("ssdq"))
		{
			strField += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
		}
		if (model.Changed ("yljg"))
		{
			strField += ",yljg='" + model._yljg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbbh"))
		{
			strField += ",sbbh='" + model._sbbh.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb1"))
		{
			strField += ",sblb1='" + model._sblb1.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb2"))
		{
			strField += ",sblb2='" + model._sblb2.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhpjjg"))
		{
			strField += ",fhpjjg='" + model._fhpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzpjjg"))
		{
			strField += ",kzpjjg='" + model._kzpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhjcrq"))
		{
			strField += ",fhjcrq='" + model._fhjcrq + "'";
		}
		if (model.Changed ("fhjcjg"))
		{
			strField += ",fhjcjg='" + model._fhjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbjcrq"))
		{
			strField += ",sbjcrq='" + model._sbjcrq + "'";
		}
		if (model.Changed ("sbjcjg"))
		{
			strField += ",sbjcjg='" + model._sbjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("jcnf"))
		{
			strField += ",jcnf=" + model._jcnf;
		}
		if (model.Changed ("fhjcbg"))
		{
			strField += ",fhjcbg='" + model._fhjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzjcbg"))
		{
			strField += ",kzjcbg='" + model._kzjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("optdate"))
		{
			strField += ",optdate='" + model._optdate + "'";
		}
		if (model.Changed ("optuser"))
		{
			strField += ",optuser='" + model._optuser.Replace("'", "''") + "'";
		}

		string strSQL = "";
		strSQL += "update sbjyinfo set " + strField.Substring(1);
		strSQL += " where " + p_strWhere;
		
		return strSQL;
	}
	
	public bool UpdateRange(DRAVIDEX.ashx.Model.sbjyinfo model, string p_strWhere)
	{
		return DbHelper.ExecuteSql (UpdateRangeSQL (model, p_strWhere));
	}
	
	/// <summary>
	/// Applies the changed columns to every row of the table, because no where clause is added.
	/// </summary>
	public string UpdateAllSQL (DRAVIDEX.ashx.Model.sbjyinfo model)
	{
		string strField = "";

		if (model.Changed ("rid"))
		{
			strField += ",rid='" + model._rid.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbrid"))
		{
			strField += ",sbrid='" + model._sbrid.Replace("'", "''") + "'";
		}
		if (model.Changed ("ssdq"))
		{
			strField += ",ssdq='" + model._ssdq.Replace("'", "''") + "'";
		}
		if (model.Changed ("yljg"))
		{
			strField += ",yljg='" + model._yljg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbbh"))
		{
			strField += ",sbbh='" + model._sbbh.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb1"))
		{
			strField += ",sblb1='" + model._sblb1.Replace("'", "''") + "'";
		}
		if (model.Changed ("sblb2"))
		{
			strField += ",sblb2='" + model._sblb2.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhpjjg"))
		{
			strField += ",fhpjjg='" + model._fhpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzpjjg"))
		{
			strField += ",kzpjjg='" + model._kzpjjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("fhjcrq"))
		{
			strField += ",fhjcrq='" + model._fhjcrq + "'";
		}
		if (model.Changed ("fhjcjg"))
		{
			strField += ",fhjcjg='" + model._fhjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("sbjcrq"))
		{
			strField += ",sbjcrq='" + model._sbjcrq + "'";
		}
		if (model.Changed ("sbjcjg"))
		{
			strField += ",sbjcjg='" + model._sbjcjg.Replace("'", "''") + "'";
		}
		if (model.Changed ("jcnf"))
		{
			strField += ",jcnf=" + model._jcnf;
		}
		if (model.Changed ("fhjcbg"))
		{
			strField += ",fhjcbg='" + model._fhjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("kzjcbg"))
		{
			strField += ",kzjcbg='" + model._kzjcbg.Replace("'", "''") + "'";
		}
		if (model.Changed ("optdate"))
		{
			strField += ",optdate='" + model._optdate + "'";
		}
		if (model.Changed ("optuser"))
		{
			strField += ",optuser='" + model._optuser.Replace("'", "''") + "'";
		}

		string strSQL = "";
		strSQL += "update sbjyinfo set " + strField.Substring(1);
		
		return strSQL;
	}
	
	public bool UpdateAll (DRAVIDEX.ashx.Model.sbjyinfo model)
	{
		return DbHelper.ExecuteSql (UpdateAllSQL(model));
	}

	
	/// <summary>
	/// Builds a delete for the row with this rid. As in UpdateSQL, a null key becomes rid='' and
	/// the leading padding is trimmed by Substring(5).
	/// </summary>
	public string DeleteSQL (string strRid)
	{
		string strWhere = "";
		strWhere += "     rid='" + (strRid == null ? null : strRid.Replace("'", "''")) + "'";
		strWhere = strWhere.Substring(5);

		string strSQL = "";
		strSQL += "delete from sbjyinfo";
		strSQL += " where ";
		strSQL += strWhere;
		
		return strSQL;
	}
	
		
	public bool Delete (string strRid)
	{
		return DbHelper.ExecuteSql (DeleteSQL (strRid));
	}
	
	/// <summary>
	/// Deletes the rows matching p_strWhere, which is appended verbatim after where.
	/// </summary>
	public string DeleteRangeSQL (string p_strWhere)
	{
		string strSQL = "";
		strSQL += "delete from sbjyinfo";
		strSQL += " where " + p_strWhere;
		
		return strSQL;
	}


	public bool DeleteRange (string p_strWhere)
	{
		return DbHelper.ExecuteSql (DeleteRangeSQL(p_strWhere));
	}

	/// <summary>
	/// Has no condition, so the statement removes every row of the table.
	/// </summary>
	public string DeleteAllSQL ()
	{
		string strSQL = "";
		strSQL += "delete from sbjyinfo";
		
		return strSQL;
	}
	
	public bool DeleteAll ()
	{
		return DbHelper.ExecuteSql (DeleteAllSQL());
	}
	
	/// <summary>
	/// Reads the row with this rid into a new model, using only the first row returned. If nothing
	/// matches, the returned model keeps its constructor defaults rather than being null. Null
	/// columns map to empty strings, to 0 for jcnf, and to a fixed placeholder date for the three
	/// date columns.
	/// </summary>
	public DRAVIDEX.ashx.Model.sbjyinfo GetModel (string strRid)
	{
		string strSQL = "";
		strSQL += "select * from sbjyinfo";
		strSQL += " where ";
		strSQL += "     rid='" + (strRid == null ? null : strRid.Replace("'", "''")) + "'";

		DataTable dt = new DataTable();
		DbHelper.GetTable (strSQL, ref dt);
		DRAVIDEX.ashx.Model.sbjyinfo model = new DRAVIDEX.ashx.Model.sbjyinfo();
		
		if (dt.Rows.Count > 0)
		{
			model = new DRAVIDEX.ashx.Model.sbjyinfo ();
			model._rid = dt.Rows[0]["rid"] == DBNull.Value ? "" : dt.Rows[0]["rid"].ToString();
			model._sbrid = dt.Rows[0]["sbrid"] == DBNull.Value ? "" : dt.Rows[0]["sbrid"].ToString();
			model._ssdq = dt.Rows[0]["ssdq"] == DBNull.Value ? "" : dt.Rows[0]["ssdq"].ToString();
			model._yljg = dt.Rows[0]["yljg"] == DBNull.Value ? "" : dt.Rows[0]["yljg"].ToString();
			model._sbbh = dt.Rows[0]["sbbh"] == DBNull.Value ? "" : dt.Rows[0]["sbbh"].ToString();
			model._sblb1 = dt.Rows[0]["sblb1"] == DBNull.Value ? "" : dt.Rows[0]["sblb1"].ToString();
			model._sblb2 = dt.Rows[0]["sblb2"] == DBNull.Value ? "" : dt.Rows[0]["sblb2"].ToString();
			model._fhpjjg = dt.Rows[0]["fhpjjg"] == DBNull.Value ? "" : dt.Rows[0]["fhpjjg"].ToString();
			model._kzpjjg = dt.Rows[0]["kzpjjg"] == DBNull.Value ? "" : dt.Rows[0]["kzpjjg"].ToString();
			model._fhjcrq = dt.Rows[0]["fhjcrq"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[0]["fhjcrq"]);
			model._fhjcjg = dt.Rows[0]["fhjcjg"] == DBNull.Value ? "" : dt.Rows[0]["fhjcjg"].ToString();
			model._sbjcrq = dt.Rows[0]["sbjcrq"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[0]["sbjcrq"]);
			model._sbjcjg = dt.Rows[0]["sbjcjg"] == DBNull.Value ? "" : dt.Rows[0]["sbjcjg"].ToString();
			model._jcnf = dt.Rows[0]["jcnf"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["jcnf"]);
			model._fhjcbg = dt.Rows[0]["fhjcbg"] == DBNull.Value ? "" : dt.Rows[0]["fhjcbg"].ToString();
			model._kzjcbg = dt.Rows[0]["kzjcbg"] == DBNull.Value ? "" : dt.Rows[0]["kzjcbg"].ToString();
			model._optdate = dt.Rows[0]["optdate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[0]["optdate"]);
			model._optuser = dt.Rows[0]["optuser"] == DBNull.Value ? "" : dt.Rows[0]["optuser"].ToString();
		}
		dt.Dispose();
		return model;
	}
	
	/// <summary>
	/// Clears the caller's table, then hands it to DbHelper.GetTable for the row with this rid. No
	/// model mapping is applied, so null handling is left to the caller.
	/// </summary>
	public void GetModel (ref DataTable p_dtData, string strRid)
	{
		p_dtData.Clear();
		string strSQL = "";
		strSQL += "select * from sbjyinfo";
		strSQL += " where ";
		strSQL += "     rid='" + (strRid == null ? null : strRid.Replace("'", "''")) + "'";
		
		DbHelper.GetTable (strSQL, ref p_dtData);
	}
	
	/// <summary>
	/// Returns matching rows as models, optionally ordered and paged. p_strWhere and p_strOrder
	/// must not be null; an empty string means none. A page size of 0 or less skips paging and
	/// reads all matching rows.
	/// </summary>
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList (string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
	{
		int intPageNumber = p_intPageNumber;
		int intPageCount = GetPageCount(p_strWhere, p_intPageSize);
		// Normalises the page number: 0 or anything below -1 becomes page 1, -1 means the last
		// page, and pages past the end are clamped to the last. With 25 rows and size 10, page -1
		// and page 9 both become page 3.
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
	
		string strSQL = "";
		
		strSQL += "select * from sbjyinfo";

		if (p_strWhere.Trim().Length > 0)
		{
			strSQL += " where " + p_strWhere;
		}
		if (p_strOrder.Trim().Length > 0)
		{
			strSQL += " order by " + p_strOrder;
		}
			
		DataTable dt = new DataTable();
		if (p_intPageSize > 0)
		{
			// Passes (page - 1) * size and the size. For page 3 of size 10, that is 20 and 10.
			DbHelper.GetTable (strSQL, ref dt, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
		}
		else
		{
			DbHelper.GetTable (strSQL, ref dt);
		}
		
		// The array length follows the rows actually returned, so an empty result gives an empty
		// array, not null. Each row is mapped with the same null defaults as GetModel.
		DRAVIDEX.ashx.Model.sbjyinfo[] models = new DRAVIDEX.ashx.Model.sbjyinfo[dt.Rows.Count];
		for (int i = 0; i < dt.Rows.Count; i++)
		{
			models[i] = new DRAVIDEX.ashx.Model.sbjyinfo ();
			models[i]._rid = dt.Rows[i]["rid"] == DBNull.Value ? "" : dt.Rows[i]["rid"].ToString();
			models[i]._sbrid = dt.Rows[i]["sbrid"] == DBNull.Value ? "" : dt.Rows[i]["sbrid"].ToString();
			models[i]._ssdq = dt.Rows[i]["ssdq"] == DBNull.Value ? "" : dt.Rows[i]["ssdq"].ToString();
			models[i]._yljg = dt.Rows[i]["yljg"] == DBNull.Value ? "" : dt.Rows[i]["yljg"].ToString();
			models[i]._sbbh = dt.Rows[i]["sbbh"] == DBNull.Value ? "" : dt.Rows[i]["sbbh"].ToString();
			models[i]._sblb1 = dt.Rows[i]["sblb1"] == DBNull.Value ? "" : dt.Rows[i]["sblb1"].ToString();
			models[i]._sblb2 = dt.Rows[i]["sblb2"] == DBNull.Value ? "" : dt.Rows[i]["sblb2"].ToString();
			models[i]._fhpjjg = dt.Rows[i]["fhpjjg"] == DBNull.Value ? "" : dt.Rows[i]["fhpjjg"].ToString();
			models[i]._kzpjjg = dt.Rows[i]["kzpjjg"] == DBNull.Value ? "" : dt.Rows[i]["kzpjjg"].ToString();
			models[i]._fhjcrq = dt.Rows[i]["fhjcrq"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[i]["fhjcrq"]);
			models[i]._fhjcjg = dt.Rows[i]["fhjcjg"] == DBNull.Value ? "" : dt.Rows[i]["fhjcjg"].ToString();
			models[i]._sbjcrq = dt.Rows[i]["sbjcrq"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[i]["sbjcrq"]);
			models[i]._sbjcjg = dt.Rows[i]["sbjcjg"] == DBNull.Value ? "" : dt.Rows[i]["sbjcjg"].ToString();
			models[i]._jcnf = dt.Rows[i]["jcnf"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[i]["jcnf"]);
			models[i]._fhjcbg = dt.Rows[i]["fhjcbg"] == DBNull.Value ? "" : dt.Rows[i]["fhjcbg"].ToString();
			models[i]._kzjcbg = dt.Rows[i]["kzjcbg"] == DBNull.Value ? "" : dt.Rows[i]["kzjcbg"].ToString();
			models[i]._optdate = dt.Rows[i]["optdate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(dt.Rows[i]["optdate"]);
			models[i]._optuser = dt.Rows[i]["optuser"] == DBNull.Value ? "" : dt.Rows[i]["optuser"].ToString();
		}
		dt.Dispose();
		
		return models;
	}
	
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList (string p_strWhere)
	{
		// Passing -1 for page and size turns paging off, so all matching rows are returned without
		// ordering.
		return GetModelList (p_strWhere, "", -1, -1);
	}
	
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList (string p_strWhere, string p_strOrder)
	{
		return GetModelList (p_strWhere, p_strOrder, -1, -1);
	}
	
	/// <summary>
	/// Reads the whole table, split into pages of p_intPageSize.
	/// </summary>
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList (int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList ("", "", p_intPageNumber, p_intPageSize);
	}
	
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList (string p_strWhere, int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList (p_strWhere, "", p_intPageNumber, p_intPageSize);
	}
	
	public DRAVIDEX.ashx.Model.sbjyinfo[] GetModelList ()
	{
		return GetModelList ("", "", -1, -1);
	}
	
	
	/// <summary>
	/// DataTable form of the paged list. It uses the same page normalisation and query as the model
	/// version, but the caller's table is cleared first and then handed to DbHelper.GetTable.
	/// </summary>
	public void GetModelList (ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
	{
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
	
		string strSQL = "";
		
		strSQL += "select * from sbjyinfo";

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
			DbHelper.GetTable (strSQL, ref p_dtData, (intPageNumber - 1) * p_intPageSize, p_intPageSize);
		}
		else
		{
			DbHelper.GetTable (strSQL, ref p_dtData);
		}
	}
	
	/// <summary>
	/// These forwarding overloads turn a missing where or order into an empty string and pass -1
	/// page values to turn paging off.
	/// </summary>
	public void GetModelList (ref DataTable p_dtData, string p_strWhere)
	{
		GetModelList (ref p_dtData, p_strWhere, "", -1, -1);
	}
	
	public void GetModelList (ref DataTable p_dtData, string p_strWhere, string p_strOrder)
	{
		GetModelList (ref p_dtData, p_strWhere, p_strOrder, -1, -1);
	}
	
	public void GetModelList (ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
	{
		GetModelList (ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
	}
	
	public void GetModelList (ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
	{
		GetModelList (ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
	}
		
	public void GetModelList (ref DataTable p_dtData)
	{
		GetModelList (ref p_dtData, "", "", -1, -1);
	}
	
}
}
