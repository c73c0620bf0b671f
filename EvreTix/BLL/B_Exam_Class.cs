/*
 * Lists the exam classes whose C_ClassId equals the given parent, ordered by C_Id; a parent with
 * no children gives an empty table.
 */
using System.Data;
using EvreTix.Components;

namespace EvreTix.BLL
{
    public class B_Exam_Class
    {
        /// <summary>
        /// 父类为 pid 的分类
        /// </summary>
        public DataTable GetSelectByC_ClassId(int pid)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Exam_Class WHERE C_ClassId=@p0 ORDER BY C_Id", pid);
        }
    }
}
