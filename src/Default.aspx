<%@ Page Title="Welcome" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Welcome</h2>
    <p>Welcome to the Online Tendering System, where buyers publish tenders and companies find them.</p>
</asp:Content>
