/*
 * Opens MySQL connections and runs parameterized queries, copying each result row into a new
 * object by matching column names to public fields.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        // Connects as the user that db/schema.sql creates.
        public MySqlConnection EstablishConnection(string DBServer, string DBName)
        {
            // The server and database names go into the connection string as given, and the
            // connection comes back already open for the caller to close.
            MySqlConnection conn = new MySqlConnection("Server=" + DBServer + ";Database=" + DBName + ";Uid=pos;Pwd=pos");
            conn.Open();
            return conn;
        }

        // The values are @p0, @p1...
        public List<T> select<T>(MySqlConnection conn, string sql, params object[] values) where T : new()
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // Each value binds to a name built from its index, so passing 5 and 2 sets @p0 to
                // 5 and @p1 to 2.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            List<T> list = new List<T>();
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Every column must share its exact name with a public field of T, or
                        // GetField finds nothing and the call fails; database nulls are set as
                        // null.
                        typeof(T).GetField(reader.GetName(i)).SetValue(item, reader.IsDBNull(i) ? null : reader.GetValue(i));
                    }
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
