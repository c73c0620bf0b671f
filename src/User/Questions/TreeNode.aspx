<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TreeNode.aspx.cs" Inherits="User_Questions_TreeNode" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>我的课程</title></head>
<body>
<form id="form1" runat="server">
<asp:TreeView ID="tvNav" runat="server" />
</form>
</body>
</html>
