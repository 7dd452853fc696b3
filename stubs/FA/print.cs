// Stand-in for FA.print of the application framework (not available): the print dialog of a
// voucher (title, copies, originals attached, template, printer). Preview closes it with Yes,
// Print with OK, Cancel with Cancel; reportlib fills the two combos.
using System.Drawing;
using System.Windows.Forms;
using FA.Form.Control;

namespace FA
{
    public class print : System.Windows.Forms.Form
    {
        public FATextBox txtTitle;
        public FANumeric txtSo_Lien;
        public FANumeric txtSo_Ct_Goc;
        public ComboBox cboMau_Bao_Cao;
        public ComboBox cboPrinterList;

        public print()
        {
            Text = "Print";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(420, 210);
            txtTitle = new FATextBox();
            txtSo_Lien = new FANumeric();
            txtSo_Ct_Goc = new FANumeric();
            cboMau_Bao_Cao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cboPrinterList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            AddRow(0, "Title", txtTitle, 290);
            AddRow(1, "Copies", txtSo_Lien, 60);
            AddRow(2, "Originals", txtSo_Ct_Goc, 60);
            AddRow(3, "Template", cboMau_Bao_Cao, 290);
            AddRow(4, "Printer", cboPrinterList, 290);
            Button preview = new Button { Text = "Preview", DialogResult = DialogResult.Yes, Location = new Point(120, 170) };
            Button ok = new Button { Text = "Print", DialogResult = DialogResult.OK, Location = new Point(220, 170) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(320, 170) };
            Controls.AddRange(new System.Windows.Forms.Control[] { preview, ok, cancel });
            AcceptButton = preview;
            CancelButton = cancel;
        }

        private void AddRow(int row, string caption, System.Windows.Forms.Control box, int width)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, 15 + row * 30), AutoSize = true });
            box.Location = new Point(110, 12 + row * 30);
            box.Width = width;
            Controls.Add(box);
        }
    }
}
