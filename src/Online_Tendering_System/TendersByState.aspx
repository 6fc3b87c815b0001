<%@ Page Title="Tenders by State" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TendersByState.aspx.cs" Inherits="TendersByState" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by State</h2>
    <asp:DropDownList ID="ddlState" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    <asp:GridView ID="grvState" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvState_PageIndexChanging" />
</asp:Content>
