<%@ Page Title="FAQ" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="FAQ.aspx.cs" Inherits="FAQ" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>FAQ</h2>
    <p>How do I take part? Register as a Company, log in and search the active tenders.</p>
</asp:Content>
