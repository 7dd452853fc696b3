using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FA.Form.Control;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>
    /// Creating an order's lines by hand from the stock-planning list (dialog frmOMenual, menu
    /// item CreateOrderMenual) on a new order, over a warehouse and items that the tests create
    /// and delete: warehouse KMAN holds VTM01 (price 2.5) and, for the rule, VTM02 below its
    /// minimum stock (20 suggested), VTM03 and VTM04, all with no order or price list.
    /// </summary>
    public class ManualTests
    {
        private static void CreateStock(bool all)
        {
            DeleteStock();
            Sql.SQLExecuteNonQuery(Public.cn,
                "INSERT INTO dmkho (ma_kho, ten_kho, ten_kho2, ma_dvcs) VALUES ('KMAN', 'Kho thử', 'Test warehouse', 'CTY');"
                + " INSERT INTO dmvt (ma_vt, ten_vt, dvt, gia_mua2) VALUES ('VTM01', 'Vật tư thử 1', 'CAI', 2.5),"
                + " ('VTM02', 'Vật tư thử 2', 'CAI', 4), ('VTM03', 'Vật tư thử 3', 'CAI', 1), ('VTM04', 'Vật tư thử 4', 'CAI', 7);"
                + " INSERT INTO dmvtkho (ma_kho, ma_vt, ton_min, ton_max) VALUES ('KMAN', 'VTM01', 0, 0)"
                + (all ? ", ('KMAN', 'VTM02', 10, 20), ('KMAN', 'VTM03', 0, 0), ('KMAN', 'VTM04', 0, 0)" : ""));
        }

        private static void DeleteStock()
        {
            Sql.SQLExecuteNonQuery(Public.cn, "DELETE FROM dmvtkho WHERE ma_kho = 'KMAN'; DELETE FROM dmvt WHERE ma_vt LIKE 'VTM0_';"
                + " DELETE FROM dmkho WHERE ma_kho = 'KMAN'");
        }

        /// <summary>
        /// On a new order (left with Cancel), opens the dialog from the menu, filters the list on
        /// warehouse KMAN, runs the steps in the dialog, confirms with OK, then runs the checks on
        /// the order.
        /// </summary>
        private static void Manual(bool all, Action<voucher.frmOMenual, FAGrid> steps, Action checks)
        {
            CreateStock(all);
            try
            {
                App.Run(new[] { "PO1" }, form =>
                {
                    App.Toolbar("New");
                    try
                    {
                        // A failed step cancels the dialog and fails the test once it is closed.
                        Exception failed = null;
                        App.Dialog(d =>
                        {
                            voucher.frmOMenual dialog = (voucher.frmOMenual)d;
                            try
                            {
                                App.EnterValue(App.DialogControl<FATextBox>(dialog, "txtMa_kho"), "KMAN");
                                App.DialogControl<Button>(dialog, "btnFilter").PerformClick();
                                FAGrid list = (FAGrid)typeof(voucher.frmOMenual).GetField("grdFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                                steps(dialog, list);
                            }
                            catch (Exception ex)
                            {
                                failed = ex;
                                App.DialogControl<Button>(dialog, "btnCancel").PerformClick();
                                return;
                            }
                            App.DialogControl<Button>(dialog, "btnOk").PerformClick();
                        });
                        App.Menu("CreateOrderMenual");
                        if (failed != null) throw new Exception("in the dialog", failed);
                        checks();
                    }
                    finally { App.Toolbar("Cancel"); }
                });
            }
            finally
            {
                DeleteStock();
            }
        }

        // The grid row of an item.
        private static int Row(FAGrid grid, string ma_vt)
        {
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Single(r => Public.Get_String(grid.Rows[r]["ma_vt"]) == ma_vt);
        }

        private static string[] Items(DataView lines)
        {
            return lines.Cast<DataRowView>().Select(r => Public.Get_String(r["ma_vt"])).ToArray();
        }

        [Fact]
        public void A_quantity_of_12_at_2_5_added_and_confirmed_gives_one_order_line_of_12_with_amount_30()
        {
            Manual(false, (dialog, list) =>
            {
                Assert.Equal(new[] { "VTM01" }, Items((DataView)list.DataSource));
                int row = Row(list, "VTM01");
                App.EditCell(list, row, "sl_dat_hang", 12);
                Assert.Equal(30m, Public.Get_Decimal(list.Rows[row]["tien_mua"]));
                App.DialogControl<Button>(dialog, "cmdAdd").PerformClick();
            }, () =>
            {
                DataRowView line = Assert.Single(lib.ListDataViews[1].Cast<DataRowView>());
                Assert.Equal("VTM01", line["ma_vt"]);
                Assert.Equal("KMAN", line["ma_kho"]);
                Assert.Equal(12m, Public.Get_Decimal(line["so_luong"]));
                Assert.Equal(2.5m, Public.Get_Decimal(line["gia_mua_nt"]));
                Assert.Equal(30m, Public.Get_Decimal(line["tien_mua_nt"]));
                Assert.Equal(30m, Public.Get_Decimal(lib.drvPh["t_tien_mua_nt"]));
            });
        }

        [Fact]
        public void A_row_with_no_quantity_is_not_added_nor_imported()
        {
            Manual(true, (dialog, list) =>
            {
                Assert.Equal(20m, Public.Get_Decimal(list.Rows[Row(list, "VTM02")]["sl_dat_hang"]));
                App.EditCell(list, Row(list, "VTM01"), "sl_dat_hang", 12);
                App.EditCell(list, Row(list, "VTM02"), "sl_dat_hang", 0);
                App.EditCell(list, Row(list, "VTM03"), "sl_dat_hang", -5);
                App.EditCell(list, Row(list, "VTM04"), "sl_dat_hang", 3);
                App.DialogControl<Button>(dialog, "cmdAdd").PerformClick();

                // The suggestion cleared and the negative quantity are not added.
                Assert.Equal(new[] { "VTM01", "VTM04" }, Items(voucher.frmOMenual.dvCt1).OrderBy(s => s));
                // A chosen line whose quantity is cleared is not imported.
                App.EditCell(dialog.grdCt1, Row(dialog.grdCt1, "VTM04"), "so_luong", 0);
            }, () => Assert.Equal(new[] { "VTM01" }, Items(lib.ListDataViews[1])));
        }
    }
}
