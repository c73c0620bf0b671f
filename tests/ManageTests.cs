/*
 * Tests of the admin score list: login, rows with member, course and paper names, paging, and
 * deletion, checked in the database through B_ScoreStatics.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using EvreTix.BLL;
using Xunit;

public class ManageTests
{
    Site site = new Site();

    string List(string query, string password = "123456")
    {
        return site.Open("manage/Question/ScoreStatics.aspx" + query, "admin", password);
    }

    string RecordIds()
    {
        // IDs of the remaining records in ID order, comma-joined, e.g. "1,4".
        return string.Join(",", new B_ScoreStatics().Select_All().Rows.Cast<DataRow>().Select(dr => dr["ID"]));
    }

    [Fact]
    public void AdminLogin()
    {
        Assert.Contains("用户名或密码错误", List("", "wrong"));
        // The list's checkboxes named item show the login reached the score list.
        Assert.Contains("name=\"item\"", site.Post("txtName", "admin", "txtPwd", "123456", "btnLogin", "登录"));
    }

    [Fact]
    public void ListShowsNamesAndPages()
    {
        string html = List("");
        Assert.Equal(4, Regex.Matches(html, "<td>student</td><td>操作系统课程</td>\\s*<td>操作系统期末考试</td>").Count);
        Assert.Contains("<span id=\"Allnum\">4</span>", html);
        // With CurrentPage=2 and txtPage=1 the page shows one record and reports page 2 of 4.
        html = site.Get("manage/Question/ScoreStatics.aspx?CurrentPage=2&txtPage=1");
        Assert.Single(Regex.Matches(html, "name=\"item\""));
        Assert.Contains(new DateTime(2026, 12, 1, 10, 0, 0).ToString(), html);
        Assert.Contains("<span id=\"Nowpage\">2</span>/<span id=\"PageCount\">4</span>", html);
    }

    [Fact]
    public void DeletesByLinkAndByCheckedGroups()
    {
        // The delete link for id 2 leaves records 1 and 4; posting checked item 3 with Button3
        // then leaves only record 1.
        List("?menu=delete&id=2");
        Assert.Equal("1,4", RecordIds());
        Assert.Contains("操作成功!", site.Post("item", "3", "Button3", "删除选中"));
        Assert.Equal("1", RecordIds());
    }
}
