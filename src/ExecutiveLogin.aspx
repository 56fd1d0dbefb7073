<%@ Page CodeFile="ExecutiveLogin.aspx.cs" Inherits="ExecutiveLogin" %>
<html><body><form runat="server">
<asp:TextBox ID="txtUserName" runat="server" />
<asp:TextBox ID="txtPassword" TextMode="Password" runat="server" />
<asp:Button ID="btnLogin" Text="Sign in" OnClick="btnLogin_Click" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
</form></body></html>
