<%@ Page Title="Contact Us" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Contactus.aspx.cs" Inherits="Contactus" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Contact Us</h2>
    <p>Online Tendering System, help desk: write to us through the Feedback page.</p>
</asp:Content>
