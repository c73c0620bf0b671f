/*
 * End-to-end tests of the member exam page on the running site: login redirect, rendering of each
 * question type, and how answers are handed in and saved to ScoreStatics. Each test gets its own
 * Site, which resets ScoreStatics first, and the tests check the database directly through
 * B_ScoreStatics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using EvreTix.BLL;
using EvreTix.Components;
using EvreTix.Model;
using Xunit;

public class ExamTests
{
    Site site = new Site();

    string OpenPaper(string password = "123456", int sid = 1)
    {
        // Logs in as student on the way to paper 1; sid selects the ScoreStatics record, as
        // AnswersAreHandedIn shows with record 3.
        return site.Open("User/Questions/ExamDetail.aspx?ID=1&sid=" + sid, "student", password);
    }

    void Answer(string qid, string answer)
    {
        // Posts through the same cookie-holding client so the answer reaches the logged-in
        // session; a non-success status fails the test.
        site.Client.PostAsync("User/Questions/Answer.ashx", new FormUrlEncodedContent(new Dictionary<string, string> { { "qid", qid }, { "answer", answer } })).Result.EnsureSuccessStatusCode();
    }

    [Fact]
    public void MemberLogin()
    {
        // A wrong password leaves the client on the login page with the error, so the next Post
        // retries there.
        Assert.Contains("用户名或密码错误", OpenPaper("wrong"));
        Assert.Contains("操作系统期末考试", site.Post("txtName", "student", "txtPwd", "123456", "btnLogin", "登录"));
        // ReturnUrl brought the member back to the paper.
        Assert.EndsWith("ExamDetail.aspx?ID=1&sid=1", site.Uri.PathAndQuery);
    }

    [Fact]
    public void PaperShowsEveryQuestionAndRecordsThem()
    {
        string html = OpenPaper();
        Assert.Contains("总分：30 分，共 6 题", html);
        foreach (string heading in new[] { "一、单选题", "二、多选题", "三、判断题", "四、填空题", "五、问答题", "六、综合题" })
            Assert.Contains(heading, html);
        Assert.Equal(3, Regex.Matches(html, "type='radio' id='Sel1\\d' name='Selrd1'").Count);
        Assert.Equal(4, Regex.Matches(html, "type='checkbox' id='Sel2\\d' name='Selcb2'").Count);
        Assert.Equal(2, Regex.Matches(html, "name='Selrds3'").Count);
        Assert.Contains("id='Sel32' name='Selrds3'", html);
        Assert.Equal(2, Regex.Matches(html, "name='Seltxt4\\d'").Count);
        Assert.Contains("<textarea id='Sel51'", html);
        Assert.Contains("name='Selrd7'", html);
        Assert.Equal(2, Regex.Matches(html, "name='Selrds8'").Count);
        // IDs are sorted as strings before comparing, so the stored order is not asserted; this
        // holds for single-digit IDs.
        Assert.Equal("1,2,3,4,5,6", string.Join(",", new B_ScoreStatics().GetSelect(1).QuestionIDs.Split(',').OrderBy(id => id)));
    }

    [Fact]
    public void AnswersAreHandedIn()
    {
        OpenPaper(sid: 3);
        Answer("1", "A");
        Answer("2", "A,C");
        Answer("4", "中央处理器,随机存取存储器");
        // A second answer to question 1 replaces the first and moves to the end, as the expected
        // string shows.
        Answer("1", "B");
        Assert.Contains("交卷成功！", site.Post("btnSub", "交卷"));
        // Handing in record 3 must leave record 1 untouched.
        Assert.Equal("", new B_ScoreStatics().GetSelect(1).Answer);
        M_ScoreStatics mod = new B_ScoreStatics().GetSelect(3);
        Assert.Equal("2:A,C|4:中央处理器,随机存取存储器|1:B", mod.Answer);
        Assert.True(mod.ExamTime > DateTime.Now.AddMinutes(-1));
    }

    [Fact]
    public void AnotherMembersRecordIsLeftAlone()
    {
        // Gives record 1 to another user so the student's hand-in is refused.
        SqlHelper.ExecuteNonQuery("UPDATE ScoreStatics SET UserID=2 WHERE ID=1");
        OpenPaper();
        Answer("1", "A");
        Assert.DoesNotContain("交卷成功", site.Post("btnSub", "交卷"));
        M_ScoreStatics mod = new B_ScoreStatics().GetSelect(1);
        // Concatenation treats null as empty, so this passes for null or empty columns.
        Assert.Equal("", mod.QuestionIDs + mod.Answer);
    }

    [Fact]
    public void HandingInNothingSavesNothing()
    {
        OpenPaper();
        Assert.DoesNotContain("交卷成功", site.Post("btnSub", "交卷"));
        // A null ExamTime shows nothing was written.
        Assert.Null(new B_ScoreStatics().GetSelect(1).ExamTime);
    }
}
