/*
 * Runs SQLite statements with positional parameters, opening a new connection from the
 * ConnectionString setting on each call. Command opens the connection and binds values in order;
 * ExecuteTable and ExecuteNonQuery dispose the command and connection when done, and ExecuteModel
 * maps the first row of ExecuteTable onto a new object.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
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
            // The caller owns this open connection and must dispose it along with the command.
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
                // Load reads every row before the using blocks close the connection.
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
        /// <summary>
        /// 第一行按列名填入同名属性；没有行时各属性保持默认值
        /// </summary>
        public static T ExecuteModel<T>(string sql, params object[] values) where T : new()
        {
            T mod = new T();
            DataTable dt = ExecuteTable(sql, values);
            if (dt.Rows.Count > 0)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    // Case-insensitive, so column id fills property ID; columns with no public
                    // property are skipped.
                    PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                    object value = dt.Rows[0][col];
                    // NULL columns keep the property default, so a NULL ExamTime stays null.
                    if (p != null && value != DBNull.Value)
                    {
                        // Nullable properties convert to their underlying type, e.g. DateTime for
                        // DateTime?.
                        p.SetValue(mod, Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                }
            }
            return mod;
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
