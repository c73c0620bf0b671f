/*
 * Reads exam questions: one by p_id, a random draw of top-level questions of one type and class,
 * or the sub-questions under a composite question.
 */
using System.Data;
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Exam_Sys_Questions
    {
        public M_Exam_Sys_Questions GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Exam_Sys_Questions>("SELECT * FROM Exam_Sys_Questions WHERE p_id=@p0", id);
        }
        /// <summary>
        /// 随机抽取分类中 num 道该题型的题目（不含综合题的小题）
        /// </summary>
        public DataTable Select_Type(int typeId, int num, int classId)
        {
            // Values go in as typeId, classId, num to match @p0, @p1, @p2, not the parameter
            // order; fewer matches than num returns them all.
            return SqlHelper.ExecuteTable("SELECT * FROM Exam_Sys_Questions WHERE p_Type=@p0 AND p_Class=@p1 AND p_ParentID=0 ORDER BY RANDOM() LIMIT @p2", typeId, classId, num);
        }
        /// <summary>
        /// 综合题的小题
        /// </summary>
        public DataTable Select_ParentId(int pid)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Exam_Sys_Questions WHERE p_ParentID=@p0 ORDER BY p_id", pid);
        }
    }
}
