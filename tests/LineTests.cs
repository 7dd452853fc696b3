/*
 * Tests of the order lines grid. Each test opens the order form with App.Run on voucher PO1,
 * optionally with an order id, and switches it to Edit or New. It types into grid cells through
 * Enter, then checks the DataRowView bound to each row and the header row lib.drvPh. Every test
 * leaves with Cancel, and the direct count of ct94 rows after the form closes shows that nothing
 * was written. Data views and grids are reached by index: view 1 holds the lines, view 4 the
 * delivery schedule, grid 0 the items and grid 3 the schedule.
 */
using System;
using System.Data;
using System.Linq;
using C1.Win.C1Input;
using FA.Form.Control;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>
    /// The order lines (the items grid): entry, deletion, the receipt lock, the approve action,
    /// currency and rate, and the pricing switches. The lines are worked on in edit mode or on a
    /// new order and left with Cancel, so the database keeps its sample orders.
    /// </summary>
    public class LineTests
    {
        // PO1000000003: USD at 25,400, import (ma_gd 2), one line VT005 200 x 2.30 with duty NK05
        // and two delivery-schedule rows, charges 150 + 50 USD allocated to it.
        private const string UsdOrder = "PO1000000003";

        /// <summary>
        /// The items grid is the first detail grid; every cell edit and column check below goes
        /// through it.
        /// </summary>
        private static FAGrid Items { get { return lib.ListGridDetails[0]; } }

        // The grid row after the last line: typing in it adds a line.
        private static int NewRow { get { return lib.ListDataViews[1].Count + 1; } }

        /// <summary>
        /// Reads the bound data row rather than cell text, so the checks see the values the form
        /// computed.
        /// </summary>
        private static DataRowView Line(int row) { return (DataRowView)Items.Rows[row].DataSource; }

        private static decimal Dec(DataRowView row, string col) { return Public.Get_Decimal(row[col]); }

        /// <summary>
        /// Reads a header total from the order's header row, which the form updates as lines
        /// change.
        /// </summary>
        private static decimal Header(string col) { return Public.Get_Decimal(lib.drvPh[col]); }

        /// <summary>
        /// Reads the value held by a named text box on the form, which can differ from the header
        /// row when display and data drift apart.
        /// </summary>
        private static decimal Box(string name) { return Public.Get_Decimal(App.Control<C1TextBox>(name).Value); }

        /// <summary>
        /// Takes column and text pairs, so an odd count fails on the missing text; each edit must
        /// be accepted or the test stops naming the column.
        /// </summary>
        private static void Enter(int row, params string[] colsAndTexts)
        {
            for (int i = 0; i < colsAndTexts.Length; i += 2)
                Assert.True(App.EditCell(Items, row, colsAndTexts[i], colsAndTexts[i + 1]), colsAndTexts[i] + " could not be edited");
        }

        /// <summary>
        /// Counts the stored lines of an order straight from the database, so it shows what was
        /// saved rather than what the form shows.
        /// </summary>
        private static int Lines(string stt_rec)
        {
            return Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT count(*) FROM ct94 WHERE stt_rec = '" + stt_rec + "'"));
        }

        [Fact]
        public void An_item_line_in_a_foreign_currency_order_gets_its_item_price_tax_and_duty_and_the_totals_follow()
        {
            App.Run(new[] { "PO1", UsdOrder }, form =>
            {
                // Lines can only be typed into a saved order after the toolbar puts it into edit
                // mode.
                App.Toolbar("Edit");
                int row = NewRow;
                Enter(row, "ma_vt", "VT005");
                DataRowView line = Line(row);
                Assert.Equal(UsdOrder, line["stt_rec"]);
                Assert.Equal(2, Public.Get_Int(line["ln"]));
                Assert.Equal("Vòng bi 6205", line["ten_vt"]);
                Assert.Equal("CAI", Public.Get_String(line["dvt"]).Trim());
                Assert.Equal(1m, Dec(line, "he_so"));
                Assert.Equal(2.50m, Dec(line, "gia_mua_nt"));       // price list of NCC03 in USD
                // The home price is the USD price times the order's rate: 2.50 x 25,400 = 63,500.
                Assert.Equal(63500m, Dec(line, "gia_mua"));

                Enter(row, "so_luong", "10", "ma_thue_nk", "NK05");
                // 10 x 2.50 = 25 USD, and 25 x 25,400 = 635,000 at home.
                Assert.Equal(25m, Dec(line, "tien_mua_nt"));
                Assert.Equal(635000m, Dec(line, "tien_mua"));
                Assert.Equal("V10", Public.Get_String(line["ma_thue"]).Trim());
                Assert.Equal(5m, Dec(line, "thue_suat_nk"));
                // The duty is 5% of 25 = 1.25 USD, which becomes 31,750 at home.
                Assert.Equal(1.25m, Dec(line, "nk_nt"));
                Assert.Equal(31750m, Dec(line, "nk"));
                Assert.Equal(2.63m, Dec(line, "thue_nt"));          // (25 + 1.25) x 10%
                // The home VAT comes from the rounded USD VAT: 2.625 rounds to 2.63, and 2.63 x
                // 25,400 = 66,802, not 10% of 666,750.
                Assert.Equal(66802m, Dec(line, "thue"));

                // The existing line is 200 x 2.30 = 460, plus 25 gives 485; 485 x 25,400 =
                // 12,319,000.
                Assert.Equal(485m, Header("t_tien_mua_nt"));
                Assert.Equal(12319000m, Header("t_tien_mua"));
                // The existing line's duty is 5% of 460 = 23, plus 1.25 gives 24.25; its VAT (460
                // + 23) x 10% = 48.30, plus 2.63 gives 50.93.
                Assert.Equal(24.25m, Header("t_nk_nt"));
                Assert.Equal(50.93m, Header("t_thue_nt"));
                Assert.Equal(735.93m, Header("t_tt_nt"));           // 485 + charges 200 + 50.93
                Assert.Equal(735.93m, Box("txtT_Tt_Nt"));
                // 200 on the existing line plus 10 on the new one.
                Assert.Equal(210m, Box("txtT_So_Luong"));

                Enter(row, "dvt", "HOP");                           // the item's other unit
                Assert.Equal(10m, Dec(line, "he_so"));
                App.Toolbar("Cancel");
                // Cancel drops the unsaved line from the view, and after the form closes the
                // database still holds one line.
                Assert.Single(lib.ListDataViews[1].Cast<DataRowView>());
            });
            Assert.Equal(1, Lines(UsdOrder));
        }

        [Fact]
        public void A_deleted_line_takes_its_schedule_rows_and_its_amounts_off_the_totals()
        {
            App.Run(new[] { "PO1", UsdOrder }, form =>
            {
                App.Toolbar("Edit");
                // The new line is 10 x 2 USD with no duty code.
                Enter(NewRow, "ma_vt", "VT003", "so_luong", "10", "gia_mua_nt", "2");
                Assert.Equal(2, lib.ListDataViews[4].Count);     // the schedule of line 1

                App.DeleteLine(Items, 1);

                Assert.Single(lib.ListDataViews[1].Cast<DataRowView>());
                Assert.Equal("VT003", Public.Get_String(lib.ListDataViews[1][0]["ma_vt"]).Trim());
                Assert.Empty(lib.ListDataViews[4].Cast<DataRowView>());
                Assert.Equal(1, lib.ListGridDetails[3].Rows.Count);
                // The totals now come from VT003 alone: 10 units, 20 USD, 20 x 25,400 = 508,000,
                // and no duty.
                Assert.Equal(10m, Header("t_so_luong"));
                Assert.Equal(20m, Header("t_tien_mua_nt"));
                Assert.Equal(508000m, Header("t_tien_mua"));
                Assert.Equal(0m, Header("t_nk_nt"));
                App.Toolbar("Cancel");
                Assert.Equal(2, lib.ListDataViews[4].Count);
            });
        }

        [Fact]
        public void A_line_whose_item_a_goods_receipt_took_cannot_be_edited()
        {
            try
            {
                // Inserts a goods receipt header and a receipt line that takes 50 of VT005 against
                // the order through stt_rec_dh; the finally block deletes the lines before the
                // header.
                Sql.SQLExecute(Public.cn, "INSERT INTO ph77 (stt_rec, ma_ct, ma_dvcs, so_ct, ngay_ct, ma_kh, status) VALUES ('PN1TEST00001', 'PN1', 'CTY', 'PNTEST01', '2026-06-01', 'NCC03', '1')");
                Sql.SQLExecute(Public.cn, "INSERT INTO ct77 (stt_rec, ln, so_ct, ma_vt, dvt, ma_kho, so_luong, stt_rec_dh) VALUES ('PN1TEST00001', 1, 'PNTEST01', 'VT005', 'CAI', 'K1', 50, '" + UsdOrder + "')");
                App.Run(new[] { "PO1", UsdOrder }, form =>
                {
                    App.Toolbar("Edit");
                    // 'E' confirms the form is in edit mode, so a refused edit below comes from
                    // the receipt and not from a read-only form.
                    Assert.Equal('E', lib.M_MODE);
                    Enter(NewRow, "ma_vt", "VT003");                // another item stays editable

                    // The received item's line refuses the new quantity and keeps 200, while the
                    // new VT003 line in row 2 still accepts edits.
                    Assert.False(App.EditCell(Items, 1, "so_luong", "100"));
                    Assert.Equal(200m, Dec(Line(1), "so_luong"));
                    Assert.True(App.EditCell(Items, 2, "so_luong", "5"));

                    string alert = null;
                    // The handler is registered before the double-click, so the alert is captured
                    // and closed instead of blocking the test; its text names the locked item.
                    App.Dialog(f => { alert = App.MessageText(f); f.Close(); });
                    App.DoubleClickLine(Items, 1);
                    Assert.Contains("VT005", alert);
                    App.Toolbar("Cancel");
                });
            }
            finally
            {
                Sql.SQLExecute(Public.cn, "DELETE FROM ct77 WHERE stt_rec = 'PN1TEST00001'");
                Sql.SQLExecute(Public.cn, "DELETE FROM ph77 WHERE stt_rec = 'PN1TEST00001'");
            }
        }

        [Fact]
        public void The_approve_action_marks_every_line_and_unapprove_clears_them()
        {
            App.Run(new[] { "PO1", UsdOrder }, form =>
            {
                App.Toolbar("Edit");
                Enter(NewRow, "ma_vt", "VT003", "so_luong", "10");
                FACombo action = App.Control<FACombo>("cboAction");

                // Action 1 leaves every line unapproved; action 2 approves every line, including
                // the unsaved new one, and copies each quantity into the approved quantity.
                action.SelectedIndex = 1;
                Assert.All(lib.ListDataViews[1].Cast<DataRowView>(), r => Assert.Equal(0, Public.Get_Int(r["app_yn_i"])));
                action.SelectedIndex = 2;
                Assert.All(lib.ListDataViews[1].Cast<DataRowView>(), r =>
                {
                    Assert.Equal(1, Public.Get_Int(r["app_yn_i"]));
                    Assert.Equal(Dec(r, "so_luong"), Dec(r, "sl_duyet"));
                });
                // The approve flag column can be edited only while action 2 is chosen; going back
                // to action 0 locks it again.
                Assert.True(Items.Cols["app_yn_i"].AllowEditing);
                action.SelectedIndex = 0;
                Assert.False(Items.Cols["app_yn_i"].AllowEditing);
                App.Toolbar("Cancel");
            });
        }

        [Fact]
        public void A_new_rate_reconverts_the_home_amounts_and_the_home_currency_hides_the_converted_columns()
        {
            App.Run(new[] { "PO1", UsdOrder }, form =>
            {
                App.Toolbar("Edit");
                Assert.True(Items.Cols["tien0"].Visible);
                Assert.Contains("USD", Items.Cols["gia_nt0"].Caption);

                // Each home amount is reconverted at 26,000: price 2.30 gives 59,800, amount 460
                // gives 11,960,000, and duty 23 gives 598,000. The header and its text box follow.
                App.TypeIn("txtTy_Gia", "26000");
                Assert.Equal(26000m, lib.Ty_Gia);
                Assert.Equal(26000m, Header("ty_gia"));
                DataRowView line = Line(1);
                Assert.Equal(59800m, Dec(line, "gia_mua"));
                Assert.Equal(11960000m, Dec(line, "tien_mua"));
                Assert.Equal(11960000m, Dec(line, "tien0"));
                Assert.Equal(598000m, Dec(line, "nk"));
                Assert.Equal(11960000m, Header("t_tien_mua"));
                Assert.Equal(11960000m, Box("txtT_tien_mua"));

                // Switching to VND sets the rate to 1, so the home amount equals the foreign
                // amount, 460. The converted columns, the home total box and the rate box are
                // hidden or disabled.
                App.TypeIn("txtMa_Nt", "VND");
                Assert.Equal("VND", lib.Ma_Nt);
                Assert.Equal(1m, lib.Ty_Gia);
                Assert.Equal(460m, Dec(line, "tien_mua"));
                foreach (string col in new[] { "tien0", "gia0", "cp", "ck", "nk", "thue" })
                    Assert.False(Items.Cols[col].Visible, col + " is shown");
                Assert.False(App.Control<System.Windows.Forms.Control>("txtT_tien_mua").Visible);
                Assert.False(App.Control<System.Windows.Forms.Control>("txtTy_Gia").Enabled);

                App.TypeIn("txtMa_Nt", "USD");                       // the rate of the order's date
                Assert.Equal(25400m, lib.Ty_Gia);
                // Back in USD, the order date's rate of 25,400 gives 460 x 25,400 = 11,684,000.
                Assert.Equal(11684000m, Dec(line, "tien_mua"));
                Assert.True(Items.Cols["tien0"].Visible);
                App.Toolbar("Cancel");
            });
        }

        [Fact]
        public void The_switches_price_including_VAT_tax_after_discount_and_hidden_columns_redo_the_lines_and_the_total()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                App.TypeIn("txtMa_Gd", "1");
                // On a new domestic order, 1 x 1100 with V10 gives a total of 1100 + 110 = 1210.
                Enter(NewRow, "ma_vt", "VT002", "so_luong", "1", "gia_mua_nt", "1100", "ma_thue", "V10");
                DataRowView line = Line(1);
                Assert.Equal(1210m, Header("t_tt"));
                Assert.False(Items.Cols["tien_nt0"].Visible);
                App.ClickCheck("txtHide_col_yn");                    // shows the net columns
                Assert.True(Items.Cols["tien_nt0"].Visible && Items.Cols["thue_suat"].Visible);

                // With the price including VAT, 1100 splits into 1000 net and 100 tax, and the
                // total becomes 1100. Unchecking restores 1100 + 110.
                App.ClickCheck("txtLoai_gia");                       // the price includes VAT
                Assert.Equal(1000m, Dec(line, "tien0"));
                Assert.Equal(100m, Dec(line, "thue"));
                Assert.Equal(1100m, Header("t_tt"));
                App.ClickCheck("txtLoai_gia");
                Assert.Equal(1100m, Dec(line, "tien0"));
                Assert.Equal(110m, Dec(line, "thue"));
                Assert.Equal(1210m, Header("t_tt"));

                Enter(1, "ma_ck", "CK02");
                // The discount is 22 on 1100, but the tax stays 110 on the gross amount: 1100 - 22
                // + 110 = 1188.
                Assert.Equal(22m, Dec(line, "ck"));
                Assert.Equal(110m, Dec(line, "thue"));
                Assert.Equal(1188m, Header("t_tt"));
                App.ClickCheck("txtCach_tinh_thue");                 // tax after the discount
                // Taxing after the discount gives a net of 1100 - 22 = 1078 and a tax of 107.8,
                // rounded to 108, for a total of 1078 + 108 = 1186.
                Assert.Equal(1078m, Dec(line, "tien0"));
                Assert.Equal(108m, Dec(line, "thue"));
                Assert.Equal(1186m, Header("t_tt"));
                App.Toolbar("Cancel");
            });
        }

        [Fact]
        public void With_the_last_purchase_price_list_an_item_picked_on_a_line_is_priced_and_amounted_at_its_last_price()
        {
            App.Run(new[] { "PO1", "PO1000000005" }, form =>      // VND, VT001 200 x 18,500
            {
                App.Toolbar("Edit");
                App.Type("txtMa_bang_gia", "02");
                // The line keeps its quantity of 200, so the last price of 85,000 gives
                // 17,000,000; the order is in VND, so the home amount is the same.
                Enter(1, "ma_vt", "VT004");
                DataRowView line = Line(1);
                Assert.Equal(85000m, Dec(line, "gia_mua_nt"));
                Assert.Equal(17000000m, Dec(line, "tien_mua_nt"));
                Assert.Equal(17000000m, Dec(line, "tien_mua"));
                Assert.Equal(17000000m, Header("t_tien_mua_nt"));
                App.Toolbar("Cancel");
            });
        }

        [Fact]
        public void Leaving_a_cell_unchanged_keeps_a_typed_VAT_amount()
        {
            App.Run(new[] { "PO1", "PO1000000005" }, form =>      // VND, VT001 200 x 18,500
            {
                App.Toolbar("Edit");
                // On a VND order the typed VAT carries over unchanged to the home amount.
                Enter(1, "thue_nt", "3000");
                Assert.Equal(3000m, Dec(Line(1), "thue"));
                // Retyping the same quantity and item must not recompute the VAT, so the typed
                // 3000 survives on the line and in the header, which has no other line.
                Enter(1, "so_luong", "200", "ma_vt", "VT001");
                Assert.Equal(3000m, Dec(Line(1), "thue_nt"));
                Assert.Equal(3000m, Header("t_thue"));
                App.Toolbar("Cancel");
            });
        }

        [Fact]
        public void Import_duty_is_entered_on_import_orders_only_where_the_VAT_amount_is_locked()
        {
            App.Run(new[] { "PO1", "PO1000000005" }, form =>      // domestic (ma_gd 1)
            {
                App.Toolbar("Edit");
                // On a domestic order the duty columns are hidden and the VAT amount stays
                // editable.
                foreach (string col in new[] { "ma_thue_nk", "thue_suat_nk", "nk_nt", "nk" })
                    Assert.False(Items.Cols[col].Visible, col + " is shown");
                Assert.True(App.EditCell(Items, 1, "thue_nt", "0"));
                App.Toolbar("Cancel");
            });
            App.Run(new[] { "PO1", UsdOrder }, form =>             // import (ma_gd 2)
            {
                App.Toolbar("Edit");
                Assert.True(Items.Cols["ma_thue_nk"].Visible && Items.Cols["thue_suat_nk"].Visible && Items.Cols["nk_nt"].Visible);
                // On an import order the duty columns show and the VAT amount cell refuses edits.
                Assert.False(App.EditCell(Items, 1, "thue_nt", "0"));
                Enter(1, "thue_suat_nk", "10");
                DataRowView line = Line(1);
                // 10% of 460 gives 46 USD, which is 46 x 25,400 = 1,168,400 at home; the header
                // duty is 46 because the order has one line.
                Assert.Equal(46m, Dec(line, "nk_nt"));
                Assert.Equal(1168400m, Dec(line, "nk"));
                Assert.Equal(50.60m, Dec(line, "thue_nt"));         // (460 + 46) x 10%
                Assert.Equal(46m, Header("t_nk_nt"));
                // With its VAT code cleared (the pick list closed), a line given an item that the
                // supplier has no price for takes the VAT code of import orders, at its rate.
                App.Dialog(f => f.Close());
                Enter(1, "ma_thue", "", "ma_vt", "VT001");
                Assert.Equal("00", Public.Get_String(line["ma_thue"]).Trim());
                Assert.Equal(0m, Dec(line, "thue_suat"));
                App.Toolbar("Cancel");
            });
        }
    }
}
