/*
 * Exam type row filled by ExecuteModel from same-named columns.
 */
namespace EvreTix.Model
{
    public class M_Exam_Type
    {
        public int t_id { get; set; }
        public int t_type { get; set; }
    }
}
