namespace DRAVIDEX.npage
{
    public partial class uploadfiles
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
