<%@ Page Title="Tenders by City" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TendersByCity.aspx.cs" Inherits="TendersByCity" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by City</h2>
    <asp:DropDownList ID="ddlCity" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvCity" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvCity_PageIndexChanging" />
</asp:Content>
