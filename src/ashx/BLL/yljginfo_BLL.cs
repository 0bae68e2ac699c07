using System.Data;

namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
	/// 类yljginfo_BLL 的摘要说明。
	/// </summary>
	public class yljginfo_BLL
	{
		/// <summary>
		/// Every method delegates to this one DAL instance, so each new yljginfo_BLL gets its own
		/// DAL.
		/// </summary>
		DRAVIDEX.ashx.DAL.yljginfo_DAL g_DAL = new DRAVIDEX.ashx.DAL.yljginfo_DAL();

		/// <summary>
		/// 构造函数
		/// </summary>
		public yljginfo_BLL(){}

		/// <summary>
		/// 获取机构代码的最大值
		/// 用于程序中需先取得最大值，再进行处理的情况
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		public string GetMax_jgdm(string p_strWhere)
		{
			// The condition text is passed to the DAL unchanged; callers must build and quote it
			// themselves.
			return g_DAL.GetMax_jgdm(p_strWhere);
		}

		/// <summary>
		/// 重载方法，获取机构代码的最大值
		/// 用于程序中需先取得最大值，再进行处理的情况
		/// </summary>
		public string GetMax_jgdm()
		{
			return g_DAL.GetMax_jgdm();
		}

		/// <summary>
		/// 检查机构代码的值在表中是否存在
		/// </summary>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>存在返回true。不存在返回false</returns>
		public bool Exists(string strJgdm)
		{
			// Exists takes a single code, unlike the condition-based methods, so callers pass the
			// raw code value.
			return g_DAL.Exists(strJgdm);
		}

		/// <summary>
		/// 获取记录数
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <returns>记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			return g_DAL.GetRecordCount(p_strWhere);
		}

		/// <summary>
		/// 重载方法，获取记录数
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}

		/// <summary>
		/// 根据每页的记录数，获取总页数
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		/// <returns>总页数</returns>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			// The page count depends on the same condition text as GetRecordCount, so both should
			// be given identical conditions.
			return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
		}

		/// <summary>
		/// 重载方法，根据每页的记录数，获取总页数
		/// </summary>
		/// <param name="p_intPageSize">每页的记录数</param>
		/// <returns>总页数</returns>
		public int GetPageCount(int p_intPageSize) 
		{
			return g_DAL.GetPageCount(p_intPageSize);
		}

		/// <summary>
		/// 生成Insert语句
		/// </summary>
		/// <param name="model">yljginfo实体类</param>
		/// <returns>yljginfo实体对应的SQL的Insert语句</returns>
		public string InsertSQL(DRAVIDEX.ashx.Model.yljginfo model)
		{
			// Only builds the SQL text; nothing runs until the caller executes it or calls Insert
			// instead.
			return g_DAL.InsertSQL(model);
		}

		/// <summary>
		/// 向数据表假如一行记录
		/// </summary>
		/// <param name="model">yljginfo实体类</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool Insert(DRAVIDEX.ashx.Model.yljginfo model)
		{
			// Executes the insert; the bool result is the only failure signal this layer passes
			// back.
			return g_DAL.Insert(model);
		}

		/// <summary>
		/// 生成Update语句
		/// </summary>
		/// <param name="model">yljginfo实体类</param>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>yljginfo实体对应的SQL的Update语句</returns>
		public string UpdateSQL(DRAVIDEX.ashx.Model.yljginfo model,string strJgdm)
		{
			// strJgdm selects the row to update, so it may differ from the code held in the model.
			return g_DAL.UpdateSQL(model,strJgdm);
		}

		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="model">yljginfo实体类</param>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool Update(DRAVIDEX.ashx.Model.yljginfo model, string strJgdm)
		{
			return g_DAL.Update(model, strJgdm);
		}

		/// <summary>
		/// 生成更新数据库表中符合查询条件的记录的SQL的Update语句
		/// </summary>
		/// <param name="model">实体类</param>
		/// <param name="p_strWhere">查询条件，区分大小写。禁止空为空</param>
		/// <returns>生成的SQL语句</returns>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.yljginfo model,string p_strWhere)
		{
			// Like UpdateSQL, this only produces text; UpdateRange is the variant that runs it.
			return g_DAL.UpdateRangeSQL(model, p_strWhere);
		}

		/// <summary>
		/// 更新数据库表中符合查询条件的记录
		/// </summary>
		/// <param name="model">实体类</param>
		/// <param name="p_strWhere">查询条件，区分大小写。禁止空为空</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool UpdateRange(DRAVIDEX.ashx.Model.yljginfo model, string p_strWhere)
		{
			// Every row matching the condition receives the same column values from the model.
			return g_DAL.UpdateRange(model,p_strWhere);
		}

		/// <summary>
		/// 生成修改对表的所有行相同的列值的SQL的Update语句
		/// </summary>
		/// <param name="model">实体类</param>
		/// <returns>生成的SQL语句</returns>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.yljginfo model)
		{
			// The generated statement has no row filter and targets every row in the table.
			return g_DAL.UpdateAllSQL(model);
		}

		/// <summary>
		/// 修改对表的所有行相同的列值
		/// </summary>
		/// <param name="model">实体类</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool UpdateAll(DRAVIDEX.ashx.Model.yljginfo model)
		{
			// Runs the filterless update, so every row ends up with the same values.
			return g_DAL.UpdateAll(model);
		}

		/// <summary>
		/// 生成Delete语句
		/// </summary>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>yljginfo实体对应的SQL的Delete语句</returns>
		public string DeleteSQL(string strJgdm)
		{
			return g_DAL.DeleteSQL(strJgdm);
		}

		/// <summary>
		/// 生成Delete语句，并在数据库中执行
		/// </summary>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool Delete(string strJgdm)
		{
			return g_DAL.Delete(strJgdm);
		}

		/// <summary>
		/// 生成Delete语句。该Delete语句表示删除数查询条件的记录
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。空为空</param>
		/// <returns>生成的SQL语句</returns>
		public string DeleteRangeSQL(string p_strWhere)
		{
			// The condition decides which rows the generated statement would remove.
			return g_DAL.DeleteRangeSQL(p_strWhere);
		}

		/// <summary>
		/// 生成Delete语句，并在数据库中执行。该Delete语句表示删除符合查询条件的记录
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。空为空</param>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool DeleteRange(string p_strWhere)
		{
			// Executes the delete for every row matching the condition.
			return g_DAL.DeleteRange(p_strWhere);
		}

		/// <summary>
		/// 生成Delete语句。该Delete语句表示删除对表的所有行操作
		/// </summary>
		/// <returns>生成的SQL语句</returns>
		public string DeleteAllSQL()
		{
			// No condition is taken, so the statement covers the whole table.
			return g_DAL.DeleteAllSQL();
		}

		/// <summary>
		/// 生成Delete语句，并在数据库中执行。该Delete语句表示删除对表的所有行操作
		/// </summary>
		/// <returns>成功，返回true。返回false表失败</returns>
		public bool DeleteAll()
		{
			// Executes the whole-table delete directly, with no condition argument.
			return g_DAL.DeleteAll();
		}
		
		/// <summary>
		/// 根据机构代码，得到一个对象实体
		/// </summary>
		/// <param name="strJgdm">机构代码</param>
		/// <returns>yljginfo实体类</returns>
		public DRAVIDEX.ashx.Model.yljginfo GetModel(string strJgdm)
		{
			return g_DAL.GetModel(strJgdm);
		}

		/// <summary>
		/// 根据机构代码，得到一个对象实体
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		/// <param name="strJgdm">机构代码</param>
		public void GetModel(ref DataTable p_dtData,string strJgdm)
		{
			// Because the table is passed by ref, the DAL may replace it outright, so callers
			// should read the variable after the call.
			g_DAL.GetModel(ref p_dtData, strJgdm);
		}

		/// <summary>
		/// 得到一个对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <param name="p_strOrder">排序。空为按主键排序。排序时带desc</param>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		/// <returns>yljginfo实体类（有记录返回yljginfo数组，无记录返回null）</returns>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList(string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
		{
			// Callers index the returned array at [0], so they depend on at least one match.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}
		
		/// <summary>
		/// 重载方法。不带分页功能，返回实体数组（有记录返回yljginfo数组，无记录返回null）
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList(string p_strWhere)
		{
			return g_DAL.GetModelList(p_strWhere);
		}

		/// <summary>
		/// 重载方法。不带分页功能，返回实体数组（有记录返回yljginfo数组，无记录返回null）
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList(string p_strWhere,string p_strOrder)
		{
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}

		/// <summary>
		/// 得到一个对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		/// <returns>yljginfo实体类（有记录返回yljginfo数组，无记录返回null）</returns>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList(int p_intPageNumber,int p_intPageSize)
		{
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 得到一个对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		/// <returns>yljginfo实体类（有记录返回yljginfo数组，无记录返回null）</returns>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList(string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 重载方法。不带分页功能，返回实体数组（有记录返回yljginfo数组，无记录返回null）
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		public DRAVIDEX.ashx.Model.yljginfo[] GetModelList()
		{
			return g_DAL.GetModelList();
		}

		/// <summary>
		/// 得到DataTable对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <param name="p_strOrder">排序。空为按主键排序。排序时带desc</param>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder,int p_intPageNumber,int p_intPageSize)
		{
			// Fills the caller's table instead of returning entity objects; the paging arguments
			// match the array overload.
			g_DAL.GetModelList(ref p_dtData,p_strWhere,p_strOrder,p_intPageNumber,p_intPageSize);
		}

		/// <summary>
		/// 重载方法。得到DataTable对象实体
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}
		
		/// <summary>
		/// 重载方法。得到DataTable对象实体(排序)
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere,string p_strOrder)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}

		/// <summary>
		/// 重载方法。得到DataTable对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		public void GetModelList(ref DataTable p_dtData,int p_intPageNumber,int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 重载方法。得到DataTable对象实体(带有分页功能)
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		/// <param name="p_strWhere">查询条件，区分大小写。1=1 表示无查询条件</param>
		/// <param name="p_intPageNumber">当前页面号,首页为1</param>
		/// <param name="p_intPageSize">每页的记录数</param>
		public void GetModelList(ref DataTable p_dtData,string p_strWhere,int p_intPageNumber,int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}
		
		/// <summary>
		/// 重载方法。得到DataTable实体
		/// 特别提醒::建议在程序中先获取记录数，
		/// 根据获取的总记录数判断是否有满足条件数据，
		/// 然后决定是否获取要的数据，以免空的DataTable浪费系统资源
		/// </summary>
		/// <param name="p_dtData">要转入的DataTable</param>
		public void GetModelList(ref DataTable p_dtData)
		{
			g_DAL.GetModelList(ref p_dtData);
		}
	}
}
