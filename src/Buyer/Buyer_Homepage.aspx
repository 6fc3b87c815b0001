<%@ Page Title="Buyer Home" Language="C#" MasterPageFile="~/MasterPage.master" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Buyer Home</h2>
    <p>Signed in as <%: Session["UserAuthentication"] %>. <a href="/Logout.aspx">Logout</a></p>
</asp:Content>
