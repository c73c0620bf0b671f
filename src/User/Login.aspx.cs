/*
 * Member login handler: on success it goes to ReturnUrl or the course tree, otherwise it shows an
 * error.
 */
using System;
using EvreTix.BLL;

public partial class User_Login : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (new B_User().Login(txtName.Text, txtPwd.Text))
        {
            Response.Redirect(Request.QueryString["ReturnUrl"] ?? "~/User/Questions/TreeNode.aspx");
        }
        lblMsg.Text = "用户名或密码错误！";
    }
}
