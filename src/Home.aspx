<%@ Page Title="Home" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Home.aspx.cs" Inherits="Default2" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Home</h2>
    <p>Browse the open tenders, search them by date, category, city, state or company, and register to take part.</p>
</asp:Content>
