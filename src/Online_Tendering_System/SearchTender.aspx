<%@ Page Title="Search Tender" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="SearchTender.aspx.cs" Inherits="SearchTender" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Search Tender</h2>
    <asp:GridView ID="grvTitle" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvTitle_PageIndexChanging" />
</asp:Content>
