using System;
using System.IO;
using System.Linq;
using System.Threading;
using FA.Global;
using Xunit;
using lib = voucherlib.voucherlib;

namespace tests
{
    /// <summary>
    /// The stock-availability programs that the order's menu starts (insd5/6/7.exe beside the
    /// program; their stand-in appends each call to insd.log beside them). The order used is
    /// PO1000000004: line 1 VT004 KG in K2, line 2 VT006 KG in K1 received 2026-06-22.
    /// </summary>
    public class ToolTests
    {
        private static readonly string log = Path.Combine(Public.AppPath, "insd.log");

        [Theory]
        [InlineData("ItemAvailabilityByPeriod", "insd5.exe VT004 K2 #")]
        [InlineData("ItemAvailabilityByWarehouse", "insd6.exe VT004 #")]
        [InlineData("ItemPhysicalAvailabilityByWarehouse", "insd7.exe VT004,VT006 KG,KG 1,1 {today},2026-06-22")]
        public void A_menu_item_starts_its_program_with_the_current_line_or_every_line(string method, string call)
        {
            // Line 1, the current one, has no receipt date.
            string[] calls = Tools("ngay_nh = NULL", () => App.Menu(method));
            Assert.Equal(new[] { call.Replace("{today}", Public.Convert_to_en_US(DateTime.Now)) }, calls);
        }

        [Fact]
        public void With_no_item_on_the_current_line_ItemAvailabilityByPeriod_starts_nothing()
        {
            string[] calls = Tools("ma_vt = NULL", () =>
            {
                App.Menu("ItemAvailabilityByPeriod");
                // The line with an item: its call is the only one.
                lib.ListGridDetails[0].Select(2, lib.ListGridDetails[0].Cols.Fixed);
                App.Menu("ItemAvailabilityByPeriod");
            });
            Assert.Equal(new[] { "insd5.exe VT006 K1 2026-06-22" }, calls);
        }

        /// <summary>
        /// Opens PO1000000004 with its line 1 changed by the SET clause, runs the steps and
        /// returns the calls of the tools once the first has come (or after 20 s) and a little
        /// longer.
        /// </summary>
        private static string[] Tools(string set, Action steps)
        {
            object date = Sql.GetValue(Public.cn, "ct94", "ngay_nh", "stt_rec = 'PO1000000004' AND ln = 1");
            object item = Sql.GetValue(Public.cn, "ct94", "ma_vt", "stt_rec = 'PO1000000004' AND ln = 1");
            File.Delete(log);
            try
            {
                Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ct94 SET " + set + " WHERE stt_rec = 'PO1000000004' AND ln = 1");
                App.Run(new[] { "PO1", "PO1000000004" }, form => steps());
                string[] calls = new string[0];
                for (int i = 0; i < 200 && calls.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    if (File.Exists(log)) calls = File.ReadAllLines(log);
                }
                // A second call, had it been made, comes as late.
                Thread.Sleep(500);
                return File.Exists(log) ? File.ReadAllLines(log) : calls;
            }
            finally
            {
                Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ct94 SET ngay_nh = '" + Public.Convert_to_en_US(date) + "', ma_vt = '" + item + "' WHERE stt_rec = 'PO1000000004' AND ln = 1");
                File.Delete(log);
            }
        }
    }
}
