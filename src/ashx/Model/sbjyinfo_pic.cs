/*
 * Holds one sbjyinfo_pic record and tracks which of its fields have been assigned. Each property
 * setter stores its value and sets that field's flag in __Changed to true, even when the new value
 * equals the old one. Reset puts every field back to its default and clears all flags, and Changed
 * reports the flag for a single key.
 */
using System;
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
    /// <summary>
    /// 实体类sbjyinfo_pic 。
    /// 注：table:sbjyinfo_pic,view:sbjyinfo_pic
    /// </summary>

    public class sbjyinfo_pic
    {
        /// <summary>
        /// String fields start as empty strings rather than null, and zcbj starts at 0, both here
        /// and after Reset.
        /// </summary>
        private string __rid = "";
        private string __jyrid = "";
        private string __bglx = "";
        private string __pic = "";
        /// <summary>
        /// Defaults to the moment the object is built, and Reset stamps it again with the time of
        /// the reset, so two fresh objects rarely share this value.
        /// </summary>
        private DateTime __optdate = System.DateTime.Now;
        private int __zcbj = 0;
        private string __oldpic = "";

        /// <summary>
        /// Keys are the field names without their underscores, e.g. "jyrid"; the constructor seeds
        /// all seven with false.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();

        #region 构造函数
        public sbjyinfo_pic()
        {
            __Changed.Add("rid", false);
            __Changed.Add("jyrid", false);
            __Changed.Add("bglx", false);
            __Changed.Add("pic", false);
            __Changed.Add("optdate", false);
            __Changed.Add("zcbj", false);
            __Changed.Add("oldpic", false);
        }
        #endregion

        #region 加载器
        public void Reset()
        {
            __rid = "";
            __jyrid = "";
            __bglx = "";
            __pic = "";
            __optdate = System.DateTime.Now;
            __zcbj = 0;
            __oldpic = "";

            // 初始化
            __Changed["rid"] = false;
            __Changed["jyrid"] = false;
            __Changed["bglx"] = false;
            __Changed["pic"] = false;
            __Changed["optdate"] = false;
            __Changed["zcbj"] = false;
            __Changed["oldpic"] = false;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Only the seven seeded keys are valid; any other key, including one in a different letter
        /// case, makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }
        #endregion

        #region Public Property

        public string _rid
        {
            get { return this.__rid; }
            set { this.__rid = value; this.__Changed["rid"] = true; }
        }
        public string _jyrid
        {
            get { return this.__jyrid; }
            set { this.__jyrid = value; this.__Changed["jyrid"] = true; }
        }
        public string _bglx
        {
            get { return this.__bglx; }
            set { this.__bglx = value; this.__Changed["bglx"] = true; }
        }
        public string _pic
        {
            get { return this.__pic; }
            set { this.__pic = value; this.__Changed["pic"] = true; }
        }
        public DateTime _optdate
        {
            get { return this.__optdate; }
            set { this.__optdate = value; this.__Changed["optdate"] = true; }
        }
        public int _zcbj
        {
            get { return this.__zcbj; }
            set { this.__zcbj = value; this.__Changed["zcbj"] = true; }
        }
        public string _oldpic
        {
            get { return this.__oldpic; }
            set { this.__oldpic = value; this.__Changed["oldpic"] = true; }
        }
        #endregion

    }
}
