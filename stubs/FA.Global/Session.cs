// Stand-in for FA.Global.Security, Session, Math and Strings of the application framework (not
// available). Sign-in is not rebuilt: isLogin takes the user named in voucher.ini, finds that
// user in the table userinfo and lets the program go on; the rights come from userrights.
using System;
using System.Data;

namespace FA.Global
{
    public static class Session
    {
        public static int CurrUserId;
        public static string DfUnit = "";
        public static bool Is_Admin;
    }

    public static class Security
    {
        public static bool isLogin()
        {
            DataRow user = Sql.GetRow(Public.syscn, "userinfo", "user_name = '" + Public.Setting("User").Replace("'", "''") + "'");
            if (user == null)
            {
                Msg.Alert("Unknown user: " + Public.Setting("User"));
                return false;
            }
            Session.CurrUserId = Public.Get_Int(user["user_id"]);
            Session.DfUnit = Public.Get_String(user["ma_dvcs"]);
            Session.Is_Admin = Public.Get_Int(user["is_admin"]) == 1;
            return true;
        }

        /// <summary>The current user's right ("read", "edit") on the current system id.</summary>
        public static bool CheckRights(string right)
        {
            object value = Sql.GetValue(Public.syscn, "userrights", "r_" + right,
                string.Format("user_id = {0} AND sysid = '{1}'", Session.CurrUserId, Public.SysID.Replace("'", "''")));
            return Public.Get_Int(value) == 1;
        }
    }

    public static class Math
    {
        public static decimal Round(decimal value, int decimals)
        {
            return System.Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }

    public static class Strings
    {
        /// <summary>The n-th word (from 1) of text, words separated by one or more separators.</summary>
        public static string GetWordNum(string text, int n, char separator)
        {
            string[] words = (text ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            return n >= 1 && n <= words.Length ? words[n - 1] : "";
        }

        public static string Trim(string s) { return s == null ? "" : s.Trim(); }
    }
}
