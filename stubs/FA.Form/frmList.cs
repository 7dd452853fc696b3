// Stand-in for FA.Form.frmList of the application framework (not available): the pick list of a
// look-up. It shows a view in its grid grdLookUp; Enter or a double click picks the current row,
// Escape closes it with nothing picked. The list open last and its view and current row are kept
// in the static members dv, FormList and drv, which the program reads. A list of documents shows
// their headers over the lines of the current one, with a menu and a toolbar that its caller
// handles.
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
            return row >= grdLookUp.Rows.Fixed && row < grdLookUp.Rows.Count ? grdLookUp.Rows[row].DataSource as DataRowView : null;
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

        /// <summary>The menu of a list of documents: 0 import, 1 a separator, 2 close.</summary>
        public MenuItem mnuItems;

        /// <summary>The toolbar of a list of documents, its buttons by image: 0 import, 1 a separator, 2 close.</summary>
        public ToolBar tbFile;

        /// <summary>The lines of a list of documents.</summary>
        public FAGrid grdDetail;

        /// <summary>
        /// A list of documents: the headers in grdLookUp over their lines in grdDetail (whose cells
        /// may be edited); the menu and the toolbar do what the caller joins to them.
        /// </summary>
        public frmList(DataView headers, DataView lines, string caption) : this(headers, caption)
        {
            bool en = FA.Global.Public.M_LAN == "E";
            KeyPreview = false;
            ClientSize = new Size(900, 560);
            grdLookUp.Dock = DockStyle.Top;
            grdLookUp.Height = 200;
            grdDetail = new FAGrid { Name = "grdDetail", Dock = DockStyle.Fill, AllowAddNew = false, AllowDelete = false };
            grdDetail.SetDataBinding(lines, null);
            mnuItems = new MenuItem(en ? "Items" : "Chọn");
            mnuItems.MenuItems.Add(en ? "Import" : "Nhận");
            mnuItems.MenuItems.Add("-");
            mnuItems.MenuItems.Add(en ? "Close" : "Đóng");
            Menu = new MainMenu(new[] { mnuItems });
            tbFile = new ToolBar { Dock = DockStyle.Top, Appearance = ToolBarAppearance.Flat, TextAlign = ToolBarTextAlign.Right };
            tbFile.Buttons.Add(new ToolBarButton(en ? "Import" : "Nhận") { ImageIndex = 0 });
            tbFile.Buttons.Add(new ToolBarButton { Style = ToolBarButtonStyle.Separator, ImageIndex = 1 });
            tbFile.Buttons.Add(new ToolBarButton(en ? "Close" : "Đóng") { ImageIndex = 2 });
            Controls.Clear();
            Controls.AddRange(new System.Windows.Forms.Control[] { grdDetail, new Splitter { Dock = DockStyle.Top }, grdLookUp, tbFile });
        }
    }
}
