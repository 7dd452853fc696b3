// Stand-in for SmRightsLib.VoucherRights of the application framework (not available): the
// units whose vouchers the signed-in user may see, from the system table userunits.
using System.Collections.Generic;
using FA.Global;
using Npgsql;

namespace SmRightsLib
{
    public static class VoucherRights
    {
        /// <summary>The user's units (ma_dvcs) joined by commas, the list that the SQL function inlist() takes.</summary>
        public static string GetBranchRights()
        {
            List<string> units = new List<string>();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT ma_dvcs FROM userunits WHERE user_id = @id ORDER BY ma_dvcs", Public.syscn))
            {
                cmd.Parameters.AddWithValue("id", Session.CurrUserId);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) units.Add(Public.Get_String(reader[0]).Trim());
            }
            return string.Join(",", units);
        }
    }
}
