/*
 * On every load, postbacks included, sets the menuactive session value to "10800".
 */
using System;

namespace DRAVIDEX.zd
{
	public class zd_sblber : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
            Session["menuactive"] = "10800";
		}
	}
}
