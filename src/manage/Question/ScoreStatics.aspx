<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ScoreStatics.aspx.cs" Inherits="manage_Question_ScoreStatics" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>成绩统计</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th></th><th>会员</th><th>课程</th><th>试卷</th><th>交卷时间</th><th></th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="item" value='<%# Eval("GroupID") %>' /></td><td><%# Eval("UserName") %></td><td><%# GetCourse(Eval("CourseID").ToString()) %></td>
<td><%# GetPName(Eval("PaperID").ToString()) %></td><td><%# Eval("ExamTime") %></td><td><a href='?menu=delete&id=<%# Eval("GroupID") %>'>删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
共 <asp:Label ID="Allnum" runat="server" /> 条
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Prevpage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页，每页
<asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" Width="30" /> 条，转到
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页
<asp:Button ID="Button3" runat="server" Text="删除选中" OnClick="Button3_Click" />
</form>
</body>
</html>
