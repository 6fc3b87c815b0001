<%@ Page Title="Tenders by Date" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="datewiseTenders_first.aspx.cs" Inherits="DatewiseTenders" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Tenders by Date</h2>
    <asp:GridView ID="grvDate" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvDate_PageIndexChanging" />
</asp:Content>
