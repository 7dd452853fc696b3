// Stand-in for FA.Global.reportlib of the application framework (not available): the report
// runner that the print dialog FA.print feeds. The templates of a system id come from the table
// reports, the system's standard variables from reportvars, the printers from the machine. The
// report renderer is not rebuilt: ShowReport and PrintReport write the report (its template, the
// printer and the copies asked for, its variables, its header row and the tables of its data) to
// the text file Reports/output/<template file>_<stt_rec>.txt beside the program (Rpts_Path +
// "output"); ShowReport also shows that text in a preview window. Num2Words spells an amount in
// Vietnamese or, when M_LAN is "E", in English.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace FA.Global
{
    public class reportlib
    {
        /// <summary>The report templates of the system id, in the order of the template combo (rep_id, rep_file).</summary>
        public static DataTable dtReports;

        /// <summary>The header row the report prints.</summary>
        public static DataRow drReportData;

        private static string reportFile;
        private static DataSet reportData;
        private static string printer;
        private static readonly List<KeyValuePair<string, object>> vars = new List<KeyValuePair<string, object>>();

        /// <summary>Makes the report of a template file over a data set the current one.</summary>
        public reportlib(print dlg, string rptFile, DataSet data)
        {
            reportFile = rptFile;
            reportData = data;
            drReportData = null;
            printer = null;
            vars.Clear();
        }

        /// <summary>Fills the template combo with the templates of a system id (names in the language M_LAN) and dtReports with them, in the same order; the first is selected.</summary>
        public static void InitComboReport(ComboBox cbo, string sysId)
        {
            dtReports = Query("SELECT rep_id, rep_file, name_v, name_e FROM reports WHERE sysid = @sysid ORDER BY rep_id", sysId);
            cbo.Items.Clear();
            foreach (DataRow row in dtReports.Rows)
                cbo.Items.Add(Public.Get_String(row["rep_id"]) + " - " + Public.Get_String(row[Public.M_LAN == "E" ? "name_e" : "name_v"]));
            if (cbo.Items.Count > 0) cbo.SelectedIndex = 0;
        }

        /// <summary>Fills a combo with the printers of the machine (SelectedValue is the printer's name); the default printer is selected.</summary>
        public static void InitComboPrinterList(ComboBox cbo)
        {
            List<string> names = new List<string>();
            string defaultName = null;
            try
            {
                foreach (string name in PrinterSettings.InstalledPrinters) names.Add(name);
                defaultName = new PrinterSettings().PrinterName;
            }
            catch (Exception) { }
            cbo.DataSource = names;
            if (names.Contains(defaultName)) cbo.SelectedItem = defaultName;
        }

        /// <summary>Sets the standard variables of a system id's reports (the captions above the signatures), in the language M_LAN.</summary>
        public static void SetReportVars(string sysId)
        {
            foreach (DataRow row in Query("SELECT name, text_v, text_e FROM reportvars WHERE sysid = @sysid ORDER BY name", sysId).Rows)
                SetReportVar(Public.Get_String(row["name"]), Public.Get_String(row[Public.M_LAN == "E" ? "text_e" : "text_v"]));
        }

        public static void SetReportPrinter(string printerName) { printer = printerName; }

        /// <summary>Sets a variable of the current report (a name set again takes the new value).</summary>
        public static void SetReportVar(string name, object value)
        {
            int i = vars.FindIndex(v => string.Equals(v.Key, name, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) vars[i] = new KeyValuePair<string, object>(name, value);
            else vars.Add(new KeyValuePair<string, object>(name, value));
        }

        /// <summary>Writes the current report to its file and shows it in a preview window.</summary>
        public static void ShowReport()
        {
            string text = Write("preview");
            using (System.Windows.Forms.Form preview = new System.Windows.Forms.Form())
            {
                preview.Text = "Preview - " + Path.GetFileName(reportFile);
                preview.StartPosition = FormStartPosition.CenterParent;
                preview.Size = new Size(900, 650);
                TextBox box = new TextBox
                {
                    Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                    Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9), Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n")
                };
                preview.Controls.Add(box);
                preview.Shown += delegate { box.Select(0, 0); };
                preview.ShowDialog();
            }
        }

        /// <summary>Writes the current report to its file, for the chosen printer and the copies asked for.</summary>
        public static void PrintReport(int copies)
        {
            Write(string.Format("printer {0}, {1} {2}", string.IsNullOrEmpty(printer) ? "(default)" : printer, copies, copies == 1 ? "copy" : "copies"));
        }

        /// <summary>The file that the current report is written to.</summary>
        private static string OutputFile()
        {
            string stt_rec = drReportData != null && drReportData.Table.Columns.Contains("stt_rec") ? Public.Get_String(drReportData["stt_rec"]).Trim() : "";
            return Path.Combine(Public.Rpts_Path + "output", Path.GetFileNameWithoutExtension(reportFile) + (stt_rec == "" ? "" : "_" + stt_rec) + ".txt");
        }

        private static string Write(string output)
        {
            StringBuilder sb = new StringBuilder();
            DataRow template = dtReports == null ? null : dtReports.Rows.Cast<DataRow>().FirstOrDefault(r =>
                string.Equals(Public.Get_String(r["rep_file"]), Path.GetFileNameWithoutExtension(reportFile), StringComparison.OrdinalIgnoreCase));
            sb.AppendLine("Template: " + (template == null ? "" : Public.Get_String(template["rep_id"]) + " "
                + Public.Get_String(template[Public.M_LAN == "E" ? "name_e" : "name_v"]) + " ") + "(" + reportFile + ")");
            sb.AppendLine("Output: " + output);
            sb.AppendLine("Written: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            sb.AppendLine();
            sb.AppendLine("[Variables]");
            foreach (KeyValuePair<string, object> v in vars)
                sb.AppendLine("  " + v.Key + " = " + Text(v.Value));
            if (drReportData != null)
            {
                sb.AppendLine();
                sb.AppendLine("[Header]");
                AppendRow(sb, drReportData, "  ");
            }
            if (reportData != null)
                foreach (DataTable table in reportData.Tables)
                {
                    sb.AppendLine();
                    sb.AppendLine("[" + table.TableName + "] " + table.Rows.Count + (table.Rows.Count == 1 ? " row" : " rows"));
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        sb.AppendLine("  row " + (i + 1));
                        AppendRow(sb, table.Rows[i], "    ");
                    }
                }
            string file = OutputFile();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
            return sb.ToString();
        }

        // The columns of a row that hold a value, one "name = value" a line.
        private static void AppendRow(StringBuilder sb, DataRow row, string indent)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                string value = Text(row[c]);
                if (value.Trim() != "") sb.AppendLine(indent + c.ColumnName + " = " + value.TrimEnd());
            }
        }

        private static string Text(object value)
        {
            if (value is byte[]) return "<image, " + ((byte[])value).Length + " bytes>";
            if (value is DateTime) return ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return Public.Get_String(value);
        }

        private static DataTable Query(string sql, string sysId)
        {
            DataTable table = new DataTable();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, Public.syscn))
            {
                da.SelectCommand.Parameters.Add(new NpgsqlParameter("sysid", sysId ?? ""));
                da.Fill(table);
            }
            return table;
        }

        #region Num2Words

        private static readonly string[] digitsV = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] unitsE = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten",
            "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        private static readonly string[] tensE = { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
        private static readonly string[] scalesE = { "", "thousand", "million", "billion", "trillion", "quadrillion", "quintillion",
            "sextillion", "septillion", "octillion" };

        /// <summary>
        /// An amount in words, in Vietnamese ("Một triệu không trăm năm mươi nghìn phẩy năm") or,
        /// when M_LAN is "E", in English ("One million fifty thousand point five"), first letter
        /// capitalised, with no currency. A fraction is read after "phẩy" / "point".
        /// </summary>
        public static string Num2Words(object amount)
        {
            decimal n = Public.Get_Decimal(amount);
            bool en = Public.M_LAN == "E";
            StringBuilder sb = new StringBuilder();
            if (n < 0) sb.Append(en ? "minus " : "âm ");
            n = System.Math.Abs(n);
            decimal whole = decimal.Truncate(n);
            sb.Append(en ? English(whole) : Vietnamese(whole, false));
            string fraction = (n - whole).ToString(CultureInfo.InvariantCulture).TrimEnd('0');
            if (fraction.Length > 2)
            {
                string digits = fraction.Substring(2);
                if (en)
                    sb.Append(" point ").Append(string.Join(" ", digits.Select(d => unitsE[d - '0'])));
                else
                {
                    sb.Append(" phẩy");
                    string rest = digits.TrimStart('0');
                    for (int i = 0; i < digits.Length - rest.Length; i++) sb.Append(" không");
                    sb.Append(" ").Append(Vietnamese(decimal.Parse(rest, CultureInfo.InvariantCulture), false));
                }
            }
            string s = sb.ToString();
            return char.ToUpper(s[0]) + s.Substring(1);
        }

        // A whole number in Vietnamese: groups of billions (tỷ) read in turn; full reads the
        // hundreds and the "lẻ" of a part that follows a higher one (một tỷ không trăm lẻ năm).
        private static string Vietnamese(decimal n, bool full)
        {
            const decimal billion = 1000000000m;
            if (n >= billion)
            {
                decimal rest = n % billion;
                return Vietnamese(decimal.Truncate(n / billion), full) + " tỷ" + (rest > 0 ? " " + Vietnamese(rest, true) : "");
            }
            if (n == 0) return digitsV[0];
            int[] groups = { (int)(n / 1000000), (int)(n / 1000 % 1000), (int)(n % 1000) };
            string[] names = { " triệu", " nghìn", "" };
            List<string> parts = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                if (groups[i] == 0) continue;
                parts.Add(Hundreds(groups[i], full || parts.Count > 0) + names[i]);
            }
            return string.Join(" ", parts);
        }

        private static string Hundreds(int g, bool full)
        {
            int h = g / 100, t = g / 10 % 10, u = g % 10;
            List<string> w = new List<string>();
            if (full || h > 0) w.Add(digitsV[h] + " trăm");
            if (t == 0)
            {
                if (u > 0)
                {
                    if (full || h > 0) w.Add("lẻ");
                    w.Add(digitsV[u]);
                }
            }
            else
            {
                w.Add(t == 1 ? "mười" : digitsV[t] + " mươi");
                if (u == 5) w.Add("lăm");
                else if (u == 1 && t > 1) w.Add("mốt");
                else if (u > 0) w.Add(digitsV[u]);
            }
            return string.Join(" ", w);
        }

        // A whole number in English, groups of thousands ("one thousand two hundred thirty-four").
        private static string English(decimal n)
        {
            if (n == 0) return unitsE[0];
            List<string> parts = new List<string>();
            for (int i = 0; n > 0; i++, n = decimal.Truncate(n / 1000))
            {
                int g = (int)(n % 1000);
                if (g == 0) continue;
                List<string> w = new List<string>();
                if (g >= 100) w.Add(unitsE[g / 100] + " hundred");
                int r = g % 100;
                if (r >= 20) w.Add(tensE[r / 10] + (r % 10 > 0 ? "-" + unitsE[r % 10] : ""));
                else if (r > 0) w.Add(unitsE[r]);
                if (i > 0) w.Add(scalesE[i]);
                parts.Insert(0, string.Join(" ", w));
            }
            return string.Join(" ", parts);
        }

        #endregion
    }
}
