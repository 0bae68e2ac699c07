/*
 * Holds one user record in six private fields and remembers, per field, whether it has been
 * assigned. Each property setter stores the value and sets the matching key of __Changed to true.
 * Reset restores the initial values and clears every flag. Changed reports a flag by the field
 * name without underscores, such as "userno".
 */
using System;
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
	[Serializable]
	public partial class userinfo
	{
        public userinfo()
        {
            // Changed reads through the dictionary indexer, so a name not seeded here, or one
            // differing in case, throws KeyNotFoundException.
            __Changed.Add("userno", false);  
            __Changed.Add("username", false);  
            __Changed.Add("usertype", false);  
            __Changed.Add("userpass", false);  
            __Changed.Add("ssdq", false);  //所属市地区
            __Changed.Add("ssjg", false);  //所属机构
        }

        public void Reset()
        {
            __userno = "";
            __username = "";
            __usertype = 0;
            __userpass = "";
            __ssdq = "";
            __ssjg = "";
            __Changed["userno"] = false;
            __Changed["username"] = false;
            __Changed["usertype"] = false;
            __Changed["userpass"] = false;
            __Changed["ssdq"] = false;
            __Changed["ssjg"] = false;
        }

        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }

        /// <summary>
        /// Initialized at declaration, which runs before the constructor body adds the keys.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();

        #region Model

				private string __userno="";
				private string __username="";
				private int __usertype=0;
				private string __userpass="";
				private string __ssdq="";
				private string __ssjg="";

		#endregion Model

		#region Attributes

		public string _userno
		{
			set
			{
				 // Assigning any value, even the current one, marks the field changed.
				 __userno= value;
				 __Changed["userno"] = true; 
			}
			get{return __userno;}
		}
		public string _username
		{
			set
			{
				 __username= value;
				 __Changed["username"] = true; 
			}
			get{return __username;}
		}
		public int _usertype
		{
			set
			{
				 __usertype= value;
				 __Changed["usertype"] = true; 
			}
			get{return __usertype;}
		}
		public string _userpass
		{
			set
			{
				 __userpass= value;
				 __Changed["userpass"] = true; 
			}
			get{return __userpass;}
		}
		public string _ssdq
		{
			set
			{
				 __ssdq= value;
				 __Changed["ssdq"] = true; 
			}
			get{return __ssdq;}
		}
		public string _ssjg
		{
			set
			{
				 __ssjg= value;
				 __Changed["ssjg"] = true; 
			}
			get{return __ssjg;}
		}
		#endregion Attributes
	}
}
