/*
 * Drives the order form through its contract-stage dialog and its delivery-schedule dialog, then
 * checks what each writes to the database. Each test starts the form on one order with App.Run,
 * and queues its App.Dialog handlers before the App.Menu call that opens the dialog, so a handler
 * is waiting when its dialog appears. Results are read back with SQL through Scalar. Finally
 * blocks put the touched rows of cttdhd, ph94, ctkhnh, ct94 and ct71 back, so later tests see the
 * same data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FA.Form.Control;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>The payment stages of an order's contract (frmTiendohd) and its delivery schedule (frmgiaohang).</summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Returns the first value of a query on the shared connection Public.cn; the tests compare
        /// it as it comes, whether a joined string, a date or a count.
        /// </summary>
        private static object Scalar(string sql) { return Sql.SQLExecuteScalar(Public.cn, sql); }

        /// <summary>
        /// Runs a statement with no result; used for the setup inserts and for the cleanup in
        /// finally blocks.
        /// </summary>
        private static void Execute(string sql) { Sql.SQLExecuteNonQuery(Public.cn, sql); }

        /// <summary>
        /// Gives the day as short-date text in the current culture, the form a date cell takes when
        /// typed.
        /// </summary>
        private static string Date(int month, int day) { return new DateTime(2026, month, day).ToString("d"); }

        /// <summary>
        /// Finds the one grid inside a group box; Single throws if the box holds none or more than
        /// one, which fails the test at once.
        /// </summary>
        private static FAGrid Grid(Control box) { return box.Controls.OfType<FAGrid>().Single(); }

        /// <summary>
        /// The amounts are tien_tt then tien_tt_nt. For the VND order both are 30 % of 12,500,000 =
        /// 3,750,000. For the USD order, tien_tt_nt is 30 % of 683 = 204.90 and tien_tt is 204.90 ×
        /// 25,400 = 5,204,460. The third value is the order's own ngay_nh, put back in finally.
        /// </summary>
        [Theory]
        [InlineData("PO1000000002", "3750000 3750000", "2026-04-29")]     // VND: 30 % of 12,500,000
        [InlineData("PO1000000003", "5204460 204.90", "2026-07-06")]      // USD: 30 % of 683 at 25,400
        public void A_stage_of_30_percent_stores_its_amount_and_the_orders_dates(string id, string amounts, string ngay_nh)
        {
            try
            {
                // The arguments open the form on voucher code PO1 at the given order's stt_rec.
                App.Run(new[] { "PO1", id }, form =>
                {
                    // Queued before the menu call, so it answers the stage dialog that
                    // TrackingProcessesContract opens.
                    App.Dialog(f =>
                    {
                        var dialog = (voucher.frmTiendohd)f;
                        // Only the code D1 is typed; the stage name stored in cttdhd comes with
                        // it.
                        App.EditCell(dialog.gridCttdhd, 1, "ma_dot_tt", "D1");
                        // tl_tt is the percentage; both currency amounts are derived from it and
                        // the order's total.
                        App.EditCell(dialog.gridCttdhd, 1, "tl_tt", "30");
                        App.Control<FADateTime>(dialog, "txtngay_ship").Value = new DateTime(2026, 4, 20);
                        App.Control<FADateTime>(dialog, "txtngay_ve").Value = new DateTime(2026, 4, 27);
                        // OK saves the stage and the shipping and arrival days, then closes the
                        // dialog so the menu call returns.
                        App.Control<Button>(dialog, "btnOk").PerformClick();
                    });
                    App.Menu("TrackingProcessesContract");

                    // Once the dialog closes, the header's receipt day takes the arrival day, not
                    // the shipping day.
                    Assert.Equal(new DateTime(2026, 4, 27), App.Control<FADateTime>("txtNgay_Nh").Value);
                });

                Assert.Equal("D1 Tạm ứng " + amounts, Scalar("SELECT ma_dot_tt || ' ' || ten_dot_tt || ' ' || tien_tt || ' ' || tien_tt_nt FROM cttdhd WHERE stt_rec = '" + id + "'"));
                Assert.Equal("2026-04-20 2026-04-27 2026-04-27", Scalar("SELECT ngay_ship || ' ' || ngay_ve || ' ' || ngay_nh FROM ph94 WHERE stt_rec = '" + id + "'"));
            }
            finally
            {
                // Removes the stage rows and puts the three header days back, ngay_nh to the
                // order's own value.
                Execute("DELETE FROM cttdhd WHERE stt_rec = '" + id + "'");
                Execute("UPDATE ph94 SET ngay_ship = NULL, ngay_ve = NULL, ngay_nh = '" + ngay_nh + "' WHERE stt_rec = '" + id + "'");
            }
        }

        [Fact]
        public void Each_new_stage_gets_a_line_of_its_own()
        {
            try
            {
                App.Run(new[] { "PO1", "PO1000000001" }, form =>
                {
                    App.Dialog(f =>
                    {
                        var grid = ((voucher.frmTiendohd)f).gridCttdhd;
                        // Four grid rows: the fixed row, the two stored stages and the empty row
                        // for a new one.
                        Assert.Equal(4, grid.Rows.Count);
                        // Editing row 3 brings a further empty row 4 for the next stage.
                        App.EditCell(grid, 3, "ma_dot_tt", "D2");
                        App.EditCell(grid, 4, "ma_dot_tt", "D3");
                        App.Control<Button>(f, "btnOk").PerformClick();
                    });
                    App.Menu("TrackingProcessesContract");
                });

                Assert.Equal("D1 D2 D2 D3", Scalar("SELECT string_agg(ma_dot_tt, ' ' ORDER BY ln) FROM cttdhd WHERE stt_rec = 'PO1000000001'"));
            }
            finally
            {
                // Only the lines the test added (ln above 2) are removed; the two stored stages
                // stay.
                Execute("DELETE FROM cttdhd WHERE stt_rec = 'PO1000000001' AND ln > 2");
                Execute("UPDATE ph94 SET ngay_ship = NULL, ngay_ve = NULL, ngay_nh = '2026-03-16' WHERE stt_rec = 'PO1000000001'");
            }
        }

        [Fact]
        public void Deliveries_of_60_and_40_on_a_line_of_100_are_saved_and_the_line_is_received_on_the_earlier_date()
        {
            try
            {
                App.Run(new[] { "PO1", "PO1000000006" }, form =>
                {
                    App.Dialog(f =>
                    {
                        var dialog = (voucher.frmgiaohang)f;
                        FAGrid deliveries = Grid(dialog.groupGiaohang);
                        // Picks row 1 of the item grid, the line of 100, so the delivery grid
                        // shows that line's schedule.
                        Grid(dialog.groupVT).Select(1, 1);
                        App.EditCell(deliveries, 1, "so_luong", "60");
                        App.EditCell(deliveries, 1, "ngay_de_nghi_nh", Date(8, 24));
                        // Row 2's quantity is not typed: the 40 that is saved is 100 minus the 60
                        // of row 1.
                        App.EditCell(deliveries, 2, "ngay_de_nghi_nh", Date(8, 3));
                        App.Control<Button>(dialog, "btnOK").PerformClick();
                    });
                    App.Menu("UpdateLichGH");

                    // The order line in the detail view takes the earlier of the two requested
                    // days, though that day is on row 2.
                    Assert.Equal(new DateTime(2026, 8, 3), lib.ListDataViews[1][0]["ngay_nh"]);
                });

                // Each delivery is saved with weight equal to its quantity and ngay_hua_nh equal
                // to ngay_de_nghi_nh; the rows are matched by item line, item and order number.
                Assert.Equal("1 60 60 2026-08-24 2026-08-24 2635, 2 40 40 2026-08-03 2026-08-03 2632", Scalar(
                    "SELECT string_agg(concat_ws(' ', ln, so_luong, weight, ngay_de_nghi_nh, ngay_hua_nh, tuan_gh), ', ' ORDER BY ln)"
                    + " FROM ctkhnh WHERE stt_rec = 'PO1000000006' AND ln_item = 1 AND ma_vt = 'VT006' AND so_ct = 'BM260002'"));
                Assert.Equal(new DateTime(2026, 8, 3), Scalar("SELECT ngay_nh FROM ct94 WHERE stt_rec = 'PO1000000006'"));
            }
            finally
            {
                // Removes the schedule and puts the line's receipt day back.
                Execute("DELETE FROM ctkhnh WHERE stt_rec = 'PO1000000006'");
                Execute("UPDATE ct94 SET ngay_nh = '2026-07-20' WHERE stt_rec = 'PO1000000006'");
            }
        }

        [Fact]
        public void Deliveries_that_do_not_add_up_to_the_lines_quantity_are_refused()
        {
            // Set by the notice-box handler and checked once the form has closed.
            string caption = "";
            App.Run(new[] { "PO1", "PO1000000006" }, form =>
            {
                App.Dialog(f =>
                {
                    var dialog = (voucher.frmgiaohang)f;
                    FAGrid deliveries = Grid(dialog.groupGiaohang);
                    Grid(dialog.groupVT).Select(1, 1);
                    App.EditCell(deliveries, 1, "so_luong", "60");
                    // 60 + 30 = 90, short of the line's 100, so OK must not save.
                    App.EditCell(deliveries, 2, "so_luong", "30");
                    App.Control<Button>(dialog, "btnOK").PerformClick();
                    // A refused OK keeps the dialog open; Cancel then closes it without writing.
                    Assert.True(dialog.Visible);
                    App.Control<Button>(dialog, "btnCancel").PerformClick();
                });
                // The second handler answers the notice box the refusal brings and records its
                // caption.
                App.Dialog(box => { caption = box.Text; box.Close(); });
                App.Menu("UpdateLichGH");
            });

            Assert.Equal("Thông báo", caption);
            // No delivery rows and an unchanged receipt day show nothing was written, so this test
            // needs no cleanup.
            Assert.Equal(0L, Scalar("SELECT count(*) FROM ctkhnh WHERE stt_rec = 'PO1000000006'"));
            Assert.Equal(new DateTime(2026, 7, 20), Scalar("SELECT ngay_nh FROM ct94 WHERE stt_rec = 'PO1000000006'"));
        }

        [Fact]
        public void The_schedule_of_an_approved_order_with_a_receipt_is_read_only()
        {
            // A ct71 row that points at the order through stt_rec_po1 counts as a receipt for it.
            Execute("INSERT INTO ct71 (stt_rec, ln, ma_vt, so_luong, stt_rec_po1) VALUES ('PN1000000001', 1, 'VT001', 600, 'PO1000000001')");
            try
            {
                App.Run(new[] { "PO1", "PO1000000001" }, form =>
                {
                    App.Dialog(f =>
                    {
                        FAGrid deliveries = Grid(((voucher.frmgiaohang)f).groupGiaohang);
                        // Every way of changing the grid is off and OK is disabled, leaving Cancel
                        // as the way out.
                        Assert.False(deliveries.AllowEditing || deliveries.AllowAddNew || deliveries.AllowDelete);
                        Assert.False(App.Control<Button>(f, "btnOK").Enabled);
                        App.Control<Button>(f, "btnCancel").PerformClick();
                    });
                    App.Menu("UpdateLichGH");
                });
            }
            finally
            {
                Execute("DELETE FROM ct71 WHERE stt_rec = 'PN1000000001'");
            }
        }

        [Fact]
        public void Closing_the_schedule_leaves_the_lines_of_the_order_shown()
        {
            // Adds a second line with quantity 0 so the order has two lines.
            Execute("INSERT INTO ct94 (stt_rec, ln, ma_vt, so_luong) VALUES ('PO1000000002', 2, 'VT003', 0)");
            try
            {
                App.Run(new[] { "PO1", "PO1000000002" }, form =>
                {
                    App.Dialog(f => App.Control<Button>(f, "btnCancel").PerformClick());
                    App.Menu("UpdateLichGH");

                    // Both lines stay in the detail view after the schedule is closed.
                    Assert.Equal(2, lib.ListDataViews[1].Count);
                });
            }
            finally
            {
                Execute("DELETE FROM ct94 WHERE stt_rec = 'PO1000000002' AND ln = 2");
            }
        }
    }
}
