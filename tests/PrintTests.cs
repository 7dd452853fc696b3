/*
 * Tests of printing the order. Each test deletes the expected report file, opens the order with
 * App.Run, queues answers to the print dialog through App.Dialog, and clicks Print. It then parses
 * the text file the report writes into the output folder. Output builds that file's path, and
 * Values and Var read one column or variable out of a bracketed section. The finally blocks delete
 * the file and restore any order they changed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FA.Global;
using Xunit;

namespace tests
{
    public class PrintTests
    {
        [Fact]
        public void Print_previews_or_prints_the_order_in_the_copies_asked_for_and_cancel_prints_nothing()
        {
            string file = Output("poctpo1_003", "PO1000000001");
            // Deleting the file first makes the absence check after Cancel and after zero copies
            // meaningful.
            File.Delete(file);
            string preview = null;
            try
            {
                App.Run(new[] { "PO1", "PO1000000001" }, form =>
                {
                    App.Dialog(Answer(null, "Cancel"));
                    App.Toolbar("Print");
                    // Printing with 0 copies writes no file, the same as Cancel.
                    App.Dialog(Answer(null, "Print", 0));
                    App.Toolbar("Print");
                    Assert.False(File.Exists(file));

                    // Two handlers are queued before the click: one answers the print dialog and
                    // the other captures the preview window's texts and closes it.
                    App.Dialog(Answer(null, "Preview"));
                    App.Dialog(f => { preview = App.Texts(f); f.Close(); });
                    App.Toolbar("Print");
                    Assert.Equal("Output: preview", File.ReadAllLines(file)[1]);

                    // The 3-copy print rewrites the same file, so the later checks read this run
                    // and not the preview.
                    App.Dialog(Answer(null, "Print", 3));
                    App.Toolbar("Print");
                });
                Assert.Contains("t_Number = Số: AP260001", preview);

                string report = File.ReadAllText(file);
                Assert.StartsWith("Template: 003 ", report);
                Assert.Equal("Output: printer (default), 3 copies", File.ReadAllLines(file)[1]);
                Assert.Equal("Số: AP260001", Var(report, "t_Number"));
                Assert.Equal("NCC01 - Công ty CP Thép An Phú", Var(report, "f_kh"));
                Assert.Equal(new[] { "VT001", "VT003" }, Values(report, "ct94", "ma_vt"));
                // The order's total of 21,020,000 and tax of 1,900,000 are written as plain
                // digits; the words repeat the total.
                Assert.Equal("21020000", Var(report, "nTotal"));
                Assert.Equal("1900000", Var(report, "nTax"));
                Assert.Equal("Bằng chữ: Hai mươi mốt triệu không trăm hai mươi nghìn đồng", Var(report, "s_byword"));
                Assert.Equal("Người lập phiếu", Var(report, "ky_ten1"));
                // the signatures of the creator and of the approver of the approved order
                Assert.StartsWith("<image", Values(report, "ph94", "chu_ky_nguoi_yc").Single());
                Assert.StartsWith("<image", Values(report, "ph94", "chu_ky_dien_tu").Single());
            }
            finally
            {
                File.Delete(file);
            }
        }

        // 748.90 has no exact float: narrowed to one, its cents were lost.
        [Theory]
        [InlineData("USD", "1234.50", "en-US", "US dollar", "One thousand, two hundred thirty-four dollars and fifty cents")]
        [InlineData("USD", "748.90", "en-US", "US dollar", "Seven hundred forty-eight dollars and ninety cents")]
        [InlineData("USD", "20.50", "vi-VN", "US dollar", "Twenty dollars and fifty cents")]      // a decimal comma
        [InlineData("VND", "5000000", "en-US", "Vietnamese dong", "Five million only")]
        public void Template_009_writes_the_amount_in_English_words_with_the_English_names(string ma_nt, string amount, string culture, string currency, string words)
        {
            string file = Output("poctpo1_009", "PO1000000003");
            File.Delete(file);
            // Keeps the stored total so the finally block can put it back after the amount and
            // currency are overwritten.
            decimal total = Public.Get_Decimal(Sql.GetValue(Public.cn, "ph94", "t_tt_nt", "stt_rec = 'PO1000000003'"));
            Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ph94 SET t_tt_nt = " + amount + ", ma_nt = '" + ma_nt + "' WHERE stt_rec = 'PO1000000003'");
            try
            {
                App.Run(new[] { "PO1", "PO1000000003" }, form =>
                {
                    // The thread culture is set inside the form run before printing; the vi-VN
                    // case makes the decimal separator a comma.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    App.Dialog(Answer("009", "Print"));
                    App.Toolbar("Print");
                    // The program language stays "V", so the English words come from the template
                    // alone.
                    Assert.Equal("V", Public.M_LAN);
                });
                string report = File.ReadAllText(file);
                Assert.Equal("In words (" + currency + "): " + words, Var(report, "s_byword"));
                Assert.Equal("P.O. No.: OB260001", Var(report, "t_Number"));
                Assert.Equal("NCC03 - Orion Bearings Co., Ltd.", Var(report, "f_kh"));
                Assert.Equal("Prepared by", Var(report, "ky_ten1"));
                Assert.Equal(new[] { "VT005" }, Values(report, "ct94", "ma_vt"));
                Assert.Equal(new[] { "Piece" }, Values(report, "ct94", "ten_dvt"));
                // The total is written exactly as it was stored, with two decimals kept, for
                // example "748.90".
                Assert.Equal(amount, Var(report, "nTotal"));
            }
            finally
            {
                // The invariant culture keeps a decimal point in the restoring SQL, whatever
                // culture the run set; the currency goes back to USD.
                Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ph94 SET t_tt_nt = " + total.ToString(CultureInfo.InvariantCulture) + ", ma_nt = 'USD' WHERE stt_rec = 'PO1000000003'");
                File.Delete(file);
            }
        }

        [Fact]
        public void Template_010_writes_the_amount_in_Vietnamese_words_with_the_Vietnamese_names()
        {
            string file = Output("poctpo1_010", "PO1000000001");
            File.Delete(file);
            try
            {
                App.Run(new[] { "PO1", "PO1000000001" }, form =>
                {
                    App.Dialog(Answer("010", "Print"));
                    App.Toolbar("Print");
                });
                string report = File.ReadAllText(file);
                Assert.Equal("Bằng chữ (Đồng Việt Nam): Hai mươi mốt triệu không trăm hai mươi nghìn", Var(report, "s_byword"));
                Assert.Equal("Số: AP260001", Var(report, "t_Number"));
                // Template 010 writes the Vietnamese unit names of the order's two lines.
                Assert.Equal(new[] { "Kilôgam", "Hộp" }, Values(report, "ct94", "ten_dvt"));
                Assert.Equal("21020000", Var(report, "nTotal"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The other templates: the total in words in Vietnamese, the currency word replaced by the
        // code of a foreign currency, the prices hidden by 004 only, and the schedule table.
        [Theory]
        [InlineData("PO1000000001", "004", "Bằng chữ: Hai mươi mốt triệu không trăm hai mươi nghìn đồng", "1", 3)]
        [InlineData("PO1000000003", "003", "Bằng chữ: Bảy trăm lẻ tám phẩy ba USD", "0", 2)]
        public void The_other_templates_write_the_total_in_Vietnamese_words_and_the_schedule(string id, string rep, string words, string hide, int schedule)
        {
            string file = Output("poctpo1_" + rep, id);
            File.Delete(file);
            try
            {
                App.Run(new[] { "PO1", id }, form =>
                {
                    App.Dialog(Answer(rep, "Print"));
                    App.Toolbar("Print");
                });
                string report = File.ReadAllText(file);
                Assert.Equal(words, Var(report, "s_byword"));
                Assert.Equal(hide, Var(report, "hide_yn"));
                Assert.Equal(hide, Var(report, "hiden"));
                // The schedule section has one row per delivery row: 3 for the first order and 2
                // for the USD order.
                Assert.Equal(schedule, Values(report, "ctkhnntemp", "ln_item").Length);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The print dialog's answer: a template (null keeps the one shown), a number of copies
        // (null keeps it), then a click on one of its buttons.
        private static Action<Form> Answer(string rep, string button, int? copies = null)
        {
            return f =>
            {
                FA.print p = (FA.print)f;
                // The template is chosen by its position in reportlib.dtReports; FindIndex gives
                // -1 when no row has that id.
                if (rep != null)
                    p.cboMau_Bao_Cao.SelectedIndex = reportlib.dtReports.Rows.Cast<System.Data.DataRow>().ToList().FindIndex(r => (string)r["rep_id"] == rep);
                if (copies != null) p.txtSo_Lien.Value = copies.Value;
                // Single requires exactly one button with that text.
                f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
        }

        private static string Output(string repFile, string id)
        {
            // The output file name joins the template file and the order id, for example
            // poctpo1_003_PO1000000001.txt.
            return Path.Combine(Public.Rpts_Path + "output", repFile + "_" + id + ".txt");
        }

        // A variable of the written report ("  name = value" under [Variables]).
        private static string Var(string report, string name)
        {
            // Single fails when the variable is missing or repeated.
            return Values(report, "Variables", name).Single();
        }

        // The values of a column in a section of the written report, one for each row.
        private static string[] Values(string report, string section, string name)
        {
            // Skips to the "[section]" line, reads until the next bracketed line, and trims
            // carriage returns and indents. It keeps lines starting with "name = " or equal to
            // "name =", returning what follows. Math.Min turns a bare "name =" into an empty
            // string, and "  nTotal = 21020000" gives "21020000".
            return report.Split('\n').SkipWhile(l => !l.StartsWith("[" + section + "]")).Skip(1).TakeWhile(l => !l.StartsWith("["))
                .Select(l => l.TrimEnd('\r').TrimStart()).Where(l => l.StartsWith(name + " = ") || l == name + " =")
                .Select(l => l.Substring(System.Math.Min(l.Length, name.Length + 3))).ToArray();
        }
    }
}
