using System.Data;

namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
	///zd_dwlb_BLL BLL层
	/// </summary>
	public class zd_dwlb_BLL
	{
		/// <summary>
		/// Each BLL instance owns its own DAL instance, created with the object. Every method below
		/// forwards its arguments unchanged and returns the DAL's result unchanged, so this layer
		/// adds no check, default or conversion.
		/// </summary>
		private ashx.DAL.zd_dwlb_DAL g_DAL=new ashx.DAL.zd_dwlb_DAL();

	  
		/// <summary>
		/// 获取指定查询条件下的列或列组合的最大值
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>最大值</returns>
		public string GetMax_rid(string p_strWhere)
		{
			// The condition string goes to the DAL exactly as received.
			return g_DAL.GetMax_rid(p_strWhere);
		}
		
		
		/// <summary>
		/// 获取指定查询条件的整个表中的列或列组合的最大值
		/// </summary>
		/// <returns>最大值</returns>
		public string GetMax_rid()
		{
			return g_DAL.GetMax_rid();
		}


		/// <summary>
		/// 数据是否存在
		/// </summary>
		public bool Exists(string strRid)
		{
			// strRid is forwarded as received; an empty or null value is not caught here.
			return g_DAL.Exists(strRid);
		}
		
		
		/// <summary>
		/// 获取指定查询条件的记录数
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			return g_DAL.GetRecordCount(p_strWhere);
		}
		
		
		/// <summary>
		/// 获取记录数
		/// </summary>
		/// <returns>记录数</returns>
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}
		
		
		/// <summary>
		/// 返回分页的页数
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_intPageSize">分页大小</param>
		/// <returns>分页页数</returns>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			// The page size is not range-checked here; zero or a negative size reaches the DAL as
			// given.
			return g_DAL.GetPageCount(p_strWhere,p_intPageSize);
		}
		
		
		/// <summary>
		/// 返回分页的页数
		/// </summary>
		/// <param name="p_intPageSize">分页大小</param>
		/// <returns>分页页数</returns>
		public int GetPageCount(int p_intPageSize)
		{
			// Counts pages over the whole table through the DAL's overload that takes no
			// condition, not by passing an empty condition.
			return g_DAL.GetPageCount(p_intPageSize);
		}
		
		
		/// <summary>
		/// 增加记录的SQL语句
		/// </summary>
		public string InsertSQL(ashx.Model.zd_dwlb model)
		{
			// The DAL only builds the statement text here and this layer executes nothing, so the
			// caller decides when or whether it runs.
			return  g_DAL.InsertSQL(model);
		}
		
		
		/// <summary>
		/// 增加记录
		/// </summary>
		public  bool  Insert(ashx.Model.zd_dwlb model)
		{
			return  g_DAL.Insert(model);
		}
		
		
		/// <summary>
		/// 修改记录的SQL语句
		/// </summary>
		public string UpdateSQL(ashx.Model.zd_dwlb model, string strRid)
		{
			return  g_DAL.UpdateSQL(model, strRid);
		}
		
		
		/// <summary>
		/// 修改记录
		/// </summary>		
		public bool Update(ashx.Model.zd_dwlb model, string strRid)
		{
			return g_DAL.Update(model, strRid);
		}
		
		
		/// <summary>
		/// 修改记录区间的SQL语句
		/// </summary>
		public string UpdateRangeSQL(ashx.Model.zd_dwlb model, string p_strWhere)
		{
			return  g_DAL.UpdateRangeSQL(model, p_strWhere);
		}
		
		
		/// <summary>
		/// 修改指定条件的记录的一个或多个字段值
		/// </summary>
		public bool UpdateRange(ashx.Model.zd_dwlb model, string p_strWhere)
		{
			return g_DAL.UpdateRange(model, p_strWhere);
		}
		
		
		/// <summary>
		/// 修改整个表的记录的一个或多个字段值的SQL语句
		/// </summary>
		public string UpdateAllSQL(ashx.Model.zd_dwlb model)
		{
			// Takes no condition, so nothing in this layer narrows which rows the DAL changes.
			return  g_DAL.UpdateAllSQL(model);
		}
		
		
		/// <summary>
		/// 修改整个表的记录的一个或多个字段值
		/// </summary>
		public bool UpdateAll(ashx.Model.zd_dwlb model)
		{
			return g_DAL.UpdateAll(model);
		}


		/// <summary>
		/// 删除记录的SQL语句
		/// </summary>
		public string DeleteSQL(string strRid)
		{
			return g_DAL.DeleteSQL(strRid);
		}
		
		
		/// <summary>
		/// 删除记录
		/// </summary>
		public  bool Delete(string strRid)
		{
			return g_DAL.Delete(strRid);
		}
		
		
		/// <summary>
		/// 删除指定查询条件记录的SQL语句
		/// </summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			return  g_DAL.DeleteRangeSQL(p_strWhere);
		}
		
		
		/// <summary>
		/// 删除指定查询条件的记录
		/// </summary>
		public bool DeleteRange(string p_strWhere)
		{
			return g_DAL.DeleteRange(p_strWhere);
		}
		
		
		/// <summary>
		/// 删除整个表的记录的SQL语句
		/// </summary>
		/// <returns>取出的数据表</returns>
		public string DeleteAllSQL()
		{
			return  g_DAL.DeleteAllSQL();
		}
		
		
		/// <summary>
		/// 删除整个表的记录
		/// </summary>
		public bool DeleteAll()
		{
			// This layer has no condition and no confirmation step; the call goes straight to the
			// DAL.
			return g_DAL.DeleteAll();
		}
		
		
		/// <summary>
		/// 获取指定查询条件的整个表中的数据
		/// </summary>
		/// <returns>取出的数据</returns>
		public ashx.Model.zd_dwlb GetModel(string strRid)
		{
			return g_DAL.GetModel(strRid);
		}
		
		
		/// <summary>
		/// 获取指定查询条件的整个表中的数据
		/// </summary>
		/// <param name="p_dtData">取出的数据存放的DataTable</param>
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
			// The DataTable is passed by ref, so the DAL may fill the caller's table or replace it
			// with a new one. The caller's variable holds whatever the DAL leaves there.
			g_DAL.GetModel(ref p_dtData, strRid);
		}
		
		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrder">排序条件</param>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public ashx.Model.zd_dwlb[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Page number and page size go to the DAL unchanged, so the DAL decides which page
			// number counts as the first.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);			
		}


		/// <summary>
		///取得指定查询条件的数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		public ashx.Model.zd_dwlb[] GetModelList(string p_strWhere)
		{
			return g_DAL.GetModelList(p_strWhere);
		}


		/// <summary>
		///取得指定查询条件指定排序的数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrder">排序条件</param>
		public ashx.Model.zd_dwlb[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}


		/// <summary>
		///取得指定页的数据
		/// </summary>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public ashx.Model.zd_dwlb[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}


		/// <summary>
		///取得指定查询条件指定页的数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public ashx.Model.zd_dwlb[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}


		/// <summary>
		///取得整个表的数据
		/// </summary>
		public ashx.Model.zd_dwlb[] GetModelList()
		{
			// Reads the whole table; this layer applies no condition, order or paging.
			return g_DAL.GetModelList();
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrder">排序条件</param>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// The same ref rule as GetModel applies: read the table from the variable after the
			// call, not from a reference saved before it.
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		/// <param name="p_strWhere">查询条件</param>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrder">排序条件</param>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_intPageNumber">指定页</param>
		/// <param name="p_intPageSize">分页大小</param>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}


		/// <summary>
		///取得指定查询条件指定排序的指定页的数据
		/// </summary>
		/// <param name="p_dtData">取出数据存放的DataTable</param>
		public void GetModelList(ref DataTable p_dtData)
		{
			g_DAL.GetModelList(ref p_dtData);
		}		
	}
}
