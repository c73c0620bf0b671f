/*
 * Reads, updates and deletes ScoreStatics records through SqlHelper, by ID, by paper, by group or
 * all at once.
 */
using System;
using System.Data;
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_ScoreStatics
    {
        public M_ScoreStatics GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_ScoreStatics>("SELECT * FROM ScoreStatics WHERE ID=@p0", id);
        }
        public int GetUpdate(M_ScoreStatics mod)
        {
            // Writes only QuestionIDs, Answer and ExamTime, leaving UserID as is; a null ExamTime
            // goes in as DBNull so the column becomes NULL. Returns rows changed, 0 for an unknown
            // ID.
            return SqlHelper.ExecuteNonQuery("UPDATE ScoreStatics SET QuestionIDs=@p1, Answer=@p2, ExamTime=@p3 WHERE ID=@p0",
                mod.ID, mod.QuestionIDs, mod.Answer, mod.ExamTime.HasValue ? (object)mod.ExamTime.Value : DBNull.Value);
        }
        public DataTable Select_PaperId(int paperId)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ScoreStatics WHERE PaperID=@p0 ORDER BY ID", paperId);
        }
        /// <summary>
        /// 全部成绩记录，带会员名 UserName
        /// </summary>
        public DataTable Select_All()
        {
            // LEFT JOIN keeps records with no matching Users row; their UserName is DBNull.
            return SqlHelper.ExecuteTable("SELECT s.*, u.UserName FROM ScoreStatics s LEFT JOIN Users u ON u.UserID=s.UserID ORDER BY s.ID");
        }
        public int DeleteByGroupID(int groupId)
        {
            // Removes every record in the group and returns how many went.
            return SqlHelper.ExecuteNonQuery("DELETE FROM ScoreStatics WHERE GroupID=@p0", groupId);
        }
    }
}
