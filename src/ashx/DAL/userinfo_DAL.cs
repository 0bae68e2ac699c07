/*
 * Builds and runs SQL for the userinfo table: next-key generation, existence and count queries,
 * page counts, paged reads, and inserts, updates and deletes driven by a
 * DRAVIDEX.ashx.Model.userinfo. Every statement is assembled as text. Values taken from a model or
 * a userno have their single quotes doubled, while where and order-by fragments from callers are
 * appended unchanged as raw SQL. Reads fill a DataTable through DbHelper.GetTable, and the array
 * forms map each row with ToModel; writes go through DbHelper.ExecuteSql and return its bool. Each
 * write method has a ...SQL partner that only builds the text, and the single-record and range
 * variants reuse the whole-table builders by appending a where clause.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace DRAVIDEX.ashx.DAL
{


  /// <summary>
  /// 数据访问类:userinfo
  /// </summary>
  public class userinfo_DAL
  {
  	public userinfo_DAL()
	{}
#region  Method
    /// <summary>
    /// 获取主键最大值加一
    /// </summary>
    public string GetMax_userno(string p_strWhere)
    {
        // Stays "0" when the table is empty: max then returns one row holding DBNull, whose
        // ToString is empty, so the length check below skips the assignment and the next key
        // becomes 1.
        string strMax = "0";

        string strSql = "select max(userno) as m from userinfo";
        // p_strWhere must not be null, since Trim is called on it; an empty or blank string means
        // no filter, and any other text is appended as raw SQL.
        if (p_strWhere.Trim().Length > 0)
        {
            strSql += " where " + p_strWhere;
        }
		
        DataTable l_dtMax = new DataTable();
        DbHelper.GetTable(strSql, ref l_dtMax);
        if (l_dtMax.Rows.Count > 0)
        {
            if (l_dtMax.Rows[0]["m"].ToString().Length > 0)
            {
                strMax = (l_dtMax.Rows[0]["m"] == DBNull.Value) ? "" : l_dtMax.Rows[0]["m"].ToString();
            }
        }
		l_dtMax.Dispose();
        
        // Pads to 50 digits, so a stored maximum of 41 yields 42 with 48 leading zeros. Keys of
        // equal width compare as text in numeric order, which keeps max correct on the quoted
        // userno column. A maximum above Int32.MaxValue makes Convert.ToInt32 throw
        // OverflowException.
        return string.Format("{0:D50}", Convert.ToInt32(strMax) + 1);
    }

    /// <summary>
    /// 获取主键最大值加一
    /// </summary>
    public string GetMax_userno()
    {
        return GetMax_userno("");
    }

    /// <summary>
    /// 是否存在该记录
    /// </summary>
    public bool Exists(string strUserno)
    {
        bool bExists = false;
        // A null or empty key returns false without querying the database.
        if (strUserno == null) { return false; }
        if (strUserno.Length == 0) { return false; }
		string l_strSql="";
		l_strSql += "select count(1) as c from userinfo";
        l_strSql += " where ";
		// Quotes are doubled, so a'b is sent as 'a''b' and stays inside the literal.
		l_strSql +="     userno='"+strUserno.Replace("'", "''")+"'";

        DataTable l_dtTable = new DataTable();
        DbHelper.GetTable(l_strSql,ref l_dtTable);
        if (l_dtTable.Rows.Count > 0)
        {
            // Convert.ToInt32 accepts whichever numeric type the provider returns for count(1);
            // any count above zero gives true, so duplicate keys also count as existing.
            bExists = Convert.ToInt32(l_dtTable.Rows[0]["c"]) > 0;
        }
        l_dtTable.Dispose();
        
		return bExists;
    }
    /// <summary>
    /// 获取总数
    /// </summary>
    public int GetRecordCount(string p_strWhere)
    {
		string l_strSql="";
		l_strSql += "select count(1) as c from userinfo";
        // Same null rule as GetMax_userno; a blank condition counts every row.
        if (p_strWhere.Trim().Length > 0)
        {
            l_strSql += " where " + p_strWhere;
        }

        int RecordCount = 0;
        DataTable l_dtTable = new DataTable();
        DbHelper.GetTable(l_strSql, ref l_dtTable);
        if (l_dtTable.Rows.Count > 0)
        {
            RecordCount = Convert.ToInt32(l_dtTable.Rows[0]["c"]);
        }
        l_dtTable.Dispose();
        
		return RecordCount;
    }

    /// <summary>
    /// 获取总数
    /// </summary>
    public int GetRecordCount()
    {
        return GetRecordCount("");
    }

    /// <summary>
    /// 获取总页数
    /// </summary>
    public int GetPageCount(string p_strWhere, int p_intPageSize)
    {
        int intPageCount = 0;

        // A page size of zero or less skips the count query and falls through to a single page.
        if (p_intPageSize > 0)
        {
            int intRecordCount = GetRecordCount(p_strWhere);
            // Example: 25 records with page size 10 give 2.5, truncated to 2; since 25 > 2 × 10,
            // the partial page adds one, giving 3. With 20 records the division is exact and stays
            // 2.
            intPageCount = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
            if (intRecordCount > intPageCount * p_intPageSize)
            {
                intPageCount++;
            }
        }

        // Zero records still report one page, so the result is always at least 1, which the paging
        // clamp in GetModelList relies on.
        if (intPageCount == 0)
        {
            intPageCount++;
        }

        return intPageCount;
    }

    /// <summary>
    /// 获取总页数
    /// </summary>
    public int GetPageCount(int p_intPageSize)
    {
        return GetPageCount("", p_intPageSize);
    }

    /// <summary>
    /// 生成增加记录的SQL
    /// </summary>
	public string InsertSQL(DRAVIDEX.ashx.Model.userinfo model)
	{
		// Column and value lists grow in step, each entry with a leading comma that Substring(1)
		// drops below. At least one field must report Changed; otherwise Substring(1) on an empty
		// string throws ArgumentOutOfRangeException.
		string strSql1="";
		string strSql2="";
        if (model.Changed("userno"))
		{
			strSql1 += ",userno";
            strSql2 += ",'" + model._userno.Replace("'","''")+"'";
		}
        if (model.Changed("username"))
		{
			strSql1 += ",username";
            strSql2 += ",'" + model._username.Replace("'","''")+"'";
		}
        if (model.Changed("userpass"))
		{
			strSql1 += ",userpass";
            strSql2 += ",'" + model._userpass.Replace("'","''")+"'";
		}
        if (model.Changed("ssdq"))
		{
			strSql1 += ",ssdq";
            strSql2 += ",'" + model._ssdq.Replace("'","''")+"'";
		}
        if (model.Changed("usertype"))
		{
			strSql1 += ",usertype";
			// usertype is numeric and goes in unquoted, without the quote doubling that the text
			// columns get.
			strSql2 +=","+model._usertype;
		}
        if (model.Changed("ssjg"))
		{
			strSql1 += ",ssjg";
            strSql2 += ",'" + model._ssjg.Replace("'","''")+"'";
		}

		string l_strSql="";
		l_strSql += "insert into userinfo";
		l_strSql += "(";
		l_strSql += strSql1.Substring(1);
		l_strSql += ")";
		l_strSql += " values";
		l_strSql += "(";
		l_strSql += strSql2.Substring(1);
		l_strSql += ")";

		return l_strSql;
	}

    /// <summary>
    /// 增加记录
    /// </summary>
	public bool Insert(DRAVIDEX.ashx.Model.userinfo model)
	{
        return DbHelper.ExecuteSql(InsertSQL(model));
	}

    /// <summary>
    /// 生成更新记录的SQL
    /// </summary>
	public string UpdateSQL(DRAVIDEX.ashx.Model.userinfo model,string strUserno)
    {
		// A null key is treated as empty, so the update targets rows whose userno is '' rather
		// than throwing.
		return UpdateRangeSQL(model, "userno='" + (strUserno ?? "").Replace("'", "''") + "'");
	}

    /// <summary>
    /// 更新一条数据
    /// </summary>
	public bool Update(DRAVIDEX.ashx.Model.userinfo model,string strUserno)
	{
        return DbHelper.ExecuteSql(UpdateSQL(model,strUserno));
	}
    /// <summary>
    /// 生成根据条件批量更新记录的SQL
    /// </summary>
	public string UpdateRangeSQL(DRAVIDEX.ashx.Model.userinfo model,string p_strWhere)
    {
		// p_strWhere is appended without the blank check that the read methods use, so a condition
		// is required here; it goes in as raw SQL.
		return UpdateAllSQL(model) + " where " + p_strWhere;
	}

    /// <summary>
    /// 根据条件批量更新记录
    /// </summary>
	public bool UpdateRange(DRAVIDEX.ashx.Model.userinfo model,string p_strWhere)
	{
        return DbHelper.ExecuteSql(UpdateRangeSQL(model,p_strWhere));
	}
    /// <summary>
    /// 生成全部更新记录的SQL
    /// </summary>
	public string UpdateAllSQL(DRAVIDEX.ashx.Model.userinfo model)
    {
		// Uses the same leading-comma scheme and the same need for at least one Changed field as
		// InsertSQL; the text has no where clause of its own.
		string strSql="";
        if (model.Changed("userno"))
		{
            strSql += ",userno='" + model._userno.Replace("'", "''")+"'";
		}
        if (model.Changed("username"))
		{
            strSql += ",username='" + model._username.Replace("'", "''")+"'";
		}
        if (model.Changed("userpass"))
		{
            strSql += ",userpass='" + model._userpass.Replace("'", "''")+"'";
		}
        if (model.Changed("ssdq"))
		{
            strSql += ",ssdq='" + model._ssdq.Replace("'", "''")+"'";
		}
        if (model.Changed("usertype"))
		{
            strSql += ",usertype=" + model._usertype;
		}
        if (model.Changed("ssjg"))
		{
            strSql += ",ssjg='" + model._ssjg.Replace("'", "''")+"'";
		}
		string l_strSql="";
		l_strSql += "update userinfo set ";
		l_strSql += strSql.Substring(1);

		return l_strSql;
	}

    /// <summary>
    /// 更新全部记录
    /// </summary>
	public bool UpdateAll(DRAVIDEX.ashx.Model.userinfo model)
	{
        // With no where clause, this sets the changed columns on every row of userinfo.
        return DbHelper.ExecuteSql(UpdateAllSQL(model));
	}

    /// <summary>
    /// 生成删除记录的SQL
    /// </summary>
	public string DeleteSQL(string strUserno)
	{
		// A null key becomes '', as in UpdateSQL.
		return DeleteRangeSQL("userno='" + (strUserno ?? "").Replace("'", "''") + "'");
	}

    /// <summary>
    /// 删除一条数据
    /// </summary>
	public bool Delete(string strUserno)
	{
        return DbHelper.ExecuteSql(DeleteSQL(strUserno));
	}

    /// <summary>
    /// 生成根据条件批量删除记录的SQL
    /// </summary>
	public string DeleteRangeSQL(string p_strWhere)
	{
		// As in UpdateRangeSQL, the condition is appended as raw SQL with no blank check.
		return DeleteAllSQL() + " where " + p_strWhere;
	}

    /// <summary>
    /// 根据条件删除记录
    /// </summary>
	public bool DeleteRange(string p_strWhere)
	{
        return DbHelper.ExecuteSql(DeleteRangeSQL(p_strWhere));
	}

    /// <summary>
    /// 生成批量删除记录的SQL
    /// </summary>
	public string DeleteAllSQL()
	{
		string l_strSql="";
		l_strSql += "delete from userinfo";

		return l_strSql;
	}

    /// <summary>
    /// 删除所有记录
    /// </summary>
	public bool DeleteAll()
    {
        // Removes every row of userinfo.
        return DbHelper.ExecuteSql(DeleteAllSQL());
	}
	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public DRAVIDEX.ashx.Model.userinfo GetModel(string strUserno)
	{
		DataTable l_dtData=new DataTable();
		GetModel(ref l_dtData, strUserno);
		// A missing userno yields a new, empty model rather than null, so absence can't be
		// detected by a null check; use Exists for that.
		DRAVIDEX.ashx.Model.userinfo model = l_dtData.Rows.Count > 0 ? ToModel(l_dtData.Rows[0]) : new DRAVIDEX.ashx.Model.userinfo();
		l_dtData.Dispose();

		return model;
	}

	/// <summary>
	/// 一行数据转为对象实体
	/// </summary>
	static DRAVIDEX.ashx.Model.userinfo ToModel(DataRow row)
	{
		DRAVIDEX.ashx.Model.userinfo model = new DRAVIDEX.ashx.Model.userinfo();
		// The row must carry all six columns, which the select * queries supply; a missing column
		// makes the indexer throw. DBNull becomes "" for the text fields and 0 for usertype.
		model._userno=(row["userno"]==DBNull.Value)?"":row["userno"].ToString();
		model._username=(row["username"]==DBNull.Value)?"":row["username"].ToString();
		model._userpass=(row["userpass"]==DBNull.Value)?"":row["userpass"].ToString();
		model._ssdq=(row["ssdq"]==DBNull.Value)?"":row["ssdq"].ToString();
		model._usertype=(row["usertype"]==DBNull.Value)?0:Convert.ToInt32(row["usertype"]);
		model._ssjg=(row["ssjg"]==DBNull.Value)?"":row["ssjg"].ToString();
		return model;
	}

    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public void GetModel(ref System.Data.DataTable p_dtData, string strUserno)
    {
        // Rows already in the caller's table are removed before the query runs.
        p_dtData.Clear();

        string l_strSql = "";
        l_strSql += "select * from userinfo";
        l_strSql += " where ";
        l_strSql += "     userno='" + (strUserno ?? "").Replace("'", "''") + "'";

        DbHelper.GetTable(l_strSql, ref p_dtData);
    }

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
	{
        DataTable l_dtData=new DataTable();
        GetModelList(ref l_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		// When no rows match, the result is a zero-length array, not null.
		DRAVIDEX.ashx.Model.userinfo[] model = new DRAVIDEX.ashx.Model.userinfo[l_dtData.Rows.Count];
		for (int n = 0; n < l_dtData.Rows.Count; n++)
		{
			model[n] = ToModel(l_dtData.Rows[n]);
		}
        l_dtData.Dispose();

		return model;
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere)
	{
        // Page size -1 also turns off paging, because the check is > 0 rather than == 0, so the
        // whole filtered set comes back and GetPageCount returns 1 without running a count query.
        return GetModelList(p_strWhere, "", -1, -1);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, string p_strOrder)
	{
        return GetModelList(p_strWhere, p_strOrder, -1, -1);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.userinfo[] GetModelList(int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList("", "", p_intPageNumber, p_intPageSize);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
	}

    /// <summary>
    /// 获得全部对象实体列表
    /// </summary>
    public DRAVIDEX.ashx.Model.userinfo[] GetModelList()
    {
        return GetModelList("", "", -1, -1);
    }

    /// <summary>
    /// 获得对象实体列表
    /// </summary>
    /// <param name="p_intPageNumber">-1=最后页面</param>
    /// <param name="p_intPageSize">0:取全部记录</param>
    public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
    {
        p_dtData.Clear();

        int l_intPageNumber = p_intPageNumber;
        // For a positive page size this first runs a count query, so a paged read makes two
        // database calls.
        int l_intPageCount = GetPageCount(p_strWhere, p_intPageSize);
        // Clamping examples: 0 or -5 become 1, -1 becomes the last page, and 7 with only 3 pages
        // becomes 3. Because the page count is at least 1, the page number always ends between 1
        // and the page count.
        if (l_intPageNumber < 1 && l_intPageNumber != -1) { l_intPageNumber = 1; }
        if (l_intPageNumber == -1) { l_intPageNumber = l_intPageCount; }
        if (l_intPageNumber > l_intPageCount) { l_intPageNumber = l_intPageCount; }


        string l_strSql = "";
        l_strSql += "select * from userinfo";
        // p_strWhere and p_strOrder must be non-null; a blank value omits its clause.
        if (p_strWhere.Trim().Length > 0)
        {
            l_strSql += " where " + p_strWhere;
        }
        if (p_strOrder.Trim().Length > 0)
        {
            // Without an order by, SQL does not fix row order, so the database decides which rows
            // land on each page.
            l_strSql += " order by " + p_strOrder;
        }

        if (p_intPageSize > 0)
        {
            // Rows are skipped by (page − 1) × size: page 3 with size 10 starts at offset 20 and
            // asks for 10 rows.
            DbHelper.GetTable(l_strSql, ref p_dtData, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
        }
        else
        {
            // A page size of zero or less reads the whole result in one query.
            DbHelper.GetTable(l_strSql, ref p_dtData);
        }
    }

    /// <summary>
    /// 获得对象实体列表
    /// </summary>
    /// <param name="p_intPageNumber">-1=最后页面</param>
    /// <param name="p_intPageSize">0:取全部记录</param>
    public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere)
    {
        GetModelList(ref p_dtData, p_strWhere, "", -1, -1);
    }

    /// <summary>
    /// 获得对象实体列表
    /// </summary>
    /// <param name="p_intPageNumber">-1=最后页面</param>
    /// <param name="p_intPageSize">0:取全部记录</param>
    public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder)
    {
        GetModelList(ref p_dtData, p_strWhere, p_strOrder, -1, -1);
    }

    /// <summary>
    /// 获得对象实体列表
    /// </summary>
    /// <param name="p_intPageNumber">-1=最后页面</param>
    /// <param name="p_intPageSize">0:取全部记录</param>
    public void GetModelList(ref System.Data.DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
    {
        GetModelList(ref p_dtData, "", "", p_intPageNumber, p_intPageSize);
    }

    /// <summary>
    /// 获得对象实体列表
    /// </summary>
    /// <param name="p_intPageNumber">-1=最后页面</param>
    /// <param name="p_intPageSize">0:取全部记录</param>
    public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
    {
        GetModelList(ref p_dtData, p_strWhere, "", p_intPageNumber, p_intPageSize);
    }

    /// <summary>
    /// 获得全部对象实体列表
    /// </summary>
    public void GetModelList(ref System.Data.DataTable p_dtData)
    {
        // Every row of userinfo, unpaged and in database order.
        GetModelList(ref p_dtData, "", "", -1, -1);
    }
	#endregion  Method
  }
}
