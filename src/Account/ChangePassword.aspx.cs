/*
 * Code-behind for a page holding an ASP.NET ChangePassword control; its page load does nothing.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DRAVIDEX.Account
{
    public class ChangePassword : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;

        protected void Page_Load(object sender, EventArgs e)
        {
          
        }
    }
}
