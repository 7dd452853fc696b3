// Stand-in for FA.Global.Public of the application framework (not available): the global
// connections, opened from the settings file voucher.ini beside the program, the session-wide
// settings, the null-safe conversions, the status bar and the lead-time dates the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Npgsql;

namespace FA.Global
{
    public static class Public
    {
        private static NpgsqlConnection _cn, _syscn;
        private static Dictionary<string, string> settings;

        public static string SysID = "";
        public static string M_LAN = "V";
        public static CultureInfo ci = CreateCulture();
        public static bool isRun = true;

        /// <summary>The program's folder, ending with a separator (callers append a file name).</summary>
        public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; } }
        public static string Rpts_Path { get { return Path.Combine(AppPath, "Reports") + Path.DirectorySeparatorChar; } }
        public static string ConnectionString { get { return Setting("ConnectionString"); } }
        public static NpgsqlConnection cn { get { if (_cn == null) CreateConnetion(); return _cn; } }
        public static NpgsqlConnection syscn { get { if (_syscn == null) CreateConnetion(); return _syscn; } }
        public static int M_ROUND_TIEN { get { return Options.Int("M_ROUND_TIEN"); } }
        public static int M_ROUND_TIEN_NT { get { return Options.Int("M_ROUND_TIEN_NT"); } }

        /// <summary>The value of a key of voucher.ini ("" when it is missing).</summary>
        public static string Setting(string key)
        {
            if (settings == null)
            {
                settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(Path.Combine(AppPath, "voucher.ini")))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && !line.TrimStart().StartsWith(";"))
                        settings[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            string value;
            return settings.TryGetValue(key, out value) ? value : "";
        }

        public static void CreateConnetion()
        {
            _cn = new NpgsqlConnection(ConnectionString);
            _cn.Open();
            string sys = Setting("SysConnectionString");
            _syscn = new NpgsqlConnection(sys == "" ? ConnectionString : sys);
            _syscn.Open();
        }

        public static void CreatePublic()
        {
            if (Setting("Language") != "") M_LAN = Setting("Language");
            Options.Load();
        }

        public static void CloseConnection()
        {
            if (_cn != null) _cn.Close();
            if (_syscn != null) _syscn.Close();
            _cn = _syscn = null;
        }

        public static void PrintError(Exception ex)
        {
            Console.Error.WriteLine(ex);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static CultureInfo CreateCulture()
        {
            CultureInfo c = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
            c.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            return c;
        }

        public static string Get_String(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public static decimal Get_Decimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            if (value is string)
            {
                decimal d;
                return decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
            }
            try { return Convert.ToDecimal(value); }
            catch (Exception) { return 0; }
        }

        public static int Get_Int(object value) { return Convert.ToInt32(System.Math.Round(Get_Decimal(value))); }

        public static DateTime Get_DateTime(object value)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime d;
            if (value is string && DateTime.TryParse((string)value, out d)) return d;
            return GetEmptyDate();
        }

        public static DateTime GetEmptyDate() { return new DateTime(1900, 1, 1); }

        public static string GetEmptyString() { return ""; }

        /// <summary>A date as a culture-independent SQL literal text (yyyy-MM-dd).</summary>
        public static string Convert_to_en_US(object date)
        {
            return Get_DateTime(date).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static DateTime FirstDayOfMonth(DateTime d) { return new DateTime(d.Year, d.Month, 1); }

        public static DateTime LastDayOfMonth(DateTime d) { return FirstDayOfMonth(d).AddMonths(1).AddDays(-1); }

        public static bool FileExists(string path) { return File.Exists(path); }

        /// <summary>
        /// Adds a status bar to the bottom of a form and returns its (only, stretching) panel.
        /// </summary>
        public static StatusBarPanel AddStb(System.Windows.Forms.Form form)
        {
            StatusBar bar = new StatusBar { ShowPanels = true, Dock = DockStyle.Bottom };
            StatusBarPanel panel = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Spring };
            bar.Panels.Add(panel);
            form.Controls.Add(bar);
            return panel;
        }

        /// <summary>
        /// Moves a date by a lead-time formula: terms such as "10", "10d", "2w", "1m" or "1y"
        /// (days by default, weeks, months, years), separated by spaces or '+', a leading '-' going
        /// back. A formula that is empty or cannot be read leaves the date as it is.
        /// </summary>
        public static void Get_DateTimeFromFormula(string formula, ref DateTime date)
        {
            DateTime result = date;
            foreach (string term in (formula ?? "").Replace("+", " ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string t = term.Trim().ToLowerInvariant();
                char unit = char.IsLetter(t[t.Length - 1]) ? t[t.Length - 1] : 'd';
                int n;
                if (!int.TryParse(char.IsLetter(t[t.Length - 1]) ? t.Substring(0, t.Length - 1) : t, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
                    return;
                switch (unit)
                {
                    case 'd': result = result.AddDays(n); break;
                    case 'w': result = result.AddDays(7 * n); break;
                    case 'm': result = result.AddMonths(n); break;
                    case 'y': result = result.AddYears(n); break;
                    default: return;
                }
            }
            date = result;
        }
    }
}
