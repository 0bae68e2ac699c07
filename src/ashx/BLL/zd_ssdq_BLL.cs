/*
 * Passes every call for the zd_ssdq table straight to one zd_ssdq_DAL instance and adds no checks
 * or logic of its own. Callers such as the login page work through this class, while SQL building
 * and database access stay in the DAL. Each member forwards its arguments unchanged and returns
 * what the DAL returns. The ref DataTable overloads let the DAL fill a table the caller supplies
 * instead of returning models. Methods ending in SQL return statement text from the DAL, while
 * their partners without that suffix use the DAL's own execution path.
 */
using System;
using DRAVIDEX.ashx.Model;
using DRAVIDEX.ashx.DAL;
using System.Data;

namespace DRAVIDEX.ashx.BLL
{
	public class zd_ssdq_BLL
    {
		/// <summary>
		/// Created together with the object and shared by all members; no member replaces it, so
		/// each BLL instance talks to exactly one DAL instance for its whole lifetime.
		/// </summary>
		private DAL.zd_ssdq_DAL g_DAL = new DAL.zd_ssdq_DAL();

        public zd_ssdq_BLL(){}

		#region 返回最大的行数字段值
		/// <summary>
		/// The where text is forwarded verbatim, so it must already be valid SQL, with any quoting
		/// done by the caller.
		/// </summary>
		public string GetMax_rid(string p_strWhere)
        {
        	return g_DAL.GetMax_rid(p_strWhere);
        }
        public string GetMax_rid()
        {
			return g_DAL.GetMax_rid();
        }
		#endregion

		#region 判断一行是否存在
        /// <summary>
        /// The result comes only from the DAL lookup for the given rid.
        /// </summary>
        public Boolean Exists(string strRid)
        {
			return g_DAL.Exists(strRid);
        }
		#endregion

		#region 得到记录总数
        public int GetRecordCount(string p_strWhere)
        {
			return g_DAL.GetRecordCount(p_strWhere);
        }
        public int GetRecordCount()
        {
			return g_DAL.GetRecordCount();
        }
		#endregion

		#region 得到分页总数
        /// <summary>
        /// The page size goes to the DAL unchanged, so any rule for zero or negative sizes is
        /// applied there.
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
			return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
        }
        public int GetPageCount(int p_intPageSize)
        {
			return g_DAL.GetPageCount(p_intPageSize);
        }
		#endregion

		#region 增加一条表数据
        /// <summary>
        /// Returns the insert statement as text without running it, so a caller can log it or batch
        /// it; Insert below is the variant that goes to the database.
        /// </summary>
        public string InsertSQL(zd_ssdq model)
        {
			return g_DAL.InsertSQL(model);
        }
        public Boolean Insert(zd_ssdq model)
		{
			return g_DAL.Insert(model);
		}
		#endregion

		#region 修改一条表数据
        public string UpdateSQL(zd_ssdq model, string strRid)
        {
			return g_DAL.UpdateSQL(model,strRid);
        }
        public Boolean Update(zd_ssdq model, string strRid)
        {
			return g_DAL.Update(model,strRid);
        }
		#endregion

		#region 修改指定范围的数据
        /// <summary>
        /// Both the model and the raw where text reach the DAL as given, so the rows touched depend
        /// entirely on that where text.
        /// </summary>
        public string UpdateRangeSQL(zd_ssdq model, string p_strWhere)
        {
			return g_DAL.UpdateRangeSQL(model, p_strWhere);
        }
        public Boolean UpdateRange(zd_ssdq model, string p_strWhere)
        {
			return g_DAL.UpdateRange(model, p_strWhere);
        }
		#endregion

		#region 修改所有数据
        /// <summary>
        /// No filter is passed, so whatever the DAL builds from the model applies to the whole
        /// table.
        /// </summary>
        public string UpdateAllSQL(zd_ssdq model)
        {
			return g_DAL.UpdateAllSQL(model);
        }
        public Boolean UpdateAll(zd_ssdq model)
        {
			return g_DAL.UpdateAll(model);
        }
		#endregion

		#region 删除一条表数据
        public string DeleteSQL(string strRid)
        {
			return g_DAL.DeleteSQL(strRid);
        }
        public Boolean Delete(string strRid)
        {
			return g_DAL.Delete(strRid);
        }
		#endregion

		#region 删除指定范围的数据
        public string DeleteRangeSQL(string p_strWhere)
        {
			return g_DAL.DeleteRangeSQL(p_strWhere);
        }
        public Boolean DeleteRange(string p_strWhere)
		{
			return g_DAL.DeleteRange(p_strWhere);
		}
		#endregion

		#region 删除所有数据
        /// <summary>
        /// Like UpdateAll, this passes no filter at all.
        /// </summary>
        public string DeleteAllSQL()
        {
			return g_DAL.DeleteAllSQL();
        }
        public Boolean DeleteAll()
		{
			return g_DAL.DeleteAll();
		}
		#endregion

		#region 得到一条表数据
        /// <summary>
        /// mainpage.aspx.cs calls this with the user's ssdq value and reads _zdmc from the result.
        /// </summary>
        public zd_ssdq GetModel(string strRid)
        {
			return g_DAL.GetModel(strRid);
        }
        /// <summary>
        /// The caller owns the DataTable; it is passed by ref so the DAL can fill it in place.
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
			g_DAL.GetModel(ref p_dtData, strRid);
        }
		#endregion

		#region 得到查询条件数据
        /// <summary>
        /// Full form of the listing call; the shorter overloads below forward their own argument
        /// subsets to matching DAL overloads rather than to this one.
        /// </summary>
        public zd_ssdq[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
			return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }
		public zd_ssdq[] GetModelList(string p_strWhere)
        {
			return g_DAL.GetModelList(p_strWhere);
        }
        public zd_ssdq[] GetModelList(string p_strWhere, string p_strOrder)
        {
			return g_DAL.GetModelList(p_strWhere, p_strOrder);
        }
        public zd_ssdq[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
			return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
        }
        public zd_ssdq[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
			return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
        }
        public zd_ssdq[] GetModelList()
        {
			return g_DAL.GetModelList();
        }
        /// <summary>
        /// DataTable counterpart of the list overloads: the rows land in the caller's table instead
        /// of in a zd_ssdq array.
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }
		public void GetModelList(ref DataTable p_dtData, string p_strWhere)
        {
			g_DAL.GetModelList(ref p_dtData, p_strWhere);
        }
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
        }
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
			g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
        }
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
			g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
        }
        public void GetModelList(ref DataTable p_dtData)
        {
			g_DAL.GetModelList(ref p_dtData);
        }
		#endregion
    }
}
