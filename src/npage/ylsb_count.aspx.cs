/*
 * Sets the institution filter for the device summary page and exports the summary table stored as
 * HTML in session. Page_Load stores the user's own institution code (ssjg) in ViewState only for
 * usertype "3"; any other or missing type gets an empty string, meaning no single-institution
 * filter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DRAVIDEX.unit;
namespace DRAVIDEX.npage
{
	/// <summary>
	/// ylsb_count 的摘要说明。
	/// </summary>
	public class ylsb_count : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm SearchForm;
        protected System.Web.UI.WebControls.Button expButton;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (Session["usertype"] != null && Session["usertype"].ToString() != "")
		    {
		        if (Session["usertype"].ToString() != "3")
		        {
                    ViewState["jginfo_main"] = "";
		        }
		        else
		        {
                    ViewState["jginfo_main"] = Session["ssjg"].ToString();
		        }
		    }
		    else
		    {
		        ViewState["jginfo_main"] = "";
		    }
		}

        
        /// <summary>
        /// Keeps everything after the first '&gt;' and prefixes a bare &lt;table&gt;, dropping the
        /// opening tag's attributes. Example: '&lt;table class=x&gt;&lt;tr&gt;' becomes
        /// '&lt;table&gt;&lt;tr&gt;'.
        /// </summary>
        protected void expButton_Click(object sender, System.EventArgs e)
        {
            //获得整个table的html代码
            string tablehtml = Convert.ToString(Session["sbCountTableHtml"]);
            //table的开头到th结尾
            string TableHtml = "<table>" + tablehtml.Substring(tablehtml.IndexOf(">") + 1);
            //去掉表格列的背景颜色的html代码
            TableHtml = TableHtml.Replace("background-color:#eee;", " ");
            //调用导出函数
            toExecl.HtmlEcportExcel(TableHtml, "放射诊疗设备汇总表");

        }
	}
}
