/*
 * Checks logins against a table chosen by a name prefix and keeps the logged-in ID in session. The
 * prefix builds the table (prefix + "s"), its ID, Name and Pwd columns and the session key (prefix
 * + "ID"); CheckIsLogin reads the key that Login sets.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using EvreTix.Components;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员登录；B_Admin 以同样方式管理员登录（表 Admins，列 AdminID、AdminName、AdminPwd）
    /// </summary>
    public class B_User
    {
        private string name;
        private string loginUrl;

        public B_User() : this("User", "~/User/Login.aspx")
        {
        }
        protected B_User(string name, string loginUrl)
        {
            this.name = name;
            this.loginUrl = loginUrl;
        }
        /// <summary>
        /// 未登录时转到登录页，登录后回到本页
        /// </summary>
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (context.Session[name + "ID"] == null)
            {
                // Redirect ends the response; ReturnUrl carries the raw URL so the login page can
                // return here.
                context.Response.Redirect(loginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl));
            }
        }
        public bool Login(string userName, string password)
        {
            // The password is hashed to MD5 hex before comparing, so stored passwords must be in
            // that form.
            DataTable dt = SqlHelper.ExecuteTable("SELECT " + name + "ID FROM " + name + "s WHERE " + name + "Name=@p0 AND " + name + "Pwd=@p1",
                userName, FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5"));
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // Keeps the first matching row's ID column, e.g. under session key UserID.
            HttpContext.Current.Session[name + "ID"] = dt.Rows[0][0];
            return true;
        }
    }
}
