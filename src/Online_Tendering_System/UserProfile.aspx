<%@ Page Title="Register" Language="C#" MasterPageFile="~/MasterPage.master" CodeFile="UserProfile.aspx.cs" Inherits="UserProfile" %>
<asp:Content ContentPlaceHolderID="body" runat="server">
    <h2>Register</h2>
    Company Name <asp:TextBox ID="txtCompanyName" runat="server" /><br />
    First Name <asp:TextBox ID="txtFname" runat="server" /><br />
    Last Name <asp:TextBox ID="txtLname" runat="server" /><br />
    Gender <asp:RadioButtonList ID="rblGender" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Selected="True">Male</asp:ListItem><asp:ListItem>Female</asp:ListItem>
    </asp:RadioButtonList>
    Address <asp:TextBox ID="txtAddress" runat="server" TextMode="MultiLine" /><br />
    State <asp:DropDownList ID="ddlState" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlState_SelectedIndexChanged" />
    City <asp:DropDownList ID="ddlCity" runat="server"><asp:ListItem Value="0">Select City</asp:ListItem></asp:DropDownList><br />
    Mobile No <asp:TextBox ID="txtMobileno" runat="server" /><br />
    Photo (.jpg) <asp:FileUpload ID="fuImage" runat="server" /><br />
    Email <asp:TextBox ID="txtEmail" runat="server" /><br />
    Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
    Hint Question <asp:DropDownList ID="ddlHQ" runat="server">
        <asp:ListItem>Select Hint Question</asp:ListItem><asp:ListItem>What is your pet's name?</asp:ListItem><asp:ListItem>Where were you born?</asp:ListItem>
    </asp:DropDownList><br />
    Hint Answer <asp:TextBox ID="txtHA" runat="server" /><br />
    Register as <asp:RadioButtonList ID="rbtnUserType" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Selected="True">Company</asp:ListItem><asp:ListItem>Buyer</asp:ListItem>
    </asp:RadioButtonList>
    <asp:Button ID="btnUserProfile" runat="server" Text="Submit" OnClick="btnUserProfile_Click" />
    <asp:Button ID="btnUserProfile1" runat="server" Text="Clear" OnClick="btnUserProfile1_Click" />
    <asp:Label ID="Label2" runat="server" />
    <h3>Already registered? Login</h3>
    Email <asp:TextBox ID="txtUsername" runat="server" />
    Password <asp:TextBox ID="txtPass" runat="server" TextMode="Password" />
    <asp:DropDownList ID="ddlUserType" runat="server">
        <asp:ListItem>Select User Type</asp:ListItem><asp:ListItem>Admin</asp:ListItem><asp:ListItem>Company</asp:ListItem><asp:ListItem>Buyer</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
    <asp:Label ID="Label1" runat="server" /><asp:Label ID="Label3" runat="server" />
</asp:Content>
