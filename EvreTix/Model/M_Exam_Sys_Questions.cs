/*
 * Question row loaded by p_id; properties fill from same-named columns, others stay default.
 */
namespace EvreTix.Model
{
    public class M_Exam_Sys_Questions
    {
        public int p_id { get; set; }
        public int p_Type { get; set; }
        public string p_Content { get; set; }
        public string p_Optioninfo { get; set; }
    }
}
