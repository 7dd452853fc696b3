// Stand-in for FA.Form.Control.FAGrid of the application framework (not available): a
// C1FlexGrid that shows the new-row placeholder by default (AllowAddNew), keeps the value a cell
// had before the user's edit in Tag (set just before BeforeEdit is raised, read by the AfterEdit
// handlers), and lays out its columns from the table gridcols (SetGridDefine).
using System.Collections.Generic;
using System.Data;
using C1.Win.C1FlexGrid;
using FA.Global;
using Npgsql;

namespace FA.Form.Control
{
    public class FAGrid : C1FlexGrid
    {
        public FAGrid()
        {
            AllowAddNew = true;
        }

        protected override void OnBeforeEdit(RowColEventArgs e)
        {
            Tag = Rows[e.Row][e.Col];
            base.OnBeforeEdit(e);
        }

        /// <summary>
        /// Lays out the columns from gridcols (ma_ct = '', grid_id), in the order of stt: caption in
        /// the language M_LAN, width, format (the style named by gridcols.format, whose Format is
        /// the option FORMAT_ + format), visible and allow_edit. The columns of fields not listed
        /// are hidden; a grid id without rows keeps its columns.
        /// </summary>
        public void SetGridDefine(string gridId)
        {
            DataTable define = new DataTable();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(
                "SELECT col_name, caption_v, caption_e, width, format, visible, allow_edit FROM gridcols"
                + " WHERE ma_ct = '' AND grid_id = @grid_id ORDER BY stt", Public.syscn))
            {
                da.SelectCommand.Parameters.AddWithValue("grid_id", gridId);
                da.Fill(define);
            }
            if (define.Rows.Count == 0) return;
            HashSet<Column> listed = new HashSet<Column>();
            int position = Cols.Fixed;
            foreach (DataRow row in define.Rows)
            {
                Column c = Cols[Public.Get_String(row["col_name"]).Trim()];
                if (c == null) continue;
                string caption = Public.Get_String(row[Public.M_LAN == "E" ? "caption_e" : "caption_v"]);
                if (caption != "") c.Caption = caption;
                int width = Public.Get_Int(row["width"]);
                if (width > 0) c.Width = width;
                string format = Public.Get_String(row["format"]).Trim();
                if (format != "") c.Style = FormatStyle(format);
                c.Visible = Public.Get_Int(row["visible"]) == 1;
                c.AllowEditing = Public.Get_Int(row["allow_edit"]) == 1;
                Cols.Move(c.Index, position++);
                listed.Add(c);
            }
            for (int i = Cols.Fixed; i < Cols.Count; i++)
                if (!listed.Contains(Cols[i])) Cols[i].Visible = false;
        }

        // The style of a gridcols format name, its Format from the option FORMAT_ + name.
        private CellStyle FormatStyle(string name)
        {
            CellStyle style = Styles.Add(name);
            style.Format = Options.Str("FORMAT_" + name);
            return style;
        }
    }
}
