/*
 * Passes every call for ylsbinfo records straight to one ylsbinfo_DAL object and returns its
 * result unchanged, with no checks or logic of its own. The methods fall into a few families: id
 * and existence lookups, record and page counts, paired ...SQL and executing forms of insert,
 * update and delete, and GetModelList overloads that either return ylsbinfo arrays or fill a
 * DataTable the caller passes in. Nothing is validated here, so null filters, unchanged models and
 * out-of-range page numbers reach the DAL exactly as given, and callers must meet whatever rules
 * the DAL sets.
 */
using System.Data;

namespace DRAVIDEX.ashx.BLL
{
	/// <summary>
	/// 数据访问类:ylsbinfo
	/// </summary>
	public class ylsbinfo_BLL
	{
		/// <summary>
		/// Created with each ylsbinfo_BLL and used by all of its methods; being readonly, one BLL
		/// instance always works through the same DAL object.
		/// </summary>
		private readonly DRAVIDEX.ashx.DAL.ylsbinfo_DAL g_DAL = new DRAVIDEX.ashx.DAL.ylsbinfo_DAL();
		public ylsbinfo_BLL()
		{}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public string GetMax_rid(string p_strWhere)
		{
			// The filter string goes to the DAL untouched, and the id comes back as a string, so
			// any parsing or comparing is left to the caller.
			return g_DAL.GetMax_rid(p_strWhere);
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public string GetMax_rid()
		{
			// Parameterless form; the filter it implies is decided by the DAL overload it calls,
			// not here.
			return g_DAL.GetMax_rid();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
			// A null or empty strRid is forwarded as is; any early return for such values has to
			// come from the DAL.
			return g_DAL.Exists(strRid);
		}
          /// <summary>
          /// 获得查询分页数据
          /// </summary>
          public int GetRecordCount(string p_strWhere)
          {
              // The where text is forwarded verbatim; no trimming or null check happens at this
              // layer.
              return g_DAL.GetRecordCount(p_strWhere);
          }
          /// <summary>
          /// 获得查询分页数据
          /// </summary>
          public int GetRecordCount()
          {
              return g_DAL.GetRecordCount();
          }
		/// <summary>
		/// 获得查询分页数据的页数
		/// </summary>
		public int GetPageCount(string p_strWhere, int p_intPageSize)
		{
			// Page size is not clamped here, so a zero or negative size reaches the DAL unchanged.
			return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
		}
			/// <summary>
			/// 获得查询分页数据的页数
			/// </summary>
			public int GetPageCount(int p_intPageSize)
			{
				return g_DAL.GetPageCount(p_intPageSize);
			}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string InsertSQL(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// Returns only the statement text built by the DAL, without running it; Insert below
			// is the form that reports a bool.
			return g_DAL.InsertSQL(model);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.ylsbinfo model)
		{
			// The bool is the DAL's own result; no retry or exception handling is added.
			return g_DAL.Insert(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public string UpdateSQL(DRAVIDEX.ashx.Model.ylsbinfo model, string strRid)
		{
			// Same split as InsertSQL: text only, while Update runs the statement.
			return g_DAL.UpdateSQL(model, strRid);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.ylsbinfo model, string strRid)
		{
			return g_DAL.Update(model, strRid);
		}
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public string UpdateRangeSQL(DRAVIDEX.ashx.Model.ylsbinfo model, string p_strWhere)
          {
              return g_DAL.UpdateRangeSQL(model, p_strWhere);
          }
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public bool UpdateRange(DRAVIDEX.ashx.Model.ylsbinfo model, string p_strWhere)
		{
			// p_strWhere is passed through untouched, so it must already be a complete condition
			// in the form the DAL expects.
			return g_DAL.UpdateRange(model, p_strWhere);
		}
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public string UpdateAllSQL(DRAVIDEX.ashx.Model.ylsbinfo model)
          {
              // Takes no filter at all; the statement it returns is not narrowed by anything at
              // this layer.
              return g_DAL.UpdateAllSQL(model);
          }
          /// <summary>
          /// 批量更新数据
          /// </summary>
          public bool UpdateAll(DRAVIDEX.ashx.Model.ylsbinfo model)
          {
              return g_DAL.UpdateAll(model);
          }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public string DeleteSQL(string strRid)
		{
			// Returns the delete text for strRid without running it.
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
          /// 批量删除数据
          /// </summary>
          public string DeleteRangeSQL(string p_strWhere)
          {
              return g_DAL.DeleteRangeSQL(p_strWhere);
          }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteRange(string p_strWhere)
		{
			return g_DAL.DeleteRange(p_strWhere);
		}
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public string DeleteAllSQL()
          {
              // No argument and no guard: the call goes directly to the DAL.
              return g_DAL.DeleteAllSQL();
          }
          /// <summary>
          /// 批量删除数据
          /// </summary>
          public bool DeleteAll()
          {
              // Runs the DAL's delete-all; nothing here asks for confirmation or checks a count
              // first.
              return g_DAL.DeleteAll();
          }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DRAVIDEX.ashx.Model.ylsbinfo GetModel(string strRid)
		{
			// Whatever model the DAL produces, including for a rid with no match, is returned
			// unchanged.
			return g_DAL.GetModel(strRid);
		}
		/// <summary>
		/// Fills a DataTable instead of building a model; no doc comment, but same forwarding rule
		/// as the rest.
		/// </summary>
		public void GetModel(ref DataTable p_dtData, string strRid)
		{
             // p_dtData is passed by ref, so if the DAL assigns a new table the caller's variable
             // sees it; the caller must supply the reference.
             g_DAL.GetModel(ref p_dtData, strRid);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
			// Filter, order and paging values are forwarded together; page-number clamping, if
			// any, is done by the DAL.
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
		}
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList(string p_strWhere)
          {
              // Shorter overloads call the matching DAL overload, so the defaults for order and
              // paging are the DAL's, not chosen here.
              return g_DAL.GetModelList(p_strWhere);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList(string p_strWhere, string p_strOrder)
          {
              return g_DAL.GetModelList(p_strWhere, p_strOrder);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList(int p_intPageNumber, int p_intPageSize)
          {
              return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
          {
              return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public DRAVIDEX.ashx.Model.ylsbinfo[] GetModelList()
          {
              return g_DAL.GetModelList();
          }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
		{
             // The table variant mirrors the array variant argument for argument, writing rows
             // into p_dtData rather than returning objects.
             g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
		{
             g_DAL.GetModelList(ref p_dtData, p_strWhere);
         }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
          {
              g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
          {
              g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
          {
              g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
          }
          /// <summary>
          /// 获得数据列表
          /// </summary>
          public void GetModelList(ref DataTable p_dtData)
          {
              // No filter, order or paging arguments: the DAL decides what the full list contains.
              g_DAL.GetModelList(ref p_dtData);
          }
		#endregion  BasicMethod
	}
}
