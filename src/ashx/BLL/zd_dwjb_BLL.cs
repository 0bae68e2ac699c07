/*
 * Exposes record operations on zd_dwjb models by forwarding every call to one zd_dwjb_DAL stored
 * in g_DAL, returning its result unchanged. Each write has a ...SQL form that returns the DAL's
 * string and a bool form that returns the DAL's outcome. Reads return Model.zd_dwjb objects or
 * arrays, or load a DataTable passed by ref. Nothing is validated or rewritten here, so where
 * texts, order texts and paging values arrive at the DAL exactly as given.
 */
using System.Data;
namespace DRAVIDEX.ashx.BLL
{
    public class zd_dwjb_BLL
    {
        /// <summary>
        /// Instantiated along with each BLL and never reassigned, so one instance's calls all use
        /// this same DAL object.
        /// </summary>
        DRAVIDEX.ashx.DAL.zd_dwjb_DAL g_DAL = new DRAVIDEX.ashx.DAL.zd_dwjb_DAL();
        public zd_dwjb_BLL()
        {
        }
        /// <summary>
        /// Applies the caller's where text; the overload below passes no filter. Either way the
        /// DAL's string is returned as is.
        /// </summary>
        public string GetMax_rid(string p_strWhere)
        {
            return g_DAL.GetMax_rid(p_strWhere);
        }
        public string GetMax_rid()
        {
            return g_DAL.GetMax_rid();
        }
        public bool Exists(string strRid)
        {
            return g_DAL.Exists(strRid);
        }
        /// <summary>
        /// The count is the DAL's; this layer leaves a null or empty where text as it is.
        /// </summary>
        public int GetRecordCount(string p_strWhere)
        {
            return g_DAL.GetRecordCount(p_strWhere);
        }

        public int GetRecordCount()
        {
            return g_DAL.GetRecordCount();
        }
        /// <summary>
        /// p_intPageSize is not range-checked here; a zero or negative value goes to the DAL as is.
        /// </summary>
        public int GetPageCount(string p_strWhere, int p_intPageSize)
        {
            return g_DAL.GetPageCount(p_strWhere, p_intPageSize);
        }
        public int GetPageCount(int p_intPageSize)
        {
            return g_DAL.GetPageCount(p_intPageSize);
        }
        /// <summary>
        /// Passes back the DAL's string for this model without running anything here; Insert gives
        /// the DAL's bool instead.
        /// </summary>
        public string InsertSQL(DRAVIDEX.ashx.Model.zd_dwjb model)
        {
            return g_DAL.InsertSQL(model);
        }
        public bool Insert(DRAVIDEX.ashx.Model.zd_dwjb model)
        {
            return g_DAL.Insert(model);
        }
        /// <summary>
        /// strRid is handed on to choose the row, and the model's fields are not checked in this
        /// class.
        /// </summary>
        public string UpdateSQL(DRAVIDEX.ashx.Model.zd_dwjb model, string strRid)
        {
            return g_DAL.UpdateSQL(model, strRid);
        }
        public bool Update(DRAVIDEX.ashx.Model.zd_dwjb model, string strRid)
        {
            return g_DAL.Update(model, strRid);
        }
        /// <summary>
        /// The Range variants pick rows with a where text instead of a row id. The All variants
        /// take neither, so the DAL alone decides their reach.
        /// </summary>
        public string UpdateRangeSQL(DRAVIDEX.ashx.Model.zd_dwjb model, string p_strWhere)
        {
            return g_DAL.UpdateRangeSQL(model, p_strWhere);
        }
        public bool UpdateRange(DRAVIDEX.ashx.Model.zd_dwjb model, string p_strWhere)
        {
            return g_DAL.UpdateRange(model, p_strWhere);
        }
        public string UpdateAllSQL(DRAVIDEX.ashx.Model.zd_dwjb model)
        {
            return g_DAL.UpdateAllSQL(model);
        }
        public bool UpdateAll(DRAVIDEX.ashx.Model.zd_dwjb model)
        {
            return g_DAL.UpdateAll(model);
        }
        public string DeleteSQL(string strRid)
        {
            return g_DAL.DeleteSQL(strRid);
        }
        public bool Delete(string strRid)
        {
            return g_DAL.Delete(strRid);
        }
        public string DeleteRangeSQL(string p_strWhere)
        {
            return g_DAL.DeleteRangeSQL(p_strWhere);
        }
        public bool DeleteRange(string p_strWhere)
        {
            return g_DAL.DeleteRange(p_strWhere);
        }
        /// <summary>
        /// Without any argument, nothing here restricts which rows the DAL's delete-all text or
        /// DeleteAll affects.
        /// </summary>
        public string DeleteAllSQL()
        {
            return g_DAL.DeleteAllSQL();
        }
        public bool DeleteAll()
        {
            return g_DAL.DeleteAll();
        }
        public DRAVIDEX.ashx.Model.zd_dwjb GetModel(string strRid)
        {
            return g_DAL.GetModel(strRid);
        }
        /// <summary>
        /// The ref parameter lets the DAL load the caller's table or replace the reference
        /// altogether, so read p_dtData only after the call returns.
        /// </summary>
        public void GetModel(ref DataTable p_dtData, string strRid)
        {
            g_DAL.GetModel(ref p_dtData, strRid);
        }
        /// <summary>
        /// Each array overload corresponds to the DAL overload with the same where, order, page
        /// number and page size arguments.
        /// </summary>
        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, string p_strOrder, int p_intPageNumber, int p_intPageSize)
        {
            return g_DAL.GetModelList(p_strWhere, p_strOrder, p_intPageNumber, p_intPageSize);
        }

        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere)
        {
            return g_DAL.GetModelList(p_strWhere);
        }

        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, string p_strOrder)
        {
            return g_DAL.GetModelList(p_strWhere, p_strOrder);
        }

        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(int p_intPageNumber, int p_intPageSize)
        {
            return g_DAL.GetModelList(p_intPageNumber, p_intPageSize);
        }

        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList(string p_strWhere, int p_intPageNumber, int p_intPageSize)
        {
            return g_DAL.GetModelList(p_strWhere, p_intPageNumber, p_intPageSize);
        }

        public DRAVIDEX.ashx.Model.zd_dwjb[] GetModelList()
        {
            return g_DAL.GetModelList();
        }
        /// <summary>
        /// Same parameter sets as the array overloads, with rows placed in p_dtData instead of
        /// being returned.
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
    }
}
