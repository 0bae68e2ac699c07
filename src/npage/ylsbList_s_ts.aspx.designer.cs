namespace DRAVIDEX.npage
{
    public partial class ylsbList_s_ts
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected global::System.Web.UI.WebControls.Button expButton;
    }
}
