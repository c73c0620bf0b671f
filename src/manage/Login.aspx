<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="manage_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="txtName" runat="server" /><br />
密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
</form>
</body>
</html>
