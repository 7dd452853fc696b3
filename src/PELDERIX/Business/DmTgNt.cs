using System;
using Npgsql;

namespace PELDERIX.Business
{
    /// <summary>
    /// The exchange rates of the foreign currencies, table dmtgnt(ma_nt, ngay_ct, ty_gia).
    /// </summary>
    public class DmTgNt
    {
        public DmTgNt()
        {
        }

        /// <summary>
        /// The rate of a currency on the latest date not after the given one; 1 for the home
        /// currency, 0 when the currency has no rate by then.
        /// </summary>
        public decimal GetFCRate(string ma_nt, DateTime date)
        {
            if ((ma_nt ?? "").Trim() == FA.Global.Options.Str("M_MA_NT0").Trim()) return 1;
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT ty_gia FROM dmtgnt WHERE ma_nt = @ma_nt AND ngay_ct <= @date ORDER BY ngay_ct DESC LIMIT 1", FA.Global.Public.cn))
            {
                cmd.Parameters.AddWithValue("ma_nt", ma_nt.Trim());
                cmd.Parameters.AddWithValue("date", date.Date);
                return FA.Global.Public.Get_Decimal(cmd.ExecuteScalar());
            }
        }
    }
}
