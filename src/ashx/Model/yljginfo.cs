/*
 * Holds one record's values with change tracking. Every property setter stores its value and flags
 * the matching key in __Changed, so callers can ask Changed with a field name which properties
 * were assigned since construction or the last Reset. The constructor registers 21 keys as false,
 * Reset restores every default and clears every flag, and getters never touch flags. Strings start
 * empty, ints start at 0, and optdate starts at the current time.
 */
using System;
using System.Collections.Generic;
namespace DRAVIDEX.ashx.Model
{
    /// <summary>  
    /// 医疗机构信息
    /// </summary>
    public class yljginfo
    {
        private string __jgdm = "";
        private string __jgmc = "";
        private string __ssdq = "";
        private string __xxdz = "";
        private string __dwlb = "";
        private string __dwjb = "";
        private string __frdb = "";
        private string __zgry = "";
        private string __telno = "";
        private string __phoneno = "";
        /// <summary>
        /// Takes DateTime.Now when the object is built, so a new model carries its creation time
        /// even though Changed("optdate") stays false until the setter runs.
        /// </summary>
        private DateTime __optdate = DateTime.Now;
        private string __optuser = "";
        /// <summary>
        /// shzt and the four px_ fields are ints defaulting to 0, so an unset value can be told
        /// apart from an assigned 0 only through Changed.
        /// </summary>
        private int __shzt = 0;
        private string __zlxm = "";
        private string __zlxmtxt = "";
        private string __xkzzp = "";
        private int __px_ssdq = 0;
        private int __px_dwlb = 0;
        private int __px_dwjb = 0;
        private int __px_zlxm = 0;
        private string __yjjgzp = "";
        /// <summary>
        /// Keys are the field names without underscores, compared case-sensitively by the default
        /// comparer. "jgdm" is found, but "_jgdm" and "JGDM" are not.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();
        /// <summary>
        /// Registering every key here lets Changed answer false for untouched fields. A key left
        /// out would make Changed throw KeyNotFoundException until its setter first runs, because
        /// the indexer assignment in a setter adds a missing key.
        /// </summary>
        public yljginfo()
        {
            __Changed.Add("jgdm",false);
            __Changed.Add("jgmc",false);
            __Changed.Add("ssdq",false);
            __Changed.Add("xxdz",false);
            __Changed.Add("dwlb",false);
            __Changed.Add("dwjb",false);
            __Changed.Add("frdb",false);
            __Changed.Add("zgry",false);
            __Changed.Add("telno",false);
            __Changed.Add("phoneno",false);
            __Changed.Add("optdate",false);
            __Changed.Add("optuser",false);
            __Changed.Add("shzt",false);
            __Changed.Add("zlxm",false);
            __Changed.Add("zlxmtxt",false);
            __Changed.Add("xkzzp",false);
            __Changed.Add("px_ssdq",false);
            __Changed.Add("px_dwlb",false);
            __Changed.Add("px_dwjb",false);
            __Changed.Add("px_zlxm",false);
            __Changed.Add("yjjgzp",false);
        }
        /// <summary>
        /// Makes the object reusable for another record. Values return to their construction
        /// defaults, except that optdate takes the time of this call, and every flag goes back to
        /// false.
        /// </summary>
        public void Reset() 
        {
            __jgdm = "";
            __jgmc = "";
            __ssdq = "";
            __xxdz = "";
            __dwlb = "";
            __dwjb = "";
            __frdb = "";
            __zgry = "";
            __telno = "";
            __phoneno = "";
            __optdate = DateTime.Now;
            __optuser = "";
            __shzt = 0;
            __zlxm = "";
            __zlxmtxt = "";
            __xkzzp = "";
            __px_ssdq = 0;
            __px_dwlb = 0;
            __px_dwjb = 0;
            __px_zlxm = 0;
            __yjjgzp = "";

            __Changed["jgdm"] = false;
            __Changed["jgmc"] = false;
            __Changed["ssdq"] = false;
            __Changed["xxdz"] = false;
            __Changed["dwlb"] = false;
            __Changed["dwjb"] = false;
            __Changed["frdb"] = false;
            __Changed["zgry"] = false;
            __Changed["telno"] = false;
            __Changed["phoneno"] = false;
            __Changed["optdate"] = false;
            __Changed["optuser"] = false;
            __Changed["shzt"] = false;
            __Changed["zlxm"] = false;
            __Changed["zlxmtxt"] = false;
            __Changed["xkzzp"] = false;
            __Changed["px_ssdq"] = false;
            __Changed["px_dwlb"] = false;
            __Changed["px_dwjb"] = false;
            __Changed["px_zlxm"] = false;
            __Changed["yjjgzp"] = false;
        }
        /// <summary>
        /// Reads the flag straight from the dictionary, so an unregistered key throws
        /// KeyNotFoundException. Example: after new yljginfo() and _jgmc = "A", Changed("jgmc") is
        /// true and Changed("jgdm") is false; after Reset both are false and _jgmc is "".
        /// </summary>
        public bool Changed(string strKey)
        {
            return  __Changed[strKey];
        }
        public string _jgdm
        {
            // The flag is set on every assignment, even when the new value equals the old one or
            // is null, so Changed means assigned, not different.
            set 
            { 
                __jgdm = value; 
                __Changed["jgdm"] = true;
            }
            get { return __jgdm; }
        }
        public string _jgmc
        {
            set 
            { 
                __jgmc = value; 
                __Changed["jgmc"] = true;
            }
            get { return __jgmc; }
        }
        public string _ssdq
        {
            set 
            { 
                __ssdq = value; 
                __Changed["ssdq"] = true;
            }
            get { return __ssdq; }
        }
        public string _xxdz
        {
            set 
            { 
                __xxdz = value; 
                __Changed["xxdz"] = true;
            }
            get { return __xxdz; }
        }
        public string _dwlb
        {
            set 
            { 
                __dwlb = value; 
                __Changed["dwlb"] = true;
            }
            get { return __dwlb; }
        }
        public string _dwjb
        {
            set 
            { 
                __dwjb = value; 
                __Changed["dwjb"] = true;
            }
            get { return __dwjb; }
        }
        public string _frdb
        {
            set 
            { 
                __frdb = value; 
                __Changed["frdb"] = true;
            }
            get { return __frdb; }
        }
        public string _zgry
        {
            set 
            { 
                __zgry = value; 
                __Changed["zgry"] = true;
            }
            get { return __zgry; }
        }
        public string _telno
        {
            set 
            { 
                __telno = value; 
                __Changed["telno"] = true;
            }
            get { return __telno; }
        }
        public string _phoneno
        {
            set 
            { 
                __phoneno = value; 
                __Changed["phoneno"] = true;
            }
            get { return __phoneno; }
        }
        /// <summary>
        /// Only an assignment through this setter flags optdate; the time filled in by the
        /// constructor or Reset never does.
        /// </summary>
        public DateTime _optdate
        {
            set 
            { 
                __optdate = value; 
                __Changed["optdate"] = true;
            }
            get { return __optdate; }
        }
        public string _optuser
        {
            set 
            { 
                __optuser = value; 
                __Changed["optuser"] = true;
            }
            get { return __optuser; }
        }
        public int _shzt
        {
            set 
            { 
                __shzt = value; 
                __Changed["shzt"] = true;
            }
            get { return __shzt; }
        }
        public string _zlxm
        {
            set 
            { 
                __zlxm = value; 
                __Changed["zlxm"] = true;
            }
            get { return __zlxm; }
        }
        public string _zlxmtxt
        {
            set 
            { 
                __zlxmtxt = value; 
                __Changed["zlxmtxt"] = true;
            }
            get { return __zlxmtxt; }
        }
        public string _xkzzp
        {
            set 
            { 
                __xkzzp = value; 
                __Changed["xkzzp"] = true;
            }
            get { return __xkzzp; }
        }
        public int _px_ssdq
        {
            set 
            { 
                __px_ssdq = value; 
                __Changed["px_ssdq"] = true;
            }
            get { return __px_ssdq; }
        }
        public int _px_dwlb
        {
            set 
            { 
                __px_dwlb = value; 
                __Changed["px_dwlb"] = true;
            }
            get { return __px_dwlb; }
        }
        public int _px_dwjb
        {
            set 
            { 
                __px_dwjb = value; 
                __Changed["px_dwjb"] = true;
            }
            get { return __px_dwjb; }
        }
        public int _px_zlxm
        {
            set 
            { 
                __px_zlxm = value; 
                __Changed["px_zlxm"] = true;
            }
            get { return __px_zlxm; }
        }
        /// <summary>
        /// Last of the 21 tracked properties. A new property needs its field, its key in both the
        /// constructor and Reset, and a setter that flags that same key.
        /// </summary>
        public string _yjjgzp
        {
            set 
            { 
                __yjjgzp = value; 
                __Changed["yjjgzp"] = true;
            }
            get { return __yjjgzp; }
        }
    }
}
