/*
 * Holds one record of text, date and integer values and tracks which of them have been assigned.
 * Each property setter stores the value and marks its name in __Changed. Changed reports one flag,
 * and Reset returns every field to its default and clears every flag. Code that builds SQL from
 * such a model can therefore include only the columns a caller actually set. Strings start empty,
 * integers start at zero, and dates start at the moment the object is created.
 */
using System;

namespace DRAVIDEX.ashx.Model
{
	/// <summary>
	/// ylsbinfo ―Model
	/// </summary>
	public class ylsbinfo
	{
        /// <summary>
        /// Text fields default to an empty string rather than null, so reading an unset field
        /// returns "".
        /// </summary>
        private string __rid = "";
        private string __sbbh = "";
        private string __ssdq = "";
        private string __yljg = "";
        private string __sccj = "";
        private string __sbxh = "";
        private string __zycs = "";
        private string __szcs = "";
        private string __sblb1 = "";
        private string __sblb2 = "";
        private string __sbtp = "";
        private string __fhjcjg = "";
        private string __kzjcjg = "";
        /// <summary>
        /// Each DateTime initializer calls DateTime.Now separately, so the default dates of one
        /// object can differ by a few ticks. An unset date therefore holds the creation time, not
        /// DateTime.MinValue.
        /// </summary>
        private DateTime __optdate = DateTime.Now;
        private string __optuser = "";
        /// <summary>
        /// Integer fields start at 0, which can only be told apart from an assigned 0 through
        /// Changed.
        /// </summary>
        private int __shzt = 0;
        private DateTime __xcfhsyrq = DateTime.Now;
        private DateTime __xcztsyrq = DateTime.Now;
        private string __syjl = "";
        private DateTime __sbjcrq = DateTime.Now;
        private string __sbpjjg = "";
        private string __sbpjjgtxt = "";
        private string __sbjcbg = "";
        private string __sbjc = "";
        private DateTime __fhjcrq = DateTime.Now;
        private string __fhpjjg = "";
        private string __fhpjjgtxt = "";
        private string __fhjcbg = "";
        private string __fhjc = "";
        private string __sblbbz = "";
        private DateTime __sbjcyxrq = DateTime.Now;
        private DateTime __fhjcyxrq = DateTime.Now;
        private int __ztsyhlqx = 0;
        private int __fhsyhlqx = 0;
        private int __px_ssdq = 0;
        private int __px_sblb1 = 0;
        private int __px_sblb2 = 0;
        private int __px_fhpjjg = 0;
        private int __px_sbpjjg = 0;

        /// <summary>
        /// Maps each property name, without its leading underscore, to whether its setter has run.
        /// The constructor adds every key, and the setters and Reset only overwrite keys that
        /// already exist.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, bool> __Changed = new System.Collections.Generic.Dictionary<string, bool>();

		/// <summary>
		/// Registers a false flag for every field so that Changed can be asked about any of them
		/// right after construction.
		/// </summary>
		public ylsbinfo()
		{
            // Add throws ArgumentException on a duplicate key, so each name may appear only once
            // here. These strings must match the ones used in the setters and by callers of
            // Changed.
            __Changed.Add("rid", false);
            __Changed.Add("sbbh", false);
            __Changed.Add("ssdq", false);
            __Changed.Add("yljg", false);
            __Changed.Add("sccj", false);
            __Changed.Add("sbxh", false);
            __Changed.Add("zycs", false);
            __Changed.Add("szcs", false);
            __Changed.Add("sblb1", false);
            __Changed.Add("sblb2", false);
            __Changed.Add("sbtp", false);
            __Changed.Add("fhjcjg", false);
            __Changed.Add("kzjcjg", false);
            __Changed.Add("optdate", false);
            __Changed.Add("optuser", false);
            __Changed.Add("shzt", false);
            __Changed.Add("xcfhsyrq", false);
            __Changed.Add("xcztsyrq", false);
            __Changed.Add("syjl", false);
            __Changed.Add("sbjcrq", false);
            __Changed.Add("sbpjjg", false);
            __Changed.Add("sbpjjgtxt", false);
            __Changed.Add("sbjcbg", false);
            __Changed.Add("sbjc", false);
            __Changed.Add("fhjcrq", false);
            __Changed.Add("fhpjjg", false);
            __Changed.Add("fhpjjgtxt", false);
            __Changed.Add("fhjcbg", false);
            __Changed.Add("fhjc", false);
            __Changed.Add("sblbbz", false);
            __Changed.Add("sbjcyxrq", false);
            __Changed.Add("fhjcyxrq", false);
            __Changed.Add("ztsyhlqx", false);
            __Changed.Add("fhsyhlqx", false);
            __Changed.Add("px_ssdq", false);
            __Changed.Add("px_sblb1", false);
            __Changed.Add("px_sblb2", false);
            __Changed.Add("px_fhpjjg", false);
            __Changed.Add("px_sbpjjg", false);
        }

        /// <summary>
        /// Reassigns every field to the same defaults as the initializers, with dates taking the
        /// current time at the moment of the Reset call.
        /// </summary>
        public void Reset()
        {
            __rid = "";
            __sbbh = "";
            __ssdq = "";
            __yljg = "";
            __sccj = "";
            __sbxh = "";
            __zycs = "";
            __szcs = "";
            __sblb1 = "";
            __sblb2 = "";
            __sbtp = "";
            __fhjcjg = "";
            __kzjcjg = "";
            __optdate = DateTime.Now;
            __optuser = "";
            __shzt = 0;
            __xcfhsyrq = DateTime.Now;
            __xcztsyrq = DateTime.Now;
            __syjl = "";
            __sbjcrq = DateTime.Now;
            __sbpjjg = "";
            __sbpjjgtxt = "";
            __sbjcbg = "";
            __sbjc = "";
            __fhjcrq = DateTime.Now;
            __fhpjjg = "";
            __fhpjjgtxt = "";
            __fhjcbg = "";
            __fhjc = "";
            __sblbbz = "";
            __sbjcyxrq = DateTime.Now;
            __fhjcyxrq = DateTime.Now;
            __ztsyhlqx = 0;
            __fhsyhlqx = 0;
            __px_ssdq = 0;
            __px_sblb1 = 0;
            __px_sblb2 = 0;
            __px_fhpjjg = 0;
            __px_sbpjjg = 0;
            // Flags are cleared after the values are reset. Because the values are written to the
            // backing fields directly rather than through the setters, Reset itself marks nothing
            // as changed.
            __Changed["rid"] = false;
            __Changed["sbbh"] = false;
            __Changed["ssdq"] = false;
            __Changed["yljg"] = false;
            __Changed["sccj"] = false;
            __Changed["sbxh"] = false;
            __Changed["zycs"] = false;
            __Changed["szcs"] = false;
            __Changed["sblb1"] = false;
            __Changed["sblb2"] = false;
            __Changed["sbtp"] = false;
            __Changed["fhjcjg"] = false;
            __Changed["kzjcjg"] = false;
            __Changed["optdate"] = false;
            __Changed["optuser"] = false;
            __Changed["shzt"] = false;
            __Changed["xcfhsyrq"] = false;
            __Changed["xcztsyrq"] = false;
            __Changed["syjl"] = false;
            __Changed["sbjcrq"] = false;
            __Changed["sbpjjg"] = false;
            __Changed["sbpjjgtxt"] = false;
            __Changed["sbjcbg"] = false;
            __Changed["sbjc"] = false;
            __Changed["fhjcrq"] = false;
            __Changed["fhpjjg"] = false;
            __Changed["fhpjjgtxt"] = false;
            __Changed["fhjcbg"] = false;
            __Changed["fhjc"] = false;
            __Changed["sblbbz"] = false;
            __Changed["sbjcyxrq"] = false;
            __Changed["fhjcyxrq"] = false;
            __Changed["ztsyhlqx"] = false;
            __Changed["fhsyhlqx"] = false;
            __Changed["px_ssdq"] = false;
            __Changed["px_sblb1"] = false;
            __Changed["px_sblb2"] = false;
            __Changed["px_fhpjjg"] = false;
            __Changed["px_sbpjjg"] = false;
        }

        public bool Changed(string strKey)
        {
            // Looks the key up directly, so a name not added in the constructor throws
            // KeyNotFoundException.
            return __Changed[strKey];
        }

		/// <summary>
		/// The flag raised by this setter is what lets data-access code include rid in an insert or
		/// update.
		/// </summary>
		public string _rid
		{
			set
			{
                // Setters never compare against the old value, so assigning the same value, or
                // null, still marks the field as changed.
                __rid = value;
	            __Changed["rid"] = true;
			}
			get
			{
				return __rid;
			}
		}

		public string _sbbh
		{
			set
			{
                __sbbh = value;
	            __Changed["sbbh"] = true;
			}
			get
			{
				return __sbbh;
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

		public string _yljg
		{
			set
			{
                __yljg = value;
	            __Changed["yljg"] = true;
			}
			get
			{
				return __yljg;
			}
		}

		public string _sccj
		{
			set
			{
                __sccj = value;
	            __Changed["sccj"] = true;
			}
			get
			{
				return __sccj;
			}
		}

		public string _sbxh
		{
			set
			{
                __sbxh = value;
	            __Changed["sbxh"] = true;
			}
			get
			{
				return __sbxh;
			}
		}

		public string _zycs
		{
			set
			{
                __zycs = value;
	            __Changed["zycs"] = true;
			}
			get
			{
				return __zycs;
			}
		}

		public string _szcs
		{
			set
			{
                __szcs = value;
	            __Changed["szcs"] = true;
			}
			get
			{
				return __szcs;
			}
		}

		public string _sblb1
		{
			set
			{
                __sblb1 = value;
	            __Changed["sblb1"] = true;
			}
			get
			{
				return __sblb1;
			}
		}

		public string _sblb2
		{
			set
			{
                __sblb2 = value;
	            __Changed["sblb2"] = true;
			}
			get
			{
				return __sblb2;
			}
		}

		public string _sbtp
		{
			set
			{
                __sbtp = value;
	            __Changed["sbtp"] = true;
			}
			get
			{
				return __sbtp;
			}
		}

		public string _fhjcjg
		{
			set
			{
                __fhjcjg = value;
	            __Changed["fhjcjg"] = true;
			}
			get
			{
				return __fhjcjg;
			}
		}

		public string _kzjcjg
		{
			set
			{
                __kzjcjg = value;
	            __Changed["kzjcjg"] = true;
			}
			get
			{
				return __kzjcjg;
			}
		}

		/// <summary>
		/// Assigning optdate marks it as changed even though the default already holds a timestamp.
		/// Only an explicit set makes it count as changed.
		/// </summary>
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

		public string _optuser
		{
			set
			{
                __optuser = value;
	            __Changed["optuser"] = true;
			}
			get
			{
				return __optuser;
			}
		}

		/// <summary>
		/// Any int is accepted and stored as given, including negatives, and no range is checked
		/// here.
		/// </summary>
		public int _shzt
		{
			set
			{
                __shzt = value;
	            __Changed["shzt"] = true;
			}
			get
			{
				return __shzt;
			}
		}

		public DateTime _xcfhsyrq
		{
			set
			{
                __xcfhsyrq = value;
	            __Changed["xcfhsyrq"] = true;
			}
			get
			{
				return __xcfhsyrq;
			}
		}

		public DateTime _xcztsyrq
		{
			set
			{
                __xcztsyrq = value;
	            __Changed["xcztsyrq"] = true;
			}
			get
			{
				return __xcztsyrq;
			}
		}

		public string _syjl
		{
			set
			{
                __syjl = value;
	            __Changed["syjl"] = true;
			}
			get
			{
				return __syjl;
			}
		}

		public DateTime _sbjcrq
		{
			set
			{
                __sbjcrq = value;
	            __Changed["sbjcrq"] = true;
			}
			get
			{
				return __sbjcrq;
			}
		}

		/// <summary>
		/// Text setters accept any string, including null, and the getter then returns that null
		/// unchanged.
		/// </summary>
		public string _sbpjjg
		{
			set
			{
                __sbpjjg = value;
	            __Changed["sbpjjg"] = true;
			}
			get
			{
				return __sbpjjg;
			}
		}

		public string _sbpjjgtxt
		{
			set
			{
                __sbpjjgtxt = value;
	            __Changed["sbpjjgtxt"] = true;
			}
			get
			{
				return __sbpjjgtxt;
			}
		}

		public string _sbjcbg
		{
			set
			{
                __sbjcbg = value;
	            __Changed["sbjcbg"] = true;
			}
			get
			{
				return __sbjcbg;
			}
		}

		public string _sbjc
		{
			set
			{
                __sbjc = value;
	            __Changed["sbjc"] = true;
			}
			get
			{
				return __sbjc;
			}
		}

		public DateTime _fhjcrq
		{
			set
			{
                __fhjcrq = value;
	            __Changed["fhjcrq"] = true;
			}
			get
			{
				return __fhjcrq;
			}
		}

		public string _fhpjjg
		{
			set
			{
                __fhpjjg = value;
	            __Changed["fhpjjg"] = true;
			}
			get
			{
				return __fhpjjg;
			}
		}

		public string _fhpjjgtxt
		{
			set
			{
                __fhpjjgtxt = value;
	            __Changed["fhpjjgtxt"] = true;
			}
			get
			{
				return __fhpjjgtxt;
			}
		}

		public string _fhjcbg
		{
			set
			{
                __fhjcbg = value;
	            __Changed["fhjcbg"] = true;
			}
			get
			{
				return __fhjcbg;
			}
		}

		public string _fhjc
		{
			set
			{
                __fhjc = value;
	            __Changed["fhjc"] = true;
			}
			get
			{
				return __fhjc;
			}
		}

		public string _sblbbz
		{
			set
			{
                __sblbbz = value;
	            __Changed["sblbbz"] = true;
			}
			get
			{
				return __sblbbz;
			}
		}

		/// <summary>
		/// Date setters accept any DateTime, including DateTime.MinValue, and nothing is clamped or
		/// converted.
		/// </summary>
		public DateTime _sbjcyxrq
		{
			set
			{
                __sbjcyxrq = value;
	            __Changed["sbjcyxrq"] = true;
			}
			get
			{
				return __sbjcyxrq;
			}
		}

		public DateTime _fhjcyxrq
		{
			set
			{
                __fhjcyxrq = value;
	            __Changed["fhjcyxrq"] = true;
			}
			get
			{
				return __fhjcyxrq;
			}
		}

		public int _ztsyhlqx
		{
			set
			{
                __ztsyhlqx = value;
	            __Changed["ztsyhlqx"] = true;
			}
			get
			{
				return __ztsyhlqx;
			}
		}

		public int _fhsyhlqx
		{
			set
			{
                __fhsyhlqx = value;
	            __Changed["fhsyhlqx"] = true;
			}
			get
			{
				return __fhsyhlqx;
			}
		}

		/// <summary>
		/// The px_ integers follow the same pattern. Assigning 0 still raises the flag, which is
		/// how an explicit zero differs from the default.
		/// </summary>
		public int _px_ssdq
		{
			set
			{
                __px_ssdq = value;
	            __Changed["px_ssdq"] = true;
			}
			get
			{
				return __px_ssdq;
			}
		}

		public int _px_sblb1
		{
			set
			{
                __px_sblb1 = value;
	            __Changed["px_sblb1"] = true;
			}
			get
			{
				return __px_sblb1;
			}
		}

		public int _px_sblb2
		{
			set
			{
                __px_sblb2 = value;
	            __Changed["px_sblb2"] = true;
			}
			get
			{
				return __px_sblb2;
			}
		}

		public int _px_fhpjjg
		{
			set
			{
                __px_fhpjjg = value;
	            __Changed["px_fhpjjg"] = true;
			}
			get
			{
				return __px_fhpjjg;
			}
		}

		/// <summary>
		/// As with every property here, the getter returns the stored value whether or not the flag
		/// is set.
		/// </summary>
		public int _px_sbpjjg
		{
			set
			{
                __px_sbpjjg = value;
	            __Changed["px_sbpjjg"] = true;
			}
			get
			{
				return __px_sbpjjg;
			}
		}
	}
}
