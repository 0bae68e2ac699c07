namespace DRAVIDEX.npage
{
    public partial class yljgList_s_ts
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm SearchForm;

        protected global::System.Web.UI.WebControls.Button expButton;
    }
}
