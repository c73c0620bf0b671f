/*
 * Loads one exam type by t_id; an unknown id leaves the model at defaults.
 */
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Exam_Type
    {
        public M_Exam_Type GetSelectById(int id)
        {
            return SqlHelper.ExecuteModel<M_Exam_Type>("SELECT * FROM Exam_Type WHERE t_id=@p0", id);
        }
    }
}
