/*
 * Holds one zd_zlxmer row: six columns, including a bz text field, plus a map recording which
 * columns have been assigned. Setters write the backing field and mark their column as changed,
 * getters return the stored value, and Reset returns the object to its initial state. Code
 * building SQL can call Changed to select only the columns a caller has touched.
 */
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
	/// <summary>
    /// 传输对象类,字段对应表zd_zlxmer
    /// </summary>
	public class zd_zlxmer
    {
        #region Private Members
        private string __rid = "";

        private string __zdbh = "";

        private string __zdmc = "";

        private string __sjbh = "";

        private string __bz = "";

        private int __px = 0;

        /// <summary>
        /// Six keys, one per column, are registered in the constructor; bz is the one this class
        /// has that zd_sblber and zd_ssdq do not.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();
        #endregion

        #region Constructors
        /// <summary>
        /// 传输对象类初始化
        /// </summary>
        public zd_zlxmer()
        {
            // All six flags start false. Adding the same key twice would throw, so registration
            // happens only here.
            __Changed.Add("rid", false);
            __Changed.Add("zdbh", false);
            __Changed.Add("zdmc", false);
            __Changed.Add("sjbh", false);
            __Changed.Add("bz", false);
            __Changed.Add("px", false);
        }
		#endregion

        #region Public Members
        /// <summary>
        /// 重置初始值
        /// </summary>
        public void Reset()
        {
            __rid = "";
            __zdbh = "";
            __zdmc = "";
            __sjbh = "";
            __bz = "";
            __px = 0;

            // Clearing the flags here means that, after Reset, none of the six columns is reported
            // as changed.
            __Changed["rid"] = false;
            __Changed["zdbh"] = false;
            __Changed["zdmc"] = false;
            __Changed["sjbh"] = false;
            __Changed["bz"] = false;
            __Changed["px"] = false;

        }

        /// <summary>
        /// 字段值是否已经修改
        /// </summary>
        /// <param name="strKey">字段名</param>
        /// <returns>true:已修改，false:未修改</returns>
        public bool Changed(string strKey)
        {
            // Only the six registered names work; any other key throws KeyNotFoundException.
            return __Changed[strKey];
        }

        /// <summary>
        /// rid
        /// </summary>
		/// <returns>string</returns>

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

        /// <summary>
        /// 专业代码
        /// </summary>
		/// <returns>string</returns>

        public string _zdbh
        {
            set
            {
                __zdbh = value;
                __Changed["zdbh"] = true;
            }
            get
            {
                return __zdbh;
            }
        }

        /// <summary>
        /// 专业名称
        /// </summary>
		/// <returns>string</returns>

        public string _zdmc
        {
            set
            {
                __zdmc = value;
                __Changed["zdmc"] = true;
            }
            get
            {
                return __zdmc;
            }
        }

        /// <summary>
        /// 父专业代码
        /// </summary>
		/// <returns>string</returns>

        public string _sjbh
        {
            set
            {
                __sjbh = value;
                __Changed["sjbh"] = true;
            }
            get
            {
                return __sjbh;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
		/// <returns>string</returns>

        public string _bz
        {
            set
            {
                __bz = value;
                // Marks bz changed on any assignment, even of an empty string.
                __Changed["bz"] = true;
            }
            get
            {
                return __bz;
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
		/// <returns>int</returns>

        public int _px
        {
            set
            {
                __px = value;
                __Changed["px"] = true;
            }
            get
            {
                return __px;
            }
        }

        #endregion
    
    }
}
