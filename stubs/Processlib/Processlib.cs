// Stand-in for the voucher processing library Processlib (not available): CheckEdit tells
// whether a purchase order may still change, ProcessData takes lines over from earlier
// documents: it asks for the dates, lists the documents with lines still open in an
// FA.Form.frmList (headers over lines, for the user to tick) and leaves that list open for the
// caller, whose own handlers import and close it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FA.Form;
using FA.Form.Control;
using FA.Global;
using Npgsql;

namespace Processlib
{
    public static class CheckEdit
    {
        /// <summary>
        /// False once a later document of the process takes lines over from the order: a line of
        /// ct71 or ct72 refers to it (stt_rec_po1). The goods and warehouse receipts (ph77/ct77,
        /// ph74/ct74) are the form's own checks.
        /// </summary>
        public static bool PoProcess(string stt_rec, string ma_ct)
        {
            const string sql = "SELECT (SELECT count(*) FROM ct71 WHERE stt_rec_po1 = @id) + (SELECT count(*) FROM ct72 WHERE stt_rec_po1 = @id)";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, Public.cn))
            {
                cmd.Parameters.AddWithValue("id", stt_rec ?? "");
                return Public.Get_Int(cmd.ExecuteScalar()) == 0;
            }
        }
    }

    public static class ProcessData
    {
        /// <summary>The documents are listed as headers over the lines of the current one (as the list always does).</summary>
        public static bool List2Browse;
        public static string SysID = "";
        /// <summary>The layout (gridcols) of both grids of the list.</summary>
        public static string Gridid = "";
        /// <summary>Several documents may be ticked (the caller's handlers tick them).</summary>
        public static bool MultiSelect;
        /// <summary>Ticking a header ticks (or clears) its lines.</summary>
        public static bool AutoSelectCt;
        /// <summary>A customer box in the date dialog; the callers here hide it, so the dialog has none.</summary>
        public static bool Ma_Kh_Visible;
        public static DateTime DfDFrom;
        public static DateTime DfDTo;
        /// <summary>The dates are asked first (otherwise DfDFrom..DfDTo are taken as they are).</summary>
        public static bool FormFilter;

        /// <summary>The taken-over data (null when the user cancelled or nothing is open), its headers and its lines.</summary>
        public static DataSet dsImp;
        public static DataView dvImp;
        public static DataView dvImp1;

        /// <summary>
        /// Offers the lines of earlier documents (srcPh/srcCt, the headers dated within the dates
        /// asked) with the quantity srcQty less what documents of this kind (dstPh/dstCt, linked
        /// back through linkSttRec/linkLn) already took in dstQty; the lines with some left come in
        /// column dstQty, with the name column of nameJoin, then the extra columns of extraJoin
        /// (joined on the line as alias a; a name the line already has gets the suffix 1). The
        /// headers (tag, srcPh.*) and the lines (tag, ...) are set in dsImp, dvImp and dvImp1 and
        /// shown untagged in a frmList left open (headers over the lines of the first one), to which
        /// the caller joins its handlers. kind and linkSoCt are not needed for that.
        /// </summary>
        public static void GetDataFromPrevious(int kind, string srcPh, string srcCt, string srcPhWhere, string srcCtWhere, string srcQty,
            string dstPh, string dstCt, string dstPhWhere, string dstCtWhere, string dstQty, string linkSttRec, string linkLn, string linkSoCt,
            string nameCol, string nameJoin, string extraCols, string extraJoin)
        {
            dsImp = null;
            dvImp = dvImp1 = null;
            DateTime from = DfDFrom, to = DfDTo;
            if (FormFilter && !AskDates(ref from, ref to)) return;

            string taken = string.Format("SELECT c.{0} AS stt_rec, c.{1} AS ln, SUM(c.{2}) AS qty FROM (SELECT * FROM {3} WHERE {4}) c"
                + " JOIN (SELECT stt_rec FROM {5} WHERE {6}) p ON p.stt_rec = c.stt_rec GROUP BY c.{0}, c.{1}",
                linkSttRec, linkLn, dstQty, dstCt, dstCtWhere, dstPh, dstPhWhere);
            string lines = string.Format("SELECT 0 AS tag, a.stt_rec, a.ln, h.so_ct, h.ngay_ct, a.ma_vt, COALESCE(v.ten_vt, '') AS ten_vt, a.dvt, a.he_so, a.ma_kho,"
                + " a.{0}, a.{0} - COALESCE(t.qty, 0) AS {1}, a.gia_nt, a.gia, {2}"
                + " FROM (SELECT * FROM {3} WHERE {4}) a"
                + " JOIN (SELECT * FROM {5} WHERE ({6}) AND ngay_ct BETWEEN @from AND @to) h ON h.stt_rec = a.stt_rec"
                + " LEFT JOIN dmvt v ON v.ma_vt = a.ma_vt LEFT JOIN ({7}) t ON t.stt_rec = a.stt_rec AND t.ln = a.ln {8}",
                srcQty, dstQty, nameCol, srcCt, srcCtWhere, srcPh, srcPhWhere, taken, nameJoin);
            DataSet ds = new DataSet();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT a.*, " + extraCols + " FROM (" + lines + ") a " + extraJoin
                + " WHERE a." + dstQty + " > 0 ORDER BY a.stt_rec, a.ln", Public.cn))
            {
                da.SelectCommand.Parameters.AddWithValue("from", from.Date);
                da.SelectCommand.Parameters.AddWithValue("to", to.Date);
                da.Fill(ds, srcCt);
            }
            DataTable ct = ds.Tables[srcCt];
            if (ct.Rows.Count == 0)
            {
                Msg.Alert(Public.M_LAN == "E" ? "Nothing is left to take over between these dates." : "Không có dữ liệu trong khoảng ngày này.");
                return;
            }
            List<string> ids = new List<string>();
            foreach (DataRow row in ct.Rows)
                if (!ids.Contains((string)row["stt_rec"])) ids.Add((string)row["stt_rec"]);
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT 0 AS tag, h.* FROM " + srcPh + " h WHERE h.stt_rec = ANY(@ids) ORDER BY h.ngay_ct, h.so_ct", Public.cn))
            {
                da.SelectCommand.Parameters.AddWithValue("ids", ids.ToArray());
                da.Fill(ds, srcPh);
            }
            DataTable ph = ds.Tables[srcPh];
            if (AutoSelectCt)
                ph.ColumnChanged += delegate (object sender, DataColumnChangeEventArgs e)
                {
                    if (e.Column.ColumnName != "tag") return;
                    foreach (DataRow line in ct.Rows)
                        if (Equals(line["stt_rec"], e.Row["stt_rec"])) line["tag"] = e.Row["tag"];
                };

            dsImp = ds;
            dvImp = new DataView(ph, "", "ngay_ct, so_ct", DataViewRowState.CurrentRows);
            dvImp1 = new DataView(ct, "stt_rec = '" + ((string)dvImp[0]["stt_rec"]).Replace("'", "''") + "'", "stt_rec, ln", DataViewRowState.CurrentRows);
            frmList list = new frmList(dvImp, dvImp1, Public.M_LAN == "E" ? "Take lines from earlier documents" : "Lấy dữ liệu từ chứng từ trước");
            list.grdLookUp.SetGridDefine(Gridid);
            list.grdDetail.SetGridDefine(Gridid);
            // The form that asked waits, disabled, until the list is closed.
            System.Windows.Forms.Form owner = System.Windows.Forms.Form.ActiveForm;
            if (owner != null)
            {
                owner.Enabled = false;
                list.FormClosed += delegate { owner.Enabled = true; };
            }
            list.Show(owner);
        }

        // The date dialog: from and to, OK or Cancel.
        private static bool AskDates(ref DateTime from, ref DateTime to)
        {
            bool en = Public.M_LAN == "E";
            using (System.Windows.Forms.Form f = new System.Windows.Forms.Form())
            {
                f.Text = en ? "Dates" : "Khoảng ngày";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ClientSize = new Size(260, 110);
                FADateTime txtFrom = new FADateTime { Name = "txtDFrom", Location = new Point(100, 12), Width = 140, FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate, Value = from };
                FADateTime txtTo = new FADateTime { Name = "txtDTo", Location = new Point(100, 40), Width = 140, FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate, Value = to };
                Button ok = new Button { Name = "btnOk", Text = en ? "OK" : "Nhận", DialogResult = DialogResult.OK, Location = new Point(84, 76) };
                Button cancel = new Button { Name = "btnCancel", Text = en ? "Cancel" : "Hủy", DialogResult = DialogResult.Cancel, Location = new Point(165, 76) };
                f.Controls.AddRange(new Control[] {
                    new Label { Text = en ? "From date" : "Từ ngày", Location = new Point(12, 15), AutoSize = true }, txtFrom,
                    new Label { Text = en ? "To date" : "Đến ngày", Location = new Point(12, 43), AutoSize = true }, txtTo, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK) return false;
                from = Public.Get_DateTime(txtFrom.Value);
                to = Public.Get_DateTime(txtTo.Value);
                return true;
            }
        }
    }
}
