// Stand-in for FA.Global.Options, Message, SysMessage and Msg of the application framework
// (not available): the system options and the message texts, read from the tables options and
// messages of the system database, and the message boxes.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FA.Global
{
    public static class Options
    {
        private static Dictionary<string, string> values;

        public static void Load()
        {
            values = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            DataSet ds = new DataSet();
            Sql.SQLRetrieve(Public.syscn, "SELECT name, val FROM options", "options", ref ds);
            foreach (DataRow row in ds.Tables["options"].Rows)
                values[Public.Get_String(row["name"])] = Public.Get_String(row["val"]);
        }

        public static string Str(string key)
        {
            if (values == null) Load();
            string value;
            return key != null && values.TryGetValue(key, out value) ? value : "";
        }

        public static int Int(string key) { return Public.Get_Int(Str(key)); }
    }

    public static class Message
    {
        private static Dictionary<string, DataRow> texts = new Dictionary<string, DataRow>();

        /// <summary>Loads the messages of a system id (POTran, or SYS for the shared ones).</summary>
        public static void InitMessage(string sysId)
        {
            DataSet ds = new DataSet();
            Sql.SQLRetrieve(Public.syscn, "SELECT * FROM messages WHERE sysid = '" + sysId.Replace("'", "''") + "'", "messages", ref ds);
            foreach (DataRow row in ds.Tables["messages"].Rows)
                texts[sysId + "|" + Public.Get_String(row["code"])] = row;
        }

        internal static string Str(string sysId, string code)
        {
            DataRow row;
            if (!texts.TryGetValue(sysId + "|" + code, out row))
            {
                InitMessage(sysId);
                if (!texts.TryGetValue(sysId + "|" + code, out row)) return code;
            }
            return Public.Get_String(row[Public.M_LAN == "E" ? "text_e" : "text_v"]);
        }

        /// <summary>The text of a code of the current system id, in the language M_LAN.</summary>
        public static string Str(string code) { return Str(Public.SysID, code); }
    }

    public static class SysMessage
    {
        public static string Str(string code) { return Message.Str("SYS", code); }
    }

    public static class Msg
    {
        public static void Alert(string text) { MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }

        public static void Alert(string text, string caption) { MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information); }

        public static void Alert(string text, int icon) { MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, icon == 2 ? MessageBoxIcon.Exclamation : MessageBoxIcon.Information); }

        public static void Warning(string text) { MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        /// <summary>A Yes/No question: 1 for Yes, 0 for No; defaultButton 2 makes No the default.</summary>
        public static int Question(string text, int defaultButton)
        {
            return MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                defaultButton == 2 ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1) == DialogResult.Yes ? 1 : 0;
        }
    }
}
