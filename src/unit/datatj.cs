/*
 * Builds region-by-region count tables for two sources, yljginfo in getTable_jg and ylsbinfoView
 * in getTable_sb, using identical logic. Each method makes one row per code in tj_row, holding the
 * region name from zd_ssdq_BLL, the total count and one count per "field,value" condition in
 * tj_sum. It then adds a closing total row over all listed regions. It renders up to three header
 * rows from tj_head0, tj_head1 and tj_head2, whose entries are "colspan,label", plus one body row
 * per data row. The HTML comes back through tableHtml and the DataTable as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using DRAVIDEX.ashx;

namespace DRAVIDEX.unit
{
    /// <summary> 统计数据生成   </summary>
    public class datatj
    {
         /// <summary> 机构统计       </summary>
         public static DataTable getTable_jg(
             List<string> tj_head0,
             List<string> tj_head1,
             List<string> tj_head2,
             List<string> tj_sum,
             List<string> tj_row, ref string tableHtml)
         {

             // Columns are ssdq, zs, then one Int32 column per tj_sum entry, named by the whole
             // entry string such as "zlxm,3". This order is also the cell order of every body row,
             // so a body row has 2 + tj_sum.Count cells.
             DataTable tjdt = new DataTable();                                      //临时统计表
             tjdt.Columns.Add("ssdq", typeof(string));
             tjdt.Columns.Add("zs", typeof(Int32));                                // 总数
             if (tj_sum != null)
             {
                 foreach (string _field in tj_sum)  // 统计列                                    统计需要显示的列信息
                 {
                     // Adding the same entry twice throws DuplicateNameException, so tj_sum
                     // entries must be distinct.
                     tjdt.Columns.Add(_field, typeof(Int32));
                 }
             }

             if (tj_row != null)
             {
                 string _org = "";
                 foreach (string tmpstr in tj_row)                                              // 按行循环添加数据
                 {
                     DataRow dr1 = tjdt.NewRow();

                     ashx.BLL.zd_ssdq_BLL bm_Bll = new ashx.BLL.zd_ssdq_BLL();                  // 显示所在地区 名称      只显示字典 中选择区域 其所属街道
                     // The lookup indexes [0], so every code in tj_row must match a zdbh in the
                     // dictionary.
                     dr1["ssdq"] = bm_Bll.GetModelList("zdbh = '" + tmpstr.Replace("'", "''") + "'")[0]._zdmc.ToString();


                     // Single quotes are doubled so a code containing ' stays inside the string
                     // literal.
                     string sql1 = "select count(*) as sl from yljginfo where ssdq = '" + tmpstr.Replace("'", "''") + "' "; //获取  面板中 双击选择的 元素进行统计

                     // Codes accumulate as ,'a','b'; the leading comma is cut when the total row's
                     // filter is built.
                     _org = _org + ",'" + tmpstr.Replace("'", "''") + "'";
                     DataTable dt1 = new DataTable();
                     DbHelper.GetTable(sql1, ref dt1);
                     // count(*) always returns one row, so Rows[0] is present even for a region
                     // with no records.
                     int iSum = Convert.ToInt32(dt1.Rows[0]["sl"].ToString());
                     dr1["zs"] = iSum;                // 上边是 总共的 统计信息   他另外要要求的一些信息


                     if (tj_sum != null)
                     {
                         foreach (string _field in tj_sum)  // 统计列                                    统计需要显示的列信息
                         {
                             // Only the first comma separates field from value, so the value may
                             // itself contain commas. An entry with no comma makes IndexOf return
                             // -1, and Substring then throws.
                             string _fl = _field.Substring(0, _field.IndexOf(","));//截取  逗号前 为字段名
                             string _cz_fl = _field.Substring(_field.IndexOf(",") + 1);//截取  逗号后 为字段值
                             string sql2 = sql1 + " and  [" + _fl.Replace("]", "]]") + "]='" + _cz_fl.Replace("'", "''") + "'";// 先实例化 总体的一个结果信息   然后初始化 单选  的所有值
                             // zlxm is matched by substring instead of equality: for "zlxm,3" the
                             // filter is zlxm like '%-3,%', counting any row whose zlxm text
                             // contains -3,. Any other field uses [field]='value'.
                             if (_fl.Equals("zlxm"))
                             {
                                 sql2 = sql1 + " and   zlxm like '%-" + _cz_fl.Replace("'", "''") + ",%'";  // 若是为 诊疗项目   只要他包含 栏目  就需要统计
                             }

                             DataTable dt2 = new DataTable();
                             // Each region costs one dictionary lookup plus 1 + tj_sum.Count count
                             // queries.
                             DbHelper.GetTable(sql2,ref dt2);
                             int iSum1 = Convert.ToInt32(dt2.Rows[0]["sl"].ToString());
                             dr1[_field] = iSum1;
                         }

                     }

                     // Rows keep the order of tj_row.
                     tjdt.Rows.Add(dr1);
                 }
                 // The total row runs its own counts over all listed regions rather than summing
                 // the rows above. If a code is listed twice, its records appear in two rows but
                 // only once here.
                 DataRow dr2 = tjdt.NewRow();                                            //合计 行 

                 dr2["ssdq"] = "合计";

                 // With an empty tj_row, _org stays empty and the total row counts the whole
                 // table. With codes 2001 and 2002 the filter becomes and ssdq in ('2001','2002').
                 if(_org  !=  "")
                 {
                     _org = "and ssdq in (" + _org.Substring(1) + ")";
                 }
                 string sql = "select count(*) as sl from yljginfo where 1 = 1  " + _org;  // 带着 上面 选中的地区  也 就是 select count(*) as sl from yljginfo where  1 = 1 and ssdq in (...)
                 DataTable dt0 = new DataTable();
                 DbHelper.GetTable(sql, ref dt0);
                 int iSum0 = Convert.ToInt32(dt0.Rows[0]["sl"].ToString());
                 dr2["zs"] = iSum0;

                 if (tj_sum != null)
                 {
                     foreach (string _field in tj_sum)  // 统计列                                    统计需要显示的列信息
                     {
                         string _fl = _field.Substring(0, _field.IndexOf(","));//截取  逗号前 为字段名
                         string _cz_fl = _field.Substring(_field.IndexOf(",") + 1);//截取  逗号后 为字段值
                         // The same field,value conditions are applied on top of the region
                         // filter.
                         string sql2 = sql + " and  [" + _fl.Replace("]", "]]") + "]='" + _cz_fl.Replace("'", "''") + "'";
                         if (_fl.Equals("zlxm"))
                         {
                             sql2 = sql + " and   zlxm like '%-" + _cz_fl.Replace("'", "''") + ",%'";
                         }

                         DataTable dt2 = new DataTable();
                         DbHelper.GetTable(sql2, ref dt2);
                         int iSum1 = Convert.ToInt32(dt2.Rows[0]["sl"].ToString());
                         dr2[_field] = iSum1;
                     }

                 }
                 // When tj_row is null, neither data rows nor the total row exist, and the body of
                 // the HTML table is empty.
                 tjdt.Rows.Add(dr2);
             }

             //生成表头合并	所属地区  统计 表  根据不同地区 进行汇总   表头最多分为3行
             string head0_sql = "";
             string head1_sql = "";
             string head2_sql = "";
             string tableField = "";

             // _startrow is the rowspan of the two fixed leading header cells: 1 with only
             // tj_head0, 2 when tj_head1 is given, and 3 whenever tj_head2 is given, even without
             // tj_head1.
             string _startrow = "1";
             if (tj_head2 != null)
             {
                 head2_sql = "<tr> ";
                 foreach (string _field in tj_head2)
                 {
                     // colspan and label are split at the first comma as in tj_sum, and the
                     // colspan text is written verbatim into the attribute.
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称
                     head2_sql = head2_sql + "<td colspan=\"" + _hb + "\"   style=\"text-align:center; background-color:#eee;\">" + _zdmc + "</td> ";
                 }
                 head2_sql = head2_sql + "</tr> ";
                 _startrow = "3";
             }


             if (tj_head1 != null)
             {
                 head1_sql = "<tr> ";
                 foreach (string _field in tj_head1)
                 {
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称
                     head1_sql = head1_sql + "<td colspan=\"" + _hb + "\"  style=\"text-align:center; background-color:#eee;\">" + _zdmc + "</td> ";

                 }
                 head1_sql = head1_sql + "</tr> ";
                 // Checked so tj_head1 does not lower a rowspan already set to 3 by tj_head2.
                 if (_startrow == "1")
                 {
                     _startrow = "2";
                 }
             }

             // The two fixed cells above the ssdq and zs columns exist only in this row; if
             // tj_head0 is null, the header has no cells above those columns.
             if (tj_head0 != null)
             {
                 head0_sql = "<tr>" +
                     	     "<td rowspan=\"" + _startrow + "\"  style=\"text-align:center; background-color:#eee;\"> 所属区" +
                             "</td>" +
                             "<td rowspan=\"" + _startrow + "\"  style=\"text-align:center; background-color:#eee;\">总数" +
                             "</td> " ;
                 foreach (string _field in tj_head0)
                 {
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称

                     // Labels 类别 and 级别 are blanked, so the cell keeps its colspan but shows no
                     // text.
                     if (_zdmc.Equals("类别") || _zdmc.Equals("级别"))
                     {
                         _zdmc = "";
                     }
                     head0_sql = head0_sql + "<td colspan=\"" + _hb + "\"  style=\"text-align:center; background-color:#eee;\">" + _zdmc + "</td> ";
                 }
                 head0_sql = head0_sql + "</tr> ";
             }
             // Header rows are emitted top-down as tj_head0, tj_head1, tj_head2, the reverse of
             // the order in which they were built.
             tableField = head0_sql + head1_sql + head2_sql;

             //-----------------------------生成表格手动部分
             string tmprow = "";
             if (tjdt.Rows.Count > 0)
             {
                 foreach (DataRow tmpdr in tjdt.Rows)
                 {
                     tmprow += "<tr>";
                     for (int i = 0; i < tjdt.Columns.Count; i++)
                     {
                         // Cells are written by column index, so values appear in DataTable column
                         // order.
                         tmprow += "<td style=\"text-align:center;\">" + tmpdr[i].ToString() + "</td>";
                     }
                     tmprow += "</tr>";
                 }
             }

             // The HTML goes out through the ref parameter, which is overwritten on every call;
             // the DataTable is returned alongside it.
             tableHtml = "<table id=\"tjtable\" width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"1\" bgcolor=\"#d4d4d4\" align=\"center\" style=\"margin-top:8px;table-layout:fixed;\">"
                   + tableField + tmprow
                   + "</table>";                          // 将html拼接 table 表格

             return tjdt; // 将统计 结果放入到datatable 中 
         }



         /// <summary> 设备统计       </summary>
         public static DataTable getTable_sb(
             List<string> tj_head0,
             List<string> tj_head1,
             List<string> tj_head2,
             List<string> tj_sum,
             List<string> tj_row, ref string tableHtml)
         {

             // Same column layout as getTable_jg: ssdq, zs, then one Int32 column per tj_sum
             // entry.
             DataTable tjdt = new DataTable();                                      //临时统计表
             tjdt.Columns.Add("ssdq", typeof(string));
             tjdt.Columns.Add("zs", typeof(Int32));                                // 总数
             if (tj_sum != null)                                                 // 统计列                                
             {
                 foreach (string _field in tj_sum)  //                            统计需要显示的列信息
                 {
                     tjdt.Columns.Add(_field, typeof(Int32));
                 }
             }

             if (tj_row != null)
             {
                 string _org = "";
                 foreach (string tmpstr in tj_row)                                              // 按行循环添加数据
                 {
                     DataRow dr1 = tjdt.NewRow();

                     ashx.BLL.zd_ssdq_BLL bm_Bll = new ashx.BLL.zd_ssdq_BLL();                  // 显示所在地区 名称      只显示字典 中选择区域 其所属街道
                     dr1["ssdq"] = bm_Bll.GetModelList("zdbh = '" + tmpstr.Replace("'", "''") + "'")[0]._zdmc.ToString();


                     // Counts come from ylsbinfoView instead of yljginfo; everything else matches
                     // getTable_jg.
                     string sql1 = "select count(*) as sl from ylsbinfoView where ssdq = '" + tmpstr.Replace("'", "''") + "' "; //获取  面板中 双击选择的 元素进行统计

                     // For tj_row {"2001","2002"} this builds ,'2001','2002', later trimmed to and
                     // ssdq in ('2001','2002').
                     _org = _org + ",'" + tmpstr.Replace("'", "''") + "'";     
                     DataTable dt1 = new DataTable();
                     DbHelper.GetTable(sql1, ref dt1);
                     int iSum = Convert.ToInt32(dt1.Rows[0]["sl"].ToString());
                     dr1["zs"] = iSum;                // 上边是 总共的 统计信息   他另外要要求的一些信息


                     if (tj_sum != null)
                     {
                         foreach (string _field in tj_sum)  // 统计列                                    统计需要显示的列信息
                         {
                             // A tj_sum entry such as "zlxm,3" splits into field zlxm and value 3;
                             // any entry lacking a comma throws in Substring.
                             string _fl = _field.Substring(0, _field.IndexOf(","));//截取  逗号前 为字段名
                             string _cz_fl = _field.Substring(_field.IndexOf(",") + 1);//截取  逗号后 为字段值
                             string sql2 = sql1 + " and  [" + _fl.Replace("]", "]]") + "]='" + _cz_fl.Replace("'", "''") + "'";// 先实例化 总体的一个结果信息   然后初始化 单选  的所有值
                             // zlxm uses a like match on -value, instead of the bracketed equality
                             // built just above.
                             if (_fl.Equals("zlxm"))
                             {
                                 sql2 = sql1 + " and   zlxm like '%-" + _cz_fl.Replace("'", "''") + ",%'";  // 若是为 诊疗项目   只要他包含 栏目  就需要统计
                             }

                             DataTable dt2 = new DataTable();
                             DbHelper.GetTable(sql2, ref dt2);
                             int iSum1 = Convert.ToInt32(dt2.Rows[0]["sl"].ToString());
                             // The cell is keyed by the full entry string, matching the column
                             // name added at the top.
                             dr1[_field] = iSum1;
                         }

                     }

                     tjdt.Rows.Add(dr1);
                 }
                 DataRow dr2 = tjdt.NewRow();                                            //合计 行 

                 dr2["ssdq"] = "合计";

                 if (_org != "")
                 {
                     _org = "and ssdq in (" + _org.Substring(1) + ")";
                 }
                 // The total row filters on all listed regions at once, or on nothing when tj_row
                 // is empty.
                 string sql = "select count(*) as sl from ylsbinfoView where 1 = 1  " + _org;  // 带着 上面 选中的地区  也 就是 select count(*) as sl from ylsbinfoView where  1 = 1 and ssdq in (...)
                 DataTable dt0 = new DataTable();
                 DbHelper.GetTable(sql, ref dt0);
                 int iSum0 = Convert.ToInt32(dt0.Rows[0]["sl"].ToString());
                 dr2["zs"] = iSum0;

                 if (tj_sum != null)
                 {
                     foreach (string _field in tj_sum)  // 统计列                                    统计需要显示的列信息
                     {
                         string _fl = _field.Substring(0, _field.IndexOf(","));//截取  逗号前 为字段名
                         string _cz_fl = _field.Substring(_field.IndexOf(",") + 1);//截取  逗号后 为字段值
                         string sql2 = sql + " and  [" + _fl.Replace("]", "]]") + "]='" + _cz_fl.Replace("'", "''") + "'";
                         if (_fl.Equals("zlxm"))
                         {
                             sql2 = sql + " and   zlxm like '%-" + _cz_fl.Replace("'", "''") + ",%'";
                         }

                         DataTable dt2 = new DataTable();
                         DbHelper.GetTable(sql2, ref dt2);
                         int iSum1 = Convert.ToInt32(dt2.Rows[0]["sl"].ToString());
                         dr2[_field] = iSum1;
                     }

                 }
                 tjdt.Rows.Add(dr2);
             }

             //生成表头合并	所属地区  统计 表  根据不同地区 进行汇总   表头最多分为3行
             string head0_sql = "";
             string head1_sql = "";
             string head2_sql = "";
             string tableField = "";

             string _startrow = "1";
             if (tj_head2 != null)
             {
                 head2_sql = "<tr> ";
                 foreach (string _field in tj_head2)
                 {
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称
                     head2_sql = head2_sql + "<td colspan=\"" + _hb + "\"   style=\"text-align:center; background-color:#eee;\">" + _zdmc + "</td> ";
                 }
                 head2_sql = head2_sql + "</tr> ";
                 // tj_head2 forces a rowspan of 3 for the leading cells.
                 _startrow = "3";
             }


             if (tj_head1 != null)
             {
                 head1_sql = "<tr> ";
                 foreach (string _field in tj_head1)
                 {
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称
                     head1_sql = head1_sql + "<td colspan=\"" + _hb + "\"  style=\"text-align:center; background-color:#eee;\">" + _zdmc+ "</td> ";

                 }
                 head1_sql = head1_sql + "</tr> ";
                 // Raising to 2 only from 1 keeps a 3 set by tj_head2.
                 if (_startrow == "1")
                 {
                     _startrow = "2";
                 }
             }

             if (tj_head0 != null)
             {
                 head0_sql = "<tr>" +
                     	     "<td rowspan=\"" + _startrow + "\"  style=\"text-align:center; background-color:#eee;\"> 所属区" +
                             "</td>" +
                             "<td rowspan=\"" + _startrow + "\"  style=\"text-align:center; background-color:#eee;\">总数" +
                             "</td> ";
                 foreach (string _field in tj_head0)
                 {
                     string _hb = _field.Substring(0, _field.IndexOf(",")); //合并单元格 数
                     string _zdmc = _field.Substring(_field.IndexOf(",") + 1);  //单元格 内名称

                     // These two labels are replaced by an empty cell that still spans _hb
                     // columns.
                     if (_zdmc.Equals("类别") || _zdmc.Equals("级别"))
                     {
                         _zdmc = "";
                     }
                     head0_sql = head0_sql + "<td colspan=\"" + _hb + "\"  style=\"text-align:center; background-color:#eee;\">" + _zdmc + "</td> ";
                 }
                 head0_sql = head0_sql + "</tr> ";
             }
             // Header row order is tj_head0 on top, then tj_head1, then tj_head2.
             tableField = head0_sql + head1_sql + head2_sql;

             //-----------------------------生成表格手动部分
             string tmprow = "";
             // With tj_row null, tjdt has no rows and only the header rows are rendered.
             if (tjdt.Rows.Count > 0)
             {
                 foreach (DataRow tmpdr in tjdt.Rows)
                 {
                     tmprow += "<tr>";
                     for (int i = 0; i < tjdt.Columns.Count; i++)
                     {
                         tmprow += "<td style=\"text-align:center;\">" + tmpdr[i].ToString() + "</td>";
                     }
                     tmprow += "</tr>";
                 }
             }

             // tableHtml is replaced, not appended to.
             tableHtml = "<table  id=\"tjtable\"  width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"1\" bgcolor=\"#d4d4d4\" align=\"center\" style=\"margin-top:8px;table-layout:fixed;\">"
                   + tableField + tmprow
                   + "</table>";                          // 将html拼接 table 表格

             return tjdt; // 将统计 结果放入到datatable 中 
         }



    }
}
