using System;
using System.Data;
using Npgsql;

namespace PELDERIX.Business
{
    /// <summary>
    /// The settings of a voucher type, the row of the system table dmct: its titles, copies,
    /// header and line tables, how many recent vouchers to load and the last number given.
    /// </summary>
    public class DmCt
    {
        public string Ma_Ct = "";
        public int M_Sl_Ct0;
        public string Tieu_De_Ct = "";
        public string Tieu_De_Ct2 = "";
        public int So_Lien;
        public int M_Ngay_Ct;
        public string M_Ct = "";
        public string M_Ph = "";
        public string So_Ct = "";

        public DmCt(string ma_ct)
        {
            Ma_Ct = ma_ct;
            DataRow dr = GetRow(ma_ct);
            if (dr == null) return;
            M_Sl_Ct0 = FA.Global.Public.Get_Int(dr["m_sl_ct0"]);
            Tieu_De_Ct = FA.Global.Public.Get_String(dr["tieu_de_ct"]);
            Tieu_De_Ct2 = FA.Global.Public.Get_String(dr["tieu_de_ct2"]);
            So_Lien = FA.Global.Public.Get_Int(dr["so_lien"]);
            M_Ngay_Ct = FA.Global.Public.Get_Int(dr["m_ngay_ct"]);
            M_Ct = FA.Global.Public.Get_String(dr["m_ct"]).Trim();
            M_Ph = FA.Global.Public.Get_String(dr["m_ph"]).Trim();
            So_Ct = FA.Global.Public.Get_String(dr["so_ct"]).Trim();
        }

        /// <summary>
        /// True when another voucher of the type (not stt_rec) already has the number so_ct in the
        /// header table of the type; the voucher being saved (voucherlib.drvPh) then takes the
        /// next number after it that none has, so a number is not given twice (its caller reads
        /// the number back from the form and does not look at the result).
        /// </summary>
        public static bool CheckDuplVoucherNumber2(string ma_ct, string stt_rec, string so_ct, DateTime ngay_ct)
        {
            DataRow dr = GetRow(ma_ct);
            if (dr == null) return false;
            string table = FA.Global.Public.Get_String(dr["m_ph"]).Trim();
            if (!Taken(table, ma_ct, stt_rec, so_ct)) return false;
            string next = so_ct;
            do next = voucherlib.voucherlib.NextNumber(next); while (Taken(table, ma_ct, stt_rec, next));
            DataRowView drvPh = voucherlib.voucherlib.drvPh;
            if (drvPh == null || FA.Global.Public.Get_String(drvPh["stt_rec"]) != stt_rec) return true;
            drvPh["so_ct"] = next;
            // The number box shows it (the form reads the number back from the box).
            foreach (System.Windows.Forms.Binding b in voucherlib.voucherlib.cmPh.Bindings)
                if (string.Equals(b.BindingMemberInfo.BindingField, "so_ct", StringComparison.OrdinalIgnoreCase)) b.ReadValue();
            return true;
        }

        private static bool Taken(string table, string ma_ct, string stt_rec, string so_ct)
        {
            string sql = string.Format("SELECT count(*) FROM {0} WHERE ma_ct = @ma_ct AND trim(so_ct) = @so_ct AND stt_rec <> @stt_rec", table);
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, FA.Global.Public.cn))
            {
                cmd.Parameters.AddWithValue("ma_ct", ma_ct ?? "");
                cmd.Parameters.AddWithValue("so_ct", (so_ct ?? "").Trim());
                cmd.Parameters.AddWithValue("stt_rec", stt_rec ?? "");
                return FA.Global.Public.Get_Int(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// While a new voucher is being added, keeps its number as the last number of its type in
        /// dmct.
        /// </summary>
        public static void CheckSaveVoucher()
        {
            if (voucherlib.voucherlib.M_MODE != 'A' || voucherlib.voucherlib.drvPh == null) return;
            using (NpgsqlCommand cmd = new NpgsqlCommand("UPDATE dmct SET so_ct = @so_ct WHERE ma_ct = @ma_ct", FA.Global.Public.syscn))
            {
                cmd.Parameters.AddWithValue("so_ct", FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]).Trim());
                cmd.Parameters.AddWithValue("ma_ct", voucherlib.voucherlib.Ma_Ct ?? "");
                cmd.ExecuteNonQuery();
            }
        }

        private static DataRow GetRow(string ma_ct)
        {
            DataTable dt = new DataTable("dmct");
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM dmct WHERE ma_ct = @ma_ct", FA.Global.Public.syscn))
            {
                da.SelectCommand.Parameters.AddWithValue("ma_ct", ma_ct ?? "");
                da.Fill(dt);
            }
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
