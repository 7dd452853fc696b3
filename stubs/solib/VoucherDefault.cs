// Stand-in for solib.VoucherDefault of the application framework (not available): the defaults
// of a voucher type for a unit, the row of table dmctdf (ma_dvcs, ma_ct).
using System.Data;
using FA.Global;
using Npgsql;

namespace solib
{
    public class VoucherDefault
    {
        /// <summary>The defaults row loaded last (null when the unit has none).</summary>
        public static DataRowView drv;

        public string ma_thue = "";
        public string ma_ck = "";
        public int chk_yn3;

        public VoucherDefault(string ma_dvcs, string ma_ct)
        {
            DataTable dt = new DataTable("dmctdf");
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM dmctdf WHERE ma_dvcs = @dvcs AND ma_ct = @ct", Public.cn))
            {
                da.SelectCommand.Parameters.AddWithValue("dvcs", ma_dvcs ?? "");
                da.SelectCommand.Parameters.AddWithValue("ct", ma_ct ?? "");
                da.Fill(dt);
            }
            drv = dt.Rows.Count > 0 ? dt.DefaultView[0] : null;
            if (drv == null) return;
            ma_thue = Public.Get_String(drv["ma_thue"]);
            ma_ck = Public.Get_String(drv["ma_ck"]);
            chk_yn3 = Public.Get_Int(drv["chk_yn3"]);
        }
    }
}
