<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ExamDetail.aspx.cs" Inherits="User_Questions_ExamDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>试卷</title></head>
<body>
<form id="form1" runat="server">
<div align="center"><asp:Literal ID="liTitle" runat="server" /></div>
<p>总分：<asp:Literal ID="liCourse" runat="server" /> 分，共 <asp:Literal ID="liNum" runat="server" /> 题</p>
<asp:HiddenField ID="hfTimes" runat="server" /><asp:HiddenField ID="hfSid" runat="server" /><asp:HiddenField ID="hfclassid" runat="server" />
<asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
<ItemTemplate>
<h4><%# GetChineseNumd((Container.ItemIndex + 1).ToString()) %>、<%# Eval("t_name") %>（共 <%# Eval("QuesNum") %> 题，每题 <%# Eval("Course") %> 分）</h4>
<asp:HiddenField ID="hfid" runat="server" Value='<%# Eval("QuestionType") %>' />
<asp:HiddenField ID="hfNum" runat="server" Value='<%# Eval("QuesNum") %>' />
<asp:Repeater ID="Repeater2" runat="server"><ItemTemplate><p><%# GetContent(Eval("p_id").ToString()) %></p></ItemTemplate></asp:Repeater>
</ItemTemplate>
</asp:Repeater>
<asp:Button ID="btnSub" runat="server" Text="交卷" OnClick="btnSub_Click" />
</form>
</body>
</html>
