/*
 * Reads and writes one table of the data database through the shared connection. SetDataRelation
 * calls must come before ReadData; each adds a LEFT JOIN and lookup columns that the next read
 * brings back. ReadData builds a query from the table name and the Where, Order, Group and First
 * strings. SaveData turns each changed DataRow into a parameterized INSERT, UPDATE or DELETE. It
 * uses the table's column and primary-key names, which are fetched once per table and kept in
 * static caches shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace PELDERIX.Data
{
    /// <summary>
    /// One table of the data database: reads its rows (with the lookup columns of the relations
    /// set on it) and writes back the changed rows of a DataTable by primary key.
    /// </summary>
    public abstract class DataTier
    {
        /// <summary>
        /// Both caches are keyed by the lower-cased table name and kept for the life of the
        /// process. Each is locked while it is read or filled.
        /// </summary>
        private static readonly Dictionary<string, string[]> columnsOf = new Dictionary<string, string[]>();
        private static readonly Dictionary<string, string[]> keysOf = new Dictionary<string, string[]>();
        /// <summary>
        /// Each relation adds one entry to joins and one entry to lookupColumns for each of its
        /// source columns.
        /// </summary>
        private readonly List<string> joins = new List<string>();
        private readonly List<string> lookupColumns = new List<string>();

        protected string TableName;
        public string Where = "";
        public string Order = "";
        public string Group = "";
        public int First = -1;
        public Exception Exception;
        public int AffectedRecords;

        protected DataTier(string tableName)
        {
            TableName = tableName;
            // This runs from the base constructor, so an override runs before the subclass
            // constructor's body.
            ConstructDataAdapter();
        }

        protected abstract void ConstructDataAdapter();

        protected virtual NpgsqlConnection Connection { get { return FA.Global.Public.cn; } }

        public void SetDataRelation(string srcColumns, string asColumns, string joinAlias, string joinKeys, string joinTable, string localKeys, string localTable)
        {
            SetDataRelation(srcColumns, asColumns, joinAlias, joinKeys, joinTable, localKeys, localTable, null, null, false);
        }

        /// <summary>
        /// Adds the columns srcColumns of joinTable (as joinAlias, joined on joinKeys = localKeys
        /// of this table, the filter applied to joinTable when useFilter) under the names asColumns.
        /// </summary>
        public void SetDataRelation(string srcColumns, string asColumns, string joinAlias, string joinKeys, string joinTable, string localKeys, string localTable, string filter, object unused, bool useFilter)
        {
            // The lists are paired by position. asColumns needs at least as many names as
            // srcColumns, and localKeys as many as joinKeys. For example, src "a, b", as "x, y"
            // and alias "d" give "d.a AS x" and "d.b AS y".
            string[] src = Split(srcColumns), names = Split(asColumns), jk = Split(joinKeys), lk = Split(localKeys);
            for (int i = 0; i < src.Length; i++)
            {
                lookupColumns.Add(string.Format("{0}.{1} AS {2}", joinAlias, src[i], names[i]));
            }
            // t is the alias ReadData gives the base query. Join keys "k1,k2" and local keys
            // "m1,m2" with alias d give "d.k1 = t.m1 AND d.k2 = t.m2".
            string on = string.Join(" AND ", jk.Select((k, i) => string.Format("{0}.{1} = t.{2}", joinAlias, k, lk[i])));
            // When the filter is used, the joined table is replaced by a filtered subquery, so
            // only the matching rows can join.
            string source = useFilter && !string.IsNullOrEmpty(filter) ? string.Format("(SELECT * FROM {0} WHERE {1})", joinTable, filter) : joinTable;
            joins.Add(string.Format(" LEFT JOIN {0} {1} ON {2}", source, joinAlias, on));
        }

        private static string[] Split(string list)
        {
            return list.Split(',').Select(s => s.Trim()).ToArray();
        }

        /// <summary>The rows that Where selects, in Order, at most First (-1: all), as a table named after this one.</summary>
        public DataTable ReadData()
        {
            // Order is placed twice: in the row_number window and as the query's ORDER BY. With
            // table dmcp, Order "ma_loai", an empty Where and First 10, the query is "SELECT
            // dmcp.*, row_number() OVER ( ORDER BY ma_loai) AS rn__ FROM dmcp WHERE 1=1 ORDER BY
            // ma_loai LIMIT 10".
            string inner = string.Format("SELECT {1}.*, row_number() OVER ({0}) AS rn__ FROM {1} WHERE {2}{3}{0}{4}",
                string.IsNullOrEmpty(Order) ? "" : " ORDER BY " + Order, TableName,
                string.IsNullOrEmpty(Where) ? "1=1" : Where,
                string.IsNullOrEmpty(Group) ? "" : " GROUP BY " + Group,
                First >= 0 ? " LIMIT " + First : "");
            // The outer query sorts on rn__ so the joins keep the base query's order and limit.
            // With no relations it is just "SELECT t.* FROM (...) t ORDER BY t.rn__".
            string sql = string.Format("SELECT t.*{0} FROM ({1}) t{2} ORDER BY t.rn__",
                string.Concat(lookupColumns.Select(c => ", " + c)), inner, string.Concat(joins));
            DataTable dt = new DataTable(TableName);
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, Connection))
                AffectedRecords = da.Fill(dt);
            // rn__ exists only for the sorting, so it is dropped before the table is returned.
            dt.Columns.Remove("rn__");
            return dt;
        }

        /// <summary>Inserts, updates and deletes the changed rows; a failure goes to Exception.</summary>
        public void SaveData(DataTable changes)
        {
            Exception = null;
            AffectedRecords = 0;
            try
            {
                // The columns come from the table's own schema, so lookup columns added by
                // relations are never written back.
                string[] columns = ColumnsOf(), keys = KeysOf();
                int count = 0;
                foreach (DataRow row in changes.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached) continue;
                    using (NpgsqlCommand cmd = new NpgsqlCommand("", Connection))
                    {
                        // Only the columns the DataTable also has are written. Columns it lacks
                        // keep their database values on update, or get the database defaults on
                        // insert.
                        string[] own = columns.Where(c => changes.Columns.Contains(c)).ToArray();
                        // Deleted rows have no current version, and a key edited on a modified row
                        // must still find the stored row. So both cases use the original key
                        // values; added rows have only current values.
                        DataRowVersion keyVersion = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                        // With primary key ma_loai this gives "ma_loai = @k0". The k parameters
                        // are named apart from the v parameters of the values.
                        string where = string.Join(" AND ", keys.Select((k, i) => Param(cmd, k + " = ", "k" + i, row[k, keyVersion])));
                        if (row.RowState == DataRowState.Added)
                            cmd.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", TableName, string.Join(", ", own),
                                string.Join(", ", own.Select((c, i) => Param(cmd, "", "v" + i, row[c]))));
                        else if (row.RowState == DataRowState.Modified)
                            cmd.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2}", TableName,
                                string.Join(", ", own.Select((c, i) => Param(cmd, c + " = ", "v" + i, row[c]))), where);
                        else
                            cmd.CommandText = string.Format("DELETE FROM {0} WHERE {1}", TableName, where);
                        count += cmd.ExecuteNonQuery();
                    }
                }
                AffectedRecords = count;
            }
            catch (Exception ex)
            {
                // The loop stops at the first failing command. The exception is kept instead of
                // thrown, and the count goes back to 0.
                Exception = ex;
                AffectedRecords = 0;
            }
        }

        private static string Param(NpgsqlCommand cmd, string prefix, string name, object value)
        {
            // A null value is sent as DBNull.Value. The text returned is the prefix followed by
            // the placeholder, for example "ma_loai = @k0".
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return prefix + "@" + name;
        }

        private string[] ColumnsOf()
        {
            string table = TableName.ToLowerInvariant();
            lock (columnsOf)
            {
                if (!columnsOf.ContainsKey(table))
                {
                    DataTable dt = new DataTable();
                    // WHERE 1=0 returns no rows but fills the table's column schema.
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM " + table + " WHERE 1=0", Connection))
                        da.Fill(dt);
                    columnsOf[table] = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                }
                return columnsOf[table];
            }
        }

        private string[] KeysOf()
        {
            string table = TableName.ToLowerInvariant();
            lock (keysOf)
            {
                if (!keysOf.ContainsKey(table))
                {
                    List<string> keys = new List<string>();
                    // The ::regclass cast resolves the table name. The query lists the columns of
                    // its primary-key index, and the result is cached even when no key is found.
                    using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT a.attname FROM pg_index i JOIN pg_attribute a ON a.attrelid = i.indrelid AND a.attnum = ANY(i.indkey) WHERE i.indrelid = @t::regclass AND i.indisprimary", Connection))
                    {
                        cmd.Parameters.AddWithValue("t", table);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                            while (reader.Read()) keys.Add(reader.GetString(0));
                    }
                    keysOf[table] = keys.ToArray();
                }
                return keysOf[table];
            }
        }
    }

    /// <summary>A table of the data database by its name.</summary>
    public class Table : DataTier
    {
        public Table(string tableName) : base(tableName)
        {
        }

        protected override void ConstructDataAdapter()
        {
        }
    }
}
