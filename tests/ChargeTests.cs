/*
 * Each test writes an order under the fixed Id straight into ph94 and ct94, opens the program on
 * that Id, switches to edit mode and works the charge grid (ListGridDetails[1] over
 * ListDataViews[2]) or the discount grid (ListGridDetails[2] over ListDataViews[3]) as a user
 * would. It then reads the results off the lines view ListDataViews[1] and the header record
 * drvPh. The edits are always left with Cancel, so the database keeps only what CreateOrder wrote,
 * and DeleteOrder removes that in finally.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FA.Form.Control;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>
    /// Charges and discounts of an order: the charge and discount grids, the allocation of the
    /// charges to the lines (F9), its hand edit (F3) and the spread of the discounts, on orders
    /// that the tests create and delete.
    /// </summary>
    public class ChargeTests
    {
        /// <summary>
        /// Every test uses this one id, and both CreateOrder and DeleteOrder key on it.
        /// </summary>
        private const string Id = "PO1TEST080001";

        // An approved order of NCC01 in a currency at a rate, with lines (item, he_so, quantity,
        // price in the currency).
        private static void CreateOrder(string ma_nt, decimal ty_gia, params object[][] lines)
        {
            // Rows left by a run that stopped before its finally are cleared first, so the order
            // starts with only the rows written below.
            DeleteOrder();
            // The totals come from the lines: three lines of quantity 1 at 10 give qty 3 and value
            // 30, which is 690,000 at a rate of 23,000.
            decimal qty = lines.Sum(l => Convert.ToDecimal(l[2]));
            decimal value = lines.Sum(l => Convert.ToDecimal(l[2]) * Convert.ToDecimal(l[3]));
            // The home amounts ({4}) are value × ty_gia and the currency amounts ({5}) are value,
            // repeated across the purchase, pre-tax, amount and payment totals, so the order
            // starts with no charge, discount or tax. InvariantCulture writes the decimals with a
            // dot.
            string sql = string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO ph94 (stt_rec, ma_ct, ma_dvcs, ma_gd, status, so_ct, ngay_ct, ngay_lct, ma_kh, ma_nt, ty_gia, user_id0,"
                + " t_so_luong, t_tien_mua, t_tien_mua_nt, t_tien0, t_tien_nt0, t_tien, t_tien_nt, t_tt, t_tt_nt)"
                + " VALUES ('{0}', 'PO1', 'CTY', 1, '2', 'TEST0801', '2026-10-01', '2026-10-01', 'NCC01', '{1}', {2}, 1,"
                + " {3}, {4}, {5}, {4}, {5}, {4}, {5}, {4}, {5});", Id, ma_nt, ty_gia, qty, value * ty_gia, value);
            // Lines are numbered from ln 1; so_luong0 is worked out by the database as quantity ×
            // he_so, and every price and amount pair holds the home value (× ty_gia) and the
            // currency value.
            for (int i = 0; i < lines.Length; i++)
            {
                decimal price = Convert.ToDecimal(lines[i][3]), amount = Convert.ToDecimal(lines[i][2]) * price;
                sql += string.Format(CultureInfo.InvariantCulture,
                    "INSERT INTO ct94 (stt_rec, ln, ngay_ct, ma_vt, dvt, he_so, ma_kho, so_luong, so_luong0, gia_mua, gia_mua_nt,"
                    + " tien_mua, tien_mua_nt, gia0, gia_nt0, tien0, tien_nt0, gia, gia_nt, tien, tien_nt, ma_thue)"
                    + " VALUES ('{0}', {1}, '2026-10-01', '{2}', 'KG', {3}, 'K1', {4}, {4} * {3}, {5}, {6}, {7}, {8}, {5}, {6}, {7}, {8}, {5}, {6}, {7}, {8}, '00');",
                    Id, i + 1, lines[i][0], lines[i][1], lines[i][2], price * ty_gia, price, amount * ty_gia, amount);
            }
            // All the INSERTs go to the database as one batch.
            Sql.SQLExecuteNonQuery(Public.cn, sql);
        }

        private static void DeleteOrder()
        {
            // Every table keyed by the id is cleared, with ph94 last.
            Sql.SQLExecuteNonQuery(Public.cn, "DELETE FROM ctcp30 WHERE stt_rec = '" + Id + "'; DELETE FROM ctck30 WHERE stt_rec = '" + Id + "';"
                + " DELETE FROM ctkhnh WHERE stt_rec = '" + Id + "'; DELETE FROM ct94 WHERE stt_rec = '" + Id + "'; DELETE FROM ph94 WHERE stt_rec = '" + Id + "'");
        }

        // Types a charge (code and amount) in the charge grid's new row.
        private static void AddCharge(string code, decimal amount)
        {
            // The last grid row is the empty new row, so typing the code there adds a charge. The
            // amount then goes on that charge's own row, whose grid row number equals the charge
            // view's count after the add because of the one fixed row: the first charge sits on
            // grid row 1.
            FAGrid grid = lib.ListGridDetails[1];
            App.EditCell(grid, grid.Rows.Count - 1, "ma_cp", code);
            App.EditCell(grid, lib.ListDataViews[2].Count, "tien_cp_nt", amount);
        }

        // Runs steps on the order in mode E and leaves it with Cancel, whatever they end with.
        private static void Editing(Action steps)
        {
            App.Toolbar("Edit");
            // Cancel runs in finally, so a failing assertion still leaves edit mode before its
            // exception reaches App.Run.
            try { steps(); }
            finally { App.Toolbar("Cancel"); }
        }

        private static decimal[] Lines(string column)
        {
            return lib.ListDataViews[1].Cast<DataRowView>().Select(r => Public.Get_Decimal(r[column])).ToArray();
        }

        private static decimal Header(string column) { return Public.Get_Decimal(lib.drvPh[column]); }

        [Fact]
        public void A_charge_entered_and_allocated_by_quantity_over_three_lines_adds_up_to_the_charge_and_to_t_cp()
        {
            // Three lines of quantity 1 at 10 USD each, at a rate of 23,000.
            CreateOrder("USD", 23000, new object[] { "VT001", 1, 1, 10 }, new object[] { "VT002", 1, 1, 10 }, new object[] { "VT003", 1, 1, 10 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    AddCharge("BX", 100);

                    DataRowView charge = lib.ListDataViews[2][0];
                    Assert.Equal("Chi phí bốc xếp", charge["ten_cp"]);
                    // 100 USD × 23,000 = 2,300,000.
                    Assert.Equal(2300000m, Public.Get_Decimal(charge["tien_cp"]));
                    // spread as soon as it is entered, and F9 spreads it again
                    Assert.Equal(2300000m, Header("t_cp"));

                    App.Press(lib.ListGridDetails[1], Keys.F9);

                    // 33.33 and 766,667 a line before the rounding gap is put right
                    Assert.Equal(new[] { 33.34m, 33.33m, 33.33m }, Lines("cp_khac_nt"));
                    // 2,300,000 / 3 = 766,666.67, which rounds to 766,667 a line and totals
                    // 2,300,001, so the first line gives back 1. Likewise 3 × 33.33 = 99.99 and
                    // the first line takes 33.34.
                    Assert.Equal(new[] { 766666m, 766667m, 766667m }, Lines("cp_khac"));
                    // With only one charge, the line total cp equals cp_khac.
                    Assert.Equal(new[] { 766666m, 766667m, 766667m }, Lines("cp"));
                    Assert.Equal(100m, Header("t_cp_nt"));
                    Assert.Equal(2300000m, Header("t_cp"));
                    // The header box shows the same t_cp as the record.
                    Assert.Equal(2300000m, Public.Get_Decimal(App.Control<C1.Win.C1Input.C1TextBox>("txtT_Cp").Value));

                    // Deleting the charge takes it off the lines and the header.
                    App.Press(lib.ListGridDetails[1], Keys.Delete);
                    // The deleted row is the current one of the charge grid, its only charge.
                    Assert.Equal(0, lib.ListDataViews[2].Count);
                    Assert.Equal(new[] { 0m, 0m, 0m }, Lines("cp"));
                    Assert.Equal(0m, Header("t_cp"));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }

        [Fact]
        public void A_hand_edited_spread_is_kept_with_OK_and_Cancel_leaves_the_lines_as_they_were()
        {
            // Two equal VND lines at rate 1, so F9 splits a charge of 100 into 50 and 50.
            CreateOrder("VND", 1, new object[] { "VT001", 1, 1, 100000 }, new object[] { "VT002", 1, 1, 100000 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    AddCharge("BX", 100);
                    App.Press(lib.ListGridDetails[1], Keys.F9);
                    Assert.Equal(new[] { 50m, 50m }, Lines("cp"));

                    string warning = null;
                    // The handlers run in queue order. The first answers the hand-edit dialog that
                    // F3 opens by setting the first line to 60 and pressing OK. The second catches
                    // the message box that follows it.
                    App.Dialog(f =>
                    {
                        App.EditCell(f.Controls.OfType<FAGrid>().Single(), 1, "cp_khac_nt", 60);
                        f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                    });
                    App.Dialog(f => { warning = App.MessageText(f); f.Close(); });
                    App.Press(lib.ListGridDetails[1], Keys.F3);

                    // The hand spread is kept, so t_cp becomes 60 + 50 = 110 instead of the
                    // charge's 100.
                    Assert.Equal(new[] { 60m, 50m }, Lines("cp_khac"));
                    Assert.Equal(new[] { 60m, 50m }, Lines("cp_nt"));
                    Assert.Equal(new[] { 60m, 50m }, Lines("cp"));
                    Assert.Equal(110m, Header("t_cp_nt"));
                    Assert.Equal(110m, Header("t_cp"));
                    Assert.Equal(FA.Global.Message.Str("207"), warning);

                    // No message box is queued after this one: a Cancel must leave the lines alone
                    // and open nothing more, and any other dialog would fail App.Run.
                    App.Dialog(f =>
                    {
                        App.EditCell(f.Controls.OfType<FAGrid>().Single(), 2, "cp_khac_nt", 70);
                        f.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                    });
                    App.Press(lib.ListGridDetails[1], Keys.F3);

                    Assert.Equal(new[] { 60m, 50m }, Lines("cp_khac_nt"));
                    Assert.Equal(new[] { 60m, 50m }, Lines("cp_khac"));
                    Assert.Equal(110m, Header("t_cp"));
                    // The lines are still the order's own: a new allocation reaches the header.
                    App.Press(lib.ListGridDetails[1], Keys.F9);
                    // F9 replaces the hand spread with the even 50/50 again.
                    Assert.Equal(new[] { 50m, 50m }, Lines("cp"));
                    Assert.Equal(100m, Header("t_cp"));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }

        [Fact]
        public void A_discount_by_percent_is_spread_over_two_lines_by_value()
        {
            // Lines of 600 and 400 VND make a value of 1,000, so 10% is a discount of 100, spread
            // 60 and 40 by value.
            CreateOrder("VND", 1, new object[] { "VT001", 1, 1, 600 }, new object[] { "VT002", 1, 1, 400 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    FAGrid grid = lib.ListGridDetails[2];
                    App.EditCell(grid, grid.Rows.Count - 1, "ma_loai_ck", "CKTM");
                    App.EditCell(grid, 1, "pt_ck", 10);

                    DataRowView discount = lib.ListDataViews[3][0];
                    Assert.Equal("Chiết khấu thương mại", discount["ten_loai_ck"]);
                    Assert.Equal(2, Public.Get_Int(discount["loai_ck3"]));
                    Assert.Equal(100m, Public.Get_Decimal(discount["tien_ck_nt"]));
                    Assert.Equal(100m, Public.Get_Decimal(discount["tien_ck"]));
                    Assert.Equal(new[] { 60m, 40m }, Lines("ck_nt2"));
                    Assert.Equal(new[] { 60m, 40m }, Lines("ck2"));
                    Assert.Equal(100m, Header("t_ck"));
                    // The payment total drops from 1,000 to 1,000 − 100 = 900.
                    Assert.Equal(900m, Header("t_tt"));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }

        [Fact]
        public void In_a_foreign_currency_a_charge_or_a_discount_brought_to_zero_takes_its_home_amount_to_zero()
        {
            // Rate of 23,000; the lines are worth 1,000 USD together.
            CreateOrder("USD", 23000, new object[] { "VT001", 1, 1, 600 }, new object[] { "VT002", 1, 1, 400 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    AddCharge("BX", 100);
                    // The charge goes from 100 to 0 in USD, and its home amount must follow to 0
                    // rather than keep 2,300,000.
                    App.EditCell(lib.ListGridDetails[1], 1, "tien_cp_nt", 0);
                    Assert.Equal(0m, Public.Get_Decimal(lib.ListDataViews[2][0]["tien_cp"]));

                    FAGrid grid = lib.ListGridDetails[2];
                    App.EditCell(grid, grid.Rows.Count - 1, "ma_loai_ck", "CKTM");
                    App.EditCell(grid, 1, "pt_ck", 10);
                    DataRowView discount = lib.ListDataViews[3][0];
                    Assert.Equal(2300000m, Public.Get_Decimal(discount["tien_ck"]));     // 100 USD at 23,000
                    // The percent back at 0, then an amount in USD typed by hand: 50 × 23,000 =
                    // 1,150,000, then 0 again.
                    App.EditCell(grid, 1, "pt_ck", 0);
                    Assert.Equal(0m, Public.Get_Decimal(discount["tien_ck"]));
                    App.EditCell(grid, 1, "tien_ck_nt", 50);
                    Assert.Equal(1150000m, Public.Get_Decimal(discount["tien_ck"]));
                    App.EditCell(grid, 1, "tien_ck_nt", 0);
                    Assert.Equal(0m, Public.Get_Decimal(discount["tien_ck"]));
                    Assert.Equal(0m, Header("t_ck"));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }

        /// <summary>
        /// Each row gives a charge code, the line column its share lands in, and the three shares
        /// of a charge of 1,000. By quantity: 1,000 × 10/35 = 285.7 → 286, 5/35 → 143, 20/35 → 571,
        /// adding up to 1,000.
        /// </summary>
        [Theory]
        [InlineData("BX", "cp_khac", 286, 143, 571)]   // quantity: 10, 5, 20 of 35
        [InlineData("VC", "cp_vc", 152, 818, 30)]      // weight x quantity x he_so: 10, 54, 2 of 66
        [InlineData("LK", "cp_khac", 389, 599, 12)]    // volume x quantity x he_so: 0.013, 0.02, 0.0004 of 0.0334
        [InlineData("BH", "cp_bh", 286, 571, 143)]     // value: 1,000,000, 2,000,000, 500,000 of 3,500,000
        public void A_charge_is_spread_on_the_basis_and_into_the_column_of_its_type(string code, string column, int share1, int share2, int share3)
        {
            // The third line has he_so 2, so the weight and volume bases differ from the plain
            // quantity, while the values are 1,000,000, 2,000,000 and 500,000.
            CreateOrder("VND", 1, new object[] { "VT001", 1, 10, 100000 }, new object[] { "VT002", 1, 5, 400000 }, new object[] { "VT003", 2, 20, 25000 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    AddCharge(code, 1000);
                    App.Press(lib.ListGridDetails[1], Keys.F9);

                    // The shares add up to 1,000 on every row, for example 152 + 818 + 30 by
                    // weight (10, 54, 2 of 66).
                    Assert.Equal(new decimal[] { share1, share2, share3 }, Lines(column));
                    // The same shares make up the line total cp.
                    Assert.Equal(new decimal[] { share1, share2, share3 }, Lines("cp"));
                    Assert.Equal(1000m, Header("t_cp"));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }

        [Fact]
        public void Save_is_refused_while_the_charges_do_not_add_up_to_t_cp()
        {
            CreateOrder("VND", 1, new object[] { "VT001", 1, 1, 100000 }, new object[] { "VT002", 1, 1, 100000 });
            try
            {
                App.Run(new[] { "PO1", Id }, form => Editing(() =>
                {
                    AddCharge("BX", 100);
                    // A code not in dmcp: its pick list closed with nothing picked, the code stays
                    // and the allocation stops at it.
                    App.Dialog(f => f.Close());
                    AddCharge("ZZ", 50);
                    string refusal = null;
                    // The refusal comes as a message box, which this handler reads and closes.
                    App.Dialog(f => { refusal = App.MessageText(f); f.Close(); });

                    App.Toolbar("Save");

                    Assert.Equal(FA.Global.Message.Str("207"), refusal);
                    // The form stays in edit mode, so the save did not go through.
                    Assert.Equal('E', lib.M_MODE);
                    // Nothing reached the database: no charge row, and t_cp still 0 as CreateOrder
                    // wrote it.
                    Assert.Equal(0, Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT count(*) FROM ctcp30 WHERE stt_rec = '" + Id + "'")));
                    Assert.Equal(0m, Public.Get_Decimal(Sql.GetValue(Public.cn, "ph94", "t_cp", "stt_rec = '" + Id + "'")));
                }));
            }
            finally
            {
                DeleteOrder();
            }
        }
    }
}
