<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<form runat="server">
<h1>Lodge Grievance</h1>
Department <asp:DropDownList ID="DropDownList1" runat="server" DataTextField="DeptName" DataValueField="DeptID" /><br />
First Name <asp:TextBox ID="TextBox1" runat="server" /><br />
Last Name <asp:TextBox ID="TextBox7" runat="server" /><br />
Address <asp:TextBox ID="TextBox2" runat="server" /><br />
City <asp:TextBox ID="TextBox8" runat="server" /><br />
Pincode <asp:TextBox ID="TextBox3" runat="server" /><br />
Contact No <asp:TextBox ID="TextBox4" runat="server" /><br />
Email <asp:TextBox ID="TextBox5" runat="server" /><br />
Gender <asp:RadioButtonList ID="RadioButtonList1" runat="server"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList>
Grievance <asp:TextBox ID="TextBox6" runat="server" TextMode="MultiLine" /><br />
Document <asp:FileUpload ID="FileUpload1" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="Submit" OnClick="Button1_Click" />
</form>
