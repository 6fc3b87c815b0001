<%@ Page Title="Login" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Home.aspx.cs" Inherits="Home" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Login</h2>
    Email <asp:TextBox ID="txtUsername" runat="server" />
    Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
    <asp:DropDownList ID="ddlUserType" runat="server">
        <asp:ListItem>Select User Type</asp:ListItem><asp:ListItem>Admin</asp:ListItem><asp:ListItem>Company</asp:ListItem><asp:ListItem>Buyer</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
    <asp:Label ID="Label1" runat="server" /><br />
    <a href="/ForgotPassword.aspx">Forgot Password?</a> | <a href="/Online_Tendering_System/UserProfile.aspx">New user? Register</a>
</asp:Content>
