/*
 * Recalculates the detail lines of this voucher from header flags in drvPh and per-row values in
 * ListDataViews[1], and handles several header field events. Both recalculation methods run the
 * same chain on a row: ck from pt_ck, then the tien_nt0/tien0 base, then nk, then thue, and
 * finally gia and tien. ReCalAllOnRow applies the chain to one row matched by stt_rec and ln.
 * ReCalAllOnRows applies it to every row, calls AllocateDiscount before the loop and UpdateTotal
 * after it. The checkbox handlers store cach_tinh_thue or cach_tinh_ck in drvPh before rerunning
 * the full recalculation, because the loop reads those flags from drvPh; the other handlers copy
 * text between paired controls and drvPh, run lookups, set grid columns and count linked rows
 * through SQL.
 */
using FA.Global;
using FA.Form;
using FA.Form.Control;
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Windows.Forms.VisualStyles;
using Math = FA.Global.Math;

namespace voucher
{
    public partial class voucher : FAForm
    {
        /// <summary>
        /// Recalculates one detail row, found by comparing each row's stt_rec and ln with pstt_rec
        /// and pln. Every row's values are read, but only the matching row is written. The four
        /// header flags are read once, before the loop. If no row matches, nothing is written and
        /// only the grid refresh runs.
        /// </summary>
        void ReCalAllOnRow(string pstt_rec, int pln)
        {
            int l_cach_tinh_thue = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_thue"]);
            int l_loai_gia = Public.Get_Int(voucherlib.voucherlib.drvPh["loai_gia"]);
            int l_cach_tinh_ck = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_ck"]);
            int l_cach_tinh_gv = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_gv"]);
            string l_stt_rec;
            int l_ln;
            decimal l_so_luong, l_tien_mua_nt, l_tien_mua, l_gia_mua_nt, l_gia_mua;
            decimal l_gia_nt0, l_gia0, l_tien_nt0, l_tien0;
            decimal l_pt_ck, l_ck_nt, l_ck, l_ck_nt2, l_ck2, l_ck_nt3, l_ck3;
            decimal l_thue_suat, l_thue_nt, l_thue, l_nk_nt, l_nk;
            decimal l_tien_mua_nt2, l_tien_mua2;
            decimal l_thue_suat_nk;
            decimal l_cp_nt, l_cp, l_tien_nt, l_tien, l_gia_nt, l_gia;

            // The grid refresh at the end of this loop body runs once for each row visited. For
            // the matching row with so_luong zero, the continue skips that refresh.
            foreach (DataRowView rowView in voucherlib.voucherlib.ListDataViews[1])
            {
                l_stt_rec = Public.Get_String(rowView["stt_rec"]);
                l_ln = Public.Get_Int(rowView["ln"]);
                l_so_luong = Public.Get_Decimal(rowView["so_luong"]);
                l_tien_mua_nt = Public.Get_Decimal(rowView["tien_mua_nt"]);
                l_tien_mua = Public.Get_Decimal(rowView["tien_mua"]);
                l_gia_mua_nt = Public.Get_Decimal(rowView["gia_mua_nt"]);
                l_gia_mua = Public.Get_Decimal(rowView["gia_mua"]);
                l_gia_nt0 = Public.Get_Decimal(rowView["gia_nt0"]);
                l_gia0 = Public.Get_Decimal(rowView["gia0"]);
                l_tien_nt0 = Public.Get_Decimal(rowView["tien_nt0"]);
                l_tien0 = Public.Get_Decimal(rowView["tien0"]);
                l_pt_ck = Public.Get_Decimal(rowView["pt_ck"]);
                l_ck_nt = Public.Get_Decimal(rowView["ck_nt"]);
                l_ck = Public.Get_Decimal(rowView["ck"]);
                l_ck_nt2 = Public.Get_Decimal(rowView["ck_nt2"]);
                l_ck2 = Public.Get_Decimal(rowView["ck2"]);
                l_ck_nt3 = Public.Get_Decimal(rowView["ck_nt3"]);
                l_ck3 = Public.Get_Decimal(rowView["ck3"]);
                l_thue_suat = Public.Get_Decimal(rowView["thue_suat"]);
                l_thue_nt = Public.Get_Decimal(rowView["thue_nt"]);
                l_thue = Public.Get_Decimal(rowView["thue"]);
                l_nk_nt = Public.Get_Decimal(rowView["nk_nt"]);
                l_nk = Public.Get_Decimal(rowView["nk"]);
                l_tien_mua_nt2 = 0;
                l_tien_mua2 = 0;

                // The steps below run in a fixed order because each one feeds the next. ck feeds
                // the tien_mua_nt2 base, the base feeds tien_nt0 and gia_nt0, tien_nt0 feeds nk,
                // nk_nt feeds thue, and thue can feed tien when cach_tinh_gv is 1.
                if (l_stt_rec == pstt_rec && l_ln == pln)
                {
                    // When pt_ck is zero, ck_nt and ck keep the values stored in the row, so
                    // amounts entered directly are preserved. Example: pt_ck 10 and tien_mua_nt
                    // 250 give ck_nt 25 before rounding.
                    if (l_pt_ck != 0)
                    {
                        l_ck_nt = Math.Round((l_pt_ck * l_tien_mua_nt) / 100, Options.Int("M_ROUND_TIEN_NT"));
                        l_ck = Math.Round((l_pt_ck * l_tien_mua) / 100, Options.Int("M_ROUND_TIEN"));

                        // When Ma_Nt equals the M_MA_NT0 option, ck_nt and ck both come from
                        // tien_mua_nt rounded with M_ROUND_TIEN, so the two columns hold the same
                        // number and tien_mua is not used.
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                        {
                            l_ck_nt = l_ck = Math.Round((l_pt_ck * l_tien_mua_nt) / 100, Options.Int("M_ROUND_TIEN"));
                        }

                        rowView["ck_nt"] = l_ck_nt;
                        rowView["ck"] = l_ck;
                    }

                    l_tien_mua_nt2 = l_tien_mua_nt;
                    l_tien_mua2 = l_tien_mua;

                    // When cach_tinh_thue is 1, all three ck pairs are subtracted from the base.
                    // Example: tien_mua_nt 1000 with ck_nt 50, ck_nt2 20 and ck_nt3 0 leaves 930.
                    if (l_cach_tinh_thue == 1)
                    {
                        l_tien_mua_nt2 = l_tien_mua_nt - (l_ck_nt + l_ck_nt2 + l_ck_nt3);
                        l_tien_mua2 = l_tien_mua - (l_ck + l_ck2 + l_ck3);
                    }

                    // When loai_gia is 1, thue_suat is taken out of the base. Example: 110 with
                    // thue_suat 10 gives 110 × 100 / 110 = 100 before rounding. tien_mua2 is then
                    // rebuilt as the new tien_mua_nt2 times Ty_Gia, so the tien_mua2 computed
                    // earlier is discarded.
                    if (l_loai_gia == 1)
                    {
                        l_tien_mua_nt2 = Math.Round(l_tien_mua_nt2 * (100 / (100 + l_thue_suat)), Options.Int("M_ROUND_TIEN_NT"));
                        l_tien_mua2 = Math.Round(l_tien_mua_nt2 * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));
                    }

                    // In the M_MA_NT0 case, the base is rounded with M_ROUND_TIEN and the same
                    // value is put in both tien_mua_nt2 and tien_mua2.
                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        l_tien_mua2 = l_tien_mua_nt2 = Math.Round(l_tien_mua_nt2, Options.Int("M_ROUND_TIEN"));
                    }

                    l_tien_nt0 = l_tien_mua_nt2;
                    l_tien0 = l_tien_mua2;

                    // With so_luong zero, the division is skipped and gia_nt0 and gia0 keep the
                    // values read from the row. Example: tien_nt0 930 and so_luong 4 give gia_nt0
                    // 232.5 before rounding; gia0 is gia_nt0 times Ty_Gia.
                    if (l_so_luong != 0)
                    {
                        l_gia_nt0 = Math.Round(l_tien_nt0 / l_so_luong, Options.Int("M_ROUND_GIA_NT"));
                        l_gia0 = Math.Round(l_gia_nt0 * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_GIA"));
                    }

                    // In the M_MA_NT0 case, the _nt0 column and the plain 0 column are forced
                    // equal. The gia pair is rounded here with M_ROUND_GIA_NT.
                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        l_gia0 = l_gia_nt0 = Math.Round(l_gia_nt0, Options.Int("M_ROUND_GIA_NT"));
                        l_tien0 = l_tien_nt0 = Math.Round(l_tien_nt0, Options.Int("M_ROUND_TIEN"));
                    }

                    rowView["gia_nt0"] = l_gia_nt0;
                    rowView["gia0"] = l_gia0;
                    rowView["tien_nt0"] = l_tien_nt0;
                    rowView["tien0"] = l_tien0;

                    //nk
                    l_thue_suat_nk = Public.Get_Decimal(rowView["thue_suat_nk"]);
                    // nk_nt is tien_nt0 × thue_suat_nk / 100; for example, 930 × 5 / 100 = 46.5.
                    // nk is nk_nt times Ty_Gia. When thue_suat_nk is zero, the nk_nt and nk read
                    // from the row stay unchanged and still enter the thue and tien sums below.
                    if (l_thue_suat_nk != 0)
                    {
                        rowView["nk_nt"] = l_nk_nt = Math.Round(l_tien_nt0 * l_thue_suat_nk / 100, Options.Int("M_ROUND_TIEN_NT"));
                        rowView["nk"] = l_nk = Math.Round(l_nk_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));

                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                        {
                            rowView["nk_nt"] = l_nk_nt = Math.Round(l_nk_nt, Options.Int("M_ROUND_TIEN"));
                            rowView["nk"] = l_nk = l_nk_nt;
                        }
                    }

                    //thue gt
                    l_thue_nt = Math.Round((l_tien_mua_nt2 + l_nk_nt) * l_thue_suat / 100, Options.Int("M_ROUND_TIEN_NT"));
                    // The line above computes thue_nt as (tien_mua_nt2 + nk_nt) × thue_suat / 100;
                    // for example, (930 + 46.5) × 10 / 100 = 97.65. thue is thue_nt times Ty_Gia,
                    // not a percentage of tien_mua2.
                    l_thue = Math.Round(l_thue_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));

                    // In the M_MA_NT0 case, thue_nt is rounded again with M_ROUND_TIEN and copied
                    // into thue.
                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        l_thue = l_thue_nt = Math.Round(l_thue_nt, Options.Int("M_ROUND_TIEN"));
                    }

                    rowView["thue_nt"] = l_thue_nt;
                    rowView["thue"] = l_thue;

                    // A zero so_luong sets gia_nt, gia, tien_nt and tien to 0 instead of dividing.
                    // thue and the _nt0 columns above have already been written for this row.
                    if (l_so_luong == 0)
                    {
                        rowView["gia_nt"] = 0;
                        rowView["gia"] = 0;
                        rowView["tien_nt"] = 0;
                        rowView["tien"] = 0;
                        continue;
                    }
                    else
                    {
                        //cp
                        l_cp_nt = Public.Get_Decimal(rowView["cp_nt"]);
                        l_cp = Public.Get_Decimal(rowView["cp"]);

                        // tien adds the base, nk and the cp values already stored in the row.
                        // Example on the nt side: 930 + 46.5 + 3.5 = 980.
                        l_tien_nt = l_tien_mua_nt2 + l_nk_nt + l_cp_nt;
                        l_tien = l_tien_mua2 + l_nk + l_cp;

                        // When cach_tinh_ck is 1, the three ck pairs are subtracted from this sum.
                        // Independently, when cach_tinh_gv is 1, thue is added to it.
                        if (l_cach_tinh_ck == 1)
                        {
                            l_tien_nt -= (l_ck_nt + l_ck_nt2 + l_ck_nt3);
                            l_tien -= (l_ck + l_ck2 + l_ck3);
                        }

                        if (l_cach_tinh_gv == 1)
                        {
                            l_tien_nt += l_thue_nt;
                            l_tien += l_thue;
                        }

                        // gia is tien divided by so_luong. Example with cach_tinh_ck 0 and
                        // cach_tinh_gv 1: (980 + 97.65) / 4 = 269.4125 before rounding.
                        l_gia_nt = Math.Round(l_tien_nt / l_so_luong, Options.Int("M_ROUND_GIA_NT"));
                        l_gia = Math.Round(l_tien / l_so_luong, Options.Int("M_ROUND_GIA"));

                        // In the M_MA_NT0 case, tien is rounded with M_ROUND_TIEN and gia with
                        // M_ROUND_GIA, then the _nt values are copied into the plain columns. gia
                        // was divided before this rounding, so it comes from the unrounded tien.
                        if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                        {
                            l_tien = l_tien_nt = Math.Round(l_tien_nt, Options.Int("M_ROUND_TIEN"));
                            l_gia = l_gia_nt = Math.Round(l_gia_nt, Options.Int("M_ROUND_GIA"));
                        }

                        rowView["gia_nt"] = l_gia_nt;
                        rowView["gia"] = l_gia;
                        rowView["tien_nt"] = l_tien_nt;
                        rowView["tien"] = l_tien;
                    }
                }

                voucherlib.voucherlib.ListGridDetails[0].Refresh();
            }
        }

        /// <summary>
        /// Recalculates every detail row with the same chain as ReCalAllOnRow, without matching on
        /// stt_rec or ln. AllocateDiscount runs first, so whatever it stores in the rows is what
        /// the loop reads. UpdateTotal runs only after all rows are written, and the grid is
        /// refreshed once at the end.
        /// </summary>
        void ReCalAllOnRows()
        {
            AllocateDiscount();

            int l_cach_tinh_thue = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_thue"]);
            int l_loai_gia = Public.Get_Int(voucherlib.voucherlib.drvPh["loai_gia"]);
            int l_cach_tinh_ck = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_ck"]);
            int l_cach_tinh_gv = Public.Get_Int(voucherlib.voucherlib.drvPh["cach_tinh_gv"]);
            string l_stt_rec;
            int l_ln;
            decimal l_so_luong, l_tien_mua_nt, l_tien_mua, l_gia_mua_nt, l_gia_mua;
            decimal l_gia_nt0, l_gia0, l_tien_nt0, l_tien0;
            decimal l_pt_ck, l_ck_nt, l_ck, l_ck_nt2, l_ck2, l_ck_nt3, l_ck3;
            decimal l_thue_suat, l_thue_nt, l_thue, l_nk_nt, l_nk;
            decimal l_tien_mua_nt2, l_tien_mua2;
            decimal l_thue_suat_nk;
            decimal l_cp_nt, l_cp, l_tien_nt, l_tien, l_gia_nt, l_gia;

            foreach (DataRowView rowView in voucherlib.voucherlib.ListDataViews[1])
            {
                l_stt_rec = Public.Get_String(rowView["stt_rec"]);
                l_ln = Public.Get_Int(rowView["ln"]);
                l_so_luong = Public.Get_Decimal(rowView["so_luong"]);
                l_tien_mua_nt = Public.Get_Decimal(rowView["tien_mua_nt"]);
                l_tien_mua = Public.Get_Decimal(rowView["tien_mua"]);
                l_gia_mua_nt = Public.Get_Decimal(rowView["gia_mua_nt"]);
                l_gia_mua = Public.Get_Decimal(rowView["gia_mua"]);
                l_gia_nt0 = Public.Get_Decimal(rowView["gia_nt0"]);
                l_gia0 = Public.Get_Decimal(rowView["gia0"]);
                l_tien_nt0 = Public.Get_Decimal(rowView["tien_nt0"]);
                l_tien0 = Public.Get_Decimal(rowView["tien0"]);
                l_pt_ck = Public.Get_Decimal(rowView["pt_ck"]);
                l_ck_nt = Public.Get_Decimal(rowView["ck_nt"]);
                l_ck = Public.Get_Decimal(rowView["ck"]);
                l_ck_nt2 = Public.Get_Decimal(rowView["ck_nt2"]);
                l_ck2 = Public.Get_Decimal(rowView["ck2"]);
                l_ck_nt3 = Public.Get_Decimal(rowView["ck_nt3"]);
                l_ck3 = Public.Get_Decimal(rowView["ck3"]);
                l_thue_suat = Public.Get_Decimal(rowView["thue_suat"]);
                l_thue_nt = Public.Get_Decimal(rowView["thue_nt"]);
                l_thue = Public.Get_Decimal(rowView["thue"]);
                l_nk_nt = Public.Get_Decimal(rowView["nk_nt"]);
                l_nk = Public.Get_Decimal(rowView["nk"]);
                l_tien_mua_nt2 = 0;
                l_tien_mua2 = 0;

                // This is the same ck step as in the single-row path: rows with pt_ck zero keep
                // their stored ck values. Example: pt_ck 5 on tien_mua_nt 400 gives 20.
                if (l_pt_ck != 0)
                {
                    l_ck_nt = Math.Round((l_pt_ck * l_tien_mua_nt) / 100, Options.Int("M_ROUND_TIEN_NT"));
                    l_ck = Math.Round((l_pt_ck * l_tien_mua) / 100, Options.Int("M_ROUND_TIEN"));

                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        l_ck_nt = l_ck = Math.Round((l_pt_ck * l_tien_mua_nt) / 100, Options.Int("M_ROUND_TIEN"));
                    }

                    rowView["ck_nt"] = l_ck_nt;
                    rowView["ck"] = l_ck;
                }

                l_tien_mua_nt2 = l_tien_mua_nt;
                l_tien_mua2 = l_tien_mua;

                if (l_cach_tinh_thue == 1)
                {
                    l_tien_mua_nt2 = l_tien_mua_nt - (l_ck_nt + l_ck_nt2 + l_ck_nt3);
                    l_tien_mua2 = l_tien_mua - (l_ck + l_ck2 + l_ck3);
                }

                // Removing thue_suat from the base happens after the ck subtraction, so with both
                // flags set the tax is taken out of the already reduced amount.
                if (l_loai_gia == 1)
                {
                    l_tien_mua_nt2 = Math.Round(l_tien_mua_nt2 * (100 / (100 + l_thue_suat)), Options.Int("M_ROUND_TIEN_NT"));
                    l_tien_mua2 = Math.Round(l_tien_mua_nt2 * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));
                }

                if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                {
                    l_tien_mua2 = l_tien_mua_nt2 = Math.Round(l_tien_mua_nt2, Options.Int("M_ROUND_TIEN"));
                }

                l_tien_nt0 = l_tien_mua_nt2;
                l_tien0 = l_tien_mua2;

                if (l_so_luong != 0)
                {
                    l_gia_nt0 = Math.Round(l_tien_nt0 / l_so_luong, Options.Int("M_ROUND_GIA_NT"));
                    l_gia0 = Math.Round(l_gia_nt0 * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_GIA"));
                }

                if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                {
                    l_gia0 = l_gia_nt0 = Math.Round(l_gia_nt0, Options.Int("M_ROUND_GIA_NT"));
                    l_tien0 = l_tien_nt0 = Math.Round(l_tien_nt0, Options.Int("M_ROUND_TIEN"));
                }

                rowView["gia_nt0"] = l_gia_nt0;
                rowView["gia0"] = l_gia0;
                rowView["tien_nt0"] = l_tien_nt0;
                rowView["tien0"] = l_tien0;

                //nk
                l_thue_suat_nk = Public.Get_Decimal(rowView["thue_suat_nk"]);
                // When thue_suat_nk is zero, the stored nk pair is kept and still used for thue
                // and tien on this row.
                if (l_thue_suat_nk != 0)
                {
                    rowView["nk_nt"] = l_nk_nt = Math.Round(l_tien_nt0 * l_thue_suat_nk / 100, Options.Int("M_ROUND_TIEN_NT"));
                    rowView["nk"] = l_nk = Math.Round(l_nk_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));

                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        rowView["nk_nt"] = l_nk_nt = Math.Round(l_nk_nt, Options.Int("M_ROUND_TIEN"));
                        rowView["nk"] = l_nk = l_nk_nt;
                    }
                }

                //thue gt
                l_thue_nt = Math.Round((l_tien_mua_nt2 + l_nk_nt) * l_thue_suat / 100, Options.Int("M_ROUND_TIEN_NT"));
                l_thue = Math.Round(l_thue_nt * voucherlib.voucherlib.Ty_Gia, Options.Int("M_ROUND_TIEN"));

                if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                {
                    // In the M_MA_NT0 case, thue is computed again from the unrounded product
                    // (tien_mua_nt2 + nk_nt) × thue_suat / 100 and rounded once with M_ROUND_TIEN.
                    // The same value goes into both thue_nt and thue.
                    l_thue = l_thue_nt = Math.Round((l_tien_mua_nt2 + l_nk_nt) * l_thue_suat / 100, Options.Int("M_ROUND_TIEN"));
                }

                rowView["thue_nt"] = l_thue_nt;
                rowView["thue"] = l_thue;

                // A zero so_luong sets the four columns to 0. Here the loop then simply moves to
                // the next row.
                if (l_so_luong == 0)
                {
                    rowView["gia_nt"] = 0;
                    rowView["gia"] = 0;
                    rowView["tien_nt"] = 0;
                    rowView["tien"] = 0;
                }
                else
                {
                    //cp
                    l_cp_nt = Public.Get_Decimal(rowView["cp_nt"]);
                    l_cp = Public.Get_Decimal(rowView["cp"]);

                    l_tien_nt = l_tien_mua_nt2 + l_nk_nt + l_cp_nt;
                    l_tien = l_tien_mua2 + l_nk + l_cp;

                    if (l_cach_tinh_ck == 1)
                    {
                        l_tien_nt -= (l_ck_nt + l_ck_nt2 + l_ck_nt3);
                        l_tien -= (l_ck + l_ck2 + l_ck3);
                    }

                    if (l_cach_tinh_gv == 1)
                    {
                        l_tien_nt += l_thue_nt;
                        l_tien += l_thue;
                    }

                    l_gia_nt = Math.Round(l_tien_nt / l_so_luong, Options.Int("M_ROUND_GIA_NT"));
                    l_gia = Math.Round(l_tien / l_so_luong, Options.Int("M_ROUND_GIA"));

                    if (voucherlib.voucherlib.Ma_Nt == Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        l_tien = l_tien_nt = Math.Round(l_tien_nt, Options.Int("M_ROUND_TIEN"));
                        l_gia = l_gia_nt = Math.Round(l_gia_nt, Options.Int("M_ROUND_GIA"));
                    }

                    rowView["gia_nt"] = l_gia_nt;
                    rowView["gia"] = l_gia;
                    rowView["tien_nt"] = l_tien_nt;
                    rowView["tien"] = l_tien;
                }
            }

            // The totals are computed only after every row has been rewritten, so they see the
            // final values.
            UpdateTotal();

            voucherlib.voucherlib.ListGridDetails[0].Refresh();
        }

        /// <summary>
        /// Acts only in mode A or E, after FinishedLoad, and not while importing. It stores 1 or 0
        /// from the checkbox in drvPh first, because ReCalAllOnRows reads cach_tinh_thue from drvPh
        /// when it starts.
        /// </summary>
        private void txtCach_tinh_thue_MouseClick(object sender, MouseEventArgs e)
        {
            if ((voucherlib.voucherlib.M_MODE != 'A' && voucherlib.voucherlib.M_MODE != 'E') || !voucherlib.voucherlib.FinishedLoad || importing)
                return;
            if (((voucher)voucherlib.voucherlib.frmVoucher).txtCach_tinh_thue.Checked)
            {
                voucherlib.voucherlib.drvPh["cach_tinh_thue"] = 1;
            }
            else
            {
                voucherlib.voucherlib.drvPh["cach_tinh_thue"] = 0;
            }
            ReCalAllOnRows();
        }

        /// <summary>
        /// Uses the same guard and the same order for cach_tinh_ck: the flag is stored in drvPh
        /// before the full recalculation reads it.
        /// </summary>
        private void txtCach_tinh_ck_MouseClick(object sender, MouseEventArgs e)
        {
            if ((voucherlib.voucherlib.M_MODE != 'A' && voucherlib.voucherlib.M_MODE != 'E') || !voucherlib.voucherlib.FinishedLoad || importing)
                return;
            if (((voucher)voucherlib.voucherlib.frmVoucher).txtCach_tinh_ck.Checked)
            {
                voucherlib.voucherlib.drvPh["cach_tinh_ck"] = 1;
            }
            else
            {
                voucherlib.voucherlib.drvPh["cach_tinh_ck"] = 0;
            }
            ReCalAllOnRows();
        }

        private void txtHide_col_yn_MouseClick(object sender, MouseEventArgs e)
        {
            Hide_Col_Yn();
        }

        /// <summary>
        /// Shows gia_nt0, tien_nt0 and thue_suat when txtHide_col_yn is checked, and hides them
        /// when it is unchecked. Does nothing until drvPh exists and cmPh has at least one entry.
        /// </summary>
        void Hide_Col_Yn()
        {
            if (voucherlib.voucherlib.drvPh != null && voucherlib.voucherlib.cmPh.Count > 0)
            {
                voucherlib.voucherlib.ListGridDetails[0].Cols["gia_nt0"].Visible = ((voucher)voucherlib.voucherlib.frmVoucher).txtHide_col_yn.Checked;
                voucherlib.voucherlib.ListGridDetails[0].Cols["tien_nt0"].Visible = ((voucher)voucherlib.voucherlib.frmVoucher).txtHide_col_yn.Checked;
                voucherlib.voucherlib.ListGridDetails[0].Cols["thue_suat"].Visible = ((voucher)voucherlib.voucherlib.frmVoucher).txtHide_col_yn.Checked;
            }
        }

        /// <summary>
        /// Counts ct77 rows whose stt_rec_dh equals curVoucherID and whose ph77 header with the
        /// same stt_rec has a status other than '0'. Returns true for any count above zero. Single
        /// quotes in the id are doubled before it is placed in the SQL text.
        /// </summary>
        bool IsExistsPr1()
        {
            // check xem PO76 ton tai PR, không cho xoa, sửa.
            return Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "Select count(1) FROM ct77 a WHERE a.stt_rec_dh = '" + Public.Get_String(voucherlib.voucherlib.curVoucherID).Replace("'", "''") + "' AND EXISTS (SELECT 1 FROM ph77 b WHERE a.stt_rec = b.stt_rec and b.status <> '0')")) > 0;
        }

        /// <summary>
        /// Runs the same ct77/ph77 status test, matching on stt_rec_po1 instead. A null argument
        /// becomes an empty string before its quotes are doubled.
        /// </summary>
        private static bool isExistsPR1(string _stt_rec_po1)
        {
            string sql = "select count(*) from ct77 a WHERE EXISTS(select 1 from ph77 b WHERE a.stt_rec = b.stt_rec and b.status <> '0') and a.stt_rec_po1 = '" + (_stt_rec_po1 ?? String.Empty).Replace("'", "''") + "' limit 1";
            return Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, sql)) > 0;
        }
        
        /// <summary>
        /// Same query shape as isExistsPR1, but against ct74 and ph74.
        /// </summary>
        private static bool isExistsPND(string _stt_rec_po1)
        {
            string sql = "select count(*) from ct74 a WHERE EXISTS(select 1 from ph74 b WHERE a.stt_rec = b.stt_rec and b.status <> '0') and a.stt_rec_po1 = '" + (_stt_rec_po1 ?? String.Empty).Replace("'", "''") + "' limit 1";
            return Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, sql)) > 0;
        }
        

        /// <summary>
        /// Skipped in mode U. The dmhttt lookup opens when the value differs from OldValue or is
        /// empty; an unchanged, non-empty value skips it. When a row is returned, ma_httt and
        /// ten_httt are written to drvPh and the text boxes through chained assignments, while
        /// ten_httt2 goes only to drvPh. If drvReturn is null, nothing is changed.
        /// </summary>
        private void txtMa_httt_Validated_1(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            string value = Public.Get_String(txtMa_httt.Value);
            string oldValue = Public.Get_String(txtMa_httt.OldValue);
            if (String.Compare(value, oldValue) != 0 || value == String.Empty)
            {
                LookUpLib lookUp = new LookUpLib(value, false, true, "1=1", "dmhttt");
                //Hiển thị form tra cứu.
                if (lookUp.drvReturn != null)//kiểm tra đã chọn mã hay chưa
                {
                    value = Public.Get_String(lookUp.drvReturn["ma_httt"]);//Xet gia tri cho textOld
                    String ten_httt = Public.Get_String(lookUp.drvReturn["ten_httt"]);
                    voucherlib.voucherlib.drvPh["ma_httt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtMa_httt.Value = value;
                    voucherlib.voucherlib.drvPh["ten_httt"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtTen_httt.Value = ten_httt;
                    voucherlib.voucherlib.drvPh["ten_httt2"] = Public.Get_String(lookUp.drvReturn["ten_httt2"]);

                }
            }
        }

        /// <summary>
        /// Reads cboAction's index. Index 2 sets app_yn_i to 1 and index 1 sets it to 0; both copy
        /// so_luong into sl_duyet on every row and allow editing of the two columns. Any other
        /// index locks them. This applies only in mode A or E, and any exception inside is
        /// swallowed. The refresh runs in every mode.
        /// </summary>
        private void SelectAction()
        {
            int action = ((voucher)voucherlib.voucherlib.frmVoucher).cboAction.SelectedIndex;
            
            if (voucherlib.voucherlib.M_MODE == 'A' || voucherlib.voucherlib.M_MODE == 'E')
            {
                try
                {
                    if (action == 2)
                    {
                        voucherlib.voucherlib.ListGridDetails[0].Cols["sl_duyet"].AllowEditing = true;
                        voucherlib.voucherlib.ListGridDetails[0].Cols["app_yn_i"].AllowEditing = true;
                        foreach (DataRowView row in voucherlib.voucherlib.ListDataViews[1])
                        {
                            row["app_yn_i"] = 1;
                            row["sl_duyet"] = Public.Get_Decimal(row["so_luong"]);
                        }
                    }
                    else if (action == 1)
                    {
                        voucherlib.voucherlib.ListGridDetails[0].Cols["sl_duyet"].AllowEditing = true;
                        voucherlib.voucherlib.ListGridDetails[0].Cols["app_yn_i"].AllowEditing = true;
                        foreach (DataRowView row in voucherlib.voucherlib.ListDataViews[1])
                        {
                            row["app_yn_i"] = 0;
                            row["sl_duyet"] = Public.Get_Decimal(row["so_luong"]);
                        }
                    }
                    else
                    {
                        voucherlib.voucherlib.ListGridDetails[0].Cols["sl_duyet"].AllowEditing = false;
                        voucherlib.voucherlib.ListGridDetails[0].Cols["app_yn_i"].AllowEditing = false;
                    }
                }
                catch { }
            }
            voucherlib.voucherlib.ListGridDetails[0].Refresh();
        }

        private void cboAction_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectAction();
        }
        
        #region
        /// <summary>
        /// Outside modes U and E, one fixed text is written to Ng_dai_dien, txtNg_dai_dien,
        /// Representative and txtRepresentative. The chained assignment puts the same string in all
        /// four targets and overwrites anything typed in them.
        /// </summary>
        private void txtRepresentative_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            if (voucherlib.voucherlib.M_MODE != 'E')
            {
                voucherlib.voucherlib.drvPh["Ng_dai_dien"] =
                ((voucher)voucherlib.voucherlib.frmVoucher).txtNg_dai_dien.Value =
                voucherlib.voucherlib.drvPh["Representative"] =
                ((voucher)voucherlib.voucherlib.frmVoucher).txtRepresentative.Value =
                "Tran Quoc Hung - Director";
            }
        }

        /// <summary>
        /// Uses the same pattern as txtRepresentative_Validated: outside modes U and E, one fixed
        /// string goes into So_tk, txtSo_tk, Account_NO and txtAccount_NO.
        /// </summary>
        private void txtAccount_NO_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            if (voucherlib.voucherlib.M_MODE != 'E')
            {
                voucherlib.voucherlib.drvPh["So_tk"] =
            ((voucher)voucherlib.voucherlib.frmVoucher).txtSo_tk.Value =
            voucherlib.voucherlib.drvPh["Account_NO"] =
            ((voucher)voucherlib.voucherlib.frmVoucher).txtAccount_NO.Value =
            "0000000000000";
            }

        }

        /// <summary>
        /// Uses the same pattern again: outside modes U and E, one fixed text fills Tt_ngan_hang1
        /// and Bank_information1 in drvPh and in both text boxes.
        /// </summary>
        private void txtBank_information1_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            if (voucherlib.voucherlib.M_MODE != 'E')
            {
                voucherlib.voucherlib.drvPh["Tt_ngan_hang1"] =
                        ((voucher)voucherlib.voucherlib.frmVoucher).txtTt_ngan_hang1.Value =
                voucherlib.voucherlib.drvPh["Bank_information1"] =
                        ((voucher)voucherlib.voucherlib.frmVoucher).txtBank_information1.Value =
                        "Military Commercial Joint Stock Bank in Vietnam –Branch West of Hanoi, Vietnam";
            }

        }

        private void btnLay_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a dmtkkh lookup whose filter keeps rows where ma_kh equals txtMa_Kh, with quotes
        /// doubled; the literal "a" is the value passed first. A selected row is turned into four
        /// lines from ten_nh_kh, tk_nh, swift_code and ten_tk_nh, joined by Environment.NewLine.
        /// The same text goes into txtBank_information and txtTt_ngan_hang; drvPh is not written
        /// here.
        /// </summary>
        private void btnLay_Click(object sender, EventArgs e)
        {
            String value = "a";
            LookUpLib lookUp = new LookUpLib(value, false, true, "ma_kh = '" + Public.Get_String(txtMa_Kh.Value).Replace("'", "''") + "'", "dmtkkh");
            //Hiển thị form tra cứu.

            if (lookUp.drvReturn != null)//kiểm tra đã chọn mã hay chưa
            {
                value = Public.Get_String(lookUp.drvReturn["tk_nh"]);//Xet gia tri cho textOld

                String ten_nh_kh = Public.Get_String(lookUp.drvReturn["ten_nh_kh"]);
                String tk_nh = Public.Get_String(lookUp.drvReturn["tk_nh"]);
                String ten_tk_nh = Public.Get_String(lookUp.drvReturn["ten_tk_nh"]);
                String swift_code = Public.Get_String(lookUp.drvReturn["swift_code"]);

                txtBank_information.Value = "Bank Name : " + ten_nh_kh + System.Environment.NewLine + "Bank Account : " + tk_nh + System.Environment.NewLine + "Swift Code: " + swift_code + System.Environment.NewLine + "Beneficiary’s Bank name : " + ten_tk_nh;
                txtTt_ngan_hang.Value = "Bank Name : " + ten_nh_kh + System.Environment.NewLine + "Bank Account : " + tk_nh + System.Environment.NewLine + "Swift Code: " + swift_code + System.Environment.NewLine + "Beneficiary’s Bank name : " + ten_tk_nh;

            }
        }

        /// <summary>
        /// Outside modes U and E, copies txtTransportation into txtVan_chuyen and
        /// drvPh["Van_chuyen"] in one chained assignment.
        /// </summary>
        private void txtTransportation_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            if (voucherlib.voucherlib.M_MODE != 'E')
                voucherlib.voucherlib.drvPh["Van_chuyen"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtVan_chuyen.Value = ((voucher)voucherlib.voucherlib.frmVoucher).txtTransportation.Value;
        }

        /// <summary>
        /// Outside modes U and E, copies txtPartial_shipment into txtGiao_hang_tung_phan and
        /// drvPh["Giao_hang_tung_phan"].
        /// </summary>
        private void txtPartial_shipment_Validated(object sender, EventArgs e)
        {
            if (voucherlib.voucherlib.M_MODE == 'U') return;
            if (voucherlib.voucherlib.M_MODE != 'E')
                voucherlib.voucherlib.drvPh["Giao_hang_tung_phan"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtGiao_hang_tung_phan.Value = ((voucher)voucherlib.voucherlib.frmVoucher).txtPartial_shipment.Value;
        }

        /// <summary>
        /// There is no mode check here: the copy into txtCang_xep_hang and drvPh runs on every
        /// validation, including modes U and E.
        /// </summary>
        private void txtPort_of_loading_Validated(object sender, EventArgs e)
        {
            voucherlib.voucherlib.drvPh["Cang_xep_hang"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtCang_xep_hang.Value = ((voucher)voucherlib.voucherlib.frmVoucher).txtPort_of_loading.Value;
        }

        /// <summary>
        /// Also has no mode check: txtPort_of_destination is copied into txtCang_dich and
        /// drvPh["Cang_dich"] on every validation.
        /// </summary>
        private void txtPort_of_destination_Validated(object sender, EventArgs e)
        {
            voucherlib.voucherlib.drvPh["Cang_dich"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtCang_dich.Value = ((voucher)voucherlib.voucherlib.frmVoucher).txtPort_of_destination.Value;
        }
        /// <summary>
        /// Also has no mode check: txtDk_tt is copied into txtPhuong_thuc_thanh_toan and
        /// drvPh["Phuong_thuc_thanh_toan"] on every validation.
        /// </summary>
        private void txtDk_tt_Validated(object sender, EventArgs e)
        {
            voucherlib.voucherlib.drvPh["Phuong_thuc_thanh_toan"] = ((voucher)voucherlib.voucherlib.frmVoucher).txtPhuong_thuc_thanh_toan.Value = ((voucher)voucherlib.voucherlib.frmVoucher).txtDk_tt.Value;
        }

        private void txtTt_ngan_hang1_Validated(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
