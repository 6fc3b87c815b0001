<%@ Page Title="Terms and Conditions" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="TermsCondition.aspx.cs" Inherits="TermsCondition" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Terms and Conditions</h2>
    <p>Every tender published here binds its buyer to the dates and terms it states.</p>
</asp:Content>
