<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ExamGuide.aspx.cs" Inherits="User_Questions_ExamGuide" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>考试指南</title></head>
<body>
<h3>考试指南</h3>
<ol>
<li>先登录会员帐号，再从课程中打开试卷。</li>
<li>每份试卷有答题时限，页面上的倒计时显示剩余时间；时间到时试卷自动交卷。</li>
<li>单选、判断点选一项，多选可选多项，填空、问答在框中填写；答案随作答保存。</li>
<li>答完后点击“交卷”，看到“交卷成功！”即完成考试。</li>
</ol>
</body>
</html>
