using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Transactions;

using QuasaLia.WAModel.Users;
using QuasaLia.WAModel.Management;
using QuasaLia.WADAL.Users;
using QuasaLia.WACommon.Log;
using QuasaLia.WADAL.Management;

public partial class AccountingApplication_AccountingApplicationList : System.Web.UI.Page
{
    QuasaLia.WADAL.Users.UserTransaction dalUserTrans = new QuasaLia.WADAL.Users.UserTransaction();
    QuasaLia.WADAL.Management.OperationalTransaction otDAL = new QuasaLia.WADAL.Management.OperationalTransaction();
    QuasaLia.WADAL.Users.Message msgDAL = new QuasaLia.WADAL.Users.Message();
    Administrators adminDAL = new Administrators();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request. Later postbacks keep the grids from view
        // state until a filter change or a refusal rebinds them.
        if (!IsPostBack)
        {
            MultiView1.ActiveViewIndex = 0;
            menuTabs.Items[0].Selected = true;            
            BindWithdrawApplicationList();
            BindPersonalApplication();
        }
    }    

    private void BindWithdrawApplicationList()
    {
        // Lists withdrawals (Payment category) in the status chosen in the dropdown. Single quotes
        // in the value are doubled so it stays inside the quoted literal.
        gvWithdrawApplication.DataSource = dalUserTrans.GetList("TransactionCategory='" + UserTransactionCategory.Payment.ToString() + "' AND TransactionStatus ='" + ddlTransactionStatus.SelectedValue.Replace("'", "''") + "'").Tables[0];
        gvWithdrawApplication.DataBind();
    }

    protected void gvWithdrawApplication_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RefuseWithdraw")
        {
            try
            {
                // The status change, the log entry and the notice to the user are one unit of
                // work. If any call throws before Complete, disposing the scope rolls back
                // whatever enlisted in it, so the row does not stay Refused without its log or
                // message.
                using (TransactionScope scope = new TransactionScope())
                {
                    string transactionID = e.CommandArgument.ToString();
                    QuasaLia.WAModel.Users.UserTransaction model = dalUserTrans.GetModel(transactionID); 

                    model.TransactionStatus = UserTransactionStatus.Refused.ToString();
                    dalUserTrans.Update(model);

                    QuasaLia.WAModel.Management.OperationalTransaction logModel = new QuasaLia.WAModel.Management.OperationalTransaction();
                    logModel.CreatedBy = HttpContext.Current.User.Identity.Name;
                    logModel.CreateTime = DateTime.Now;
                    logModel.LoginName = HttpContext.Current.User.Identity.Name;
                    logModel.OperationDescription = "审批提款申请, 状态：拒绝。";
                    logModel.OperationResult = "拒绝";
                    logModel.OperationType = OperationType.Create.ToString();

                    otDAL.Add(logModel);
                    QuasaLia.WAModel.Users.Message msgModel = new QuasaLia.WAModel.Users.Message();


                    msgModel.Content = "您的提款申请 " + model.TransactionID.ToString() + " 审批没有通过！";

                    msgModel.CreatedBy = HttpContext.Current.User.Identity.Name;
                    msgModel.CreatedTime = DateTime.Now;
                    // The sender is the admin record found by the current login name. If that
                    // lookup fails, the whole refusal is rolled back with the rest.
                    msgModel.From = adminDAL.GetModel(HttpContext.Current.User.Identity.Name).ID;
                    msgModel.MsgCategory = MessageCategory.Notify.ToString();
                    msgModel.Status = MessageStatus.Unread.ToString();
                    msgModel.To = model.UserID;
                    msgDAL.Add(msgModel);

                    // Complete must stay the last call inside the scope. Without it, disposal
                    // rolls everything back even when no call failed.
                    scope.Complete();
                }

                // The grid is rebound only after the scope is disposed and nothing threw, so the
                // refused row drops out of, or updates in, the current status filter.
                BindWithdrawApplicationList();
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog("创建项目出错，错误信息：" + ex);
                ClientScript.RegisterClientScriptBlock(typeof(Page), "errorrrr", "<script>alert('批准提款申请出错，请联系管理员。');</script>");
            }
        }
    }
    protected void menuTabs_MenuItemClick(object sender, MenuEventArgs e)
    {        
        // Each menu item's Value must parse as an integer view index, e.g. "1" shows the second
        // view; any other text makes int.Parse throw.
        MultiView1.ActiveViewIndex = int.Parse(menuTabs.SelectedItem.Value);
    }
    
    protected void ddlTransactionStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindWithdrawApplicationList();
    }

    protected void gvWithdrawApplication_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            HyperLink hylPayForApplication = (HyperLink)e.Row.FindControl("hylPayForApplication");
            LinkButton lbtnRefuse = (LinkButton)e.Row.FindControl("lbtnRefuse");

            // Each bound row reloads its record by key, so binding N rows costs N extra lookups.
            string transactionID = gvWithdrawApplication.DataKeys[e.Row.RowIndex].Value.ToString();
            QuasaLia.WAModel.Users.UserTransaction model = dalUserTrans.GetModel(transactionID); 

            // Refused and PersonalApproved rows cannot be paid or refused again. Statuses other
            // than these and Pending keep whatever state the markup gives the controls.
            if (model.TransactionStatus == UserTransactionStatus.Refused.ToString() || model.TransactionStatus == UserTransactionStatus.PersonalApproved.ToString())
            {
                hylPayForApplication.Enabled = false;
                lbtnRefuse.Enabled = false;
            }
            else if (model.TransactionStatus == UserTransactionStatus.Pending.ToString())
            {
                hylPayForApplication.Enabled = true;
                // The pay link passes the transaction ID in the query string to the withdrawal
                // payment page.
                hylPayForApplication.NavigateUrl = "PayForWithDrawApplication.aspx?TransactionID=" + transactionID;
                hylPayForApplication.Text = "支付";
                lbtnRefuse.Enabled = true;
            }
        }
    }
    
    protected void ddlUserPersonalTransactionStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindPersonalApplication();
    }
    private void BindPersonalApplication()
    {
        // Same filter as the withdrawal list, but for the Return category and its own status
        // dropdown.
        gvPersonalReturnApplication.DataSource = dalUserTrans.GetList("TransactionCategory='" + UserTransactionCategory.Return.ToString() + "' AND TransactionStatus ='" + ddlUserPersonalTransactionStatus.SelectedValue.Replace("'", "''") + "'").Tables[0];
        gvPersonalReturnApplication.DataBind();
    }
    /// <summary>
    /// Handles only the RefusePersonalReturn command. It mirrors the withdrawal refusal, with a
    /// Return-specific log description and message.
    /// </summary>
    protected void gvPersonalReturnApplication_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RefusePersonalReturn")
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    string transactionID = e.CommandArgument.ToString();
                    QuasaLia.WAModel.Users.UserTransaction model = dalUserTrans.GetModel(transactionID);

                    model.TransactionStatus = UserTransactionStatus.Refused.ToString();
                    dalUserTrans.Update(model);

                    QuasaLia.WAModel.Management.OperationalTransaction logModel = new QuasaLia.WAModel.Management.OperationalTransaction();
                    logModel.CreatedBy = HttpContext.Current.User.Identity.Name;
                    logModel.CreateTime = DateTime.Now;
                    logModel.LoginName = HttpContext.Current.User.Identity.Name;
                    logModel.OperationDescription = "审批退回申请, 状态：拒绝。";
                    logModel.OperationResult = "拒绝";
                    logModel.OperationType = OperationType.Create.ToString();

                    otDAL.Add(logModel);
                    QuasaLia.WAModel.Users.Message msgModel = new QuasaLia.WAModel.Users.Message();


                    msgModel.Content = "您的退回申请 " + model.TransactionID.ToString() + " 审批没有通过！";

                    msgModel.CreatedBy = HttpContext.Current.User.Identity.Name;
                    msgModel.CreatedTime = DateTime.Now;
                    msgModel.From = adminDAL.GetModel(HttpContext.Current.User.Identity.Name).ID;
                    msgModel.MsgCategory = MessageCategory.Notify.ToString();
                    msgModel.Status = MessageStatus.Unread.ToString();
                    msgModel.To = model.UserID;
                    msgDAL.Add(msgModel);

                    scope.Complete();
                }

                BindPersonalApplication();
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog("创建项目出错，错误信息：" + ex);
                ClientScript.RegisterClientScriptBlock(typeof(Page), "errorrrr", "<script>alert('批准提款申请出错，请联系管理员。');</script>");
            }
        }
    }
    protected void gvPersonalReturnApplication_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            HyperLink hylPayForApplication = (HyperLink)e.Row.FindControl("hylPayForApplication");
            LinkButton lbtnRefuse = (LinkButton)e.Row.FindControl("lbtnRefuse");

            string transactionID = gvPersonalReturnApplication.DataKeys[e.Row.RowIndex].Value.ToString();
            QuasaLia.WAModel.Users.UserTransaction model = dalUserTrans.GetModel(transactionID);

            // Same enabling rules as the withdrawal grid. Pending rows link to the personal-return
            // payment page instead.
            if (model.TransactionStatus == UserTransactionStatus.Refused.ToString() || model.TransactionStatus == UserTransactionStatus.PersonalApproved.ToString())
            {
                hylPayForApplication.Enabled = false;
                lbtnRefuse.Enabled = false;
            }
            else if (model.TransactionStatus == UserTransactionStatus.Pending.ToString())
            {
                hylPayForApplication.Enabled = true;
                hylPayForApplication.NavigateUrl = "PayForPersonalRetunApplication.aspx?TransactionID=" + transactionID;
                hylPayForApplication.Text = "支付";
                lbtnRefuse.Enabled = true;
            }
        }
    }
}
