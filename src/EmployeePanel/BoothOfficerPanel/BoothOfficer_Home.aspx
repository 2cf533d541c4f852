<%@ Page Language="C#" %>
<h1>Booth Officer Home</h1>
<%= Session["officername"] %>
