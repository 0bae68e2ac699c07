/*
 * Sends a DataTable, or ready-made table HTML, to the current HTTP response as a UTF-8 HTML page
 * labelled as an Excel .xls attachment, then ends the response.
 */
using System;
using System.Data;
using System.Text;
using System.Web;

namespace DRAVIDEX.unit
{
    /// <summary>
    /// 导出 Excel（以 HTML 表格形式下载为 .xls）
    /// </summary>
    public class toExecl
    {
        /// <summary>
        /// DataTable 导出，列名为表头
        /// </summary>
        public static void EcportExcel(DataTable dt, string title)
        {
            StringBuilder sb = new StringBuilder("<table border=\"1\"><tr>");
            foreach (DataColumn dc in dt.Columns)
            {
                // Header and cell text are HTML-encoded, so < or & in the data can't break the
                // markup; DBNull cells print empty.
                sb.Append("<th>" + HttpUtility.HtmlEncode(dc.ColumnName) + "</th>");
            }
            sb.Append("</tr>");
            foreach (DataRow dr in dt.Rows)
            {
                sb.Append("<tr>");
                foreach (DataColumn dc in dt.Columns)
                {
                    sb.Append("<td>" + HttpUtility.HtmlEncode(dr[dc].ToString()) + "</td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</table>");
            HtmlEcportExcel(sb.ToString(), title);
        }

        /// <summary>
        /// HTML 表格导出
        /// </summary>
        public static void HtmlEcportExcel(string tableHtml, string title)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Discards anything already buffered, so the download holds only this document.
            response.Clear();
            response.Buffer = true;
            response.Charset = "utf-8";
            response.ContentEncoding = Encoding.UTF8;
            response.ContentType = "application/ms-excel";
            // The title is URL-encoded as UTF-8 so non-ASCII names survive in the header.
            response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(title, Encoding.UTF8) + ".xls");
            response.Write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/></head><body>" + tableHtml + "</body></html>");
            // End stops the request, so the caller's code after the export does not run; classic
            // ASP.NET does this by throwing ThreadAbortException.
            response.End();
        }
    }
}
