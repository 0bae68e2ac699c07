using System.Data;

namespace DRAVIDEX.ashx.BLL{
	/// <summary>
	///BLL:userinfo的业务类
	/// </summary>
	public class userinfo_BLL
	{
		/// <summary>
		/// Each BLL instance creates its own DAL here, so the empty constructor needs no setup.
		/// Every method below forwards to it with no checks or changes of its own, so null, empty
		/// or malformed arguments reach the DAL exactly as given.
		/// </summary>
		DRAVIDEX.ashx.DAL.userinfo_DAL g_DAL = new DRAVIDEX.ashx.DAL.userinfo_DAL();
		/// <summary>
		/// 用BLL调用DAL的构造
		/// </summary>
		public userinfo_BLL()
		{
		}

		/// <summary>
		/// The condition string goes to the DAL unchanged; the parameterless overload below covers
		/// the unfiltered case.
		/// </summary>
		public string GetMax_userno(string p_strWhere)
		{
			return g_DAL.GetMax_userno(p_strWhere);
		}

		public string GetMax_userno()
		{
			return g_DAL.GetMax_userno();
		}

		/// <summary>
		/// 根据主键,判断某条记录是否存在
		/// </summary>
		/// <param name="strUserno">用户号</param>
		/// <returns>true or false</returns>
		public bool Exists(string strUserno)
		{
			return g_DAL.Exists(strUserno);
		}

		/// <summary>
		/// 得到符合条件的记录数
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>记录数</returns>
		public int GetRecordCount(string p_strWhere)
		{
			// Counts come straight from the DAL; the page counts also depend on p_intPageSize, and
			// nothing here checks it against zero or negative sizes.
			return g_DAL.GetRecordCount(p_strWhere);
		}
		
		/// <summary>
		/// 返回整表的记录数
		/// </summary>
		/// <returns>记录数</returns>
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}

		/// <summary>
		/// 得到符合条件的记录页数;
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_intPageSize">每页记录个数</param>
		/// <returns>记录页数</returns>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
		}

		/// <summary>
		/// 返回整表的页数
		/// </summary>
		/// <param name="p_intPageSize">每页记录个数</param>
		/// <returns>记录页数</returns>
		public int GetPageCount(int p_intPageSize)
		{
			return g_DAL.GetPageCount(p_intPageSize);
		}

		/// <summary>
		///根据传入mode得到Insert的sql
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <returns>Insert的sql</returns>
		public string InsertSQL(DRAVIDEX.ashx.Model.userinfo model)
		{
			// Each SQL-returning method hands back only the DAL's string for the operation it is
			// named after; this layer never runs that string.
			return g_DAL.InsertSQL(model);
		}
		
		/// <summary>
		///根据传入mode做一条记录的Insert
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <returns>true or false</returns>
		public bool Insert(DRAVIDEX.ashx.Model.userinfo model)
		{
			return g_DAL.Insert(model);
		}

		/// <summary>
		///根据传入mode和主键得到Update的sql
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <param name="strUserno">用户号</param>
		/// <returns>Update的sql</returns>
		public string UpdateSQL(DRAVIDEX.ashx.Model.userinfo model, string strUserno)
		{
			return g_DAL.UpdateSQL(model, strUserno);
		}
		
		/// <summary>
		///根据传入mode和主键做一条记录的Update
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <param name="strUserno">用户号</param>
		/// <returns>true or false</returns>
		public bool Update(DRAVIDEX.ashx.Model.userinfo model, string strUserno)
		{
			// The key is passed separately from the model, and nothing here compares it with any
			// value in the model.
			return g_DAL.Update(model, strUserno);
		}
		
		/// <summary>
		///根据传入mode和条件语句得到一批记录的Update的sql
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>Update的sql</returns>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.userinfo model, string p_strWhere)
		{
			return g_DAL.UpdateRangeSQL(model, p_strWhere);
		}
		
		/// <summary>
		///根据传入mode和条件语句做一批记录的Update
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>true or false</returns>
		public bool UpdateRange(DRAVIDEX.ashx.Model.userinfo model, string p_strWhere)
		{
			return g_DAL.UpdateRange(model, p_strWhere);
		}
		
		/// <summary>
		///根据传入mode得到Update的sql
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <returns>Update的sql</returns>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.userinfo model)
		{
			return g_DAL.UpdateAllSQL(model);
		}
		
		/// <summary>
		///根据传入mode做整表的Update
		/// </summary>
		/// <param name="model">userinfo</param>
		/// <returns>true or false</returns>
		public bool UpdateAll(DRAVIDEX.ashx.Model.userinfo model)
		{
			// No condition is taken here, so nothing narrows which rows the DAL updates.
			return g_DAL.UpdateAll(model);
		}

		/// <summary>
		/// 根据传入键值, 得到删除符合条件的记录的sql;
		/// </summary>
		/// <param name="strUserno">用户号</param>
		/// <returns>一个记录的DelIt.SQL</returns>
		public string DeleteSQL(string strUserno)
		{
			return g_DAL.DeleteSQL(strUserno);
		}
		
		/// <summary>
		/// 根据传入键值, 把符合条件的记录删除掉;
		/// </summary>
		/// <param name="strUserno">用户号</param>
		/// <returns>true or false</returns>
		public bool Delete(string strUserno)
		{
			return g_DAL.Delete(strUserno);
		}

		/// <summary>
		/// 根据辅助条件, 得到删除符合条件的记录的sql;
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>一批记录的DelRange.SQL</returns>
		public string DeleteRangeSQL(string p_strWhere)
		{
			return g_DAL.DeleteRangeSQL(p_strWhere);
		}

		/// <summary>
		/// 根据辅助条件, 把符合条件的记录删除掉;
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <returns>true or false</returns>
		public bool DeleteRange(string p_strWhere)
		{
			return g_DAL.DeleteRange(p_strWhere);
		}

		/// <summary>
		/// 得到删除所有记录的sql;
		/// </summary>
		/// <returns>一批记录的DelAll.SQL</returns>
		public string DeleteAllSQL()
		{
			return g_DAL.DeleteAllSQL();
		}

		/// <summary>
		/// 把所有的记录删除掉;
		/// </summary>
		/// <returns>true or false</returns>
		public bool DeleteAll()
		{
			// No condition is taken here, so nothing narrows which rows the DAL deletes.
			return g_DAL.DeleteAll();
		}

		///<summary>
		///根据主键得到对应的mode;
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo GetModel(string strUserno)
		{
			return g_DAL.GetModel(strUserno);
		}

		/// <summary>
		/// 根据主键读取记录到DataTable中;
		/// </summary>
		/// <param name="p_dtData">数据表</param>
		/// <param name="strUserno">用户号</param>
		public void GetModel(ref DataTable p_dtData, string strUserno)
		{
			// p_dtData is passed by ref, so if the DAL assigns a new table the caller's variable
			// ends up holding that new table.
			g_DAL.GetModel(ref p_dtData, strUserno);
		}
		
 		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Page number and size go through as given; their base and bounds are left to the DAL.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere)
		{
			return g_DAL.GetModelList(p_strWhere);
		}

		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}

		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}

		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}


		///<summary>
		///根据输入条件返回对应的mode的数组
		///</summary>
		///<returns>userinfo</returns> 
		public DRAVIDEX.ashx.Model.userinfo[] GetModelList()
		{
			return g_DAL.GetModelList();
		}

		/// <summary>
		/// 读取指定记录到DataTable中;
		/// </summary>
		/// <param name="p_dtData">数据表</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrder">排序条件</param>
		/// <param name="p_intPageNumber">页号</param>
		/// <param name="p_intPageSize">每页记录个数</param>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			 // This uses the same ref forwarding as GetModel; the overloads differ only in which
			 // filter, order and paging arguments they pass on.
			 g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 此重载函数同上, 为输入不同查询条件准备的
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
			 g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}

		/// <summary>
		/// 此重载函数同上, 为输入不同查询条件准备的
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			 g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}

		/// <summary>
		/// 此重载函数同上, 为输入不同查询条件准备的
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			 g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 此重载函数同上, 为输入不同查询条件准备的
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			 g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}

		/// <summary>
		/// 此重载函数同上, 为输入不同查询条件准备的
		/// </summary>
		public void GetModelList(ref DataTable p_dtData)
		{
			 g_DAL.GetModelList(ref p_dtData);
		}		
	}
}
