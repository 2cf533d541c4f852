<%@ Page Language="C#" %>
<h1>Admin Home</h1>
<%= Session["Adminname"] %>
