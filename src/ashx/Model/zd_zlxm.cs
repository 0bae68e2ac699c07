/*
 * Holds one record of four string fields defaulting to "" and an integer px defaulting to 0, and
 * records for each field whether its setter has been called since construction or the last Reset.
 * Each setter stores the value and flags its key in __Changed, and Changed reads the flag back so
 * SQL builders can limit writes to assigned columns. Keys are the field names without underscores,
 * and any other key passed to Changed throws KeyNotFoundException.
 */
namespace DRAVIDEX.ashx.Model
{
    public class zd_zlxm
    {
        private string __rid = "";
        private string __zdbh = "";
        private string __zdmc = "";
        private string __sjbh = "";
        private int __px = 0;
        private System.Collections.Generic.Dictionary<string, bool> __Changed = new System.Collections.Generic.Dictionary<string, bool>();

        public zd_zlxm()
        {
            __Changed.Add("rid", false);
            __Changed.Add("zdbh", false);
            __Changed.Add("zdmc", false);
            __Changed.Add("sjbh", false);
            __Changed.Add("px", false);
        }

        /// <summary>
        /// Restores the defaults and clears every flag, so a reused instance behaves like a new
        /// one.
        /// </summary>
        public void Reset()
        {
            __rid = "";
            __zdbh = "";
            __zdmc = "";
            __sjbh = "";
            __px = 0;
            __Changed["rid"] = false;
            __Changed["zdbh"] = false;
            __Changed["zdmc"] = false;
            __Changed["sjbh"] = false;
            __Changed["px"] = false;
        }

        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }
        /// <summary>
        /// Assigning the same value again, or null, still sets the flag.
        /// </summary>
        public string _rid { get { return __rid; } set { __rid = value; __Changed["rid"] = true; } }
        public string _zdbh { get { return __zdbh; } set { __zdbh = value; __Changed["zdbh"] = true; } }
        public string _zdmc { get { return __zdmc; } set { __zdmc = value; __Changed["zdmc"] = true; } }
        public string _sjbh { get { return __sjbh; } set { __sjbh = value; __Changed["sjbh"] = true; } }
        public int _px { get { return __px; } set { __px = value; __Changed["px"] = true; } }
    }
}
