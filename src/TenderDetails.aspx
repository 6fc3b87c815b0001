<%@ Page Title="Active Tenders" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TenderDetails.aspx.cs" Inherits="ActiveTenders" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Active Tenders</h2>
    <asp:GridView ID="grvActiveTenders" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvActiveTenders_PageIndexChanging" />
</asp:Content>
