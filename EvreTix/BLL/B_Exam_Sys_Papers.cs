/*
 * Loads one exam paper by id into M_Exam_Sys_Papers; an unknown id returns a model with default
 * values.
 */
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Exam_Sys_Papers
    {
        public M_Exam_Sys_Papers GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Exam_Sys_Papers>("SELECT * FROM Exam_Sys_Papers WHERE id=@p0", id);
        }
    }
}
