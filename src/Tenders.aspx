<%@ Page Title="All Tenders" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="Tenders.aspx.cs" Inherits="Tenders" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>All Tenders</h2>
    <asp:DataList ID="TenderList" runat="server">
        <ItemTemplate>
            <a href='Online_Tendering_System/SearchTender.aspx?Title=<%# Server.UrlEncode((string)Eval("Title")) %>'><%# Eval("Title") %></a>
            by <%# Eval("CompanyName") %>, <%# Eval("CategoryName") %>, <%# Eval("CityName") %>, <%# Eval("StateName") %>:
            from <a href='datewiseTenders_first.aspx?Udate=<%# Eval("StartDate", "{0:yyyy-MM-dd}") %>'><%# Eval("StartDate", "{0:yyyy-MM-dd}") %></a>
            to <%# Eval("EndDate", "{0:yyyy-MM-dd}") %>
        </ItemTemplate>
    </asp:DataList>
    <asp:Label ID="Label1" runat="server" /><br />
    <asp:LinkButton ID="lbtnFirst" runat="server" Text="First" OnClick="lbtnFirst_Click" />
    <asp:LinkButton ID="lbtnPrevious" runat="server" Text="Previous" OnClick="lbtnPrevious_Click" />
    <asp:LinkButton ID="lbtnNext" runat="server" Text="Next" OnClick="lbtnNext_Click" />
    <asp:LinkButton ID="lbtnLast" runat="server" Text="Last" OnClick="lbtnLast_Click" />
</asp:Content>
