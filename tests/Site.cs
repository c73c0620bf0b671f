/*
 * Test client for the running site, one per test instance: it keeps cookies so a login lasts
 * across requests, remembers the last page's URL and HTML, and posts forms back to that page.
 * Tests run one at a time because each Site resets the shared ScoreStatics table when it is
 * created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvreTix.Components;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 访问 ./test.sh 启动的网站，一个访客一个实例；每个实例先把 ScoreStatics 恢复为 exam.sql 中的样例数据
/// </summary>
public class Site
{
    /// <summary>
    /// Four levels up from the test binaries to the site's App_Data folder.
    /// </summary>
    static readonly string AppData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/App_Data/");
    public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    public Uri Uri;
    string html;

    public Site()
    {
        AppDomain.CurrentDomain.SetData("DataDirectory", AppData);
        // Rebuilds ScoreStatics from every exam.sql line naming the table, so each of its
        // statements must fit on one line.
        SqlHelper.ExecuteNonQuery("DROP TABLE ScoreStatics;" + string.Join("\n", File.ReadLines(AppData + "exam.sql").Where(l => l.Contains("ScoreStatics"))));
    }
    public string Get(string url)
    {
        return Send(Client.GetAsync(url));
    }
    /// <summary>
    /// 回发上次得到的页面：带上它的 __VIEWSTATE 等隐藏字段和给出的字段（名、值交替）
    /// </summary>
    public string Post(params string[] fields)
    {
        List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
        // Matches only hidden fields written with name, id, value in that order.
        foreach (Match m in Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value));
        // fields alternate name and value; an odd count runs past the end.
        for (int i = 0; i < fields.Length; i += 2)
            form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
        return Send(Client.PostAsync(Uri, new FormUrlEncodedContent(form)));
    }
    /// <summary>
    /// 打开要登录的页面：它转到登录页，在那里用给出的名字和密码登录
    /// </summary>
    public string Open(string page, string name, string password)
    {
        Assert.Contains("id=\"txtName\"", Get(page));
        Assert.Contains("ReturnUrl=", Uri.Query);
        return Post("txtName", name, "txtPwd", password, "btnLogin", "登录");
    }
    string Send(Task<HttpResponseMessage> request)
    {
        HttpResponseMessage response = request.Result;
        // Read after redirects, so it is the URL of the final page.
        Uri = response.RequestMessage.RequestUri;
        return html = response.Content.ReadAsStringAsync().Result;
    }
}
