<%@ Page Title="Tenders by Category" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TendersByCategory.aspx.cs" Inherits="TendersByCategory" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by Category</h2>
    <asp:DropDownList ID="ddlCategory" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvCategory" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvCategory_PageIndexChanging" />
</asp:Content>
