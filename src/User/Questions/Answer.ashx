<%@ WebHandler Language="C#" Class="Answer" %>
using System;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// 保存一题的答案：Session["ans"] 为以 "|" 连接的 "题号:答案"，同一题的新答案替换旧的
/// </summary>
public class Answer : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        string qid = context.Request.Form["qid"] + ":";
        string ans = "";
        foreach (string old in ((string)context.Session["ans"] ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (!old.StartsWith(qid))
            {
                ans += old + "|";
            }
        }
        context.Session["ans"] = ans + qid + context.Request.Form["answer"];
    }
    public bool IsReusable
    {
        get { return true; }
    }
}
