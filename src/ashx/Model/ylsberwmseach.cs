/*
 * Holds one record's six values and tracks, per field, whether its property setter has been called
 * since construction or the last Reset. Every setter stores its value and raises that field's flag
 * in __Changed, while getters only read.
 */
using System;

namespace DRAVIDEX.ashx.Model
{
	/// <summary>
	/// ylsberwmseach 二维码Model
	/// </summary>
	public class ylsberwmseach
	{
        private string __rid = "";
        private DateTime __optdate = DateTime.Now;
        private string __sbrid = "";
        private string __bz = "";
        private string __ssdq = "";
        private string __jgdm = "";

        /// <summary>
        /// Keys are the property names without the leading underscore, and the setters and Changed
        /// look them up by these exact strings.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, bool> __Changed = new System.Collections.Generic.Dictionary<string, bool>();

		public ylsberwmseach()
		{
            __Changed.Add("rid", false);
            __Changed.Add("optdate", false);
            __Changed.Add("sbrid", false);
            __Changed.Add("bz", false);
            __Changed.Add("ssdq", false);
            __Changed.Add("jgdm", false);
        }

        /// <summary>
        /// Restores the constructor defaults, including a fresh DateTime.Now for optdate, and
        /// clears every flag.
        /// </summary>
        public void Reset()
        {
            __rid = "";
            __optdate = DateTime.Now;
            __sbrid = "";
            __bz = "";
            __ssdq = "";
            __jgdm = "";
            __Changed["rid"] = false;
            __Changed["optdate"] = false;
            __Changed["sbrid"] = false;
            __Changed["bz"] = false;
            __Changed["ssdq"] = false;
            __Changed["jgdm"] = false;
        }

        public bool Changed(string strKey)
        {
            // An unknown key throws KeyNotFoundException rather than returning false.
            return __Changed[strKey];
        }

		public string _rid
		{
			set
			{
                __rid = value;
	            __Changed["rid"] = true;
			}
			get
			{
				return __rid;
			}
		}

		public DateTime _optdate
		{
			set
			{
                __optdate = value;
	            __Changed["optdate"] = true;
			}
			get
			{
				return __optdate;
			}
		}

		public string _sbrid
		{
			set
			{
                __sbrid = value;
	            __Changed["sbrid"] = true;
			}
			get
			{
				return __sbrid;
			}
		}

		public string _bz
		{
			set
			{
                __bz = value;
	            __Changed["bz"] = true;
			}
			get
			{
				return __bz;
			}
		}

		public string _ssdq
		{
			set
			{
                __ssdq = value;
	            __Changed["ssdq"] = true;
			}
			get
			{
				return __ssdq;
			}
		}

		public string _jgdm
		{
			set
			{
                __jgdm = value;
	            __Changed["jgdm"] = true;
			}
			get
			{
				return __jgdm;
			}
		}
	}
}
