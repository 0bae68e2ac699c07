/*
 * Business-layer wrapper for the zd_sblber table that adds no logic of its own. Each public method
 * forwards its arguments unchanged to one zd_sblber_DAL instance and returns that call's result as
 * is. The ref DataTable overloads pass the caller's table through so the DAL fills it in place.
 * Paging, filtering, ordering and record-building rules therefore all live in the DAL, and a
 * change there shows up here without any edit.
 */
using System.Data;
using DRAVIDEX.ashx.DAL;

namespace DRAVIDEX.ashx.BLL
{
	///<summary>
	///zd_sblber
	///</summary>
	public class zd_sblber_BLL
	{
		/// <summary>
		/// Created with the BLL, so each zd_sblber_BLL object has its own DAL object, and every
		/// call on this instance goes through it; nothing else is kept between calls.
		/// </summary>
		private DRAVIDEX.ashx.DAL.zd_sblber_DAL g_DAL = new DRAVIDEX.ashx.DAL.zd_sblber_DAL();


		/// <summary>
		/// 取Rid最大的编号
		/// </summary>
		public string GetMax_rid(string p_strWhere)
		{
			// p_strWhere reaches the DAL exactly as the caller gave it, with no trimming or checks
			// at this layer.
			return g_DAL.GetMax_rid(p_strWhere);
		}

		/// <summary>
		/// 取Rid最大的编号
		/// </summary>
		public string GetMax_rid()
		{
			// The overload with no filter is forwarded to the DAL's own overload with no filter,
			// not mapped onto the filtered one here.
			return g_DAL.GetMax_rid();
		}


		/// <summary>
		///是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
			// A null or empty strRid is not checked here, so the DAL decides the result for such
			// input.
			return g_DAL.Exists(strRid);
		}




		//获取数据库中的数据总数量
		public int GetRecordCount(string p_strWhere)
		{
			// The count comes straight from the DAL; this layer does no caching, so two calls run
			// two lookups.
			return g_DAL.GetRecordCount(p_strWhere);
		}
		//获取数据库中的数据总数量
		public int GetRecordCount()
		{
			return g_DAL.GetRecordCount();
		}
		/// <summary>
		/// 根据条件得到共有几页
		/// </summary>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			// Page size and condition are passed on as given; the rules for zero or negative sizes
			// come from the DAL.
			return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
		}
		/// <summary>
		/// 根据条件得到共有几页
		/// </summary>
		public int GetPageCount(int p_intPageSize)
		{
			return g_DAL.GetPageCount(p_intPageSize);
		}


		/// <summary>
		/// 得到zd_sblber插入数据库的SQL串（SqlServer）
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.zd_sblber model)
		{
			// Returns the text the DAL builds for the model without running it, so callers can
			// batch or log it.
			return g_DAL.InsertSQL(model);
		}
		/// <summary>
		/// 增加zd_sblber的数据至数据库（SqlServer）
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.zd_sblber model)
		{
			// The boolean is the DAL's result unchanged; failures are not turned into exceptions
			// or messages here.
			return g_DAL.Insert(model);
		}

		/// <summary>
		/// 得到zd_sblber修改数据库的SQL串（SqlServer）
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.zd_sblber model, string strRid)
		{
			// strRid picks the row to change and is separate from any rid value set on the model.
			return g_DAL.UpdateSQL(model, strRid);
		}
		/// <summary>
		/// 修改zd_sblber的数据至数据库（SqlServer）
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.zd_sblber model, string strRid)
		{
			return g_DAL.Update(model, strRid);
		}

		/// <summary>
		/// 得到zd_sblber修改数据库的SQL串（SqlServer）
		/// </summary>
		public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_sblber model, string p_strWhere)
		{
			// p_strWhere sets which rows the range update covers, and it is forwarded unaltered.
			return g_DAL.UpdateRangeSQL(model, p_strWhere);
		}
		/// <summary>
		/// 修改zd_sblber的数据至数据库（SqlServer）
		/// </summary>
		public bool UpdateRange(DRAVIDEX.ashx.Model.zd_sblber model, string p_strWhere)
		{
			return g_DAL.UpdateRange(model, p_strWhere);
		}

		/// <summary>
		/// 得到zd_sblber修改数据库的SQL串（SqlServer）
		/// </summary>
		public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_sblber model)
		{
			// Only the model is passed, so no row condition is given at this layer.
			return g_DAL.UpdateAllSQL(model);
		}
		/// <summary>
		/// 修改zd_sblber的数据至数据库（SqlServer）
		/// </summary>
		public bool UpdateAll(DRAVIDEX.ashx.Model.zd_sblber model)
		{
			return g_DAL.UpdateAll(model);
		}


		/// <summary>
		/// 得到zd_sblber从数据库中删除的SQL串（SqlServer）
		/// </summary>
		public string DeleteSQL(string strRid)
		{
			return g_DAL.DeleteSQL(strRid);
		}
		/// <summary>
		/// 从数据库中删除zd_sblber的数据
		/// </summary>
		public bool Delete(string strRid)
		{
			return g_DAL.Delete(strRid);
		}

		/// <summary>
		/// 得到zd_sblber范围从数据库中删除的SQL串（SqlServer）
		/// </summary>
		public string DeleteRangeSQL(string p_strWhere)
		{
			// The condition string decides which rows the range delete covers; this layer passes
			// it on without changes.
			return g_DAL.DeleteRangeSQL(p_strWhere);
		}
		/// <summary>
		/// 从数据库中范围删除zd_sblber的数据
		/// </summary>
		public bool DeleteRange(string p_strWhere)
		{
			return g_DAL.DeleteRange(p_strWhere);
		}

		/// <summary>
		/// 从数据库中删除全部zd_sblber的数据
		/// </summary>
		public string DeleteAllSQL()
		{
			// Takes no arguments and hands back the DAL's statement text for the whole-table
			// delete.
			return g_DAL.DeleteAllSQL();
		}
		/// <summary>
		/// 从数据库中删除全部zd_sblber的数据
		/// </summary>
		public bool DeleteAll()
		{
			return g_DAL.DeleteAll();
		}



		/// <summary>
		/// 从数据库中取得zd_sblber的数据
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber GetModel(string strRid)
		{
			// Whatever the DAL returns for a missing row, such as null or an empty model, reaches
			// the caller unchanged.
			return g_DAL.GetModel(strRid);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据
		/// </summary>
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
			// The caller's table is passed by ref so the DAL can fill it, or replace it, in place.
			g_DAL.GetModel(ref p_dtData, strRid);
		}



		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Page number and page size are forwarded raw; any clamping of out-of-range pages
			// happens in the DAL.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList(string p_strWhere)
		{
			return g_DAL.GetModelList(p_strWhere);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList(string p_strWhere, string p_strOrder)
		{
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList(int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.zd_sblber[] GetModelList()
		{
			return g_DAL.GetModelList();
		}

		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// The ref overloads mirror the array overloads one for one but return rows in the
			// caller's DataTable, not model objects.
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
		{
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
		}
		/// <summary>
		/// 从数据库中取得zd_sblber的数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData)
		{
			g_DAL.GetModelList(ref p_dtData);
		}
	}
}
