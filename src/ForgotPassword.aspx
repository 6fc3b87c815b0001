<%@ Page Title="Forgot Password" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="ForgotPassword.aspx.cs" Inherits="ForgotPassword" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Forgot Password</h2>
    Email <asp:TextBox ID="txtFP" runat="server" />
    <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    <asp:Label ID="lbltxt" runat="server" />
</asp:Content>
