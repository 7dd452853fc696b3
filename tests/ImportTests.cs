/*
 * Tests the two ways a new order takes lines from purchase requests. One is the request list
 * opened from a menu item, where ticked request lines become order lines; the other is the
 * requirement dialog opened from another menu item. NewOrder opens a new order, sets its date and
 * runs the steps, then cancels, so nothing is saved. OpenRequests answers the date dialog that
 * comes before the request list and returns the list still open. The Column helpers turn a data
 * view or a grid column into an array to compare with expected values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FA.Form;
using FA.Form.Control;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>
    /// Order lines taken from approved purchase requests (the list of requests and their lines)
    /// and from the purchase-requirement list, into a new order left with Cancel.
    /// </summary>
    public class ImportTests
    {
        // Runs steps on a new order dated 14 December 2026 and leaves it with Cancel.
        private static void NewOrder(Action steps)
        {
            App.Run(new[] { "PO1" }, form =>
            {
                App.Toolbar("New");
                try
                {
                    // The date is set first because the request dialog's range starts at the
                    // order's date.
                    App.EnterValue(App.Control<FADateTime>("txtNgay_Ct"), new DateTime(2026, 12, 14));
                    steps();
                }
                finally { App.Toolbar("Cancel"); }
            });
        }

        // Takes items from purchase requests dated from..to, asked in the dialog that starts at the
        // order's date: the list of requests is left open.
        private static frmList OpenRequests(DateTime from, DateTime to)
        {
            // The dialog's starting values are recorded before they are overwritten, so the test
            // can check that both bounds defaulted to the order's date.
            object[] shown = null;
            App.Dialog(dates =>
            {
                shown = new[] { App.DialogControl<FADateTime>(dates, "txtDFrom").Value, App.DialogControl<FADateTime>(dates, "txtDTo").Value };
                App.EnterValue(App.DialogControl<FADateTime>(dates, "txtDFrom"), from);
                App.EnterValue(App.DialogControl<FADateTime>(dates, "txtDTo"), to);
                App.DialogControl<Button>(dates, "btnOk").PerformClick();
            });
            // The dialog handler is set up before the menu item that opens the dialog.
            App.Menu("RetrieveItemsFromPR0");
            Assert.Equal(new[] { lib.drvPh["ngay_ct"], lib.drvPh["ngay_ct"] }, shown);
            // The list form stays open; callers either confirm it through its toolbar or close it.
            return frmList.FormList;
        }

        private static object[] Column(DataView view, string column)
        {
            return view.Cast<DataRowView>().Select(r => r[column]).ToArray();
        }

        // What a column of a grid shows, row by row.
        private static object[] Column(FAGrid grid, string column)
        {
            // Data rows start after the fixed rows: with one fixed row and a count of 3, rows 1
            // and 2 are read.
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => grid.Rows[r][column]).ToArray();
        }

        [Fact]
        public void A_request_with_two_lines_one_ticked_becomes_one_order_line_with_its_quantity_price_and_schedule()
        {
            NewOrder(() =>
            {
                frmList list = OpenRequests(new DateTime(2026, 12, 1), new DateTime(2026, 12, 14));
                Assert.Equal(new object[] { "YC260006", "YC260007" }, Column(list.grdLookUp, "so_ct"));

                // A click on the tick of YC260007 shows its lines and ticks them; line 1 is cleared.
                App.Click(list.grdLookUp, 2, "tag");
                Assert.Equal(new object[] { "VT001", "VT006" }, Column(list.grdDetail, "ma_vt"));
                Assert.Equal(new object[] { 1, 1 }, Column(list.grdDetail, "tag"));
                // Unticking row 1 leaves only VT006 to be taken.
                App.EditCell(list.grdDetail, 1, "tag", 0);
                // The first toolbar button confirms the list, which closes it and adds the ticked
                // lines to the order.
                App.Click(list.tbFile, list.tbFile.Buttons[0]);

                Assert.True(list.IsDisposed);
                DataRowView line = lib.ListDataViews[1].Cast<DataRowView>().Single();
                Assert.Equal("VT006", line["ma_vt"]);
                Assert.Equal(30m, line["so_luong"]);
                // 30 at 62000 gives 1,860,000, and the 10% of V10 on that is 186,000.
                Assert.Equal(62000m, line["gia_mua"]);
                Assert.Equal(1860000m, line["tien_mua"]);
                Assert.Equal("V10", line["ma_thue"]);
                Assert.Equal(186000m, line["thue"]);
                Assert.Equal("PR1000000007", line["stt_rec_pr0"]);
                Assert.Equal(2, line["ln_pr0"]);
                Assert.Equal(new DateTime(2026, 12, 21), line["ngay_nh"]);

                // The fifth view holds the delivery schedule: the 30 are split into two rows of
                // 15, both tied to the new line through ln_item.
                DataView schedule = lib.ListDataViews[4];
                Assert.Equal(new object[] { line["ln"], line["ln"] }, Column(schedule, "ln_item"));
                Assert.Equal(new object[] { 15m, 15m }, Column(schedule, "so_luong"));
                Assert.Equal(new object[] { new DateTime(2026, 12, 21), new DateTime(2027, 1, 4) }, Column(schedule, "ngay_hua_nh"));
                Assert.Equal(new object[] { "2652", "2701" }, Column(schedule, "tuan_gh"));

                // The header takes the request's number, its key, its department and the line's
                // total quantity.
                Assert.Equal("YC260007", App.Value("txtSo_phieu_yc"));
                Assert.Equal("PR1000000007", lib.drvPh["stt_rec_yc"]);
                Assert.Equal("SX", App.Value("txtMa_bp"));
                Assert.Equal(30m, Public.Get_Decimal(lib.drvPh["t_so_luong"]));
            });
        }

        [Fact]
        public void A_requirement_line_ticked_in_the_dialog_becomes_an_order_line()
        {
            NewOrder(() =>
            {
                App.EnterValue(App.Control<FATextBox>("txtMa_bp"), "SX");
                object[] listed = null, ordered = null;
                App.Dialog(dialog =>
                {
                    FAGrid grid = dialog.Controls.OfType<FAGrid>().Single();
                    listed = Column(grid, "ma_vt");
                    ordered = Column(grid, "so_luong_da_nhap");
                    // The second row is ticked only when two rows are listed, so a different list
                    // fails at the assertions after the dialog rather than inside it.
                    if (listed.Length == 2) App.EditCell(grid, 2, "tag", 1);
                    // The OK button is found by its DialogResult rather than by its name.
                    dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
                App.Menu("ExtractFromOtherVoucher");

                Assert.Equal(new object[] { "VT001", "VT006" }, listed);
                Assert.Equal(new object[] { 0m, 0m }, ordered);     // what orders took of the request lines
                DataRowView line = lib.ListDataViews[1].Cast<DataRowView>().Single();
                Assert.Equal("VT006", line["ma_vt"]);
                Assert.Equal(30m, line["so_luong"]);
                // On this path the price lands in gia0 and tien0: 30 at 62000 is 1,860,000.
                Assert.Equal(62000m, line["gia0"]);
                Assert.Equal(1860000m, line["tien0"]);
                Assert.Equal("PR1000000007", line["stt_rec_pr0"]);
                Assert.Equal(2, line["ln_pr0"]);
                Assert.Equal("YC260007", line["so_ct_pr0"]);
            });
        }

        [Fact]
        public void Request_lines_are_offered_with_what_orders_that_are_not_drafts_left_of_their_approved_quantity()
        {
            NewOrder(() =>
            {
                // The list is never confirmed here, so it is closed in finally, leaving nothing
                // added to the order.
                frmList list = OpenRequests(new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
                try
                {
                    // The lines the list can offer sit in this static view's table; offered gives
                    // each of a request's lines as "ln:quantity" ordered by ln, for example
                    // "1:10".
                    DataTable lines = voucher.voucher.dvImp1.Table;
                    Func<string, object[]> offered = id => lines.Select("stt_rec = '" + id + "'", "ln").Select(r => (object)(r["ln"] + ":" + Public.Get_Decimal(r["so_luong"]))).ToArray();
                    // taken in full by PO1000000001 (approved)
                    Assert.Empty(offered("PR1000000001"));
                    // line 1: 20 approved, 10 taken by PO1000000002 (awaiting approval)
                    Assert.Equal(new object[] { "1:10", "2:10" }, offered("PR1000000002"));
                    // taken only by the draft PO1000000004
                    Assert.Equal(new object[] { "1:40", "2:60", "3:300", "4:50" }, offered("PR1000000003"));
                    // line 1 taken in full by PO1000000006
                    Assert.Equal(new object[] { "2:50" }, offered("PR1000000004"));
                    // awaiting approval
                    Assert.Empty(offered("PR1000000005"));
                    Assert.Equal(new object[] { "YC260002", "YC260003", "YC260004", "YC260006", "YC260007" }, Column(list.grdLookUp, "so_ct"));
                }
                finally { list.Close(); }
            });
        }
    }
}
