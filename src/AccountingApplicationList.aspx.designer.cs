public partial class AccountingApplication_AccountingApplicationList
{
    protected global::System.Web.UI.WebControls.Menu menuTabs;
    protected global::System.Web.UI.WebControls.DropDownList ddlTransactionStatus;
    protected global::System.Web.UI.WebControls.GridView gvWithdrawApplication;
    protected global::System.Web.UI.WebControls.View view1;
    protected global::System.Web.UI.WebControls.DropDownList ddlUserPersonalTransactionStatus;
    protected global::System.Web.UI.WebControls.GridView gvPersonalReturnApplication;
    protected global::System.Web.UI.WebControls.View view2;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.Panel Panel1;
}
