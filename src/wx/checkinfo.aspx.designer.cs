namespace DRAVIDEX.wx
{
    public partial class checkinfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
