namespace DRAVIDEX.npage
{
    public partial class ylsbList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected global::System.Web.UI.WebControls.Button expButton;
    }
}
