/*
 * Tests the purchase-order business class and its printing variant directly against the sample
 * database, with no form involved. Each test builds a Poctpo1 through Order and reads a DataSet
 * with ReadData. It then changes rows, calls SaveData, and checks Exception, AffectedRecords and
 * the stored rows with direct queries. The static voucher code and current voucher id in
 * voucherlib must be set before these calls. Tests that write clean up in finally blocks so the
 * sample data stays as the other tests expect it.
 */
using System;
using System.Data;
using System.Linq;
using FA.Global;
using PELDERIX.Business;
using Xunit;

namespace tests
{
    /// <summary>The program's data and business classes against the sample database.</summary>
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the static voucher code is set again
        /// before every test, whatever another test class left in it.
        /// </summary>
        public DataTests() { voucherlib.voucherlib.Ma_Ct = "PO1"; }

        /// <summary>
        /// A header condition of "1=0" matches nothing, which gives empty tables that still carry
        /// their columns and relations, ready for new rows.
        /// </summary>
        private static Poctpo1 Order(string where)
        {
            return new Poctpo1 { PhWhere = where, PhOrder = "stt_rec", CtOrder = "stt_rec, ln", First = -1 };
        }

        [Fact]
        public void ReadData_reads_an_order_with_its_names_details_and_relations()
        {
            Poctpo1 bo = Order("stt_rec = 'PO1000000001'");
            DataSet ds = bo.ReadData();

            Assert.Null(bo.Exception);
            Assert.Equal(1, bo.AffectedRecords);
            DataRow ph = ds.Tables["ph94"].Rows.Cast<DataRow>().Single();
            Assert.Equal("Công ty CP Thép An Phú", ph["ten_kh0"]);
            // The header's child rows are reached through named relations, so every relation used
            // here must have ph94 as its parent table; GetChildRows throws if a name is missing or
            // belongs to another parent.
            Assert.Equal(new[] { "Ống thép đen phi 60" }, ph.GetChildRows("Ph_Ct").Take(1).Select(r => r["ten_vt"]));
            Assert.Equal(2, ph.GetChildRows("Ph_Ct").Length);
            Assert.Single(ph.GetChildRows("Ph_Cp"));
            Assert.Single(ph.GetChildRows("Ph_Ck"));
            Assert.Equal(3, ph.GetChildRows("Ct_Nh").Length);
            // Column names are lowered before comparing, so the case in which the key's columns
            // come back does not matter.
            Assert.Equal(new[] { "stt_rec", "ln" }, ds.Tables["ct94"].PrimaryKey.Select(c => c.ColumnName.ToLower()));
        }

        [Fact]
        public void SaveData_stores_a_new_order_with_its_lines_and_posts_it()
        {
            const string id = "PO1TEST000001";
            try
            {
                Poctpo1 bo = Order("1=0");
                DataSet ds = bo.ReadData();
                DataRow ph = ds.Tables["ph94"].NewRow();
                ph["stt_rec"] = id; ph["ma_ct"] = "PO1"; ph["ma_dvcs"] = "CTY"; ph["so_ct"] = "TEST0001";
                ph["ngay_ct"] = ph["ngay_lct"] = new DateTime(2026, 12, 1); ph["ma_kh"] = "NCC01"; ph["status"] = "2"; ph["ma_nt"] = "VND";
                ds.Tables["ph94"].Rows.Add(ph);
                foreach (int ln in new[] { 1, 2 })
                {
                    DataRow ct = ds.Tables["ct94"].NewRow();
                    ct["stt_rec"] = id; ct["ln"] = ln; ct["ma_vt"] = "VT00" + ln; ct["so_luong"] = 5m;
                    // Each new line points at the line with the same number in request
                    // PR1000000006, which is what posting updates.
                    ct["stt_rec_pr0"] = "PR1000000006"; ct["ln_pr0"] = ln;
                    ds.Tables["ct94"].Rows.Add(ct);
                }
                voucherlib.voucherlib.curVoucherID = id;
                bo.SaveData(ds);

                Assert.Null(bo.Exception);
                Assert.True(bo.AffectedRecords > 0);
                Assert.Equal(2, Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT count(*) FROM ct94 WHERE stt_rec = '" + id + "'")));
                // After the save the referenced request's status is expected to read "3", so the
                // save both stores the lines and posts them to the request.
                Assert.Equal("3", Public.Get_String(Sql.GetValue(Public.cn, "ph91", "status", "stt_rec = 'PR1000000006'")));
            }
            finally
            {
                // Runs even when an assertion fails: updatestatus is called with DEL first to take
                // the order's quantities back off the request, and only then are the lines and
                // then the header deleted.
                Sql.SQLExecuteNonQuery(Public.cn, "SELECT updatestatus('ph91','ct91','sl_duyet','ph94','ct94','so_luong','stt_rec_pr0','ln_pr0','" + id + "','DEL','3','4','2'); DELETE FROM ct94 WHERE stt_rec = '" + id + "'; DELETE FROM ph94 WHERE stt_rec = '" + id + "'");
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]      // the order's business class for printing
        public void SaveData_stores_a_change_of_the_delivery_schedule_alone(bool print)
        {
            // The cast gives both branches of the conditional a common type.
            BusinessTier bo = print ? new Poctpo1Print { PhWhere = "stt_rec = 'PO1000000001'", PhOrder = "stt_rec", CtOrder = "stt_rec, ln", First = -1 } : (BusinessTier)Order("stt_rec = 'PO1000000001'");
            DataSet ds = bo.ReadData();
            DataRow nh = ds.Tables["ctkhnh"].Select("ln = 3")[0];
            // The old note is kept so the finally block can write it back.
            string note = Public.Get_String(nh["ghi_chu"]);
            try
            {
                nh["ghi_chu"] = "changed";
                voucherlib.voucherlib.curVoucherID = "PO1000000001";
                bo.SaveData(ds);

                Assert.Null(bo.Exception);
                Assert.Equal("changed", Public.Get_String(Sql.GetValue(Public.cn, "ctkhnh", "ghi_chu", "stt_rec = 'PO1000000001' AND ln = 3")));
            }
            finally
            {
                Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ctkhnh SET ghi_chu = '" + note + "' WHERE stt_rec = 'PO1000000001' AND ln = 3");
            }
        }

        [Fact]
        public void A_failed_save_sets_Exception_and_no_affected_records()
        {
            Poctpo1 bo = Order("1=0");
            DataSet ds = bo.ReadData();
            DataRow ph = ds.Tables["ph94"].NewRow();
            // This key already belongs to a stored order, so inserting it as a new header is
            // refused.
            ph["stt_rec"] = "PO1000000001"; ph["ma_ct"] = "PO1"; ph["so_ct"] = "DUPLICATE"; ph["status"] = "0";
            ds.Tables["ph94"].Rows.Add(ph);
            voucherlib.voucherlib.curVoucherID = "PO1000000001";
            bo.SaveData(ds);

            Assert.NotNull(bo.Exception);
            Assert.Equal(0, bo.AffectedRecords);
            // The stored order keeps its own number, so nothing of the refused row reached the
            // table.
            Assert.Equal("AP260001", Public.Get_String(Sql.GetValue(Public.cn, "ph94", "so_ct", "stt_rec = 'PO1000000001'")));

            // A line saved while its header is refused is not posted: PR1000000004's line 1 keeps
            // the 100 that PO1000000006 ordered.
            bo = Order("stt_rec = 'PO1000000006'");
            ds = bo.ReadData();
            // The header is made to fail through its number while the same save also lowers the
            // line's quantity from 100 to 40.
            ds.Tables["ph94"].Rows[0]["so_ct"] = "BM260002-TOO-LONG";
            ds.Tables["ct94"].Rows[0]["so_luong"] = 40m;
            voucherlib.voucherlib.curVoucherID = "PO1000000006";
            try
            {
                bo.SaveData(ds);

                Assert.NotNull(bo.Exception);
                Assert.Equal(100m, Public.Get_Decimal(Sql.GetValue(Public.cn, "ct91", "sl_dat", "stt_rec = 'PR1000000004' AND ln = 1")));
            }
            finally
            {
                // Puts the line back at 100 and reposts the order with postpo, in case the line
                // was stored even though its header was refused.
                Sql.SQLExecuteNonQuery(Public.cn, "UPDATE ct94 SET so_luong = 100 WHERE stt_rec = 'PO1000000006'; SELECT postpo('PO1000000006')");
            }
        }

        [Fact]
        public void The_business_class_for_printing_lists_the_requirement_lines_of_a_new_order_as_the_orders_class_does()
        {
            // Each row becomes "request id:line:ordered quantity", for example "PR1000000007:1:0",
            // so the two results compare as plain strings.
            Func<DataView, string[]> lines = v => v.Cast<DataRowView>().Select(r => r["stt_rec"] + ":" + r["ln"] + ":" + r["so_luong_da_nhap"]).ToArray();
            DateTime day = new DateTime(2026, 12, 14);

            string[] listed = lines(Poctpo1Print.GetPurchRequiment("PO1TEST000002", "CTY", "SX", day));

            Assert.Equal(new[] { "PR1000000007:1:0", "PR1000000007:2:0" }, listed);
            // Both static methods take the same arguments and must list the same rows in the same
            // order.
            Assert.Equal(lines(Poctpo1.GetPurchRequiment("PO1TEST000002", "CTY", "SX", day)), listed);
        }
    }
}
