// Stand-in for FA.Global.Public of the application framework (not available): the global
// connections, opened from the settings file voucher.ini beside the program, the session-wide
// settings and the null-safe conversions the program calls.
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

        public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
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

        public static float Get_Single(object value) { return (float)Get_Decimal(value); }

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
    }
}
