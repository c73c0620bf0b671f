using System;
using System.Net;
using System.Net.Http;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 访问 ./test.sh 启动的网站
/// </summary>
public class Site
{
    public readonly HttpClient Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    public string Get(string url)
    {
        return Client.GetStringAsync(url).Result;
    }
}
