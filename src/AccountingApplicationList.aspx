<%@ Page Language="C#" AutoEventWireup="true" Inherits="AccountingApplication_AccountingApplicationList" %>
<html>
<head runat="server">
    <title>提款与退回申请</title>
</head>
<body>
    <form runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Menu ID="menuTabs" runat="server" Orientation="Horizontal" OnMenuItemClick="menuTabs_MenuItemClick">
            <Items>
                <asp:MenuItem Text="提款申请" Value="0" />
                <asp:MenuItem Text="退回申请" Value="1" />
            </Items>
        </asp:Menu>
        <asp:MultiView ID="MultiView1" runat="server">
            <asp:View ID="view1" runat="server">
                <asp:DropDownList ID="ddlTransactionStatus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTransactionStatus_SelectedIndexChanged">
                    <asp:ListItem>Pending</asp:ListItem>
                    <asp:ListItem>PersonalApproved</asp:ListItem>
                    <asp:ListItem>Refused</asp:ListItem>
                </asp:DropDownList>
                <asp:GridView ID="gvWithdrawApplication" runat="server" AutoGenerateColumns="false" DataKeyNames="TransactionID" OnRowCommand="gvWithdrawApplication_RowCommand" OnRowDataBound="gvWithdrawApplication_RowDataBound">
                    <Columns>
                        <asp:BoundField DataField="TransactionID" HeaderText="编号" />
                        <asp:BoundField DataField="UserID" HeaderText="用户" />
                        <asp:BoundField DataField="Amount" HeaderText="金额" />
                        <asp:BoundField DataField="TransactionStatus" HeaderText="状态" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:HyperLink ID="hylPayForApplication" runat="server" Text="支付" />
                                <asp:LinkButton ID="lbtnRefuse" runat="server" Text="拒绝" CommandName="RefuseWithdraw" CommandArgument='<%# Eval("TransactionID") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="view2" runat="server">
                <asp:DropDownList ID="ddlUserPersonalTransactionStatus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUserPersonalTransactionStatus_SelectedIndexChanged">
                    <asp:ListItem>Pending</asp:ListItem>
                    <asp:ListItem>PersonalApproved</asp:ListItem>
                    <asp:ListItem>Refused</asp:ListItem>
                </asp:DropDownList>
                <asp:GridView ID="gvPersonalReturnApplication" runat="server" AutoGenerateColumns="false" DataKeyNames="TransactionID" OnRowCommand="gvPersonalReturnApplication_RowCommand" OnRowDataBound="gvPersonalReturnApplication_RowDataBound">
                    <Columns>
                        <asp:BoundField DataField="TransactionID" HeaderText="编号" />
                        <asp:BoundField DataField="UserID" HeaderText="用户" />
                        <asp:BoundField DataField="Amount" HeaderText="金额" />
                        <asp:BoundField DataField="TransactionStatus" HeaderText="状态" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:HyperLink ID="hylPayForApplication" runat="server" Text="支付" />
                                <asp:LinkButton ID="lbtnRefuse" runat="server" Text="拒绝" CommandName="RefusePersonalReturn" CommandArgument='<%# Eval("TransactionID") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
    </asp:Panel>
    </form>
</body>
</html>
