<%@ Page Language="C#" Inherits="Account_Pay" %>
<form method="post" action="<%: Configs.ServerUrl %>">
<% foreach (string name in ReqOrder) { %><input type="hidden" name="<%: name %>" value="<%: ReqOrder[name] %>" />
<% } %><input type="hidden" name="signMsg" value="<%: ReqOrder.doSign() %>" />
<input type="submit" />
</form>
