/*
 * Ends requests from addresses outside a configured list with status 403.
 */
using System;
using System.Configuration;
using System.Web;

namespace EvreTix.Common
{
    public class function
    {
        /// <summary>
        /// 后台访问规则：appSetting AccessIP 列有地址（逗号分隔）时，其他地址的请求得到 403
        /// </summary>
        public static void AccessRule()
        {
            string ips = ConfigurationManager.AppSettings["AccessIP"];
            HttpContext context = HttpContext.Current;
            // An empty or missing AccessIP lets every request through; otherwise spaces are
            // removed and the client address must equal one entry exactly.
            if (!string.IsNullOrEmpty(ips) && Array.IndexOf(ips.Replace(" ", "").Split(','), context.Request.UserHostAddress) < 0)
            {
                context.Response.StatusCode = 403;
                context.Response.End();
            }
        }
    }
}
