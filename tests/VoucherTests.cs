/*
 * Drives the order form through its toolbar (New, Edit, Save, Cancel, Delete) and checks the order
 * tables and the purchase requests the orders take from. Snapshot copies an order's rows from five
 * tables before a test and Restore writes them back afterwards, so tests that change PO1000000002
 * leave it as found; tests that add rows delete them in finally. Dialogs the form raises are
 * answered by App.Dialog handlers queued before the toolbar press, each built by App.Answer with
 * the message expected. lib.M_MODE holds 'A' while adding, 'E' while editing and 'U' after a save,
 * a cancel or a refused edit.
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
    /// <summary>Adding, editing, saving, cancelling and deleting orders with the toolbar.</summary>
    public class VoucherTests
    {
        /// <summary>
        /// Returns the first value of a query on Public.cn.
        /// </summary>
        private static object Db(string sql)
        {
            return Sql.SQLExecuteScalar(Public.cn, sql);
        }

        private static void Exec(string sql)
        {
            Sql.SQLExecuteNonQuery(Public.cn, sql);
        }

        // The rows of an order in its tables, as they are.
        internal static DataTable[] Snapshot(string id)
        {
            // One DataTable per table, each named after its table, in the fixed order Restore
            // walks.
            return new[] { "ph94", "ct94", "ctcp30", "ctck30", "ctkhnh" }.Select(table =>
            {
                DataSet ds = new DataSet();
                Sql.SQLRetrieve(Public.cn, "SELECT * FROM " + table + " WHERE stt_rec = '" + id + "'", table, ref ds);
                return ds.Tables[table];
            }).ToArray();
        }

        // Puts the rows of an order back as a snapshot had them, and posts it again.
        internal static void Restore(string id, DataTable[] snapshot)
        {
            // Each table is cleared for the order and filled again, so rows a test added are gone
            // as well.
            foreach (DataTable dt in snapshot)
            {
                Exec("DELETE FROM " + dt.TableName + " WHERE stt_rec = '" + id + "'");
                foreach (DataRow row in dt.Rows)
                    using (var cmd = new NpgsqlCommand("", Public.cn))
                    {
                        // Parameters p0, p1… follow the column order of the same DataTable, so
                        // row[i] lands in column i.
                        string[] columns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                        for (int i = 0; i < columns.Length; i++) cmd.Parameters.AddWithValue("p" + i, row[i]);
                        cmd.CommandText = "INSERT INTO " + dt.TableName + " (" + string.Join(", ", columns) + ") VALUES ("
                            + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                        cmd.ExecuteNonQuery();
                    }
            }
            // Posted only once all five tables hold their rows again.
            Exec("SELECT postpo('" + id + "')");
        }

        // What the purchase request of PO1000000002 holds: its status and the ordered quantity of
        // the line the order takes.
        private static string Pr2()
        {
            return Public.Get_String(Db("SELECT p.status || ' ' || c.sl_dat FROM ph91 p JOIN ct91 c ON c.stt_rec = p.stt_rec WHERE c.stt_rec = 'PR1000000002' AND c.ln = 1"));
        }

        // Moves the form to an order with the toolbar's first and next buttons.
        private static void Show(string stt_rec)
        {
            // The loop also stops at the last order, so an order missing from the list fails the
            // assert instead of looping on.
            App.Toolbar("First");
            while (lib.curVoucherID != stt_rec && lib.posPh < lib.cmPh.Count - 1) App.Toolbar("Next");
            Assert.Equal(stt_rec, lib.curVoucherID);
        }

        private static void TypeLine(int row, string ma_vt, string ma_kho, decimal so_luong, decimal gia)
        {
            var grid = lib.ListGridDetails[0];
            // Cells are typed in the order item, warehouse, quantity, price, as a user fills a
            // line.
            App.EditCell(grid, row, "ma_vt", ma_vt);
            App.EditCell(grid, row, "ma_kho", ma_kho);
            App.EditCell(grid, row, "so_luong", so_luong);
            App.EditCell(grid, row, "gia_mua_nt", gia);
        }

        [Fact]
        public void A_new_order_with_two_lines_is_saved_under_a_number_no_other_order_has()
        {
            // The last number issued for PO1 (in dmct, on the system connection) and the counter
            // row of prefix AP26 are read first, so finally can put both back.
            string lastNumber = Public.Get_String(Sql.SQLExecuteScalar(Public.syscn, "SELECT so_ct FROM dmct WHERE ma_ct = 'PO1'"));
            DataSet register = new DataSet();
            Sql.SQLRetrieve(Public.cn, "SELECT * FROM dmso_cham WHERE prefix = 'AP26'", "dmso_cham", ref register);
            string id = "", so_ct = "";
            try
            {
                App.Run(new[] { "PO1" }, form =>
                {
                    App.Toolbar("New");
                    id = lib.curVoucherID;
                    // New puts the form in adding mode with the supplier box open for typing.
                    Assert.Equal('A', lib.M_MODE);
                    Assert.False(App.Control<C1.Win.C1Input.C1TextBox>("txtMa_Kh").ReadOnly);
                    // The unit's default tax code (dmctdf) is V10.
                    Assert.Equal(10m, Public.Get_Decimal(lib.drvPh["pt_thue_gt"]));
                    App.Type("txtMa_Kh", "NCC01");
                    // The number of PO1000000002: the order takes the next one that no order has.
                    App.Type("txtSo_Ct", "SM260001");
                    TypeLine(1, "VT001", "K1", 10, 20000);
                    TypeLine(2, "VT002", "K1", 3, 50000);

                    App.Toolbar("Save");

                    // Save moves to 'U' and keeps the same stt_rec; only the number differs from
                    // what was typed.
                    Assert.Equal('U', lib.M_MODE);
                    Assert.Equal(id, lib.curVoucherID);
                    so_ct = App.Value("txtSo_Ct");
                    // SM260001 is taken, so Save gives the order the next free number.
                    Assert.Equal("SM260002", so_ct);
                    App.Toolbar("New");
                    // New then offers the number after the one just saved.
                    Assert.Equal("SM260003", App.Value("txtSo_Ct"));
                    App.Toolbar("Cancel");
                    // Cancel of that new order returns to the saved one.
                    Assert.Equal(id, lib.curVoucherID);
                });

                // ngay_ct = current_date yields true when the order is dated today; status 0 and
                // currency VND are what a new order gets.
                Assert.Equal(so_ct + " CTY 0 VND true", Db("SELECT trim(so_ct) || ' ' || ma_dvcs || ' ' || status || ' ' || ma_nt || ' ' || (ngay_ct = current_date) FROM ph94 WHERE stt_rec = '" + id + "' AND ma_kh = 'NCC01'"));
                // tien_mua is quantity × price: 10 × 20,000 = 200,000 and 3 × 50,000 = 150,000.
                Assert.Equal("VT001 10 200000, VT002 3 150000", Public.Get_String(Db("SELECT string_agg(ma_vt || ' ' || so_luong::float || ' ' || tien_mua::float, ', ' ORDER BY ln) FROM ct94 WHERE stt_rec = '" + id + "'")));
                // The last PO1 number in dmct is now the saved one.
                Assert.Equal(so_ct, Public.Get_String(Sql.SQLExecuteScalar(Public.syscn, "SELECT so_ct FROM dmct WHERE ma_ct = 'PO1'")));
            }
            finally
            {
                // Detail tables first, the header last.
                foreach (string table in new[] { "ct94", "ctcp30", "ctck30", "ctkhnh", "ph94" })
                    Exec("DELETE FROM " + table + " WHERE stt_rec = '" + id + "'");
                Sql.SQLExecuteNonQuery(Public.syscn, "UPDATE dmct SET so_ct = '" + lastNumber + "' WHERE ma_ct = 'PO1'");
                // dmso_cham holds the last number and the day it was updated; both are written
                // back as they were read.
                using (var cmd = new NpgsqlCommand("UPDATE dmso_cham SET so_cuoi = @n, ngay_cap_nhat = @d WHERE prefix = 'AP26'", Public.cn))
                {
                    cmd.Parameters.AddWithValue("n", register.Tables[0].Rows[0]["so_cuoi"]);
                    cmd.Parameters.AddWithValue("d", register.Tables[0].Rows[0]["ngay_cap_nhat"]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void An_edited_order_is_saved_and_posted_again()
        {
            // The order's rows and its request state are kept so Restore can put them back and the
            // request can be compared.
            DataTable[] order = Snapshot("PO1000000002");
            string pr = Pr2();
            try
            {
                App.Run(new[] { "PO1" }, form =>
                {
                    Show("PO1000000002");
                    App.Toolbar("Edit");
                    Assert.Equal('E', lib.M_MODE);
                    App.Type("txtDien_Giai", "Giao trước ngày 20");

                    App.Toolbar("Save");

                    Assert.Equal('U', lib.M_MODE);
                    Assert.Equal("PO1000000002", lib.curVoucherID);
                });

                Assert.Equal("Giao trước ngày 20", Db("SELECT dien_giai FROM ph94 WHERE stt_rec = 'PO1000000002'"));
                // Saving an edit leaves the request's status and ordered quantity as they were.
                Assert.Equal(pr, Pr2());
            }
            finally
            {
                Restore("PO1000000002", order);
            }
        }

        [Fact]
        public void Cancel_of_an_edit_leaves_the_order_and_its_requests_as_they_were()
        {
            DataTable[] order = Snapshot("PO1000000002");
            // order[0] is the ph94 snapshot, so this is the stored note.
            string note = Public.Get_String(order[0].Rows[0]["dien_giai"]);
            string pr = Pr2();
            try
            {
                App.Run(new[] { "PO1" }, form =>
                {
                    Show("PO1000000002");
                    App.Toolbar("Edit");
                    App.Type("txtDien_Giai", "Giao trước ngày 20");
                    // The line's quantity changes too, from the stored 10 to 15.
                    App.EditCell(lib.ListGridDetails[0], 1, "so_luong", 15);

                    App.Toolbar("Cancel");

                    // Cancel puts both the note and the quantity of 10 back in the form, and the
                    // database never saw them.
                    Assert.Equal('U', lib.M_MODE);
                    Assert.Equal(note, App.Value("txtDien_Giai"));
                    Assert.Equal(10m, Public.Get_Decimal(lib.ListDataViews[1][0]["so_luong"]));
                });

                Assert.Equal(note, Public.Get_String(Db("SELECT dien_giai FROM ph94 WHERE stt_rec = 'PO1000000002'")));
                Assert.Equal(10m, Public.Get_Decimal(Db("SELECT so_luong FROM ct94 WHERE stt_rec = 'PO1000000002' AND ln = 1")));
                Assert.Equal(pr, Pr2());
            }
            finally
            {
                Restore("PO1000000002", order);
            }
        }

        [Fact]
        public void A_deleted_order_is_gone_and_gives_back_its_requests()
        {
            // An order made for this test only, so deleting it touches no shared order.
            const string id = "PO1000000099";
            try
            {
                // postpo posts the new order, which takes 5 and 20 from the two lines of
                // PR1000000006.
                Exec("INSERT INTO ph94 (stt_rec, ma_ct, ma_dvcs, ma_gd, status, so_ct, ngay_ct, ngay_lct, ma_kh, ma_nt, ty_gia, user_id0)"
                    + " VALUES ('" + id + "', 'PO1', 'CTY', 1, '2', 'SM269999', '2026-05-01', '2026-05-01', 'NCC02', 'VND', 1, 1);"
                    + " INSERT INTO ct94 (stt_rec, ln, ma_vt, dvt, ma_kho, so_luong, stt_rec_pr0, ln_pr0) VALUES"
                    + " ('" + id + "', 1, 'VT002', 'CAI', 'K1', 5, 'PR1000000006', 1), ('" + id + "', 2, 'VT004', 'KG', 'K2', 20, 'PR1000000006', 2);"
                    + " SELECT postpo('" + id + "')");
                // The request's status once the order takes from it.
                Assert.Equal("4", Db("SELECT status FROM ph91 WHERE stt_rec = 'PR1000000006'"));
                App.Run(new[] { "PO1" }, form =>
                {
                    Show(id);
                    // The count before the delete; the form's list must shrink by one.
                    int count = lib.cmPh.Count;
                    // Delete first asks for confirmation, and Yes goes ahead.
                    App.Dialog(App.Answer(DialogResult.Yes, "Có chắc chắn xóa đơn hàng này không?"));

                    App.Toolbar("Delete");

                    Assert.Equal('U', lib.M_MODE);
                    Assert.Equal(count - 1, lib.cmPh.Count);
                    // After the delete the form shows one of the two orders that can sit next to
                    // it in the list.
                    Assert.Contains(lib.curVoucherID, new[] { "PO1000000003", "PO1000000002" });
                    Assert.Equal(Public.Get_String(lib.drvPh["so_ct"]), App.Value("txtSo_Ct"));
                });

                Assert.Equal(0, Public.Get_Int(Db("SELECT (SELECT count(*) FROM ph94 WHERE stt_rec = '" + id + "') + (SELECT count(*) FROM ct94 WHERE stt_rec = '" + id + "')")));
                // Status 2 with 0 ordered on both lines: the delete handed the request back.
                Assert.Equal("2 0 0", Db("SELECT p.status || ' ' || string_agg(c.sl_dat::text, ' ' ORDER BY c.ln) FROM ph91 p JOIN ct91 c ON c.stt_rec = p.stt_rec WHERE p.stt_rec = 'PR1000000006' GROUP BY p.status"));
            }
            finally
            {
                // updatestatus runs the release with DEL, so the request is handed back even if
                // the form's delete never ran; then any rows left are removed.
                Exec("SELECT updatestatus('ph91','ct91','sl_duyet','ph94','ct94','so_luong','stt_rec_pr0','ln_pr0','" + id + "','DEL','3','4','2');"
                    + " DELETE FROM ct94 WHERE stt_rec = '" + id + "'; DELETE FROM ph94 WHERE stt_rec = '" + id + "'");
            }
        }

        /// <summary>Save refuses an order that breaks a rule, shows why and writes nothing.</summary>
        [Theory]
        [InlineData("empty number", "không được để trống")]
        [InlineData("zero quantity", "Số lượng = 0, không hợp lệ!")]
        [InlineData("more than requested", "lớn hơn số lượng trên phiếu yêu cầu")]
        [InlineData("type 3 without selling unit", "Bạn phải nhập đơn vị cơ sở bán với mã giao dịch 3 !")]
        [InlineData("no supplier", "Nhà cung cấp không được để trống!")]
        public void Save_refuses(string rule, string message)
        {
            DataTable[] order = Snapshot("PO1000000002");
            string pr = Pr2();
            // The count of ph94 rows before the test shows later that no order was added.
            object ph94 = Db("SELECT count(*) FROM ph94");
            try
            {
                App.Run(new[] { "PO1" }, form =>
                {
                    // Two rules are tried on a new order, the others on PO1000000002 in edit.
                    bool adding = rule == "type 3 without selling unit" || rule == "no supplier";
                    if (!adding) Show("PO1000000002");
                    string shown = lib.curVoucherID;
                    App.Toolbar(adding ? "New" : "Edit");
                    switch (rule)
                    {
                        case "empty number": App.Type("txtSo_Ct", ""); break;
                        case "zero quantity": App.EditCell(lib.ListGridDetails[0], 1, "so_luong", 0); break;
                        // The request line holds 20 and no other order takes from it.
                        case "more than requested": App.EditCell(lib.ListGridDetails[0], 1, "so_luong", 21); break;
                        case "type 3 without selling unit": App.Type("txtMa_Gd", 3); break;
                    }
                    // Queued before Save: the message box must carry this text, and it is answered
                    // OK.
                    App.Dialog(App.Answer(DialogResult.OK, message));

                    App.Toolbar("Save");

                    // The form stays in the mode it was in, so nothing was saved.
                    Assert.Equal(adding ? 'A' : 'E', lib.M_MODE);
                    // Cancel returns to the order shown before the test.
                    App.Toolbar("Cancel");
                    Assert.Equal(shown, lib.curVoucherID);
                });

                Assert.Equal(ph94, Db("SELECT count(*) FROM ph94"));
                Assert.Equal("SM260001 10", Db("SELECT trim(so_ct) || ' ' || so_luong::float FROM ph94 p JOIN ct94 c ON c.stt_rec = p.stt_rec WHERE p.stt_rec = 'PO1000000002' AND c.ln = 1"));
                Assert.Equal(pr, Pr2());
            }
            finally
            {
                Restore("PO1000000002", order);
            }
        }

        /// <summary>
        /// A later document that takes the order (a goods receipt, a warehouse receipt, a line of
        /// the process) stops Edit and Delete before they touch it or its requests.
        /// </summary>
        [Theory]
        [InlineData("PO1000000001", "", "Đã có phát sinh trên Phiếu nhập hàng")]
        [InlineData("PO1000000002", "INSERT INTO ph74 (stt_rec, ma_ct, ma_dvcs, so_ct, ngay_ct, status) VALUES ('NK1000000099', 'PNK', 'CTY', 'NK269999', '2026-04-20', '1');"
            + " INSERT INTO ct74 (stt_rec, ln, ma_vt, ma_kho, so_luong, stt_rec_po1) VALUES ('NK1000000099', 1, 'VT002', 'K1', 10, 'PO1000000002')", "Đã có phát sinh trên Phiếu nhập kho")]
        [InlineData("PO1000000002", "INSERT INTO ct71 (stt_rec, ln, ma_vt, so_luong, stt_rec_po1) VALUES ('NK1000000099', 1, 'VT002', 10, 'PO1000000002')", "Da co phieu nhap kho!")]
        public void Edit_and_delete_are_refused_once_a_later_document_takes_the_order(string id, string document, string message)
        {
            // The order's line count, then each request line it takes as header status joined to
            // ordered quantity; equal before and after means nothing was touched.
            string before = "SELECT (SELECT count(*) FROM ct94 WHERE stt_rec = '" + id + "') || ' ' || string_agg(p.status || c.sl_dat, ' ' ORDER BY c.stt_rec, c.ln)"
                + " FROM ct91 c JOIN ph91 p ON p.stt_rec = c.stt_rec WHERE (c.stt_rec, c.ln) IN (SELECT stt_rec_pr0, ln_pr0 FROM ct94 WHERE stt_rec = '" + id + "')";
            string state = Public.Get_String(Db(before));
            try
            {
                // The first case needs no new document, as PO1000000001 already has a receipt.
                if (document != "") Exec(document);
                App.Run(new[] { "PO1" }, form =>
                {
                    Show(id);
                    // Each refusal shows the message once, so one handler is queued for Edit and
                    // another for Delete.
                    App.Dialog(App.Answer(DialogResult.OK, message));
                    App.Toolbar("Edit");
                    // Edit is refused, so the mode stays 'U'.
                    Assert.Equal('U', lib.M_MODE);

                    App.Dialog(App.Answer(DialogResult.OK, message));
                    App.Toolbar("Delete");
                    // Delete is refused, so the order is still the one shown.
                    Assert.Equal(id, lib.curVoucherID);
                });

                Assert.Equal(state, Public.Get_String(Db(before)));
            }
            finally
            {
                // All three possible documents are removed, whichever one the case added.
                Exec("DELETE FROM ph74 WHERE stt_rec = 'NK1000000099'; DELETE FROM ct74 WHERE stt_rec = 'NK1000000099'; DELETE FROM ct71 WHERE stt_rec = 'NK1000000099'");
            }
        }
    }
}
