<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LodgeReminder.aspx.cs" Inherits="LodgeReminder" %>
<form runat="server">
<h1>Lodge Reminder</h1>
Grievance ID <asp:TextBox ID="TextBox1" runat="server" /><br />
Reminder <asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="Button1" runat="server" Text="Submit" OnClick="Button1_Click" />
</form>
