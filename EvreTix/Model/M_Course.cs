/*
 * Course row filled by SqlHelper.ExecuteModel from same-named columns.
 */
namespace EvreTix.Model
{
    public class M_Course
    {
        public int id { get; set; }
        public string CourseName { get; set; }
    }
}
