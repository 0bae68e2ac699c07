/*
 * Page code-behind whose load handler is empty, adding no server-side behavior.
 */
using System;

namespace DRAVIDEX
{
	public class About : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
