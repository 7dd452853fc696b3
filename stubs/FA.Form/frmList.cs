// Stand-in for FA.Form.frmList of the application framework (not available): the pick list of a
// look-up. It shows a view in its grid grdLookUp; Enter or a double click picks the current row,
// Escape closes it with nothing picked. The list open last and its view and current row are kept
// in the static members dv, FormList and drv, which the program reads.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FA.Form.Control;

namespace FA.Form
{
    public class frmList : System.Windows.Forms.Form
    {
        /// <summary>The view the open list shows.</summary>
        public static DataView dv;

        /// <summary>The current row of the list (the picked one once it is closed; null after Escape).</summary>
        public static DataRowView drv;

        /// <summary>The list open last.</summary>
        public static frmList FormList;

        public FAGrid grdLookUp;

        public frmList(DataView view, string caption)
        {
            FormList = this;
            dv = view;
            drv = null;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);
            grdLookUp = new FAGrid();
            grdLookUp.Dock = DockStyle.Fill;
            grdLookUp.AllowEditing = false;
            Controls.Add(grdLookUp);
            grdLookUp.SetDataBinding(view, null);
            grdLookUp.RowColChange += delegate { drv = CurrentRow(); };
            grdLookUp.DoubleClick += delegate { PickCurrent(); };
        }

        /// <summary>Shows a view as a pick list; the picked row, or null when the user escapes.</summary>
        public static DataRowView ShowList(DataView view, string caption)
        {
            using (frmList list = new frmList(view, caption))
            {
                if (list.ShowDialog() != DialogResult.OK) drv = null;
                return drv;
            }
        }

        private DataRowView CurrentRow()
        {
            int row = grdLookUp.Row;
            return row >= 1 && row < grdLookUp.Rows.Count ? grdLookUp.Rows[row].DataSource as DataRowView : null;
        }

        private void PickCurrent()
        {
            drv = CurrentRow();
            if (drv == null) return;
            DialogResult = DialogResult.OK;
        }

        // Enter and Escape are taken before the grid, which would otherwise move its cursor with them.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                PickCurrent();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                drv = null;
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
