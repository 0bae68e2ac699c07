/*
 * Turns objects and DataTables into JSON strings with JavaScriptSerializer; for a table, each row
 * becomes a dictionary of prefixed column names to string values, gathered under rows with an
 * optional total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;

namespace DRAVIDEX.ashx
{
    /// <summary>
    /// JSON 转换：处理结果与 DataTable（列名加 JSON_ 前缀）
    /// </summary>
    public class JSONHelper
    {
        /// <summary>
        /// 对象（如 result）转为 JSON
        /// </summary>
        public static string Convert2Json(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }

        /// <summary>
        /// DataTable 转为 {"total":N,"rows":[{"JSON_列名":"值"}]}
        /// </summary>
        public static string CreateJsonParameters(DataTable dt, bool displayCount, int totalcount)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Values become strings and DBNull becomes "", so a column age holding 5 gives
                    // "JSON_age":"5".
                    row["JSON_" + dc.ColumnName] = dr[dc] == DBNull.Value ? "" : dr[dc].ToString();
                }
                rows.Add(row);
            }
            Dictionary<string, object> json = new Dictionary<string, object>();
            if (displayCount)
            {
                // total is whatever the caller passes, such as a full count for a paged table;
                // when displayCount is false the key is left out.
                json["total"] = totalcount;
            }
            json["rows"] = rows;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Lifts the default length limit, beyond which Serialize throws; Convert2Json keeps
            // that default.
            serializer.MaxJsonLength = int.MaxValue;
            return serializer.Serialize(json);
        }

        public static string CreateJsonParameters(DataTable dt, bool displayCount)
        {
            return CreateJsonParameters(dt, displayCount, dt.Rows.Count);
        }

        public static string CreateJsonParameters(DataTable dt)
        {
            return CreateJsonParameters(dt, true);
        }
    }
}
