/*
 * Page code-behind with an empty load handler that adds no server-side behavior.
 */
using System;

namespace DRAVIDEX
{
	public class index1 : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
