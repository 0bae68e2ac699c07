/*
 * Holds one dictionary entry with five fields (rid, zdbh, zdmc, sjbh and px), starting from empty
 * strings and zero. Every setter stores its value and marks the field in a shared flag dictionary.
 * Changed reports a field's flag by its bare name, and Reset returns values and flags to the
 * constructed state.
 */
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
    public class zd_pcjg
    {

        private string __rid = "";
        private string __zdbh = "";
        private string __zdmc = "";
        private string __sjbh = "";
        private int __px = 0;


        /// <summary>
        /// The constructor fills this with all five keys; asking Changed for any other key throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();
        public zd_pcjg()
        {
            __Changed.Add("rid",false);
            __Changed.Add("zdbh",false);
            __Changed.Add("zdmc",false);
            __Changed.Add("sjbh",false);
            __Changed.Add("px",false);
        }

        public void Reset()
        {
            __rid ="";
            __zdbh ="";
            __zdmc ="";
            __sjbh ="";
            __px = 0;
            __Changed["rid"] = false;
            __Changed["zdbh"] = false;
            __Changed["zdmc"] = false;
            __Changed["sjbh"] = false;
            __Changed["px"] = false;

        }

        /// <summary>
        /// Returns false for every field right after construction or Reset.
        /// </summary>
        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }
        public string _rid
        {
            set
            {
                __rid = value;
                __Changed["rid"]=true;
            }
            get
            {
                return __rid;
            }
        }
        public string _zdbh
        {
            set
            {
                __zdbh = value;
                __Changed["zdbh"]=true;
            }
            get
            {
                return __zdbh;
            }
        }
        public string _zdmc
        {
            set
            {
                __zdmc = value;
                __Changed["zdmc"]=true;
            }
            get
            {
                return __zdmc;
            }
        }
        public string _sjbh
        {
            set
            {
                __sjbh = value;
                __Changed["sjbh"]=true;
            }
            get
            {
                return __sjbh;
            }
        }
        public int _px
        {
            // Setting px to 0 still counts as a change, so a flagged zero differs from the
            // untouched default even though the value is the same.
            set
            {
                __px = value;
                __Changed["px"]=true;
            }
            get
            {
                return __px;
            }
        }
    }
}
