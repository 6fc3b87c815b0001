<%@ Page Title="Feedback" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Feedback.aspx.cs" Inherits="Feedback" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Feedback</h2>
    Name <asp:TextBox ID="txtName" runat="server" /><br />
    Email <asp:TextBox ID="txtEmailId" runat="server" /><br />
    Company <asp:TextBox ID="txtCompany" runat="server" /><br />
    Feedback <asp:TextBox ID="txtFeedback" runat="server" TextMode="MultiLine" /><br />
    <asp:Button ID="btnFeedback" runat="server" Text="Submit" OnClick="btnFeedback_Click" />
    <asp:Button ID="btnClear" runat="server" Text="Clear" OnClick="btnClear_Click" />
</asp:Content>
