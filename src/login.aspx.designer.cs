namespace DRAVIDEX
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errinfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errinfotxt;
    }
}
