/*
 * Checks how the order form's search dialog and data filter narrow the orders shown. The Search
 * helper queues a handler that fills the dialog and presses OK, then handlers for the dialogs OK
 * brings up (a pick list or an alert), and only then presses the toolbar button, so each handler
 * is waiting for its dialog in turn. Results are read from voucherlib's shared state:
 * ListDataViews[0] holds the orders found, ListDataViews[1] the lines of the shown order, and
 * curVoucherID the shown order's stt_rec.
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
    /// <summary>
    /// No test here writes to the database, so there is no cleanup.
    /// </summary>
    public class SearchTests
    {
        // Opens the search dialog from the toolbar, gives it conditions as a user and presses OK;
        // then answers the dialogs that OK opens.
        private static void Search(Action<Form> conditions, params Action<Form>[] then)
        {
            App.Dialog(dialog =>
            {
                conditions(dialog);
                App.DialogControl<Button>(dialog, "cmdOk").PerformClick();
            });
            // Handlers run in the order given, one for each dialog that opens after OK.
            foreach (Action<Form> handle in then) App.Dialog(handle);
            // The button press comes last; everything above only queues handlers.
            App.Toolbar("Search");
        }

        /// <summary>
        /// Sets the two document-date bounds; passing null clears a bound, so the dates do not
        /// narrow the search.
        /// </summary>
        private static void Dates(Form dialog, object from, object to)
        {
            App.EnterValue(App.DialogControl<FADateTime>(dialog, "txtNgay_Lct1"), from);
            App.EnterValue(App.DialogControl<FADateTime>(dialog, "txtNgay_Lct2"), to);
        }

        [Fact]
        public void A_supplier_and_dates_of_two_orders_list_them_and_the_chosen_one_is_shown()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                string[] listed = null;
                Search(dialog =>
                {
                    Assert.Equal("", App.DialogControl<FALabel>(dialog, "lblTen_nvbh").Text);   // no purchaser yet
                    App.EnterValue(App.DialogControl<FATextBox>(dialog, "txtMa_Kh"), "NCC01");
                    Dates(dialog, new DateTime(2026, 3, 1), new DateTime(2026, 9, 30));
                }, list =>
                {
                    // Two orders match, so OK brings up a pick list instead of showing one.
                    FAGrid grid = ((FA.Form.frmList)list).grdLookUp;
                    // Grid row 0 is the header, so data rows run from 1 to Count − 1.
                    listed = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => Public.Get_String(grid.Rows[r]["stt_rec"])).ToArray();
                    // IndexOf gives a 0-based position and +1 turns it into the grid row;
                    // Cols.Fixed is the first column that is not a header column.
                    grid.Select(Array.IndexOf(listed, "PO1000000001") + 1, grid.Cols.Fixed);
                    // Enter picks the selected row and closes the list.
                    App.Key(list, Keys.Enter);
                });

                // Sorted before comparing, as the order of the list is not checked.
                Assert.Equal(new[] { "PO1000000001", "PO1000000005" }, listed.OrderBy(s => s));
                // The form keeps both found orders and shows the one picked.
                Assert.Equal(2, lib.ListDataViews[0].Count);
                Assert.Equal("PO1000000001", lib.curVoucherID);
                Assert.Equal("AP260001", App.Value("txtSo_Ct"));
                Assert.Equal("NCC01", App.Value("txtMa_Kh"));
                // The detail view holds only the picked order's lines.
                Assert.All(lib.ListDataViews[1].Cast<System.Data.DataRowView>(), r => Assert.Equal("PO1000000001", r["stt_rec"]));
            });
        }

        [Fact]
        public void An_item_of_one_order_shows_that_order_directly()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                Search(dialog =>
                {
                    App.EnterValue(App.DialogControl<FATextBox>(dialog, "txtMa_Vt"), "VT002");
                    // With the dates cleared, only the item narrows the search.
                    Dates(dialog, null, null);
                });

                // One match skips the pick list, so no handler follows the conditions.
                Assert.Single(lib.ListDataViews[0].Cast<System.Data.DataRowView>());
                Assert.Equal("PO1000000002", lib.curVoucherID);
                Assert.Equal("SM260001", App.Value("txtSo_Ct"));
                Assert.Equal("VT002", lib.ListDataViews[1][0]["ma_vt"]);
            });
        }

        [Fact]
        public void A_number_no_order_has_gives_the_alert_and_keeps_the_orders_shown()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                // Moving off the first order makes the kept position one that a return to the
                // start would change.
                App.Toolbar("Next");
                string current = lib.curVoucherID;
                string[] before = lib.ListDataViews[0].Cast<System.Data.DataRowView>().Select(r => Public.Get_String(r["stt_rec"])).ToArray();
                string alert = null;
                Search(dialog =>
                {
                    App.EnterValue(App.DialogControl<FATextBox>(dialog, "txtSo_ct"), "XX999");
                    Dates(dialog, null, null);
                }, box => { alert = App.MessageText(box); box.Close(); });

                // The alert text is the system message with code 017.
                Assert.Equal(SysMessage.Str("017"), alert);
                // The failed search leaves the found orders, the shown order and its number box as
                // they were.
                Assert.Equal(before, lib.ListDataViews[0].Cast<System.Data.DataRowView>().Select(r => Public.Get_String(r["stt_rec"])));
                Assert.Equal(current, lib.curVoucherID);
                Assert.Equal(Public.Get_String(lib.drvPh["so_ct"]), App.Value("txtSo_Ct"));
                // The next read of the orders takes the filter they were read with.
                Assert.Equal(before.Length, lib.boVoucher.ReadData().Tables["ph94"].Rows.Count);
            });
        }

        // Each condition of the dialog (all dates cleared) narrows the orders to those it names:
        // the number range padded to the width of so_ct (view columns), the status and the
        // transaction type chosen in the combos (dmttct, dmmagd), own orders only, and a unit
        // other than the user's own one that the user's branch rights allow.
        [Theory]
        [InlineData("txtSo_Ct1=AP260001;txtSo_Ct2=AP260002", "PO1000000001,PO1000000005")]
        [InlineData("txtStatus=0", "PO1000000004")]
        [InlineData("txtMa_gd=2", "PO1000000003")]
        [InlineData("txtLoc_NSD=1", "PO1000000001,PO1000000003,PO1000000005")]
        [InlineData("txtMa_dvcs=CN1", "PO1000000006")]
        public void Each_condition_finds_the_orders_it_names(string conditions, string expected)
        {
            string[] orders = expected.Split(',');
            App.Run(new[] { "PO1" }, form =>
            {
                // More than one match brings a pick list; Escape closes it without picking, and
                // the form keeps all the matches.
                Action<Form>[] list = orders.Length > 1 ? new Action<Form>[] { l => App.Key(l, Keys.Escape) } : new Action<Form>[0];
                Search(dialog =>
                {
                    Dates(dialog, null, null);
                    foreach (string condition in conditions.Split(';'))
                    {
                        string[] box = condition.Split('=');
                        // Each pair is control name = value, and App.EnterValue types the value
                        // into that control, combos included.
                        App.EnterValue(App.DialogControl<Control>(dialog, box[0]), box[1]);
                    }
                }, list);

                // Compared sorted, as the search does not fix an order.
                Assert.Equal(orders, lib.ListDataViews[0].Cast<System.Data.DataRowView>().Select(r => Public.Get_String(r["stt_rec"])).OrderBy(id => id));
            });
        }

        [Fact]
        public void The_data_filter_of_the_menu_shows_again_the_request_number_it_was_given()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                // Handler for the first opening: types a request number and confirms.
                App.Dialog(dialog =>
                {
                    App.EnterValue(App.DialogControl<FATextBox>(dialog, "txtSo_phieu_yc"), "YC260003");
                    App.DialogControl<Button>(dialog, "btnOk").PerformClick();
                });
                App.Menu("frmDataFilter");
                string shown = null, unit = null;
                // Handler for the second opening: reads back what the dialog shows, then closes it
                // without confirming.
                App.Dialog(dialog =>
                {
                    shown = Public.Get_String(App.DialogControl<FATextBox>(dialog, "txtSo_phieu_yc").Value);
                    unit = App.DialogControl<FALabel>(dialog, "lblTen_dvcs").Text;
                    dialog.Close();
                });
                App.Menu("frmDataFilter");

                // The dialog shows the number from its earlier opening.
                Assert.Equal("YC260003", shown);
                Assert.Equal("Công ty TNHH Cơ khí Phương Nam", unit);   // the session's unit, CTY
            });
        }
    }
}
