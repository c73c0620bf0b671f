/*
 * Admin login handler: success goes to ReturnUrl or the score list; Redirect ends the response, so
 * the error text shows only on failure.
 */
using System;
using EvreTix.BLL;

public partial class manage_Login : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (new B_Admin().Login(txtName.Text, txtPwd.Text))
        {
            Response.Redirect(Request.QueryString["ReturnUrl"] ?? "~/manage/Question/ScoreStatics.aspx");
        }
        lblMsg.Text = "用户名或密码错误！";
    }
}
