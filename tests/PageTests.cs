/*
 * Tests of the course tree and guide pages plus the DataConverter and GetChineseNum helpers.
 */
using System;
using EvreTix.Common;
using Xunit;

public class PageTests
{
    Site site = new Site();

    [Fact]
    public void TreeLinksEveryClassAndItsChildren()
    {
        string html = site.Get("User/Questions/TreeNode.aspx");
        Assert.Contains("我的课程", html);
        // Without Type the tree links classes to ApplicationCourese.aspx in the main_right frame.
        Assert.Contains("href=\"ApplicationCourese.aspx?c_id=1\" target=\"main_right\">计算机<", html);
        Assert.Contains("href=\"ApplicationCourese.aspx?c_id=5\" target=\"main_right\">英语<", html);
        // With Type=1 the links go to Default.aspx and no ApplicationCourese link remains.
        html = site.Get("User/Questions/TreeNode.aspx?Type=1");
        Assert.Contains("href=\"Default.aspx?c_id=3\" target=\"main_right\">操作系统<", html);
        Assert.DoesNotContain("ApplicationCourese", html);
    }

    [Fact]
    public void GuideShows()
    {
        Assert.Contains("交卷", site.Get("User/Questions/ExamGuide.aspx"));
    }

    [Fact]
    public void DataConverterFallsBack()
    {
        Assert.Equal(12, DataConverter.CLng("12"));
        Assert.Equal(0, DataConverter.CLng("abc"));
        Assert.Equal(0, DataConverter.CLng(null));
        Assert.Equal(2.5, DataConverter.CDouble("2.5"));
        Assert.Equal(0, DataConverter.CDouble("x"));
        Assert.Equal(new DateTime(2026, 12, 1), DataConverter.CDate("2026-12-01"));
        // CDate falls back to the current time, so only closeness to now is checked.
        Assert.True((DateTime.Now - DataConverter.CDate("not a date")).TotalSeconds < 5);
    }

    [Fact]
    public void ChineseNumerals()
    {
        // 10 and 12 drop the leading 一; 105 puts 零 in for the zero tens digit.
        string[] expected = { "一", "十", "十二", "二十", "一百零五" };
        int[] numbers = { 1, 10, 12, 20, 105 };
        for (int i = 0; i < numbers.Length; i++)
            Assert.Equal(expected[i], new GetChineseNum(numbers[i].ToString(), "1").GetChinNum());
        // A type other than "1" uses the formal digits and units.
        Assert.Equal("壹佰零伍", new GetChineseNum("105", "2").GetChinNum());
    }
}
