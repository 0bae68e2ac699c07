/*
 * Holds one menu record as seven fields with empty or zero defaults, and tracks for each field
 * whether its setter has run since construction or the last Reset. Each property setter stores the
 * value and flips that field's flag in a shared dictionary. Changed reads a flag back, and Reset
 * restores values and flags together.
 */
using System.Collections.Generic;

namespace DRAVIDEX.ashx.Model
{
    public class sysmenu
    {

        private string __menuno = "";
        private string __menuname = "";
        private string __urlpath = "";
        private string __pmenono = "";
        private int __menuclass = 0;
        private string __menuico = "";
        private string __defuser = "";


        /// <summary>
        /// Keys are the field names without underscores, such as menuno; the constructor adds every
        /// key, so lookups by these seven names succeed.
        /// </summary>
        private Dictionary<string, bool> __Changed = new Dictionary<string, bool>();
        public sysmenu()
        {
            __Changed.Add("menuno",false);
            __Changed.Add("menuname",false);
            __Changed.Add("urlpath",false);
            __Changed.Add("pmenono",false);
            __Changed.Add("menuclass",false);
            __Changed.Add("menuico",false);
            __Changed.Add("defuser",false);
        }

        /// <summary>
        /// Clears values and flags in one step, so a reused instance reports no field as changed,
        /// just like a new one.
        /// </summary>
        public void Reset()
        {
            __menuno ="";
            __menuname ="";
            __urlpath ="";
            __pmenono ="";
            __menuclass = 0;
            __menuico ="";
            __defuser ="";
            __Changed["menuno"] = false;
            __Changed["menuname"] = false;
            __Changed["urlpath"] = false;
            __Changed["pmenono"] = false;
            __Changed["menuclass"] = false;
            __Changed["menuico"] = false;
            __Changed["defuser"] = false;

        }

        /// <summary>
        /// Looks up by the bare name, e.g. Changed("menuclass"); any other key, including the
        /// property name _menuclass, throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public bool Changed(string strKey)
        {
            return __Changed[strKey];
        }
        public string _menuno
        {
            // Assigning the same value again still marks the field as changed: the flag records
            // that the setter ran, not that the value differs.
            set
            {
                __menuno = value;
                __Changed["menuno"]=true;
            }
            get
            {
                return __menuno;
            }
        }
        public string _menuname
        {
            set
            {
                __menuname = value;
                __Changed["menuname"]=true;
            }
            get
            {
                return __menuname;
            }
        }
        public string _urlpath
        {
            set
            {
                __urlpath = value;
                __Changed["urlpath"]=true;
            }
            get
            {
                return __urlpath;
            }
        }
        public string _pmenono
        {
            set
            {
                __pmenono = value;
                __Changed["pmenono"]=true;
            }
            get
            {
                return __pmenono;
            }
        }
        public int _menuclass
        {
            set
            {
                __menuclass = value;
                __Changed["menuclass"]=true;
            }
            get
            {
                return __menuclass;
            }
        }
        public string _menuico
        {
            set
            {
                __menuico = value;
                __Changed["menuico"]=true;
            }
            get
            {
                return __menuico;
            }
        }
        public string _defuser
        {
            set
            {
                __defuser = value;
                __Changed["defuser"]=true;
            }
            get
            {
                return __defuser;
            }
        }
    }
}
