<%@ Page Title="Privacy Policy" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="privacypolicu.aspx.cs" Inherits="PrivacyPolicy" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Privacy Policy</h2>
    <p>We keep your registration details to run your account and never sell them.</p>
</asp:Content>
