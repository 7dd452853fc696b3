// Stand-in for FA.Form.LookUpLib of the application framework (not available): looks a code up
// in a catalogue. The catalogue of a list id is defined in the system table lookups(list_id,
// table_name, key_col, name_col, name_col2, filter, order_col) and read from the data database.
// Exactly one row with that code (case ignored, and the filters) is returned at once; otherwise
// frmList offers the rows whose code or name starts with what was typed, or every row when none
// does. The result is drvReturn (null when nothing was picked). The text-box form shows the name
// of the box's code (or nothing) in the label once attached, and when the box is left with a new
// code looks it up and writes the code back to the box and the name to the label.
using System;
using System.Data;
using System.Linq;
using FA.Form.Control;
using FA.Global;
using Npgsql;

namespace FA.Form
{
    public class LookUpLib
    {
        /// <summary>The row found or picked; null when nothing was.</summary>
        public DataRowView drvReturn;

        private readonly string filter;
        private readonly string listId;
        private readonly FATextBox textBox;
        private readonly FALabel nameLabel;
        private string lastKey;
        private DataRow definition;

        // The two flags of the original calls are accepted and not used: their meaning is not
        // known (they are false, true at every call but one).
        public LookUpLib(string key, bool flag1, bool flag2, string listId) : this(key, flag1, flag2, "", listId)
        {
        }

        public LookUpLib(string key, bool flag1, bool flag2, string filter, string listId)
        {
            this.filter = filter;
            this.listId = listId;
            drvReturn = Find(key);
        }

        public LookUpLib(FATextBox txt, FALabel lbl, bool flag1, bool flag2, string listId) : this(txt, lbl, flag1, flag2, "", listId)
        {
        }

        public LookUpLib(FATextBox txt, FALabel lbl, bool flag1, bool flag2, string filter, string listId)
        {
            this.filter = filter;
            this.listId = listId;
            textBox = txt;
            nameLabel = lbl;
            lastKey = Public.Get_String(txt.Value).Trim();
            if (lastKey != "")
            {
                DataTable rows = Rows(false, lastKey);
                drvReturn = rows.Rows.Count == 1 ? rows.DefaultView[0] : null;
            }
            ShowName();
            txt.Validated += textBox_Validated;
        }

        private void textBox_Validated(object sender, EventArgs e)
        {
            string key = Public.Get_String(textBox.Value).Trim();
            if (key == lastKey) return;
            drvReturn = key == "" ? null : Find(key);
            if (drvReturn != null) textBox.Value = drvReturn[Definition()["key_col"].ToString()];
            ShowName();
            lastKey = Public.Get_String(textBox.Value).Trim();
        }

        private void ShowName()
        {
            if (nameLabel != null)
                nameLabel.Value = drvReturn == null ? "" : Public.Get_String(drvReturn[NameColumn()]);
        }

        private DataRowView Find(string key)
        {
            key = (key ?? "").Trim();
            DataTable exact = Rows(false, key);
            if (exact.Rows.Count == 1) return exact.DefaultView[0];
            DataTable like = Rows(true, key);
            // Nothing starts with what was typed: the whole catalogue is offered.
            if (like.Rows.Count == 0) like = Rows(true, "");
            return frmList.ShowList(like.DefaultView, listId);
        }

        /// <summary>The rows whose code is key, or (like) whose code or name starts with key; case ignored.</summary>
        private DataTable Rows(bool like, string key)
        {
            DataRow def = Definition();
            string keyCol = def["key_col"].ToString(), nameCol = Public.Get_String(def["name_col"]);
            string where = like
                ? string.Format("({0}::text ILIKE @key OR {1}::text ILIKE @key)", keyCol, nameCol == "" ? keyCol : nameCol)
                : string.Format("upper({0}::text) = upper(@key)", keyCol);
            foreach (string f in new[] { Public.Get_String(def["filter"]), filter ?? "" }.Where(f => f.Trim() != ""))
                where += " AND (" + f + ")";
            string order = Public.Get_String(def["order_col"]);
            string sql = string.Format("SELECT * FROM {0} WHERE {1} ORDER BY {2}", def["table_name"], where, order == "" ? keyCol : order);
            DataTable dt = new DataTable(def["table_name"].ToString());
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, Public.cn))
            {
                da.SelectCommand.Parameters.AddWithValue("key", like ? key + "%" : key);
                da.Fill(dt);
            }
            return dt;
        }

        private DataRow Definition()
        {
            if (definition != null) return definition;
            DataTable dt = new DataTable("lookups");
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM lookups WHERE list_id = @id", Public.syscn))
            {
                da.SelectCommand.Parameters.AddWithValue("id", listId);
                da.Fill(dt);
            }
            if (dt.Rows.Count == 0) throw new InvalidOperationException("No look-up list " + listId + " in table lookups");
            return definition = dt.Rows[0];
        }

        private string NameColumn()
        {
            DataRow def = Definition();
            string name2 = Public.Get_String(def["name_col2"]);
            return Public.M_LAN == "E" && name2 != "" ? name2 : Public.Get_String(def["name_col"]);
        }
    }
}
