/*
 * Holds one record of integer settings, each defaulting to 0, and records for each field whether
 * its setter has been called since construction or the last Reset. Each setter stores the value
 * and sets the flag in __Changed under the field name without underscores, and Changed reads that
 * flag back. This lets SQL builders write only assigned columns, as the usermenu data class does
 * with its own model. An unknown key passed to Changed throws KeyNotFoundException.
 */
namespace DRAVIDEX.ashx.Model
{
    public class sysparams
    {
        private int __rid = 0;
        private int __lqtx = 0;
        private int __gqtx = 0;
        private int __sjxgtx = 0;
        private int __sfyxsa = 0;
        private System.Collections.Generic.Dictionary<string, bool> __Changed = new System.Collections.Generic.Dictionary<string, bool>();

        public sysparams()
        {
            __Changed.Add("rid", false);
            __Changed.Add("lqtx", false);
            __Changed.Add("gqtx", false);
            __Changed.Add("sjxgtx", false);
            __Changed.Add("sfyxsa", false);
        }

        /// <summary>
        /// Zeroes every value and clears every flag, so a reused instance behaves like a new one.
        /// </summary>
        public void Reset()
        {
            __rid = 0;
            __lqtx = 0;
            __gqtx = 0;
            __sjxgtx = 0;
            __sfyxsa = 0;
            __Changed["rid"] = false;
            __Changed["lqtx"] = false;
            __Changed["gqtx"] = false;
            __Changed["sjxgtx"] = false;
            __Changed["sfyxsa"] = false;
        }

        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }
        /// <summary>
        /// Assigning a value equal to the current one still marks the field as changed.
        /// </summary>
        public int _rid { get { return __rid; } set { __rid = value; __Changed["rid"] = true; } }
        public int _lqtx { get { return __lqtx; } set { __lqtx = value; __Changed["lqtx"] = true; } }
        public int _gqtx { get { return __gqtx; } set { __gqtx = value; __Changed["gqtx"] = true; } }
        public int _sjxgtx { get { return __sjxgtx; } set { __sjxgtx = value; __Changed["sjxgtx"] = true; } }
        public int _sfyxsa { get { return __sfyxsa; } set { __sfyxsa = value; __Changed["sfyxsa"] = true; } }
    }
}
