using System.Data;
using System.Data.SqlClient;
using DRAVIDEX.ashx.DAL;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
    /// sysparams_BLL 业务逻辑类，该类的方法会调用[sysparams_DAL]中的相应方法
	/// </summary>
	public class sysparams_BLL
	{
		/// <summary>
		/// Each BLL instance owns a fresh DAL, so none of its state is shared with other instances.
		/// </summary>
		private sysparams_DAL g_DAL = new sysparams_DAL() ;
		
		/// <summary>
		/// The field initializer runs before this empty body, so g_DAL is set as soon as the object
		/// exists.
		/// </summary>
		public sysparams_BLL(){}

		#region 1. 简化的方法(方法入参不准许变更- 这些方法在程序中被使用)

        /// <summary>
        /// 根据过滤条件求取最大记录号
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <returns>最大记录号</returns>
		public int GetMax_rid( string p_strWhere )
		{
            // The filter passes through unchecked, and null or empty values reach the DAL as
            // given. The result is an int because rid is an int key.
            return g_DAL.GetMax_rid( p_strWhere );
		}

        /// <summary>
        /// 求取最大记录号
        /// </summary>
        /// <returns>最大记录号</returns>
		public int GetMax_rid()
		{
            // This uses the DAL's parameterless overload rather than an empty filter, so both
            // cases keep whatever behaviour the DAL gives them.
            return g_DAL.GetMax_rid();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		/// <param name="intRid">索引</param>
		/// <returns>是否存在</returns>
		public bool Exists(int intRid)
		{
			// The key is an int here, unlike the string menu key of sysmenu_BLL.
			return g_DAL.Exists(intRid);
		}
		
        /// <summary>
        /// 求取满足条件的记录数
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <returns>满足条件的记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			return g_DAL.GetRecordCount(p_strWhere);
		}

        /// <summary>
        /// 求取记录数
        /// </summary>
        /// <returns>记录数</returns>
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}

        /// <summary>
        /// 根据过滤条件和每页显示记录数求取总页数
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
        /// <returns>总页数</returns>
		public int GetPageCount(string p_strWhere,int p_intPageSize)
		{
			// The page size is not validated, so the DAL decides the outcome for zero or negative
			// values.
			return g_DAL.GetPageCount(p_strWhere,p_intPageSize);
		}

        /// <summary>
        /// 根据每页显示记录数求取总页数
        /// </summary>
        /// <param name="p_intPageSize">分页显示记录数</param>
        /// <returns>总页数</returns>
		public int GetPageCount(int p_intPageSize)
		{
			return g_DAL.GetPageCount(p_intPageSize);
		}

        /// <summary>
        /// 组成插入一条数据记录的SQL语句
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>插入一条数据记录的SQL语句</returns>
		public string InsertSQL(sysparams model)
		{
			// This returns statement text rather than a success flag, leaving it to the caller
			// whether and how it is used.
			return g_DAL.InsertSQL(model);		
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model">实体类</param>
		/// <returns>是否成功 - 成功：true;失败：false</returns>
		public bool Insert(sysparams model)
		{
			// The DAL's result is returned untouched. No exception handling happens here, so
			// failures surface to the caller.
			return g_DAL.Insert(model);
		}

        /// <summary>
        /// 组成更新一条数据记录的SQL语句
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="intRid">索引</param>
        /// <returns>更新一条数据记录的SQL语句</returns>
		public string UpdateSQL(sysparams model, int intRid)
		{
			return g_DAL.UpdateSQL(model, intRid);		
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="model">实体类</param>
        /// <param name="intRid">索引</param>
		/// <returns>是否成功 - 成功：true;失败：false</returns>
		public bool Update(sysparams model, int intRid)
		{
			// The rid picks the record apart from the model's own fields, and both reach the DAL
			// unchanged.
			return g_DAL.Update(model,intRid);
		}

		/// <summary>
        /// 组成范围内更新数据记录的SQL语句
		/// </summary>
		/// <param name="model">实体类</param>
		/// <param name="p_strWhere">过滤字符串</param>
		/// <returns>范围内更新数据记录的SQL语句</returns>
		public string UpdateRangeSQL(sysparams model, string p_strWhere)
		{
            return g_DAL.UpdateRangeSQL( model, p_strWhere );
		}

		/// <summary>
        /// 在指定的范围内更新数据
		/// </summary>
		/// <param name="model">实体类</param>
        /// <param name="p_strWhere">过滤字符串</param>
		/// <returns>是否成功 - 成功：true;失败：false</returns>
        public bool UpdateRange( sysparams model, string p_strWhere )
		{
            // The rows changed are exactly those the DAL matches with p_strWhere. Nothing here
            // limits an empty or broad filter.
            return g_DAL.UpdateRange( model, p_strWhere );
		}

        /// <summary>
        /// 组成更新全部数据记录的SQL语句
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns>更新全部数据记录的SQL语句</returns>
		public string UpdateAllSQL(sysparams model)
		{
			return g_DAL.UpdateAllSQL(model);		
		}

		/// <summary>
		/// 更新全部数据
		/// </summary>
		/// <param name="model">实体类</param>
        /// <returns>是否成功 - 成功：true;失败：false</returns>
		public bool UpdateAll(sysparams model)
		{
			return g_DAL.UpdateAll(model);
		}

        /// <summary>
        /// 组成删除一条数据记录的SQL语句
        /// </summary>
        /// <param name="intRid">索引</param>
        /// <returns>删除一条数据记录的SQL语句</returns>
		public string DeleteSQL(int intRid)
		{
			return g_DAL.DeleteSQL(intRid);		
		}

		/// <summary>
        /// 删除一条数据记录
		/// </summary>
        /// <param name="intRid">索引</param>
        /// <returns>是否成功 - 成功：true;失败：false</returns>
		public bool Delete(int intRid)
		{
			return g_DAL.Delete(intRid);
		}

        /// <summary>
        /// 组成范围内删除数据记录的SQL语句
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <returns>范围内删除数据记录的SQL语句</returns>
		public string DeleteRangeSQL(string p_strWhere)
		{
            return g_DAL.DeleteRangeSQL( p_strWhere );
		}

		/// <summary>
        /// 范围内删除数据记录
		/// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
		/// <returns>是否成功 - 成功：true;失败：false</returns>
        public bool DeleteRange( string p_strWhere )
		{
            // The rows deleted depend only on p_strWhere as the DAL applies it.
            return g_DAL.DeleteRange( p_strWhere );
		}

        /// <summary>
        /// 删除全部数据记录的SQL语句
        /// </summary>
        /// <returns>删除全部数据记录的SQL语句</returns>
		public string DeleteAllSQL()
		{
			return g_DAL.DeleteAllSQL();		
		}

		/// <summary>
        /// 删除全部数据记录
		/// </summary>
        /// <returns>是否成功 - 成功：true;失败：false</returns>
		public bool DeleteAll()
		{
			return g_DAL.DeleteAll();
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        /// <param name="intRid">索引</param>
		/// <returns>数据记录实体类</returns>
		public sysparams GetModel(int intRid)
		{
			return g_DAL.GetModel(intRid);
		}
		
		/// <summary>
        /// 得到一个对象实体
		/// </summary>
		/// <param name="p_dtData">数据集</param>
        /// <param name="intRid">索引</param>
        /// <returns>无</returns>
        public void GetModel( ref DataTable p_dtData, int intRid)
		{
			// Through ref, a table the DAL allocates or swaps becomes visible in the caller's
			// variable.
			g_DAL.GetModel( ref p_dtData, intRid );
		}

        /// <summary>
        /// 查询指定范围的记录，存入数组
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_strOrder">排序字符串</param>
        /// <param name="p_intPageNumber">当前页号</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
        /// <returns>指定范围的记录数组</returns>
		public sysparams[] GetModelList( string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Page number and size are passed on without range checks, and the DAL owns those
			// rules.
			return g_DAL.GetModelList(p_strWhere,p_strOrder,p_intPageNumber,p_intPageSize);
		}

        /// <summary>
        /// 查询指定范围的记录，存入数组
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <returns>指定范围的记录数组</returns>
		public sysparams[] GetModelList( string p_strWhere )
		{
			return g_DAL.GetModelList(p_strWhere);
		}

        /// <summary>
        /// 查询指定范围的记录，存入数组
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_strOrder">排序字符串</param>
        /// <returns>指定范围的记录数组</returns>
		public sysparams[] GetModelList( string p_strWhere, string p_strOrder )
		{
			// Both parameters are strings, filter then order. Reversing them compiles and
			// misroutes both.
			return g_DAL.GetModelList(p_strWhere,p_strOrder);
		}

        /// <summary>
        /// 查询指定范围的记录，存入数组
        /// </summary>
        /// <param name="p_intPageNumber">当前页号</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
        /// <returns>指定范围的记录数组</returns>
        public sysparams[] GetModelList( int p_intPageNumber, int p_intPageSize)
		{
			// With two ints the call resolves here, and no filter or order is passed.
			return g_DAL.GetModelList(p_intPageNumber,p_intPageSize);
		}

        /// <summary>
        /// 查询指定范围的记录，存入数组
        /// </summary>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_intPageNumber">当前页号</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
        /// <returns>指定范围的记录数组</returns>
		public sysparams[] GetModelList( string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere,p_intPageNumber,p_intPageSize);
		}

		/// <summary>
        /// 查询全部数据
		/// </summary>
        /// <returns>记录数组</returns>
		public sysparams[] GetModelList()
		{
			return g_DAL.GetModelList();
		}
		
		/// <summary>
        /// 查询指定范围的记录，存入数组
		/// </summary>
        /// <param name="p_dtData">数据集</param>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_strOrder">排序字符串</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
		public void GetModelList( ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Same query shapes as the array overloads, but results fill the caller's DataTable
			// through ref.
			g_DAL.GetModelList( ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber,p_intPageSize);
		}
		
		/// <summary>
        /// 查询指定范围的记录，存入数组
		/// </summary>
        /// <param name="p_dtData">数据集</param>
        /// <param name="p_strWhere">过滤字符串</param>
		public void GetModelList( ref DataTable p_dtData, string p_strWhere )
		{
			g_DAL.GetModelList( ref p_dtData, p_strWhere);
		}
		
		/// <summary>
        /// 查询指定范围的记录，存入数组
		/// </summary>
        /// <param name="p_dtData">数据集</param>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_strOrder">排序字符串</param>
		public void GetModelList( ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			// Filter precedes order here as well, and the compiler will not flag a swap.
			g_DAL.GetModelList( ref p_dtData, p_strWhere, p_strOrder);
		}
		
		/// <summary>
        /// 查询指定范围的记录，存入数组
		/// </summary>
        /// <param name="p_dtData">数据集</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
		public void GetModelList( ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList( ref p_dtData, p_intPageNumber, p_intPageSize);
		}
		
		/// <summary>
        /// 查询指定范围的记录，存入数组
		/// </summary>
        /// <param name="p_dtData">数据集</param>
        /// <param name="p_strWhere">过滤字符串</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">分页显示记录数</param>
		public void GetModelList( ref DataTable p_dtData,string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList( ref p_dtData,p_strWhere,p_intPageNumber,p_intPageSize);
		}

		/// <summary>
        /// 查询全部数据
		/// </summary>
        /// <param name="p_dtData">数据集</param>
		public void GetModelList(ref DataTable p_dtData)
		{
			g_DAL.GetModelList(ref p_dtData);
		}
		
		#endregion
	}
}
