using System.Data;
using DRAVIDEX.ashx.Model;
namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
	/// ylsberwmseach
	/// </summary>
	public class ylsberwmseach_BLL
	{
		/// <summary>
		/// Each BLL instance creates and keeps its own DAL instance, which is never replaced. Every
		/// method below forwards to it unchanged, so the DAL alone decides what happens on null,
		/// empty or duplicate input.
		/// </summary>
		private readonly DRAVIDEX.ashx.DAL.ylsberwmseach_DAL g_DAL=new DRAVIDEX.ashx.DAL.ylsberwmseach_DAL();
		public ylsberwmseach_BLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获取主键最大值加一
		/// </summary>
		public string GetMax_rid(string p_strWhere)
		{
			// The filter text is passed through exactly as given. This layer neither checks nor
			// wraps it before the DAL sees it.
			return g_DAL.GetMax_rid(p_strWhere);
		}
		/// <summary>
		/// 获取主键最大值加一
		/// </summary>
		public string GetMax_rid()
		{
			return g_DAL.GetMax_rid();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
			// The key goes to the DAL as a plain string, with no trimming or format check here.
			return g_DAL.Exists(strRid);
		}

		/// <summary>
		/// 获取总数
		/// </summary>
		public int GetRecordCount(string p_strWhere)
		{
			return g_DAL.GetRecordCount(p_strWhere);
		}

		/// <summary>
		/// 获取总数
		/// </summary>
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}

		/// <summary>
		/// 获取总页数
		/// </summary>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			// The page size is forwarded untouched. Zero or negative sizes are not rejected at
			// this layer.
			return g_DAL.GetPageCount(p_strWhere,p_intPageSize);
		}

		/// <summary>
		/// 获取总页数
		/// </summary>
		public int GetPageCount(int p_intPageSize)
		{
			return g_DAL.GetPageCount(p_intPageSize);
		}

		/// <summary>
		/// 生成增加记录的SQL
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
		{
			// This returns the statement text produced by the DAL. Insert below returns a bool
			// result instead.
			return g_DAL.InsertSQL(model);
		}
		
		/// <summary>
		/// 增加记录
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.ylsberwmseach model)
		{
			return g_DAL.Insert(model);
		}


		/// <summary>
		/// 生成更新记录的SQL
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.ylsberwmseach model,string strRid)
		{
			return g_DAL.UpdateSQL(model,strRid);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.ylsberwmseach model,string strRid)
		{
			return g_DAL.Update(model,strRid);
		}


		/// <summary>
		/// 生成根据条件批量更新记录的SQL
		/// </summary>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.ylsberwmseach model,string p_strWhere)
		{
			return g_DAL.UpdateRangeSQL(model,p_strWhere);
		}

		/// <summary>
		/// 根据条件批量更新记录
		/// </summary>
		public bool UpdateRange(DRAVIDEX.ashx.Model.ylsberwmseach model,string p_strWhere)
		{
			return g_DAL.UpdateRange(model,p_strWhere);
		}

		/// <summary>
		/// 生成全部更新记录的SQL
		/// </summary>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.ylsberwmseach model)
		{
			return g_DAL.UpdateAllSQL(model);
		}

		/// <summary>
		/// 更新全部记录
		/// </summary>
		public bool UpdateAll(DRAVIDEX.ashx.Model.ylsberwmseach model)
		{
			// No filter is added here, so the model is applied to every row the DAL's update-all
			// reaches.
			return g_DAL.UpdateAll(model);
		}


		/// <summary>
		/// 生成删除记录的SQL
		/// </summary>
		public string DeleteSQL(string strRid)
		{
			return g_DAL.DeleteSQL(strRid);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string strRid)
		{
			return g_DAL.Delete(strRid);
		}

		/// <summary>
		/// 生成根据条件批量删除记录的SQL
		/// </summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			return g_DAL.DeleteRangeSQL(p_strWhere);
		}

		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		public bool DeleteRange(string p_strWhere)
		{
			// Nothing here guards against an empty filter. The outcome depends only on how the DAL
			// treats it.
			return g_DAL.DeleteRange(p_strWhere);
		}

		/// <summary>
		/// 生成批量删除记录的SQL
		/// </summary>
		public string DeleteAllSQL()
		{
			return g_DAL.DeleteAllSQL();
		}

		/// <summary>
		/// 删除所有记录
		/// </summary>
		public bool DeleteAll()
		{
			// No precondition or confirmation is checked before the call is forwarded.
			return g_DAL.DeleteAll();
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DRAVIDEX.ashx.Model.ylsberwmseach GetModel(string strRid)
		{			
			return g_DAL.GetModel(strRid);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(ref System.Data.DataTable p_dtData, string strRid)
		{
			// The table is passed by ref, so the DAL may hand back a different DataTable instance,
			// not just fill the one supplied.
			g_DAL.GetModel(ref p_dtData, strRid);
		}


		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Page number and size pass through unchanged. The -1 and 0 meanings noted above hold
			// only as far as the DAL applies them.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere)
		{
			return g_DAL.GetModelList(p_strWhere);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得全部对象实体列表
		/// </summary>
		public DRAVIDEX.ashx.Model.ylsberwmseach[] GetModelList()
		{
			return g_DAL.GetModelList();
		}


		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// As with GetModel, p_dtData may come back as a new table. Callers should read the
			// variable again after the call.
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public void GetModelList(ref System.Data.DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得对象实体列表
		/// </summary>
		/// <param name="p_intPageNumber">-1=最后页面</param>
		/// <param name="p_intPageSize">0:取全部记录</param>
		public void GetModelList(ref System.Data.DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 获得全部对象实体列表
		/// </summary>
		public void GetModelList(ref System.Data.DataTable p_dtData)
		{
			g_DAL.GetModelList(ref p_dtData);
		}

		#endregion  BasicMethod
	}
}
