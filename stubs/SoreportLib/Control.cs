// Stand-in for SoreportLib.Control of the application framework (not available): fills a combo
// from a query.
using System.Data;
using FA.Form.Control;
using FA.Global;

namespace SoreportLib
{
    public static class Control
    {
        /// <summary>
        /// Fills the combo with the rows (id, name) of sql, run on conn, as a table named
        /// tableName; a non-empty allValue is put first (shown as itself) and selected, the entry
        /// that stands for all.
        /// </summary>
        public static void Init_Combobox(FACombo combo, IDbConnection conn, string tableName, string sql, string allValue)
        {
            DataSet ds = new DataSet();
            Sql.SQLRetrieve(conn, sql, tableName, ref ds);
            DataTable dt = ds.Tables[tableName];
            if (!string.IsNullOrEmpty(allValue))
            {
                DataRow all = dt.NewRow();
                all["id"] = allValue;
                all["name"] = allValue;
                dt.Rows.InsertAt(all, 0);
            }
            combo.DisplayMember = "name";
            combo.ValueMember = "id";
            combo.DataSource = dt;
            if (!string.IsNullOrEmpty(allValue)) combo.SelectedValue = allValue;
        }
    }
}
