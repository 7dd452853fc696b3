// Stand-in for FA.Global.Sql of the application framework (not available): runs SQL on one of
// the program's PostgreSQL connections.
using System;
using System.Data;
using Npgsql;

namespace FA.Global
{
    public static class Sql
    {
        public static void SQLRetrieve(IDbConnection cn, string sql, string tableName, ref DataSet ds)
        {
            if (ds == null) ds = new DataSet();
            if (ds.Tables.Contains(tableName)) ds.Tables.Remove(tableName);
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, (NpgsqlConnection)cn))
                da.Fill(ds, tableName);
        }

        /// <summary>Runs a statement; false when the database refuses it.</summary>
        public static bool SQLExecute(IDbConnection cn, string sql)
        {
            try { SQLExecuteNonQuery(cn, sql); return true; }
            catch (NpgsqlException ex) { Console.Error.WriteLine(ex.Message); return false; }
        }

        public static int SQLExecuteNonQuery(IDbConnection cn, string sql)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, (NpgsqlConnection)cn))
                return cmd.ExecuteNonQuery();
        }

        public static object SQLExecuteScalar(IDbConnection cn, string sql)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, (NpgsqlConnection)cn))
                return cmd.ExecuteScalar();
        }

        public static object GetValue(IDbConnection cn, string table, string column, string where)
        {
            return SQLExecuteScalar(cn, string.Format("SELECT {0} FROM {1} WHERE {2} LIMIT 1", column, table, where));
        }

        public static DataRow GetRow(IDbConnection cn, string table, string where)
        {
            DataSet ds = new DataSet();
            SQLRetrieve(cn, string.Format("SELECT * FROM {0} WHERE {1} LIMIT 1", table, where), table, ref ds);
            return ds.Tables[table].Rows.Count > 0 ? ds.Tables[table].Rows[0] : null;
        }
    }
}
