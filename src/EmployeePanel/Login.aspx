<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="EmployeePanel_Login" %>
<form runat="server">
<h1>Log In</h1>
User Name <asp:TextBox ID="txtUserName" runat="server" /><br />
Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:RadioButtonList ID="RadioButtonList1" runat="server"><asp:ListItem>Admin</asp:ListItem><asp:ListItem>Employee</asp:ListItem></asp:RadioButtonList>
<asp:Button ID="btnLogIn" runat="server" Text="Log In" OnClick="btnLogIn_Click" />
<asp:Label ID="lblError" runat="server" />
</form>
