/*
 * Loads one course by id into an M_Course; an unknown id gives a model with default values.
 */
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Course
    {
        public M_Course GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Course>("SELECT * FROM Course WHERE id=@p0", id);
        }
    }
}
