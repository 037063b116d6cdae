<%@ Page Language="C#" %>
<%-- Stand-in for the larger program's sign-in: it takes a login name, asks no password and signs that name in. --%>
<script runat="server">
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        FormsAuthentication.RedirectFromLoginPage(txtLoginName.Text, false);
    }
</script>
<html>
<body>
    <form runat="server">
        登录名：<asp:TextBox ID="txtLoginName" runat="server" />
        <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
    </form>
</body>
</html>
