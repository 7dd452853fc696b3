// Stand-in for the framework's FilterRow (not available): a strip of text boxes above a grid's
// cells, one under each shown column; typing in them filters the grid's bound rows to those whose
// column contains the typed text (all boxes together).
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace FA.Form.Control
{
    public class FilterRow
    {
        private readonly C1FlexGridBase grid;
        private readonly Panel strip = new Panel();
        private readonly Dictionary<DataGridViewColumn, TextBox> boxes = new Dictionary<DataGridViewColumn, TextBox>();

        public FilterRow(C1FlexGridBase grid)
        {
            this.grid = grid;
            strip.Dock = DockStyle.Top;
            strip.Height = new TextBox().PreferredHeight;
            grid.Controls.Add(strip);
            DataGridView view = grid.View;
            view.ColumnAdded += delegate { LayoutBoxes(); };
            view.ColumnRemoved += delegate { LayoutBoxes(); };
            view.ColumnWidthChanged += delegate { LayoutBoxes(); };
            view.ColumnDisplayIndexChanged += delegate { LayoutBoxes(); };
            view.ColumnStateChanged += delegate { LayoutBoxes(); };
            view.RowHeadersWidthChanged += delegate { LayoutBoxes(); };
            view.Scroll += delegate { LayoutBoxes(); };
            view.DataSourceChanged += delegate { foreach (TextBox box in boxes.Values) box.Text = ""; };
        }

        /// <summary>Puts a box under each shown column, as wide as the column.</summary>
        private void LayoutBoxes()
        {
            C1FlexGridBase.GridView view = grid.View;
            // (Mono leaves a removed column's DataGridView set: the grid's columns tell.)
            foreach (DataGridViewColumn gone in new List<DataGridViewColumn>(boxes.Keys))
                if (!view.Columns.Contains(gone))
                {
                    strip.Controls.Remove(boxes[gone]);
                    boxes.Remove(gone);
                }
            int x = (view.RowHeadersVisible ? view.RowHeadersWidth : 0) - view.HorizontalScrollingOffset;
            foreach (DataGridViewColumn column in view.Columns)
            {
                TextBox box;
                if (!boxes.TryGetValue(column, out box))
                {
                    box = new TextBox();
                    box.TextChanged += delegate { ApplyFilter(); };
                    boxes[column] = box;
                    strip.Controls.Add(box);
                }
                box.Visible = column.Visible;
            }
            foreach (DataGridViewColumn column in grid.View.ShownColumns())
            {
                boxes[column].SetBounds(x, 0, column.Width, strip.Height);
                x += column.Width;
            }
        }

        /// <summary>Filters the bound rows by the texts typed in the boxes.</summary>
        private void ApplyFilter()
        {
            if (grid.DataView == null) return;
            List<string> conditions = new List<string>();
            foreach (KeyValuePair<DataGridViewColumn, TextBox> pair in boxes)
            {
                if (pair.Value.Text == "" || !grid.View.Columns.Contains(pair.Key)) continue;
                conditions.Add(string.Format("CONVERT([{0}], 'System.String') LIKE '*{1}*'",
                    pair.Key.DataPropertyName.Replace("]", "\\]"), Escape(pair.Value.Text)));
            }
            grid.DataView.RowFilter = string.Join(" AND ", conditions.ToArray());
        }

        private static string Escape(string text)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') s.Append('[').Append(c).Append(']');
                else if (c == '\'') s.Append("''");
                else s.Append(c);
            }
            return s.ToString();
        }
    }
}
