<%@ Page Title="Services" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Services.aspx.cs" Inherits="Services" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Services</h2>
    <p>We publish tenders online, keep the archive of closed ones and let every registered company search them.</p>
</asp:Content>
