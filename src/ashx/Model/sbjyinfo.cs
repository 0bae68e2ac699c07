/*
 * Holds one sbjyinfo row as 18 fields and tracks which of them have been assigned since
 * construction or the last Reset. Each public property setter stores the value in its private
 * backing field and sets that field's entry in the __Changed dictionary to true; Changed reads the
 * entry back by column name without the leading underscore. The constructor registers every key as
 * false, and Reset restores defaults by writing the backing fields directly, then clears every
 * flag, so after either call Changed reports false for every field.
 */
using System;
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
    /// <summary>
    /// YLSBXJ公司sbjyinfo表实体类
    /// </summary>
    public class sbjyinfo
    {
        /// <summary>
        /// Every key that Changed may be asked for must be added here; Dictionary.Add throws
        /// ArgumentException if a key is added twice. __Changed already exists at this point
        /// because field initializers run before the constructor body.
        /// </summary>
        public sbjyinfo()
        {
            //初始化字段更新标记
            __Changed.Add("rid", false);

            __Changed.Add("sbrid", false);

            __Changed.Add("ssdq", false);

            __Changed.Add("yljg", false);

            __Changed.Add("sbbh", false);

            __Changed.Add("sblb1", false);

            __Changed.Add("sblb2", false);

            __Changed.Add("fhpjjg", false);

            __Changed.Add("kzpjjg", false);

            __Changed.Add("fhjcrq", false);

            __Changed.Add("fhjcjg", false);

            __Changed.Add("sbjcrq", false);

            __Changed.Add("sbjcjg", false);

            __Changed.Add("jcnf", false);

            __Changed.Add("fhjcbg", false);

            __Changed.Add("kzjcbg", false);

            __Changed.Add("optdate", false);

            __Changed.Add("optuser", false);

        }

        /// <summary>
        /// 重置该表数据(所有字段恢复初始状态)
        /// </summary>
        public void Reset()
        {
            //字段初始化赋值

            this.__rid = "";

            this.__sbrid = "";

            this.__ssdq = "";

            this.__yljg = "";

            this.__sbbh = "";

            this.__sblb1 = "";

            this.__sblb2 = "";

            this.__fhpjjg = "";

            this.__kzpjjg = "";

            // Date fields reset to the current clock time rather than a fixed value, so two Reset
            // calls leave different dates.
            this.__fhjcrq = System.DateTime.Now;

            this.__fhjcjg = "";

            this.__sbjcrq = System.DateTime.Now;

            this.__sbjcjg = "";

            this.__jcnf = 0;

            this.__fhjcbg = "";

            this.__kzjcbg = "";

            this.__optdate = System.DateTime.Now;

            this.__optuser = "";


            // The assignments above went to backing fields, not properties, so they raised no
            // flags; these lines clear any flags set before Reset was called.
            __Changed["rid"] = false;
            __Changed["sbrid"] = false;
            __Changed["ssdq"] = false;
            __Changed["yljg"] = false;
            __Changed["sbbh"] = false;
            __Changed["sblb1"] = false;
            __Changed["sblb2"] = false;
            __Changed["fhpjjg"] = false;
            __Changed["kzpjjg"] = false;
            __Changed["fhjcrq"] = false;
            __Changed["fhjcjg"] = false;
            __Changed["sbjcrq"] = false;
            __Changed["sbjcjg"] = false;
            __Changed["jcnf"] = false;
            __Changed["fhjcbg"] = false;
            __Changed["kzjcbg"] = false;
            __Changed["optdate"] = false;
            __Changed["optuser"] = false;
        }

        /// <summary>
        /// 查询该表字段是否已经发生更新(请省略字符串中的字段前缀符号'_',只保留字段标识字符串)
        /// </summary>
        public bool Changed(string strKey)
        {
            // The Dictionary indexer throws KeyNotFoundException for a key not registered in the
            // constructor, such as one still carrying the underscore: Changed("_rid") throws,
            // Changed("rid") does not.
            return __Changed[strKey];
        }

        #region 数据实体

        /// <summary>
        /// 记录编号
        /// </summary>
        public string _rid
        {
            get
            {
                return this.__rid;
            }
            set
            {
                this.__rid = value;
                // The flag is raised on every assignment, even when the new value equals the old
                // one, and only Reset lowers it again.
                __Changed["rid"] = true;
            }
        }
        /// <summary>
        /// 设备rid
        /// </summary>
        public string _sbrid
        {
            get
            {
                return this.__sbrid;
            }
            set
            {
                this.__sbrid = value;
                __Changed["sbrid"] = true;
            }
        }
        /// <summary>
        /// 省市地区
        /// </summary>
        public string _ssdq
        {
            get
            {
                return this.__ssdq;
            }
            set
            {
                this.__ssdq = value;
                __Changed["ssdq"] = true;
            }
        }
        /// <summary>
        /// 院立机构
        /// </summary>
        public string _yljg
        {
            get
            {
                return this.__yljg;
            }
            set
            {
                this.__yljg = value;
                __Changed["yljg"] = true;
            }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string _sbbh
        {
            get
            {
                return this.__sbbh;
            }
            set
            {
                this.__sbbh = value;
                __Changed["sbbh"] = true;
            }
        }
        /// <summary>
        /// 设备类别1
        /// </summary>
        public string _sblb1
        {
            get
            {
                return this.__sblb1;
            }
            set
            {
                this.__sblb1 = value;
                __Changed["sblb1"] = true;
            }
        }
        /// <summary>
        /// 设备类别（模糊）
        /// </summary>
        public string _sblb2
        {
            get
            {
                return this.__sblb2;
            }
            set
            {
                this.__sblb2 = value;
                __Changed["sblb2"] = true;
            }
        }
        /// <summary>
        /// 放化评价结果
        /// </summary>
        public string _fhpjjg
        {
            get
            {
                return this.__fhpjjg;
            }
            set
            {
                this.__fhpjjg = value;
                __Changed["fhpjjg"] = true;
            }
        }
        /// <summary>
        /// 控制评价结果
        /// </summary>
        public string _kzpjjg
        {
            get
            {
                return this.__kzpjjg;
            }
            set
            {
                this.__kzpjjg = value;
                __Changed["kzpjjg"] = true;
            }
        }
        /// <summary>
        /// 放化检查日期
        /// </summary>
        public DateTime _fhjcrq
        {
            get
            {
                return this.__fhjcrq;
            }
            set
            {
                this.__fhjcrq = value;
                // Date properties follow the same pattern; assigning one marks its column changed
                // regardless of the value.
                __Changed["fhjcrq"] = true;
            }
        }
        /// <summary>
        /// 放化检查结果
        /// </summary>
        public string _fhjcjg
        {
            get
            {
                return this.__fhjcjg;
            }
            set
            {
                this.__fhjcjg = value;
                __Changed["fhjcjg"] = true;
            }
        }
        /// <summary>
        /// 设备检查日期
        /// </summary>
        public DateTime _sbjcrq
        {
            get
            {
                return this.__sbjcrq;
            }
            set
            {
                this.__sbjcrq = value;
                __Changed["sbjcrq"] = true;
            }
        }
        /// <summary>
        /// 设备检查结果
        /// </summary>
        public string _sbjcjg
        {
            get
            {
                return this.__sbjcjg;
            }
            set
            {
                this.__sbjcjg = value;
                __Changed["sbjcjg"] = true;
            }
        }
        /// <summary>
        /// 检查年份
        /// </summary>
        public int _jcnf
        {
            get
            {
                return this.__jcnf;
            }
            set
            {
                this.__jcnf = value;
                // jcnf is an int, so its default is 0 rather than an empty string, but assigning
                // it marks it changed like any other field.
                __Changed["jcnf"] = true;
            }
        }
        /// <summary>
        /// 放化检查备注
        /// </summary>
        public string _fhjcbg
        {
            get
            {
                return this.__fhjcbg;
            }
            set
            {
                this.__fhjcbg = value;
                __Changed["fhjcbg"] = true;
            }
        }
        /// <summary>
        /// 控制检查备注
        /// </summary>
        public string _kzjcbg
        {
            get
            {
                return this.__kzjcbg;
            }
            set
            {
                this.__kzjcbg = value;
                __Changed["kzjcbg"] = true;
            }
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime _optdate
        {
            get
            {
                return this.__optdate;
            }
            set
            {
                this.__optdate = value;
                __Changed["optdate"] = true;
            }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string _optuser
        {
            get
            {
                return this.__optuser;
            }
            set
            {
                this.__optuser = value;
                __Changed["optuser"] = true;
            }
        }

        /// <summary>
        /// String fields start as empty strings rather than null, matching what Reset assigns.
        /// </summary>
        private string __rid = "";

        private string __sbrid = "";

        private string __ssdq = "";

        private string __yljg = "";

        private string __sbbh = "";

        private string __sblb1 = "";

        private string __sblb2 = "";

        private string __fhpjjg = "";

        private string __kzpjjg = "";

        /// <summary>
        /// Initialised from DateTime.Now when the object is created, so a new instance carries its
        /// creation time here until the property is set.
        /// </summary>
        private DateTime __fhjcrq = System.DateTime.Now;

        private string __fhjcjg = "";

        private DateTime __sbjcrq = System.DateTime.Now;

        private string __sbjcjg = "";

        private int __jcnf = 0;

        private string __fhjcbg = "";

        private string __kzjcbg = "";

        private DateTime __optdate = System.DateTime.Now;

        private string __optuser = "";

        /// <summary>
        /// One dictionary per instance, written by every setter and by Reset and read by Changed.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();

        #endregion
    }
}
