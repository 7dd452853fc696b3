/*
 * Drives the purchase-order form through the App helper and checks what leaving a header code
 * field does. Lookups fill names, terms, payment dates, the document number, the transaction type
 * and grid columns, and a new supplier reprices the lines. Each test opens a new or stored order,
 * works on it inside App.Run, and leaves with Cancel in a finally block unless a Save went
 * through. Whatever the form writes to the database is put back afterwards: number registers
 * through KeepRegister, stored orders through the VoucherTests snapshot, and added price rows by
 * their note. Row and Execute run queries on the shared connection, with parameters named p0, p1
 * and so on by position.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FA.Global;
using Npgsql;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>The header's code fields: leaving one looks the code up and fills what depends on it.</summary>
    public class HeaderTests
    {
        /// <summary>
        /// Detail grid columns for import duty: the tests expect them shown for transaction type 2
        /// and hidden for type 1.
        /// </summary>
        private static readonly string[] DutyColumns = { "nk", "ma_thue_nk", "thue_suat_nk" };

        [Theory]
        [InlineData("NCC01", "AP", 1)]   // domestic (ncc_phanbiet 0), terms 30N: 30 days, 2% within 10 days
        [InlineData("NCC03", "OB", 2)]   // foreign (ncc_phanbiet 1), terms TT: payment in advance
        public void A_supplier_typed_in_a_new_order_fills_the_party_the_terms_the_number_and_the_transaction_type(string supplier, string shortCode, int transactionType)
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                // The number prefix is the short code followed by the two-digit year of the
                // document date, so each case reads its own register.
                string prefix = shortCode + ((DateTime)lib.drvPh["ngay_ct"]).ToString("yy");
                // Taken before the supplier is typed, because the number drawn for the new order
                // advances the register.
                Action restore = KeepRegister(prefix);
                try
                {
                    App.TypeIn("txtMa_Kh", supplier);

                    // The expected values are read straight from the supplier and terms tables
                    // instead of being written into the test.
                    DataRow kh = Row("SELECT * FROM dmkh WHERE ma_kh = @p0", supplier);
                    DataRow tt = Row("SELECT * FROM dmtt WHERE ma_tt = @p0", kh["ma_tt"]);
                    DateTime ngay_lct = (DateTime)lib.drvPh["ngay_lct"];
                    Assert.Equal(supplier, lib.drvPh["ma_kh"]);
                    Assert.Equal(kh["ten_kh"], lib.drvPh["ten_kh"]);
                    Assert.Equal(kh["dia_chi"], lib.drvPh["dia_chi"]);
                    Assert.Equal(new[] { supplier, (string)kh["ten_kh"], (string)kh["ma_so_thue"] },
                        new[] { lib.drvPh["ma_kh2"], lib.drvPh["ten_kh20"], lib.drvPh["ma_so_thue2"] });
                    Assert.Equal(kh["ten_kh"], App.Control<C1.Win.C1Input.C1Label>("txtTen_kh20").Text);
                    Assert.Equal(kh["ma_tt"], lib.drvPh["ma_tt"]);
                    // Both due dates count from ngay_lct, not ngay_ct: with 30 days of terms and
                    // 10 discount days they are ngay_lct plus 30 and ngay_lct plus 10.
                    Assert.Equal(ngay_lct.AddDays(Convert.ToInt32(tt["han_tt"])), lib.drvPh["ngay_tt"]);
                    Assert.Equal(ngay_lct.AddDays(Convert.ToInt32(tt["han_tt_gg"])), lib.drvPh["ngay_tt_ck"]);
                    Assert.Equal(Convert.ToDecimal(tt["pt_gg"]), Convert.ToDecimal(lib.drvPh["pt_tt_ck"]));

                    // The register's last number is the one just given to the order, zero-padded
                    // to four digits: a so_cuoi of 7 gives the prefix followed by 0007.
                    int reserved = (int)Row("SELECT so_cuoi FROM dmso_cham WHERE prefix = @p0", prefix)["so_cuoi"];
                    Assert.Equal(prefix + reserved.ToString("0000"), lib.drvPh["so_ct"]);
                    Assert.Equal(prefix + reserved.ToString("0000"), App.Value("txtSo_Ct"));

                    Assert.Equal(transactionType, Convert.ToInt32(lib.drvPh["ma_gd"]));
                    Assert.Equal(Row("SELECT ten_gd FROM dmmagd WHERE ma_ct = 'PO1' AND ma_gd = @p0", transactionType)["ten_gd"], lib.drvPh["ten_gd"]);
                    Assert.All(DutyColumns, c => Assert.Equal(transactionType != 1, lib.ListGridDetails[0].Cols[c].Visible));
                }
                finally
                {
                    // Cancel drops the unsaved order; the register is then put back by restore.
                    App.Toolbar("Cancel");
                    restore();
                }
            });
        }

        [Fact]
        public void A_partial_department_code_opens_the_pick_list_and_the_picked_code_and_name_fill_the_fields()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                try
                {
                    string[] offered = null;
                    // The list handler is given before the code is typed; it records the offered
                    // codes and takes the first one with Enter.
                    App.Dialog(list =>
                    {
                        offered = FA.Form.frmList.dv.Cast<DataRowView>().Select(r => (string)r["ma_bp"]).ToArray();
                        App.Key(list, Keys.Enter);
                    });
                    // The partial code matches no department exactly, so leaving the field opens
                    // the pick list, which here offers only KD.
                    App.TypeIn("txtMa_bp", "K");

                    Assert.Equal(new[] { "KD" }, offered);
                    Assert.Equal("KD", lib.drvPh["ma_bp"]);
                    Assert.Equal("KD", App.Value("txtMa_bp"));
                    Assert.Equal("Phòng Kinh doanh", lib.drvPh["ten_bp"]);
                    Assert.Equal("Phòng Kinh doanh", App.Control<C1.Win.C1Input.C1Label>("txtTen_bp").Text);
                }
                finally
                {
                    App.Toolbar("Cancel");
                }
            });
        }

        [Fact]
        public void The_bank_account_button_fills_the_bank_block_with_the_account_picked_among_the_suppliers()
        {
            // This test saves the order, so its tables are kept first and restored in the outer
            // finally, after the form has closed.
            DataTable[] order = VoucherTests.Snapshot("PO1000000005");
            try
            {
            App.Run(new[] { "PO1", "PO1000000005" }, form =>
            {
                App.Toolbar("Edit");
                try
                {
                    string[] offered = null;
                    App.Dialog(list =>
                    {
                        // The accounts offered are those of the order's supplier; Down then Enter
                        // picks the second one.
                        offered = FA.Form.frmList.dv.Cast<DataRowView>().Select(r => (string)r["tk_nh"]).ToArray();
                        App.Key(list, Keys.Down);
                        App.Key(list, Keys.Enter);
                    });
                    App.Control<TabControl>("tabPh").SelectedTab = App.Control<TabPage>("tabpagePh_page2");
                    // The two boxes get one block built from the picked account: bank name,
                    // account number, swift code and beneficiary, one per line.
                    App.Control<Button>("btnLay").PerformClick();

                    Assert.Equal(new[] { "0071001234567", "1903456789012" }, offered);   // NCC01's accounts
                    string block = "Bank Name : Ngân hàng TMCP Kỹ thương - CN Thủ Đức" + Environment.NewLine
                        + "Bank Account : 1903456789012" + Environment.NewLine
                        + "Swift Code: VTCBVNVX" + Environment.NewLine
                        + "Beneficiary’s Bank name : Công ty CP Thép An Phú";
                    Assert.Equal(block, App.Value("txtBank_information"));
                    Assert.Equal(block, App.Value("txtTt_ngan_hang"));

                    // Filled by code, the boxes are saved with the order.
                    App.Toolbar("Save");
                    // After Save the form is expected back in mode 'U'; the finally block cancels
                    // only when it is not, that is when the save did not go through.
                    Assert.Equal('U', lib.M_MODE);
                    Assert.Equal(block, Public.Get_String(Sql.GetValue(Public.cn, "ph94", "bank_information", "stt_rec = 'PO1000000005'")));
                    Assert.Equal(block, Public.Get_String(Sql.GetValue(Public.cn, "ph94", "tt_ngan_hang", "stt_rec = 'PO1000000005'")));
                }
                finally
                {
                    if (lib.M_MODE != 'U') App.Toolbar("Cancel");
                }
            });
            }
            finally
            {
                VoucherTests.Restore("PO1000000005", order);
            }
        }

        [Fact]
        public void A_port_typed_in_English_shows_in_the_Vietnamese_field()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                try
                {
                    // Text typed in the English port field is copied to the Vietnamese one, both
                    // in the control and in the header row.
                    App.TypeIn("txtPort_of_loading", "Singapore");

                    Assert.Equal("Singapore", App.Value("txtCang_xep_hang"));
                    Assert.Equal("Singapore", lib.drvPh["cang_xep_hang"]);
                }
                finally
                {
                    App.Toolbar("Cancel");
                }
            });
        }

        [Fact]
        public void An_unknown_supplier_code_offers_every_supplier_and_changes_nothing_until_one_is_picked()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                // The number the new order already got is kept, to show that the failed lookup
                // draws no other one.
                string number = (string)lib.drvPh["so_ct"];
                // The register under this prefix is kept because the supplier picked in the second
                // step takes its number from it.
                Action restore = KeepRegister("SM" + ((DateTime)lib.drvPh["ngay_ct"]).ToString("yy"));
                try
                {
                    string[] offered = null;
                    App.Dialog(list =>
                    {
                        offered = FA.Form.frmList.dv.Cast<DataRowView>().Select(r => (string)r["ma_kh"]).ToArray();
                        // Escape closes the list without a pick, so the header fields stay as they
                        // were.
                        App.Key(list, Keys.Escape);
                    });
                    App.TypeIn("txtMa_Kh", "ZZZ");

                    Assert.Equal(new[] { "NCC01", "NCC02", "NCC03", "NCC04" }, offered);
                    Assert.Equal(DBNull.Value, lib.drvPh["ten_kh"]);
                    Assert.Equal(DBNull.Value, lib.drvPh["ma_tt"]);
                    Assert.Equal(number, lib.drvPh["so_ct"]);

                    // A second unknown code opens the list again; Down then Enter picks the second
                    // supplier, NCC02, whose code replaces what was typed.
                    App.Dialog(list =>
                    {
                        App.Key(list, Keys.Down);
                        App.Key(list, Keys.Enter);
                    });
                    App.TypeIn("txtMa_Kh", "XYZ");

                    Assert.Equal("NCC02", App.Value("txtMa_Kh"));
                    Assert.Equal("Công ty TNHH Nhôm Sao Mai", lib.drvPh["ten_kh"]);
                    Assert.Equal("15N", lib.drvPh["ma_tt"]);
                }
                finally
                {
                    App.Toolbar("Cancel");
                    restore();
                }
            });
        }

        [Fact]
        public void The_transaction_type_shows_the_duty_columns_in_an_empty_order_and_cannot_change_once_the_order_has_lines()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                try
                {
                    // In a new order without lines the type can change, and type 2 shows the duty
                    // columns.
                    App.TypeIn("txtMa_Gd", "2");

                    Assert.Equal(2, Convert.ToInt32(lib.drvPh["ma_gd"]));
                    Assert.Equal("Mua hàng nhập khẩu", lib.drvPh["ten_gd"]);
                    Assert.All(DutyColumns, c => Assert.True(lib.ListGridDetails[0].Cols[c].Visible, c));
                }
                finally
                {
                    App.Toolbar("Cancel");
                }
            });
            App.Run(new[] { "PO1", "PO1000000004" }, form =>
            {
                App.Toolbar("Edit");
                try
                {
                    // Precondition: the stored order has detail lines, which is what keeps its
                    // type from changing.
                    Assert.True(lib.ListDataViews[1].Count > 0);
                    App.TypeIn("txtMa_Gd", "2");

                    // The typed 2 is refused: the box goes back to 1, the header keeps 1 and the
                    // duty columns stay hidden.
                    Assert.Equal(1m, Public.Get_Decimal(App.Control<C1.Win.C1Input.C1TextBox>("txtMa_Gd").Value));
                    Assert.Equal(1, Convert.ToInt32(lib.drvPh["ma_gd"]));
                    Assert.All(DutyColumns, c => Assert.False(lib.ListGridDetails[0].Cols[c].Visible, c));
                }
                finally
                {
                    App.Toolbar("Cancel");
                }
            });
        }

        [Fact]
        public void A_supplier_typed_in_edit_mode_reprices_the_lines_and_keeps_the_order_number()
        {
            App.Run(new[] { "PO1", "PO1000000004" }, form =>
            {
                // Kept in case typing a supplier draws a number; the assertions check that the
                // stored number stays.
                Action restore = KeepRegister("AP" + ((DateTime)lib.drvPh["ngay_ct"]).ToString("yy"));
                // A price row for VT004 from NCC01 in VND, starting today with sl_tu 0; its note
                // marks it for deletion in the finally block.
                Execute("INSERT INTO dmgiamua (ma_dvcs, ma_vt, dvt, ma_kh, ma_nt, ngay_ban, sl_tu, gia, ghi_chu) VALUES ('', 'VT004', 'KG', 'NCC01', 'VND', @p0, 0, 80000, 'HeaderTests')", DateTime.Today);
                try
                {
                    App.Toolbar("Edit");
                    App.TypeIn("txtMa_Kh", "NCC01");

                    Assert.Equal("NCC01", lib.drvPh["ma_kh"]);
                    Assert.Equal("BM260001", lib.drvPh["so_ct"]);
                    Assert.Equal("BM260001", App.Value("txtSo_Ct"));
                    DataRowView paint = lib.ListDataViews[1].Cast<DataRowView>().Single(r => (string)r["ma_vt"] == "VT004");
                    DataRowView oil = lib.ListDataViews[1].Cast<DataRowView>().Single(r => (string)r["ma_vt"] == "VT006");
                    Assert.Equal(80000m, paint["gia_mua_nt"]);          // NCC01's price for 30 KG
                    // 30 KG at 80000 gives 2,400,000, and 5% of it is the 120,000 VAT.
                    Assert.Equal(2400000m, paint["tien_mua"]);
                    Assert.Equal(120000m, paint["thue"]);                // V05 of the item
                    Assert.Equal(62000m, oil["gia_mua_nt"]);            // no NCC01 price: kept
                }
                finally
                {
                    // Cancel leaves the stored order unsaved; the price row is then deleted by its
                    // note and the register put back.
                    App.Toolbar("Cancel");
                    Execute("DELETE FROM dmgiamua WHERE ghi_chu = 'HeaderTests'");
                    restore();
                }
            });
        }

        [Fact]
        public void With_the_last_purchase_price_list_a_new_supplier_reprices_the_lines_at_the_items_last_price()
        {
            // The snapshot and the register are taken outside App.Run, so they are restored after
            // the form has closed, whatever happened in it.
            DataTable[] order = VoucherTests.Snapshot("PO1000000004");
            Action restore = KeepRegister("AP26");
            try
            {
            App.Run(new[] { "PO1", "PO1000000004" }, form =>
            {
                App.Toolbar("Edit");
                try
                {
                    Assert.True(App.EditCell(lib.ListGridDetails[0], 1, "gia_mua_nt", "90000"));
                    // Price list 02 is set before the supplier, so the reprice done on leaving the
                    // supplier field uses it.
                    App.Type("txtMa_bang_gia", "02");
                    App.TypeIn("txtMa_Kh", "NCC01");
                    App.Toolbar("Save");
                    Assert.Equal('U', lib.M_MODE);
                }
                finally
                {
                    if (lib.M_MODE != 'U') App.Toolbar("Cancel");
                }
            });
            // The unit prices of dmvt.gia_mua2 (NCC01 has no price rows for these items), and the amounts and VAT at them.
            Assert.Equal("02 NCC01 VT004 85000 85000 2550000 127500 VT006 62000 62000 3100000 310000", Public.Get_String(Sql.SQLExecuteScalar(Public.cn,
                "SELECT p.ma_bang_gia || ' ' || p.ma_kh || ' ' || string_agg(c.ma_vt || ' ' || c.gia_mua_nt::int || ' ' || c.gia_mua::int || ' ' || c.tien_mua::int || ' ' || c.thue::int, ' ' ORDER BY c.ln) FROM ph94 p JOIN ct94 c ON c.stt_rec = p.stt_rec WHERE p.stt_rec = 'PO1000000004' GROUP BY p.ma_bang_gia, p.ma_kh")));
            }
            finally
            {
                VoucherTests.Restore("PO1000000004", order);
                restore();
            }
        }

        // The number register of a prefix as it is now; the action puts it back.
        private static Action KeepRegister(string prefix)
        {
            // Null when the prefix has no register yet; the returned action then deletes whatever
            // row the test created.
            DataRow kept = Row("SELECT * FROM dmso_cham WHERE prefix = @p0", prefix);
            return () =>
            {
                // Otherwise so_cuoi and ngay_cap_nhat are written back as they were.
                if (kept == null) Execute("DELETE FROM dmso_cham WHERE prefix = @p0", prefix);
                else Execute("UPDATE dmso_cham SET so_cuoi = @p1, ngay_cap_nhat = @p2 WHERE prefix = @p0", prefix, kept["so_cuoi"], kept["ngay_cap_nhat"]);
            };
        }

        /// <summary>
        /// Runs a query with args bound by position as p0, p1 and so on, and returns the first row,
        /// or null when nothing matches.
        /// </summary>
        private static DataRow Row(string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, Public.cn))
            {
                // Parameter names without the @ still match the @p0 placeholders in the SQL.
                for (int i = 0; i < args.Length; i++) da.SelectCommand.Parameters.AddWithValue("p" + i, args[i]);
                da.Fill(dt);
            }
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>
        /// Same binding as Row, for statements whose result is not read.
        /// </summary>
        private static void Execute(string sql, params object[] args)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, Public.cn))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
