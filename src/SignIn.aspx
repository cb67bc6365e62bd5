<%-- Stand-in for the site's sign-in: SignIn.aspx?user=ID signs that user in. --%>
<% FormsAuthentication.SetAuthCookie(Request["user"], false); %>
