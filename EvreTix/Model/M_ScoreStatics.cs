/*
 * Score record; the nullable ExamTime keeps a NULL column as null, and GetUpdate writes null back
 * as NULL.
 */
using System;

namespace EvreTix.Model
{
    public class M_ScoreStatics
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public string QuestionIDs { get; set; }
        public string Answer { get; set; }
        public DateTime? ExamTime { get; set; }
    }
}
