/*
 * A thin layer over one open SqliteConnection. Each call builds a fresh command with the values
 * bound in order as @p0, @p1..., runs it and disposes it. The connection stays open until its
 * owner closes it through Connection.
 */
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace jalriNor.Datas.Sqlites
{
    /// <summary>
    /// Runs SQL on one open SQLite connection; values go in as parameters @p0, @p1...
    /// </summary>
    public class SqliteHelper
    {
        public SqliteConnection Connection { get; private set; }

        public SqliteHelper(SqliteConnection connection)
        {
            Connection = connection;
        }

        public int ExecuteNonQuery(String sql, params object[] values)
        {
            using (SqliteCommand command = NewCommand(sql, values))
            {
                // Returns the number of rows changed, which InsertOrUpdate relies on.
                return command.ExecuteNonQuery();
            }
        }

        public DataTable ExecuteQuery(String sql, params object[] values)
        {
            using (SqliteCommand command = NewCommand(sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Every column is typed object, so values keep the type SQLite returned (long,
                    // double, string) rather than being coerced.
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    table.Rows.Add(row);
                }
                return table;
            }
        }

        private SqliteCommand NewCommand(String sql, object[] values)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                // A null value is bound as DBNull.Value, which is SQL NULL.
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
