/*
 * Reuses the member login with the Admin prefix and the manage login page.
 */
namespace EvreTix.BLL
{
    public class B_Admin : B_User
    {
        public B_Admin() : base("Admin", "~/manage/Login.aspx")
        {
        }
    }
}
