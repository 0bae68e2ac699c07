/*
 * Application and session lifecycle handlers for the web application; all of them, including the
 * error and session-end hooks, are empty, so these events change no state.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace DRAVIDEX
{
	/// <summary>
	/// Global 的摘要说明。
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

		}
 
		protected void Application_End(Object sender, EventArgs e)
		{

		}
        protected void Application_Error(Object sender, EventArgs e)
		{

		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}
	}
}
