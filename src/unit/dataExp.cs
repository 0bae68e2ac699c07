/*
 * Builds export-ready DataTables of institutions, devices and inspection records from filters held
 * in the session. Each public method reads a WHERE string from Session[session_name], and two of
 * them also read an ORDER string from Session[session_name + "_sort"]. It loads the raw rows
 * through a BLL GetModelList overload that fills a DataTable, then copies each row into a new
 * table whose columns carry Chinese display headers. Code columns become names by querying
 * dictionary BLLs one code at a time, with each code passed through SqlValue before it goes into
 * the filter. Stored relative file paths become absolute by replacing "../" with the picurl app
 * setting.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using DRAVIDEX.ashx.DAL;
using DRAVIDEX.ashx.BLL;

namespace DRAVIDEX.unit
{
    /// <summary>
    /// 数据表处理类
    /// </summary>
    public class dataExp
    {
        /// <summary>
        /// 获取图片根目录
        /// </summary>
        /// <returns></returns>
        private static string Get_picurl()
        {
            // Returns null when the picurl key is absent from appSettings; every caller splices
            // this prefix into file paths.
            return ConfigurationManager.AppSettings["picurl"];
        }
        /// <summary>
        /// 转义拼入SQL条件的值中的单引号
        /// </summary>
        /// <param name="value">字段值</param>
        /// <returns>转义后的字符串</returns>
        private static string SqlValue(object value)
        {
            // A null value becomes an empty string and each single quote is doubled, so a'b
            // becomes a''b inside a quoted SQL literal. DBNull.Value is not null, and its ToString
            // also gives an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 将医疗机构数据转换为Table
        /// </summary>
        /// <param name="session_name">session名</param>
        /// <returns>table</returns>
        public static DataTable getTable_jg(string session_name)
        {
            // Raw rows are loaded into dt, and tb is the output table with display headers; its
            // three int columns hold device counts for each institution.
            yljginfo_BLL Bll_item = new yljginfo_BLL();
            DataTable dt = new DataTable();
            DataTable tb = new DataTable();
            tb.Columns.Add("机构名称", typeof(string));
            tb.Columns.Add("法定代表人", typeof(string));
            tb.Columns.Add("所属区", typeof(string));
            tb.Columns.Add("详细地址", typeof(string));
            tb.Columns.Add("单位级别", typeof(string));
            tb.Columns.Add("单位类别", typeof(string));
            tb.Columns.Add("放射诊疗项目", typeof(string));
            tb.Columns.Add("专管员", typeof(string));
            tb.Columns.Add("工作电话", typeof(string));
            tb.Columns.Add("手机", typeof(string));
            tb.Columns.Add("放射诊疗许可证", typeof(string));
            tb.Columns.Add("放射诊疗设备数", typeof(int));
            tb.Columns.Add("防护检测合格数", typeof(int));
            tb.Columns.Add("状态检测合格数", typeof(int));
            // Both session keys must hold a value, because ToString is called on them directly;
            // the where and sort strings go to the BLL unchanged.
            string where=HttpContext.Current.Session[session_name].ToString();
            string sort = HttpContext.Current.Session[session_name + "_sort"].ToString();
            string picurl = Get_picurl();
            Bll_item.GetModelList(ref dt, where, sort);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["机构名称"] = dt.Rows[i]["jgmc"];
                dr["法定代表人"] = dt.Rows[i]["frdb"];
                dr["详细地址"] = dt.Rows[i]["xxdz"];
                dr["专管员"] = dt.Rows[i]["zgry"];
                dr["工作电话"] = dt.Rows[i]["telno"];
                dr["手机"] = dt.Rows[i]["phoneno"];
                dr["放射诊疗项目"] = dt.Rows[i]["zlxmtxt"];
                // Every "../" in the stored license path is replaced by the picurl prefix, so with
                // picurl "P/" the path "../a/b.jpg" becomes "P/a/b.jpg".
                dr["放射诊疗许可证"] = dt.Rows[i]["xkzzp"].ToString().Replace("../",picurl);
                //查询地区对应的翻译
                if (dt.Rows[i]["ssdq"].ToString() != "")
                {
                    zd_ssdq_BLL ssdq_item = new zd_ssdq_BLL();
                    // An empty code leaves the cell null. A non-empty code is looked up by zdbh
                    // and the first match's _zdmc is used, so the dictionary must contain that
                    // code.
                    dr["所属区"] = ssdq_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["ssdq"]) + "'")[0]._zdmc.ToString();
                }
                //查询单位级别翻译
                if (dt.Rows[i]["dwjb"].ToString() != "")
                {
                    zd_dwjb_BLL dwjb_item = new zd_dwjb_BLL();
                    dr["单位级别"] = dwjb_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["dwjb"]) + "'")[0]._zdmc.ToString();
                }
                //查询单位类别翻译
                if (dt.Rows[i]["dwlb"].ToString() != "")
                {
                    zd_dwlb_BLL dwlb_item = new zd_dwlb_BLL();
                    dr["单位类别"] =dwlb_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["dwlb"]) + "'")[0]._zdmc.ToString();
                }
                //查询下属设备数目
                ylsbinfo_BLL ylsb_item = new ylsbinfo_BLL();
                int year = DateTime.Now.Year;
                int month = DateTime.Now.Month;
                int day = DateTime.Now.Day;
                // Counts all devices whose yljg equals this institution's jgdm.
                dr["放射诊疗设备数"] = ylsb_item.GetRecordCount("yljg = '" + SqlValue(dt.Rows[i]["jgdm"])+"'");
                // The cutoff is built from today's year, month and day with no zero padding, so
                // month 3 and day 7 end in -3-7; devices whose fhjcyxrq is on or after that value
                // are counted.
                dr["防护检测合格数"] = ylsb_item.GetRecordCount("yljg = '" + SqlValue(dt.Rows[i]["jgdm"]) + "' and fhjcyxrq >= ' " + year.ToString() + '-' + month.ToString() + '-' + day.ToString()+"'");
               // Uses the same cutoff as the protection count, applied to sbjcyxrq.
               dr["状态检测合格数"] = ylsb_item.GetRecordCount("yljg = '" + SqlValue(dt.Rows[i]["jgdm"]) + "' and sbjcyxrq >= ' " + year.ToString() + '-' + month.ToString() + '-' + day.ToString() + "'");
              
               tb.Rows.Add(dr);
            }
            return tb;
        }

        /// <summary>
        /// 将设备数据转换为Table
        /// </summary>
        /// <param name="session_name">session名</param>
        /// <returns>table</returns>
        public static DataTable getTable_sb(string session_name)
        {
            // Follows the same session-filter pattern as getTable_jg, but the code lookups are
            // guarded, so a failed lookup leaves cells empty instead of ending the export.
            ylsbinfo_BLL Bll_item = new ylsbinfo_BLL();
            DataTable dt = new DataTable();
            DataTable tb = new DataTable();
            tb.Columns.Add("所属区", typeof(string));
            tb.Columns.Add("医疗机构", typeof(string));
            tb.Columns.Add("设备类别", typeof(string));
            tb.Columns.Add("生产厂家", typeof(string));
            tb.Columns.Add("设备型号", typeof(string));
            tb.Columns.Add("设备编号", typeof(string));
            tb.Columns.Add("主要参数", typeof(string));
            tb.Columns.Add("所在场所", typeof(string));
            tb.Columns.Add("防护检测合格日期", typeof(DateTime));
            tb.Columns.Add("防护检测机构", typeof(string));
           tb.Columns.Add("防护检测报告", typeof(string));
            tb.Columns.Add("状态检测合格日期", typeof(DateTime));
            tb.Columns.Add("状态检测机构", typeof(string));
            tb.Columns.Add("状态检测报告", typeof(string));
            tb.Columns.Add("设备照片", typeof(string));
            tb.Columns.Add("设备二维码", typeof(string));
            string where = HttpContext.Current.Session[session_name].ToString();
            string sort = HttpContext.Current.Session[session_name + "_sort"].ToString();
            Bll_item.GetModelList(ref dt, where, sort);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = tb.NewRow();
                dr["设备编号"] = dt.Rows[i]["sbbh"];
                dr["生产厂家"] = dt.Rows[i]["sccj"];
                dr["设备型号"] = dt.Rows[i]["sbxh"];
                dr["所在场所"] = dt.Rows[i]["szcs"].ToString();
                dr["主要参数"] = dt.Rows[i]["zycs"].ToString();
                zd_ssdq_BLL ssdq_item = new zd_ssdq_BLL();
                zd_sblb_BLL sblb_item=new zd_sblb_BLL();
                zd_sblber_BLL sblber_item=new zd_sblber_BLL();
                yljginfo_BLL yljg_item=new yljginfo_BLL();
                //查询地区、医疗机构对应的翻译
                try
                {
                    // If any lookup in this block throws, for example because a code has no match,
                    // the rest of the block is skipped and its cells stay DBNull. The row is still
                    // added.
                    dr["所属区"] = ssdq_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["ssdq"]) + "'")[0]._zdmc.ToString();
                    dr["医疗机构"] = yljg_item.GetModelList("jgdm = '" + SqlValue(dt.Rows[i]["yljg"]) + "'")[0]._jgmc.ToString();
                    string sblb1 = sblb_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["sblb1"]) + "'")[0]._zdmc.ToString();
                    string sblb2 = "";
                    // When the first-level category name is 其他, the free-text sblbbz field takes
                    // the place of the second-level lookup. Otherwise the second level is matched
                    // on both its own code and its parent code sjbh.
                    if (sblb1.Equals("其他"))
                    {
                        sblb2 = dt.Rows[i]["sblbbz"].ToString();
                    }
                    else
                    {
                        sblb2 = sblber_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["sblb2"]) + "' and sjbh='"+SqlValue(dt.Rows[i]["sblb1"])+"'")[0]._zdmc.ToString();
                    }
                        // The two levels are joined with three dashes, so A and B give A---B.
                        dr["设备类别"] = sblb1 + "---" + sblb2;
                }
                catch (Exception)
                {
                  
                }
               
                //图片根据环境获取URL
                 string picurl = Get_picurl();
                //查询防护检测翻译
                if (dt.Rows[i]["fhsyhlqx"].ToString() != "1")
                {
                    // Unless fhsyhlqx is "1", the date, agency text and report link are copied.
                    // When it is "1", the agency shows "--", the report is empty and the date cell
                    // stays null.
                    dr["防护检测合格日期"] = dt.Rows[i]["fhjcrq"];
                    dr["防护检测机构"] = dt.Rows[i]["fhpjjgtxt"];
                    if (dt.Rows[i]["fhjcbg"].ToString() != "")
                    {
                        dr["防护检测报告"] = dt.Rows[i]["fhjcbg"].ToString().Replace("../", picurl);
                    }
                    else
                    {
                        dr["防护检测报告"] = "";
                    }
                }
                else
                {
                    dr["防护检测机构"] = "--";
                    dr["防护检测报告"] = "";
                }
                //查询状态检测翻译
                if (dt.Rows[i]["ztsyhlqx"].ToString() != "1")
                {
                    // Status inspection uses ztsyhlqx the same way, taking the date and agency
                    // from sbjcrq and sbpjjgtxt.
                    dr["状态检测合格日期"] = dt.Rows[i]["sbjcrq"];
                    dr["状态检测机构"] = dt.Rows[i]["sbpjjgtxt"];
                    if (dt.Rows[i]["sbjcbg"].ToString() != "")
                    {
                        dr["状态检测报告"] = dt.Rows[i]["sbjcbg"].ToString().Replace("../", picurl);
                    }
                    else
                    {
                        dr["状态检测报告"] = "";
                    }
                }
                else
                {
                    dr["状态检测机构"] = "--";
                    dr["状态检测报告"] = "";
                }

                //原图
                if (dt.Rows[i]["sbtp"].ToString() != "")
                {
                    // The photo path gets the same "../" rewrite as the report links.
                    dr["设备照片"] = dt.Rows[i]["sbtp"].ToString().Replace("../", picurl);
                }
                else
                {
                    dr["设备照片"] = "";
                }
                // The QR code link is built from rid alone, so rid 42 gives picurl +
                // "erwm/42.jpg"; it is built for every row without checking that such a file
                // exists.
                dr["设备二维码"] = picurl + "erwm/" + dt.Rows[i]["rid"].ToString() + ".jpg";
                tb.Rows.Add(dr);
            }
            return tb;
        }
        /// <summary>
        /// 将检测数据转换为Table
        /// </summary>
        /// <param name="session_name">session名</param>
        /// <returns>table</returns>
        public static DataTable getTable_jc(string session_name)
        {
            // The inspection export reads only the where string; no sort string is passed to the
            // BLL.
            sbjyinfo_BLL Bll_item = new sbjyinfo_BLL();
            DataTable dt = new DataTable();
            DataTable tb = new DataTable();
            tb.Columns.Add("设备编号", typeof(string));
            tb.Columns.Add("医疗机构", typeof(string));
            tb.Columns.Add("所属辖区", typeof(string));
            tb.Columns.Add("设备类别", typeof(string));
            tb.Columns.Add("状态检测结果", typeof(string));
            tb.Columns.Add("状态检测报告", typeof(string));
            tb.Columns.Add("状态检测机构", typeof(string));
            tb.Columns.Add("状态检测日期", typeof(DateTime));
            tb.Columns.Add("防护检测结果", typeof(string));
            tb.Columns.Add("防护检测报告", typeof(string));
            tb.Columns.Add("防护检测机构", typeof(string));
            tb.Columns.Add("防护检测日期", typeof(DateTime));
            string where = HttpContext.Current.Session[session_name].ToString();

            Bll_item.GetModelList(ref dt, where);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = tb.NewRow();
                string[] jglist = { "合格", "不合格" };
                dr["设备编号"] = dt.Rows[i]["sbbh"];
                dr["状态检测日期"] = dt.Rows[i]["sbjcrq"];
                dr["防护检测日期"] = dt.Rows[i]["fhjcrq"];
                // sbjcjg and fhjcjg must be "0" or "1", where 0 maps to 合格 and 1 to 不合格. These
                // conversions sit outside the try block, so any other value throws out of the
                // method.
                dr["状态检测结果"] = jglist[Convert.ToInt16(dt.Rows[i]["sbjcjg"].ToString())];
                dr["防护检测结果"] = jglist[Convert.ToInt16(dt.Rows[i]["fhjcjg"].ToString())];
               
                zd_ssdq_BLL ssdq_item = new zd_ssdq_BLL();
                zd_sblb_BLL sblb_item = new zd_sblb_BLL();
                zd_sblber_BLL sblber_item = new zd_sblber_BLL();
                zd_jcjg_BLL jg_item = new zd_jcjg_BLL();
                yljginfo_BLL yljg_item = new yljginfo_BLL();
                //查询地区、医疗机构、设备类别和设备检测机构对应的翻译
                try
                {
                    dr["所属辖区"] = ssdq_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["ssdq"]) + "'")[0]._zdmc.ToString();
                    dr["医疗机构"] = yljg_item.GetModelList("jgdm = '" + SqlValue(dt.Rows[i]["yljg"]) + "'")[0]._jgmc.ToString();
                    string sblb1=sblb_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["sblb1"]) + "'")[0]._zdmc.ToString();
                    // Unlike the device export, the second-level category is always looked up by
                    // code and parent code, with no 其他 special case.
                    string sblb2=sblber_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["sblb2"]) + "' and sjbh='" + SqlValue(dt.Rows[i]["sblb1"]) + "'")[0]._zdmc.ToString();
                    dr["设备类别"] =sblb1+"---"+sblb2;
                    // Both agency names come from the same zd_jcjg dictionary, keyed by fhpjjg and
                    // kzpjjg.
                    dr["防护检测机构"] = jg_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["fhpjjg"]) + "'")[0]._zdmc.ToString();
                    dr["状态检测机构"] = jg_item.GetModelList("zdbh = '" + SqlValue(dt.Rows[i]["kzpjjg"]) + "'")[0]._zdmc.ToString();
                }
                catch (Exception)
                {

                }

                //图片根据环境获取URL
                 string picurl = Get_picurl();
                if (dt.Rows[i]["kzjcbg"].ToString() != "")
                {
                    // The status report path is read from kzjcbg, not sbjcbg as in the device
                    // export, and gets the usual "../" rewrite.
                    dr["状态检测报告"] = dt.Rows[i]["kzjcbg"].ToString().Replace("../", picurl);
                }
                else
                {
                    dr["状态检测报告"] = "";
                }
                if (dt.Rows[i]["fhjcbg"].ToString() != "")
                {
                    dr["防护检测报告"] = dt.Rows[i]["fhjcbg"].ToString().Replace("../", picurl);
                }
                else
                {
                    dr["防护检测报告"] = "";
                }
                // Each source row produces exactly one output row, even when its lookups failed.
                tb.Rows.Add(dr);
            }
            return tb;
        }
    }
}
