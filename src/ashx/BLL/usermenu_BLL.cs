using System.Data;
using DRAVIDEX.ashx.Model;

namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
	/// usermenu_BLL
	/// </summary>
	public class usermenu_BLL
	{
		/// <summary>
		/// Each usermenu_BLL builds its own DAL instance when constructed. The field is not static,
		/// so two BLL objects share no state through it.
		/// </summary>
		private DRAVIDEX.ashx.DAL.usermenu_DAL g_DAL = new DRAVIDEX.ashx.DAL.usermenu_DAL();

		public usermenu_BLL()
		{
		}		
		
		
        /// <summary>
        /// 根据条件获取(单字段)最大值
        /// 返回值：(单字段)最大值
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public string GetMax_rid( string p_strWhere )
        {
            // The condition string goes on to g_DAL unchanged. This layer does no null, empty or
            // content check, so the caller owns what it contains.
            return g_DAL.GetMax_rid( p_strWhere );
        }

        /// <summary>
        /// 获取(单字段)最大值
        /// 返回值：(单字段)最大值
        /// </summary>
        public string GetMax_rid()
        {
            return g_DAL.GetMax_rid();
        }

		/// <summary>
        /// 是否存在(按PrimaryKey)
		/// 返回值：是否存在
		/// </summary>
		/// <param name=strRid>关键字</param>
        public bool Exists(string strRid)
		{
            // A null or empty key is not rejected here. Whatever g_DAL.Exists does with it decides
            // the result.
            return g_DAL.Exists(strRid);
		}
	
		
        /// <summary>
        /// 获取数据总数量
        /// 返    回：数据总数量
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public int GetRecordCount( string p_strWhere )
        {
            return g_DAL.GetRecordCount( p_strWhere );
        }

        /// <summary>
        /// 获取数据总数量
        /// 返    回：数据总数量
        /// </summary>
        public int GetRecordCount()
        {
            return g_DAL.GetRecordCount();
        }

	
        /// <summary>
        /// 获取数据总页数
        /// 返    回：数据总页数
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public int GetPageCount( string p_strWhere , int p_intPageSize )
        {
            // Page size is passed as given. Zero or negative values are not guarded at this layer,
            // so any handling of them rests with g_DAL.GetPageCount.
            return g_DAL.GetPageCount( p_strWhere , p_intPageSize );
        }

        /// <summary>
        /// 获取数据总页数
        /// 返    回：数据总页数
        /// </summary>
        /// <param name="p_intPageSize">每页记录数</param>
        public int GetPageCount( int p_intPageSize )
        {
            return g_DAL.GetPageCount( p_intPageSize );
        }

		
		/// <summary>
        /// 插入数据【返回Insert的SQL】
		/// 返回值：SQL语句
		/// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
		public string InsertSQL(DRAVIDEX.ashx.Model.usermenu model)
		{
            // Unlike Insert, this returns the string result of g_DAL.InsertSQL rather than a
            // success flag. The other *SQL methods below follow the same split.
            return g_DAL.InsertSQL(model );
		}

		/// <summary>
        /// 插入数据
		/// 返回值：是否成功
		/// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
		public bool Insert(DRAVIDEX.ashx.Model.usermenu model)
		{
            return g_DAL.Insert(model );
		}

		
		
		/// <summary>
        /// 修改数据【返回Update的SQL】
		/// 返回值：SQL语句
		/// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        /// <param name=strRid>关键字</param>
        public string UpdateSQL(DRAVIDEX.ashx.Model.usermenu model, string strRid)
		{
            // The key travels as its own argument beside model. This layer never compares it with
            // any key value the model holds.
            return g_DAL.UpdateSQL(model, strRid);
		}

        /// <summary>
        /// 修改数据
        /// 返回值：是否成功
        /// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        /// <param name=strRid>关键字</param>
        public bool Update(DRAVIDEX.ashx.Model.usermenu model, string strRid)
		{
            return g_DAL.Update( model, strRid);
		}
		
		
		/// <summary>
        /// 满足条件的修改【返回Range的SQL】
		/// 返回值：SQL语句
		/// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        /// <param name="p_strWhere">查询条件</param>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.usermenu model, string p_strWhere)
		{
            return g_DAL.UpdateRangeSQL(model, p_strWhere);
		}

        /// <summary>
        /// 满足条件的修改
        /// 返回值：是否成功
        /// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        /// <param name="p_strWhere">查询条件</param>
        public bool UpdateRange(DRAVIDEX.ashx.Model.usermenu model, string p_strWhere)
		{
            return g_DAL.UpdateRange(model, p_strWhere);
		}

		
		/// <summary>
        /// 修改所有数据【返回All的SQL】
		/// 返回值：SQL语句
		/// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.usermenu model)
		{
            // No condition argument exists here, so this layer cannot narrow the scope of the
            // update.
            return g_DAL.UpdateAllSQL( model);
		}

        /// <summary>
        /// 修改所有数据
        /// 返回值：是否成功
        /// </summary>
        /// <param name="model">DRAVIDEX.ashx.Model.usermenu</param>
        public bool UpdateAll(DRAVIDEX.ashx.Model.usermenu model)
		{
            return g_DAL.UpdateAll( model);
		}

		
		/// <summary>
        /// 删除数据【返回Delete的SQL】
		/// 返回值：SQL语句
		/// </summary>
        /// <param name=strRid>关键字</param>
        public string DeleteSQL(string strRid)
		{
            return g_DAL.DeleteSQL ( strRid);
		}

        /// <summary>
        /// 删除数据
        /// 返回值：是否成功
        /// </summary>
        /// <param name=strRid>关键字</param>
        public bool Delete(string strRid)
		{
            return g_DAL.Delete( strRid);
		}


        /// <summary>
        /// 满足条件的删除【返回Range的SQL】
        /// 返回值：SQL语句
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public string DeleteRangeSQL(string p_strWhere)
        {
            return g_DAL.DeleteRangeSQL(p_strWhere);
        }

        /// <summary>
        /// 满足条件的删除
        /// 返回值：是否成功
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public bool DeleteRange(string p_strWhere)
        {
            return g_DAL.DeleteRange(p_strWhere);
        }

        /// <summary>
        /// 删除所有数据【返回All的SQL】
        /// 返回值：SQL语句
        /// </summary>
        public string DeleteAllSQL()
        {
            return g_DAL.DeleteAllSQL();
        }

        /// <summary>
        /// 删除所有数据
        /// 返回值：是否成功
        /// </summary>
        public bool DeleteAll()
        {
            // Takes no argument, so no filter can be supplied from this layer.
            return g_DAL.DeleteAll();
        }

		
		/// <summary>
        /// 查询(按PrimaryKey)
		/// 返回值：DRAVIDEX.ashx.Model.usermenu
		/// </summary>
		/// <param name=strRid>关键字</param>
        public DRAVIDEX.ashx.Model.usermenu GetModel(string strRid)
		{
            // Whatever g_DAL returns for an unknown key, null included, reaches the caller
            // unchanged.
            return g_DAL.GetModel( strRid );
		}

        /// <summary>
        /// 查询(按PrimaryKey)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
		/// <param name=strRid>关键字</param>
        public void GetModel(ref DataTable p_dtData, string strRid)
		{
            // Because the table is passed by ref, the callee may replace the caller's DataTable
            // variable with another instance instead of filling the one given.
            g_DAL.GetModel(ref p_dtData, strRid);
		}
        
		/// <summary>
        /// 查询(分页,条件,排序)
		/// 返回值：Model.usermenu[]
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
            // Page number and page size pass through unchecked. Whether the first page is 0 or 1
            // is decided by g_DAL, not here.
            return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(全部,条件)
		/// 返回值：Model.usermenu[]
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere)
		{
            return g_DAL.GetModelList(p_strWhere);
		}

        /// <summary>
        /// 查询(全部,条件,排序)
		/// 返回值：Model.usermenu[]
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrder">排序条件</param>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, string p_strOrder)
		{
            return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}

		

        /// <summary>
        /// 查询(分页,全部)
		/// 返回值：Model.usermenu[]
		/// </summary>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
            return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(分页,条件)
		/// 返回值：Model.usermenu[]
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
            return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(全部)
		/// 返回值：Model.usermenu[]
		/// </summary>
        public DRAVIDEX.ashx.Model.usermenu[] GetModelList()
		{
            return g_DAL.GetModelList();
		}


        /// <summary>
        /// 查询(分页,条件,排序)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
            // As with the other ref overloads, the variable the caller holds afterwards may point
            // to a different DataTable than the one passed in.
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(全部,条件)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        /// <param name="p_strWhere">查询条件</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
            g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}

        /// <summary>
        /// 查询(全部,条件,排序)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrder">排序条件</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}

		

        /// <summary>
        /// 查询(分页,全部)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
            g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(分页,条件)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_intPageNumber">当前页码</param>
        /// <param name="p_intPageSize">每页记录数</param>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}

        /// <summary>
        /// 查询(全部)
		/// 返回值：DataTable
		/// </summary>
		/// <param name="p_dtData">DataTable</param>
        public void GetModelList(ref DataTable p_dtData)
		{
            g_DAL.GetModelList(ref p_dtData);
		}

    }
}
