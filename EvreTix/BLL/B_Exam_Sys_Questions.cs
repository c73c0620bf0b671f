namespace EvreTix.BLL
{
    public class B_Exam_Sys_Questions
    {
    }
}
