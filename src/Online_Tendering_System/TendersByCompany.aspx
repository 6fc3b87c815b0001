<%@ Page Title="Tenders by Company" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TendersByCompany.aspx.cs" Inherits="TendersByCompany" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by Company</h2>
    Company Name <asp:TextBox ID="txtCompanyName" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvCompany" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvCompany_PageIndexChanging" />
</asp:Content>
