/*
 * Business-layer wrapper for sbjyinfo_pic records that adds no logic of its own: each public
 * method passes its arguments unchanged to the same-named method of one sbjyinfo_pic_DAL instance
 * and returns that result. The methods come in pairs, one returning the SQL text and one carrying
 * out the same operation and returning a bool, alongside counting, paging and loading methods. Any
 * checking, quoting or defaulting of the where, order and paging arguments happens in the data
 * class, not here, so behaviour on empty or odd input is whatever the DAL does.
 */
using System.Web;
using System.Data;
using DRAVIDEX.ashx.DAL;
using DRAVIDEX.ashx.Model;
using System.Web.UI;
using DRAVIDEX.ashx;

namespace DRAVIDEX.ashx.BLL
{
    /// <summary>
    /// sbjyinfo_pic_BLL
    /// </summary>
    public class sbjyinfo_pic_BLL
	{
        /// <summary>
        /// The empty constructor does no setup of its own; the data-access field below is created
        /// by its initializer whenever an instance is made, so every instance gets its own DAL
        /// object.
        /// </summary>
        public sbjyinfo_pic_BLL()
		{}

        #region 表基础方法（生成的基础方法）

        /// <summary>
        /// Shared by every method of this instance; it is assigned once at construction and never
        /// replaced, so all calls through one BLL object go through the same DAL object.
        /// </summary>
        private sbjyinfo_pic_DAL g_DAL = new sbjyinfo_pic_DAL();

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            // The where text is handed over untouched; this layer neither checks nor rewrites it.
            return g_DAL.GetMax_rid(p_strWhere);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMax_rid()
        {
            // Forwards to the DAL's own parameterless overload rather than to the filtered one
            // above, so any default used here is the DAL's choice.
            return g_DAL.GetMax_rid();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strRid)
		{
			// The key is kept as a string at this layer and forwarded as is.
			return g_DAL.Exists(strRid);
        }

        /// <summary>
        /// 得到记录数
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            return g_DAL.GetRecordCount(p_strWhere);
        }

        /// <summary>
        /// 得到记录数
        /// </summary>
        public int GetRecordCount()
        {
            return g_DAL.GetRecordCount();
        }

        /// <summary>
        /// 取得总页数
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            // Both the filter and the page size go through unchanged; the page arithmetic lives in
            // the DAL.
            return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
        }

        /// <summary>
        /// 取得总页数
        /// </summary>
        public int GetPageCount(int p_intPageSize)
        {
            return g_DAL.GetPageCount(p_intPageSize);
        }

        /// <summary>
        /// 生成一条insert语句
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
        {
            // Returns whatever statement text the DAL builds for the model, while Insert below
            // hands the same model to the DAL's executing method and returns its bool.
            return g_DAL.InsertSQL(model);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
		{
			return g_DAL.Insert(model);
		}

        /// <summary>
        /// 生成一条update语句
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string strRid)
        {
            // strRid selects the record and the model supplies the values; both go to the DAL
            // together in this order.
            return g_DAL.UpdateSQL(model, strRid);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string strRid)
		{
			return g_DAL.Update(model, strRid);
        }

        /// <summary>
        /// 生成一条update语句,更改一定范围内满足条件的记录
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string p_strWhere)
        {
            return g_DAL.UpdateRangeSQL(model, p_strWhere);
        }

        /// <summary>
        /// 更新一定范围内满足条件的数据
        /// </summary>
        public bool UpdateRange(DRAVIDEX.ashx.Model.sbjyinfo_pic model, string p_strWhere)
        {
            // The rows affected are decided entirely by the caller-built p_strWhere, which reaches
            // the DAL unchanged.
            return g_DAL.UpdateRange(model, p_strWhere);
        }

        /// <summary>
        /// 生成一条update语句,更改所有记录
        /// </summary>
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
        {
            return g_DAL.UpdateAllSQL(model);
        }

        /// <summary>
        /// 更新所有记录
        /// </summary>
        public bool UpdateAll(DRAVIDEX.ashx.Model.sbjyinfo_pic model)
        {
            // Takes no condition at all and is forwarded without one.
            return g_DAL.UpdateAll(model);
        }

        /// <summary>
        /// 生成一条delete语句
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
        /// 生成一条delete语句
        /// </summary>
        public string DeleteRangeSQL(string p_strWhere)
        {
            return g_DAL.DeleteRangeSQL(p_strWhere);
        }

        /// <summary>
        /// 删除满足条件的数据
        /// </summary>
        public bool DeleteRange(string p_strWhere)
        {
            // As with UpdateRange, the condition text goes straight through to the DAL.
            return g_DAL.DeleteRange(p_strWhere);
        }

        /// <summary>
        /// 生成一条delete语句,删除所有记录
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
            // Forwarded with no argument; this layer adds no check before the call.
            return g_DAL.DeleteAll();
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic GetModel(string strRid)
        {

            // Returns the model object the DAL builds for strRid without inspecting it, including
            // when no record matches.
            return g_DAL.GetModel(strRid);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            // The table is passed by reference, so whatever table the DAL leaves in p_dtData,
            // whether it fills the given one or assigns another, is what the caller sees
            // afterwards.
            g_DAL.GetModel(ref p_dtData, strRid);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // Page number and page size reach the DAL untouched; any clamping of out-of-range
            // pages happens there.
            return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere)
        {
            return g_DAL.GetModelList(p_strWhere);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return g_DAL.GetModelList(p_strWhere, p_strOrder);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public DRAVIDEX.ashx.Model.sbjyinfo_pic[] GetModelList()
        {
            // The no-argument form forwards to the DAL's no-argument form, leaving filter, order
            // and paging defaults to the DAL.
            return g_DAL.GetModelList();
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            // The DataTable overloads mirror the array overloads one for one, giving rows back in
            // the caller's table instead of as model objects.
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere)
        {
            g_DAL.GetModelList(ref p_dtData, p_strWhere);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, string p_strOrder)
        {
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_strOrder);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, int p_intPageNumber, int p_intPageSize)
        {
            g_DAL.GetModelList(ref p_dtData, p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData, string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            g_DAL.GetModelList(ref p_dtData, p_strWhere, p_intPageNumber, p_intPageSize);
        }

        /// <summary>
        /// 得到数据实体
        /// </summary>
        public void GetModelList(ref DataTable p_dtData)
        {
            // Like the other ref overloads, the caller's table reference is handed on so the DAL
            // decides its contents.
            g_DAL.GetModelList(ref p_dtData);
        }

        #endregion


	}
}
