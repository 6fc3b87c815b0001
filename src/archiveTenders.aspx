<%@ Page Title="Archive Tenders" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="archiveTenders.aspx.cs" Inherits="ArchieveTenders" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Archive Tenders</h2>
    <asp:GridView ID="grvArchieveTenders" runat="server" AllowPaging="True" PageSize="3" EmptyDataText="No tenders found." OnPageIndexChanging="grvArchieveTenders_PageIndexChanging" />
</asp:Content>
