/*
 * Holds one rpt_pds_queue row as six string fields defaulting to empty, together with a per-field
 * flag that the DAL reads to pick which columns go into its insert and update statements.
 */
namespace DRAVIDEX.ashx.Model
{
    public class rpt_pds_queue
    {
        private string __rid = "";
        private string __rpt_pds_queue_uuid = "";
        private string __band_name = "";
        private string __band_type = "";
        private string __data_source = "";
        private string __band_parent_name = "";
        /// <summary>
        /// Keys are the column names; each setter sets its key to true and nothing here resets one
        /// to false.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, bool> __Changed = new System.Collections.Generic.Dictionary<string, bool>();

        public rpt_pds_queue()
        {
            __Changed.Add("rid", false);
            __Changed.Add("rpt_pds_queue_uuid", false);
            __Changed.Add("band_name", false);
            __Changed.Add("band_type", false);
            __Changed.Add("data_source", false);
            __Changed.Add("band_parent_name", false);
        }

        public bool Changed(string strKey)
        {
            // Indexes the dictionary directly, so any key other than the six column names throws
            // KeyNotFoundException.
            return __Changed[strKey];
        }
        /// <summary>
        /// Assigning any value, even the current one, marks the field changed.
        /// </summary>
        public string _rid { get { return __rid; } set { __rid = value; __Changed["rid"] = true; } }
        public string _rpt_pds_queue_uuid { get { return __rpt_pds_queue_uuid; } set { __rpt_pds_queue_uuid = value; __Changed["rpt_pds_queue_uuid"] = true; } }
        public string _band_name { get { return __band_name; } set { __band_name = value; __Changed["band_name"] = true; } }
        public string _band_type { get { return __band_type; } set { __band_type = value; __Changed["band_type"] = true; } }
        public string _data_source { get { return __data_source; } set { __data_source = value; __Changed["data_source"] = true; } }
        public string _band_parent_name { get { return __band_parent_name; } set { __band_parent_name = value; __Changed["band_parent_name"] = true; } }
    }
}
