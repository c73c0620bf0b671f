/*
 * Reads a paper's question rules, one row per rule, with each rule's type name.
 */
using System.Data;
using EvreTix.Components;

namespace EvreTix.BLL
{
    public class B_Paper_Questions
    {
        /// <summary>
        /// 试卷的出题规则，每种题型一行，带题型名称 t_name
        /// </summary>
        public DataTable Select_PaperId(int paperId)
        {
            // Inner join: a rule whose QuestionType has no Exam_Type row is left out.
            return SqlHelper.ExecuteTable("SELECT q.*, t.t_name FROM Paper_Questions q JOIN Exam_Type t ON t.t_id=q.QuestionType WHERE q.PaperID=@p0 ORDER BY q.id", paperId);
        }
    }
}
