namespace DRAVIDEX.npage
{
    public partial class yljg_count
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected global::System.Web.UI.WebControls.Button expButton;
    }
}
