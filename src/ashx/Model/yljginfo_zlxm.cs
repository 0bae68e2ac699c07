/*
 * Holds one organisation-to-category pairing: four string fields that each start empty, plus one
 * flag per field that its property setter turns true. Reset clears the values and the flags
 * together, so callers can tell assigned fields from defaults.
 */
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
	/// <summary>
	/// yljginfo_zlxm
	/// 功能：数据类型
	/// </summary>
	public class yljginfo_zlxm
	{

		private string __rid="";
		private string __jgdm="";
		private string __yjlb="";
		private string __ejlb="";
		private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();

		public yljginfo_zlxm()
		{
			__Changed.Add("rid", false);
			__Changed.Add("jgdm", false);
			__Changed.Add("yjlb", false);
			__Changed.Add("ejlb", false);
		}

		public void Reset()
		{
			__rid="";
			__jgdm="";
			__yjlb="";
			__ejlb="";
			__Changed["rid"] = false;
			__Changed["jgdm"] = false;
			__Changed["yjlb"] = false;
			__Changed["ejlb"] = false;
		}

		/// <summary>
		/// Keys are rid, jgdm, yjlb and ejlb; any other key throws KeyNotFoundException.
		/// </summary>
		public bool Changed(string strKey)
		{
			return __Changed[strKey];
		}

		public string _rid
		{
			get { return __rid; }
			set { __rid = value; __Changed["rid"] = true;}
		}
		public string _jgdm
		{
			get { return __jgdm; }
			set { __jgdm = value; __Changed["jgdm"] = true;}
		}
		public string _yjlb
		{
			get { return __yjlb; }
			set { __yjlb = value; __Changed["yjlb"] = true;}
		}
		public string _ejlb
		{
			get { return __ejlb; }
			set { __ejlb = value; __Changed["ejlb"] = true;}
		}
	}
}
