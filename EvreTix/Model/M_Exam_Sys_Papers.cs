/*
 * Exam paper row; ExecuteModel fills each property from the column of the same name.
 */
namespace EvreTix.Model
{
    public class M_Exam_Sys_Papers
    {
        public int id { get; set; }
        public string p_name { get; set; }
        public int p_class { get; set; }
        public int p_UseTime { get; set; }
    }
}
