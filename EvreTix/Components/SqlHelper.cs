using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace EvreTix.Components
{
    /// <summary>
    /// 数据库操作：参数依次命名为 @p0、@p1 …
    /// </summary>
    public class SqlHelper
    {
        private static SqliteCommand Command(string sql, object[] values)
        {
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }
        public static DataTable ExecuteTable(string sql, params object[] values)
        {
            using (SqliteCommand cmd = Command(sql, values))
            using (cmd.Connection)
            {
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteCommand cmd = Command(sql, values))
            using (cmd.Connection)
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
