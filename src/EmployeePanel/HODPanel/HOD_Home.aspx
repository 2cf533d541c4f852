<%@ Page Language="C#" %>
<h1>Head of Department Home</h1>
<%= Session["hodname"] %>
