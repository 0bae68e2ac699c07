/*
 * Code-behind for a page whose load handler does nothing, so requests leave session state
 * untouched.
 */
using ThoughtWorks.QRCode.Codec;

namespace DRAVIDEX.erwm
{
    public class erwmpic : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

    }
}
