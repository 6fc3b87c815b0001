<%@ Page Title="Tenders by Ending Date" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TendersByEndingDate.aspx.cs" Inherits="TendersByEndingDate" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by Ending Date</h2>
    From <asp:TextBox ID="txtEndFrom" runat="server" /> To <asp:TextBox ID="txtEndTo" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvEndDate" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvEndDate_PageIndexChanging" />
</asp:Content>
