<%@ Page Title="Tenders by Starting Date" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="globalsearch.aspx.cs" Inherits="TendersByStartingDate" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by Starting Date</h2>
    From <asp:TextBox ID="txtStartFrom" runat="server" /> To <asp:TextBox ID="txtStartTo" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvStartDate" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvStartDate_PageIndexChanging" />
</asp:Content>
