/*
 * Runs one SQL statement against the connection string named WA and returns its result sets as a
 * DataSet, binding each extra argument to a placeholder by position.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace QuasaLia.WADAL
{
    public class DbHelper
    {
        public static DataSet Execute(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["WA"].ConnectionString))
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                {
                    // Argument i becomes parameter pi, so values[0] fills @p0 and values[2] fills
                    // @p2 in the SQL text.
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                }
                new NpgsqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }
    }
}
