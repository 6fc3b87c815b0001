<%@ Page Title="Advertise" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Advertise.aspx.cs" Inherits="Advertise" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Advertise</h2>
    <p>To advertise your tenders or services here, write to us through the Contact Us page.</p>
</asp:Content>
