/*
 * Page code-behind that declares the SearchForm form control; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DRAVIDEX.npage
{
    public class erwm_tj : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

    }
}
