/*
 * Builds SQL text for the sysmenu table by joining strings, runs it through DbHelper, and maps the
 * returned rows onto sysmenu model objects. Each write method such as Insert or Update only passes
 * the text from its matching ...SQL method to DbHelper.ExecuteSql, so either form can be used.
 * Insert and update text lists only the columns that the model's Changed check reports. Text
 * values are wrapped in single quotes, with any quote inside them doubled. Where and order-by
 * strings from the caller are added as they are. The list methods first call GetPageCount, which
 * calls GetRecordCount, and use the page count to pull the requested page number into range.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

namespace DRAVIDEX.ashx.DAL
{


  /// <summary>
  /// 数据访问类:sysmenu
  /// </summary>
  public class sysmenu_DAL
  {
  	/// <summary>
  	/// The class keeps no state, so one instance can be reused; each method creates and disposes
  	/// its own DataTable.
  	/// </summary>
  	public sysmenu_DAL()
	{}
#region  Method
    /// <summary>
    /// 获取主键最大值加一
    /// </summary>
    public string GetMax_menuno(string p_strWhere)
    {
        // Starts at "0", so an empty table, or a NULL max, which turns into an empty string and
        // fails the length check, produces the key 1.
        string strMax = "0";

        string strSql = "select max(menuno) as m from sysmenu";
        // p_strWhere must not be null because Trim would throw; an empty or blank string adds no
        // where clause. The overload with no parameters passes "".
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
        
        // Adds one and zero-pads to 50 digits; for example, a max of 41 gives 49 zeros followed by
        // "42". Convert.ToInt32 throws if the stored max is not a number that fits in Int32.
        return string.Format("{0:D50}", Convert.ToInt32(strMax) + 1);
    }

    /// <summary>
    /// 获取主键最大值加一
    /// </summary>
    public string GetMax_menuno()
    {
        return GetMax_menuno("");
    }

    /// <summary>
    /// 是否存在该记录
    /// </summary>
    public bool Exists(string strMenuno)
    {
        bool bExists = false;
        // A null or empty key returns false without querying the database.
        if (strMenuno == null) { return false; }
        if (strMenuno.Length == 0) { return false; }
		string l_strSql="";
		l_strSql += "select count(1) as c from sysmenu";
        l_strSql += " where ";
		// Doubling each single quote keeps the key inside the quoted literal, so a value such as
		// O'Neil matches as typed.
		l_strSql +="     menuno='"+strMenuno.Replace("'", "''")+"'";

        DataTable l_dtTable = new DataTable();
        DbHelper.GetTable(l_strSql,ref l_dtTable);
        if (l_dtTable.Rows.Count > 0)
        {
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
		l_strSql += "select count(1) as c from sysmenu";
        // As in GetMax_menuno, a blank filter counts every row and a null filter throws.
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

        // A page size of zero or less skips the count query entirely, leaving intPageCount at 0
        // until the check below.
        if (p_intPageSize > 0)
        {
            int intRecordCount = GetRecordCount(p_strWhere);
            // Rounds the quotient down, then adds one page for any leftover rows. With 25 records
            // and a size of 10: 2.5 becomes 2, and 25 > 20 gives 3. With exactly 20 records the
            // result stays 2.
            intPageCount = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(intRecordCount) / Convert.ToDecimal(p_intPageSize)));
            if (intRecordCount > intPageCount * p_intPageSize)
            {
                intPageCount++;
            }
        }

        // The result is never below 1, even with no rows or no paging, so the list methods can
        // always clamp to a valid page 1.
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
	public string InsertSQL(DRAVIDEX.ashx.Model.sysmenu model)
	{
		string strSql1="";
		string strSql2="";
        // Only fields flagged by Changed are written, so untouched columns keep their database
        // defaults. Each entry starts with a comma that Substring(1) strips later.
        if (model.Changed("menuno"))
		{
			strSql1 += ",menuno";
            strSql2 += ",'" + model._menuno.Replace("'","''")+"'";
		}
        if (model.Changed("menuname"))
		{
			strSql1 += ",menuname";
            strSql2 += ",'" + model._menuname.Replace("'","''")+"'";
		}
        if (model.Changed("urlpath"))
		{
			strSql1 += ",urlpath";
            strSql2 += ",'" + model._urlpath.Replace("'","''")+"'";
		}
        if (model.Changed("pmenono"))
		{
			strSql1 += ",pmenono";
            strSql2 += ",'" + model._pmenono.Replace("'","''")+"'";
		}
        if (model.Changed("menuclass"))
		{
			strSql1 += ",menuclass";
			// menuclass is numeric and is added without quotes, using the text form of the field's
			// value.
			strSql2 +=","+model._menuclass;
		}
        if (model.Changed("menuico"))
		{
			strSql1 += ",menuico";
            strSql2 += ",'" + model._menuico.Replace("'","''")+"'";
		}
        if (model.Changed("defuser"))
		{
			strSql1 += ",defuser";
            strSql2 += ",'" + model._defuser.Replace("'","''")+"'";
		}

		string l_strSql="";
		l_strSql += "insert into sysmenu";
		l_strSql += "(";
		// If no field was changed, strSql1 is empty and Substring(1) throws
		// ArgumentOutOfRangeException. The same applies to the set lists in the update methods.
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
	public bool Insert(DRAVIDEX.ashx.Model.sysmenu model)
	{
        return DbHelper.ExecuteSql(InsertSQL(model));
	}

    /// <summary>
    /// 生成更新记录的SQL
    /// </summary>
	public string UpdateSQL(DRAVIDEX.ashx.Model.sysmenu model,string strMenuno)
    {
		string strSql="";
        // Because menuno can be in the set list, an update can change a row's key; the where
        // clause still matches the old key passed in as strMenuno.
        if (model.Changed("menuno"))
		{
            strSql += ",menuno='" + model._menuno.Replace("'", "''")+"'";
		}
        if (model.Changed("menuname"))
		{
            strSql += ",menuname='" + model._menuname.Replace("'", "''")+"'";
		}
        if (model.Changed("urlpath"))
		{
            strSql += ",urlpath='" + model._urlpath.Replace("'", "''")+"'";
		}
        if (model.Changed("pmenono"))
		{
            strSql += ",pmenono='" + model._pmenono.Replace("'", "''")+"'";
		}
        if (model.Changed("menuclass"))
		{
            strSql += ",menuclass=" + model._menuclass;
		}
        if (model.Changed("menuico"))
		{
            strSql += ",menuico='" + model._menuico.Replace("'", "''")+"'";
		}
        if (model.Changed("defuser"))
		{
            strSql += ",defuser='" + model._defuser.Replace("'", "''")+"'";
		}
		
		string l_strWhere="";
        // A null key is treated as "". The five leading spaces are then cut off by Substring(5),
        // leaving just the condition.
        l_strWhere += "     menuno='"+(strMenuno ?? "").Replace("'", "''")+"'";
		l_strWhere = l_strWhere.Substring(5);
		string l_strSql="";
		l_strSql += "update sysmenu set ";
		l_strSql += strSql.Substring(1);
		l_strSql += " where ";
		l_strSql += l_strWhere;

		return l_strSql;
	}

    /// <summary>
    /// 更新一条数据
    /// </summary>
	public bool Update(DRAVIDEX.ashx.Model.sysmenu model,string strMenuno)
	{
        return DbHelper.ExecuteSql(UpdateSQL(model,strMenuno));
	}
    /// <summary>
    /// 生成根据条件批量更新记录的SQL
    /// </summary>
	public string UpdateRangeSQL(DRAVIDEX.ashx.Model.sysmenu model,string p_strWhere)
    {
		string strSql="";
        if (model.Changed("menuno"))
		{
            strSql += ",menuno='" + model._menuno.Replace("'", "''")+"'";
		}
        if (model.Changed("menuname"))
		{
            strSql += ",menuname='" + model._menuname.Replace("'", "''")+"'";
		}
        if (model.Changed("urlpath"))
		{
            strSql += ",urlpath='" + model._urlpath.Replace("'", "''")+"'";
		}
        if (model.Changed("pmenono"))
		{
            strSql += ",pmenono='" + model._pmenono.Replace("'", "''")+"'";
		}
        if (model.Changed("menuclass"))
		{
            strSql += ",menuclass=" + model._menuclass;
		}
        if (model.Changed("menuico"))
		{
            strSql += ",menuico='" + model._menuico.Replace("'", "''")+"'";
		}
        if (model.Changed("defuser"))
		{
            strSql += ",defuser='" + model._defuser.Replace("'", "''")+"'";
		}

		string l_strSql="";
		l_strSql += "update sysmenu set ";
		l_strSql += strSql.Substring(1);
		// The where clause is added even when p_strWhere is empty, unlike GetRecordCount, so the
		// caller must supply a condition.
		l_strSql += " where " + p_strWhere;

		return l_strSql;
	}

    /// <summary>
    /// 根据条件批量更新记录
    /// </summary>
	public bool UpdateRange(DRAVIDEX.ashx.Model.sysmenu model,string p_strWhere)
	{
        return DbHelper.ExecuteSql(UpdateRangeSQL(model,p_strWhere));
	}
    /// <summary>
    /// 生成全部更新记录的SQL
    /// </summary>
	public string UpdateAllSQL(DRAVIDEX.ashx.Model.sysmenu model)
    {
		string strSql="";
        if (model.Changed("menuno"))
		{
            strSql += ",menuno='" + model._menuno.Replace("'", "''")+"'";
		}
        if (model.Changed("menuname"))
		{
            strSql += ",menuname='" + model._menuname.Replace("'", "''")+"'";
		}
        if (model.Changed("urlpath"))
		{
            strSql += ",urlpath='" + model._urlpath.Replace("'", "''")+"'";
		}
        if (model.Changed("pmenono"))
		{
            strSql += ",pmenono='" + model._pmenono.Replace("'", "''")+"'";
		}
        if (model.Changed("menuclass"))
		{
            strSql += ",menuclass=" + model._menuclass;
		}
        if (model.Changed("menuico"))
		{
            strSql += ",menuico='" + model._menuico.Replace("'", "''")+"'";
		}
        if (model.Changed("defuser"))
		{
            strSql += ",defuser='" + model._defuser.Replace("'", "''")+"'";
		}
		string l_strSql="";
		l_strSql += "update sysmenu set ";
		// There is no where clause, so the changed fields are set on every row of sysmenu.
		l_strSql += strSql.Substring(1);

		return l_strSql;
	}

    /// <summary>
    /// 更新全部记录
    /// </summary>
	public bool UpdateAll(DRAVIDEX.ashx.Model.sysmenu model)
	{
        return DbHelper.ExecuteSql(UpdateAllSQL(model));
	}

    /// <summary>
    /// 生成删除记录的SQL
    /// </summary>
	public string DeleteSQL(string strMenuno)
	{
		string l_strWhere="";
		// Builds the same single-key condition as UpdateSQL, with null treated as "" and the
		// padding removed.
		l_strWhere +="     menuno='"+(strMenuno ?? "").Replace("'", "''")+"'";
		l_strWhere = l_strWhere.Substring(5);
		string l_strSql="";
		l_strSql += "delete from sysmenu";
		l_strSql += " where ";
		l_strSql += l_strWhere;

		return l_strSql;
	}

    /// <summary>
    /// 删除一条数据
    /// </summary>
	public bool Delete(string strMenuno)
	{
        return DbHelper.ExecuteSql(DeleteSQL(strMenuno));
	}

    /// <summary>
    /// 生成根据条件批量删除记录的SQL
    /// </summary>
	public string DeleteRangeSQL(string p_strWhere)
	{
		string l_strSql="";
		l_strSql += "delete from sysmenu";
		// The condition is used as given; an empty one leaves " where " with nothing after it.
		l_strSql += " where " + p_strWhere;

		return l_strSql;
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
		// There is no condition, so running this text removes every row in sysmenu.
		l_strSql += "delete from sysmenu";

		return l_strSql;
	}

    /// <summary>
    /// 删除所有记录
    /// </summary>
	public bool DeleteAll()
    {
        return DbHelper.ExecuteSql(DeleteAllSQL());
	}
	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public DRAVIDEX.ashx.Model.sysmenu GetModel(string strMenuno)
	{
		
		string l_strSql="";
		l_strSql += "select * from sysmenu";
		l_strSql += " where ";
		l_strSql +="     menuno='"+(strMenuno ?? "").Replace("'", "''")+"'";

		DataTable l_dtData=new DataTable();
		DbHelper.GetTable(l_strSql,ref l_dtData);
		
        // When no row matches, a model with its default field values is returned rather than null,
        // so callers must check the fields to detect a miss.
        DRAVIDEX.ashx.Model.sysmenu model=new DRAVIDEX.ashx.Model.sysmenu();

		if (l_dtData.Rows.Count >0)
		{
			model = new DRAVIDEX.ashx.Model.sysmenu();
			model._menuno=(l_dtData.Rows[0]["menuno"]==DBNull.Value)?"":l_dtData.Rows[0]["menuno"].ToString();
			model._menuname=(l_dtData.Rows[0]["menuname"]==DBNull.Value)?"":l_dtData.Rows[0]["menuname"].ToString();
			model._urlpath=(l_dtData.Rows[0]["urlpath"]==DBNull.Value)?"":l_dtData.Rows[0]["urlpath"].ToString();
			model._pmenono=(l_dtData.Rows[0]["pmenono"]==DBNull.Value)?"":l_dtData.Rows[0]["pmenono"].ToString();
			// A NULL menuclass maps to 0 and other NULL columns map to "", so the model never
			// holds DBNull.
			model._menuclass=(l_dtData.Rows[0]["menuclass"]==DBNull.Value)?0:Convert.ToInt32(l_dtData.Rows[0]["menuclass"]);
			model._menuico=(l_dtData.Rows[0]["menuico"]==DBNull.Value)?"":l_dtData.Rows[0]["menuico"].ToString();
			model._defuser=(l_dtData.Rows[0]["defuser"]==DBNull.Value)?"":l_dtData.Rows[0]["defuser"].ToString();
		}
        l_dtData.Dispose();
        
		return model;
	}

    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public void GetModel(ref System.Data.DataTable p_dtData, string strMenuno)
    {
        // Clear removes the caller's existing rows before the query fills the same table again.
        p_dtData.Clear();

        string l_strSql = "";
        l_strSql += "select * from sysmenu";
        l_strSql += " where ";
        l_strSql += "     menuno='" + (strMenuno ?? "").Replace("'", "''") + "'";

        DbHelper.GetTable(l_strSql, ref p_dtData);
    }

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.sysmenu[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
	{
		int l_intPageNumber = p_intPageNumber;
		// With a page size above zero, this runs a count query with the same filter before the
		// select. Otherwise it returns 1 without touching the database.
		int l_intPageCount = GetPageCount(p_strWhere,p_intPageSize);
		// Clamps the page number. For example, with 3 pages: 0 becomes 1, -1 (last page) becomes
		// 3, and 7 becomes 3.
		if (l_intPageNumber < 1 && l_intPageNumber != -1) { l_intPageNumber = 1; }
		if (l_intPageNumber == -1) { l_intPageNumber = l_intPageCount; }
		if (l_intPageNumber > l_intPageCount) { l_intPageNumber = l_intPageCount; }

		
		string l_strSql="";
		l_strSql += "select * from sysmenu";
		if (p_strWhere.Trim().Length > 0)
		{
			l_strSql += " where " + p_strWhere;
		}
		if (p_strOrder.Trim().Length > 0)
		{
			l_strSql += " order by " + p_strOrder;
		}
        DataTable l_dtData=new DataTable();
		
        if (p_intPageSize > 0)
        {
            // Passes the row offset and the page size. For page 3 with a size of 10, that is 20
            // and 10, so rows 21 to 30 of the ordered result are read.
            DbHelper.GetTable(l_strSql, ref l_dtData, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
        }
        else
        {
            // A page size of zero or less reads every matching row and ignores the page number.
            DbHelper.GetTable(l_strSql, ref l_dtData);
        }
		
		// The array length equals the number of rows read, so no match gives an empty array, not
		// null.
		DRAVIDEX.ashx.Model.sysmenu[] model = new DRAVIDEX.ashx.Model.sysmenu[l_dtData.Rows.Count];
		for (int n = 0; n < l_dtData.Rows.Count; n++)
		{
			model[n] = new DRAVIDEX.ashx.Model.sysmenu();
			model[n]._menuno=(l_dtData.Rows[n]["menuno"]==DBNull.Value)?"":l_dtData.Rows[n]["menuno"].ToString();
			model[n]._menuname=(l_dtData.Rows[n]["menuname"]==DBNull.Value)?"":l_dtData.Rows[n]["menuname"].ToString();
			model[n]._urlpath=(l_dtData.Rows[n]["urlpath"]==DBNull.Value)?"":l_dtData.Rows[n]["urlpath"].ToString();
			model[n]._pmenono=(l_dtData.Rows[n]["pmenono"]==DBNull.Value)?"":l_dtData.Rows[n]["pmenono"].ToString();
			model[n]._menuclass=(l_dtData.Rows[n]["menuclass"]==DBNull.Value)?0:Convert.ToInt32(l_dtData.Rows[n]["menuclass"]);
			model[n]._menuico=(l_dtData.Rows[n]["menuico"]==DBNull.Value)?"":l_dtData.Rows[n]["menuico"].ToString();
			model[n]._defuser=(l_dtData.Rows[n]["defuser"]==DBNull.Value)?"":l_dtData.Rows[n]["defuser"].ToString();
		}
		
        l_dtData.Dispose();
        
		return model;
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.sysmenu[] GetModelList(string p_strWhere)
	{
        // A page size of -1 sends the call down the unpaged branch, so this returns every row that
        // matches p_strWhere, with no ordering.
        return GetModelList(p_strWhere, "", -1, -1);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.sysmenu[] GetModelList(string p_strWhere, string p_strOrder)
	{
        return GetModelList(p_strWhere, p_strOrder, -1, -1);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.sysmenu[] GetModelList(int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList("", "", p_intPageNumber, p_intPageSize);
	}

	/// <summary>
	/// 获得对象实体列表
	/// </summary>
	/// <param name="p_intPageNumber">-1=最后页面</param>
	/// <param name="p_intPageSize">0:取全部记录</param>
	public DRAVIDEX.ashx.Model.sysmenu[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
	{
		return GetModelList(p_strWhere, "", p_intPageNumber, p_intPageSize);
	}

    /// <summary>
    /// 获得全部对象实体列表
    /// </summary>
    public DRAVIDEX.ashx.Model.sysmenu[] GetModelList()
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
        // The DataTable overload follows the same clamp and select steps as the array version, but
        // fills the caller's table instead of building models.
        p_dtData.Clear();

        int l_intPageNumber = p_intPageNumber;
        int l_intPageCount = GetPageCount(p_strWhere, p_intPageSize);
        if (l_intPageNumber < 1 && l_intPageNumber != -1) { l_intPageNumber = 1; }
        if (l_intPageNumber == -1) { l_intPageNumber = l_intPageCount; }
        if (l_intPageNumber > l_intPageCount) { l_intPageNumber = l_intPageCount; }


        string l_strSql = "";
        l_strSql += "select * from sysmenu";
        if (p_strWhere.Trim().Length > 0)
        {
            l_strSql += " where " + p_strWhere;
        }
        if (p_strOrder.Trim().Length > 0)
        {
            l_strSql += " order by " + p_strOrder;
        }

        if (p_intPageSize > 0)
        {
            // Uses the same offset arithmetic as the array version; for page 2 with a size of 15,
            // it skips 15 rows and reads 15.
            DbHelper.GetTable(l_strSql, ref p_dtData, (l_intPageNumber - 1) * p_intPageSize, p_intPageSize);
        }
        else
        {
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
        // Like the array overloads, -1 for both the page number and the page size returns the
        // whole filtered result.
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
        GetModelList(ref p_dtData, "", "", -1, -1);
    }
	#endregion  Method
  }
}
