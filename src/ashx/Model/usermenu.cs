/*
 * Holds one usermenu row's four string fields and records, per field, whether it has been set
 * since construction or the last Reset. Each property setter raises its field's flag, and Reset
 * clears the values and flags together.
 */
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
	/// <summary>
	///Model:usermenu栏位和变量的对应类;
	/// </summary>
	public class usermenu
	{
		/// <summary>
		/// 初始化该Model, 使用前请务必先做Reset
		/// </summary>
		public usermenu()
		{
			// The __Changed field initializer runs before this body, so the dictionary already
			// exists here. Each key added must match the key its setter and Reset use.
			__Changed.Add("rid", false);
			__Changed.Add("userno", false);
			__Changed.Add("menuno", false);
			__Changed.Add("ruleno", false);
		}

		/// <summary>
		/// 初始化该Model之对应的变量
		/// </summary>
		public void Reset()
		{
			__rid = "";
			__userno = "";
			__menuno = "";
			__ruleno = "";
			__Changed["rid"] = false;
			__Changed["userno"] = false;
			__Changed["menuno"] = false;
			__Changed["ruleno"] = false;
		}

		/// <summary>
		/// Only the four keys added in the constructor are valid; any other key makes the
		/// dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public bool Changed(string strKey)
		{
			return __Changed[strKey];
		}

		private string __rid = "";
		public string _rid
		{
			// get返回栏位值;
			get { return __rid; }
			// set设定栏位值, Model层不对字段的内容进行检验;
			set { __rid = value; __Changed["rid"] = true; }
		}

		private string __userno = "";
		public string _userno
		{
			// get返回栏位值;
			get { return __userno; }
			// set设定栏位值, Model层不对字段的内容进行检验;
			set { __userno = value; __Changed["userno"] = true; }
		}

		private string __menuno = "";
		public string _menuno
		{
			// get返回栏位值;
			get { return __menuno; }
			// set设定栏位值, Model层不对字段的内容进行检验;
			set { __menuno = value; __Changed["menuno"] = true; }
		}

		private string __ruleno = "";
		public string _ruleno
		{
			// get返回栏位值;
			get { return __ruleno; }
			// set设定栏位值, Model层不对字段的内容进行检验;
			set { __ruleno = value; __Changed["ruleno"] = true; }
		}


		private Dictionary<string,bool> __Changed = new Dictionary<string,bool>();
	}
}
