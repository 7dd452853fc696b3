/*
 * Two tests start the program through App.Run with the voucher code PO1, once alone and once with
 * an order id as a second argument. Each checks what the form loads into the shared state of lib:
 * the header view ListDataViews[0], the current header record drvPh with its id curVoucherID, and
 * the lines view ListDataViews[1] behind grid ListGridDetails[0].
 */
using System.Linq;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    public class BrowseTests
    {
        [Fact]
        public void The_form_shows_the_orders_of_the_users_unit_and_moves_between_them()
        {
            App.Run(new[] { "PO1" }, form =>
            {
                // The database is expected to hold five PO1 orders of unit CTY.
                Assert.Equal(5, lib.ListDataViews[0].Count);
                Assert.All(lib.ListDataViews[0].Cast<System.Data.DataRowView>(), r => Assert.Equal("CTY", r["ma_dvcs"]));
                string first = lib.curVoucherID;
                Assert.Equal(Public.Get_String(lib.drvPh["ma_bang_gia"]), App.Control<C1.Win.C1List.C1Combo>("txtMa_bang_gia").SelectedValue);
                Assert.Equal(Public.Get_String(lib.drvPh["so_ct"]), App.Value("txtSo_Ct"));

                App.Toolbar("Next");

                Assert.NotEqual(first, lib.curVoucherID);
                Assert.Equal(Public.Get_String(lib.drvPh["so_ct"]), App.Value("txtSo_Ct"));
                Assert.Equal(Public.Get_String(lib.drvPh["ma_kh"]), App.Value("txtMa_Kh"));
                var grid = lib.ListGridDetails[0];
                // The grid has one fixed row above the lines (grid.Rows[1] is the first line),
                // plus the empty new row when AllowAddNew is on: three lines make 4 rows, or 5
                // with AllowAddNew.
                Assert.Equal(lib.ListDataViews[1].Count + 1, grid.Rows.Count - (grid.AllowAddNew ? 1 : 0));
                Assert.Equal(lib.ListDataViews[1][0]["ma_vt"], grid.Rows[1]["ma_vt"]);
                Assert.All(lib.ListDataViews[1].Cast<System.Data.DataRowView>(), r => Assert.Equal(lib.curVoucherID, r["stt_rec"]));
            });
        }

        [Fact]
        public void Started_with_an_order_id_the_form_shows_that_order_alone()
        {
            App.Run(new[] { "PO1", "PO1000000006" }, form =>
            {
                // With an id the header view holds that one order, not the list of the unit.
                Assert.Single(lib.ListDataViews[0].Cast<System.Data.DataRowView>());
                Assert.Equal("PO1000000006", lib.curVoucherID);
                Assert.Equal("BM260002", App.Value("txtSo_Ct"));
            });
        }
    }
}
