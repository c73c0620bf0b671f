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
<span id="left"></span>
<script type="text/javascript">
// 把第 qid 题的当前答案（选中的选项、各框的文字，以逗号连接）交给 Answer.ashx
function GetAnswer(pid, qid) {
    var call = "GetAnswer('" + pid + "','" + qid + "'", inputs = document.querySelectorAll("input,textarea"), ans = [];
    for (var i = 0; i < inputs.length; i++) {
        var el = inputs[i];
        if ((el.getAttribute("onclick") || el.getAttribute("onblur") || "").indexOf(call) == 0 && (!/radio|checkbox/.test(el.type) || el.checked))
            ans.push(el.value);
    }
    var xhr = new XMLHttpRequest();
    xhr.open("POST", "Answer.ashx");
    xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    xhr.send("qid=" + qid + "&answer=" + encodeURIComponent(ans.join(",")));
}
// 倒计时到 hfTimes，时间到时交卷一次
var end = new Date(document.getElementById("hfTimes").value), done = <%= IsPostBack ? "true" : "false" %>;
setInterval(function () {
    var s = Math.max(0, Math.floor((end - new Date()) / 1000));
    document.getElementById("left").innerHTML = "剩余时间：" + Math.floor(s / 60) + " 分 " + s % 60 + " 秒";
    if (s == 0 && !done) {
        done = true;
        document.getElementById("btnSub").click();
    }
}, 1000);
</script>
</form>
</body>
</html>
