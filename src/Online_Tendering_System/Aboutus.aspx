<%@ Page Title="About Us" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Aboutus.aspx.cs" Inherits="Aboutus" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>About Us</h2>
    <p>The Online Tendering System brings buyers and companies together for open, fair tendering.</p>
</asp:Content>
