/*
 * Loads a set of ph94 records for printing, together with their ct94, ctcp30, Ctck30 and Ctkhnh
 * child rows and the userinfopic rows that hold electronic signatures. It also saves changes back
 * to those five tables. ReadData filters every child table with a subquery that repeats the ph94
 * selection, links the tables by stt_rec, and copies signature bytes onto each ph94 row. SaveData
 * writes ph94 first, then calls PostPO.Post, and accepts changes table by table only when every
 * save succeeded. The constructor must run Connect before GetDataTable is used. The static helpers
 * each run one query through FA.Global.Sql.SQLRetrieve and return a table, a view or a first row.
 */
using System;
using System.Data;
using PELDERIX.Data;
using System.Windows.Forms;

namespace PELDERIX.Business
{
    public class Poctpo1Print : PELDERIX.Business.BusinessTier
    {
        #region Variable
        /// <summary>
        /// Set by Connect and used only by GetDataTable, for the userinfopic query.
        /// </summary>
        private Npgsql.NpgsqlConnection _imgConnection;
        private Npgsql.NpgsqlDataAdapter _NpgsqlDataAdapter;
        private DataTable _DataTable;
        #endregion

        #region Private Function
        /// <summary>
        /// Doubles single quotes so a value cannot close the quoted SQL literal it is placed in.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Private void
        #endregion

        #region Public Function

        /// <summary>
        /// Connect opens and then closes a connection to test it. Later queries rely on the data
        /// adapter to reopen that connection.
        /// </summary>
        public Poctpo1Print() { Connect(); }

        public override DataSet ReadData()
        {
            DataSet odsPoctpo1 = new DataSet("poctpo1");
            DataRelation odPh_Ct;
            DataRelation odPh_Cp;
            DataRelation odPh_Ck;
            DataRelation odCt_Nh;
            DataRelation odPh_App;
            DataRelation odPh_App1;
            DataTier odoPh;
            DataTable odtPh;
            DataTier odoCt;
            DataTable odtCt;
            DataTier odoCp;
            DataTable odtCp;
            DataTier odoCk;
            DataTable odtCk;
            DataTier odoCh;
            DataTable odtCh;

            try
            {
                Exception = null;
                // The header query uses PhWhere, PhOrder, PhGroup and First. Each SetDataRelation
                // call adds looked-up name columns from a catalog table, such as ten_kh0 from dmkh
                // matched on ma_kh.
                odoPh = new PELDERIX.Data.Table("ph94");
                odoPh.Group = PhGroup;
                odoPh.Order = PhOrder;
                odoPh.Where = PhWhere;
                odoPh.First = First;
                odoPh.SetDataRelation("ten_kh", "ten_kh0", "dmkh", "ma_kh", "dmkh", "ma_kh", "Ph94", null, null, false);
                odoPh.SetDataRelation("ten_kh", "ten_kh20", "dmkh2", "ma_kh", "dmkh", "ma_kh2", "Ph94", null, null, false);
                odoPh.SetDataRelation("ten_kh", "ten_nvbh", "dmnvbh", "ma_kh", "dmkh", "ma_nvbh", "Ph94", null, null, false);
                odoPh.SetDataRelation("ten_httt, ten_httt2", "ten_httt, ten_httt2", "dmhttt", "ma_httt", "dmhttt", "ma_httt", "Ph94", null, null, false);
                odoPh.SetDataRelation("ten_tt", "ten_tt", "dmtt", "ma_tt", "dmtt", "ma_tt", "Ph94", null, null, false);
                odoPh.SetDataRelation("ten_nx", "ten_nx", "dmnx", "ma_nx", "dmnx", "ma_nx", "Ph94", null, null, false);
                // Only this lookup has an extra filter: dmmagd rows are restricted to the current
                // voucherlib Ma_Ct, and the match uses both ma_gd and ma_ct.
                odoPh.SetDataRelation("ten_gd, ten_gd2", "ten_gd, ten_gd2", "dmmagd", "ma_gd, ma_ct", "dmmagd", "ma_gd, ma_ct", "Ph94", "ma_ct = '" + voucherlib.voucherlib.Ma_Ct + "'", null, true);
                odoPh.SetDataRelation("ten_bp", "ten_bp", "dmbp", "ma_bp", "dmbp", "ma_bp", "Ph94", null, null, false);

                odtPh = odoPh.ReadData();
                odtPh.PrimaryKey = new DataColumn[] { odtPh.Columns["Stt_Rec"] };

                odoCt = new PELDERIX.Data.Table("ct94");
                odoCt.Group = CtGroup;
                odoCt.Order = CtOrder;
                // The child filter repeats the header selection, so the child rows belong to
                // exactly the loaded ph94 records. For example, with First 10, PhWhere status='1'
                // and Order ngay_ct, it becomes stt_rec IN (SELECT stt_rec from ph94 where
                // status='1' ORDER BY ngay_ct LIMIT 10). A negative First drops the LIMIT.
                if (odoPh.First >= 0)
                {
                    // Writes to the shared CtWhere property as well as to odoCt.Where. The Ctkhnh
                    // step below overwrites it with the same text.
                    CtWhere = " stt_rec IN (SELECT stt_rec from ph94 where " + PhWhere + " ORDER BY " + odoPh.Order + " LIMIT " + odoPh.First + ")";
                    odoCt.Where = CtWhere;
                }
                else
                {
                    CtWhere = " stt_rec IN (SELECT stt_rec from ph94 where " + PhWhere + " ORDER BY " + odoPh.Order + ")";
                    odoCt.Where = CtWhere;
                }
                // The dmvt column gc_td1 is pulled in under the name nuoc_sx, while the other
                // names map one to one.
                odoCt.SetDataRelation("ten_vt,ten_vt2, gia_ton, sua_tk_vt, weight, volume, lo_yn, nuoc_sx, tieu_chuan", "ten_vt,ten_vt2, gia_ton, sua_tk_vt, weight, volume, lo_yn, gc_td1, tieu_chuan", "dmvt", "ma_vt", "dmvt", "ma_vt", "ct94", null, null, false);
                odoCt.SetDataRelation("ten_dvt", "ten_dvt", "dmdvt", "dvt", "dmdvt", "dvt", "ct94", null, null, false);
                odoCt.SetDataRelation("ma_dvcs", "ma_dvcs", "dmkho", "ma_kho", "dmkho", "ma_kho", "ct94", null, null, false);
                odtCt = odoCt.ReadData();
                odtCt.PrimaryKey = new DataColumn[] { odtCt.Columns["Stt_Rec"], odtCt.Columns["Ln"] };

                // ctcp30 uses the same subquery with a leading 1 = 1, and looks up ten_cp by
                // matching its ma_loai to dmcp.ma_cp.
                odoCp = new PELDERIX.Data.Table("ctcp30");
                odoCp.Group = CtGroup;
                odoCp.Order = CtOrder;
                if (odoPh.First >= 0)
                {
                    odoCp.Where = " 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE " + PhWhere + " ORDER BY " + odoPh.Order
                                        + " LIMIT " + odoPh.First + ")";
                }
                else
                {
                    odoCp.Where = " 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE " + PhWhere + " ORDER BY " + odoPh.Order + ")";
                }
                odoCp.SetDataRelation("ten_cp", "ten_cp", "dmcp", "ma_loai", "dmcp", "ma_cp", "ctcp30", null, null, false);
                odtCp = odoCp.ReadData();
                odtCp.PrimaryKey = new DataColumn[] { odtCp.Columns["Stt_Rec"], odtCp.Columns["Ln"] };

                odoCk = new PELDERIX.Data.Table("Ctck30");
                odoCk.Group = CtGroup;
                odoCk.Order = CtOrder;
                if (odoPh.First >= 0)
                {
                    odoCk.Where = " 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE " + PhWhere + " ORDER BY " + odoPh.Order + " LIMIT " + odoPh.First + ")";
                }
                else
                {
                    odoCk.Where = " 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE " + PhWhere + " ORDER BY " + odoPh.Order + ")";
                }
                odtCk = odoCk.ReadData();
                odtCk.PrimaryKey = new DataColumn[] { odtCk.Columns["Stt_Rec"], odtCk.Columns["Ln"] };

				odoCh = new PELDERIX.Data.Table("Ctkhnh");
				odoCh.Group = CtGroup;
				odoCh.Order = CtOrder;
				if (odoPh.First >= 0)
				{
					CtWhere = " stt_rec IN (SELECT stt_rec from ph94 where " + PhWhere + " ORDER BY " + odoPh.Order + " LIMIT " + odoPh.First + ")";
					odoCh.Where = CtWhere;
				}
				else
				{
					CtWhere = " stt_rec IN (SELECT stt_rec from ph94 where " + PhWhere + " ORDER BY " + odoPh.Order + ")";
					odoCh.Where = CtWhere;
				}
				odoCh.SetDataRelation("ten_vt", "ten_vt", "dmvt", "ma_vt", "dmvt", "ma_vt", "Ctkhnh", null, null, false);
				odtCh = odoCh.ReadData();
				// Ctkhnh rows need a three-part key, because several Ln_item entries can exist
				// under one Stt_Rec and Ln.
				odtCh.PrimaryKey = new DataColumn[] { odtCh.Columns["Stt_Rec"], odtCh.Columns["Ln"], odtCh.Columns["Ln_item"] };
				// Read through the object's own connection rather than through SQLRetrieve. Every
				// userinfopic row is loaded, and user_id must be unique because it becomes the
				// key.
				DataTable odtUser = GetDataTable("SELECT * FROM userinfopic");
				odtUser.PrimaryKey = new DataColumn[] { odtUser.Columns["user_id"] };

                // All tables must be in the DataSet before any relation is created between them.
                odsPoctpo1.Tables.Add(odtCt);
                odsPoctpo1.Tables.Add(odtPh);
                odsPoctpo1.Tables.Add(odtCp);
                odsPoctpo1.Tables.Add(odtCk);
                odsPoctpo1.Tables.Add(odtCh);
                odsPoctpo1.Tables.Add(odtUser);

                // These relations keep the default constraint, so every child stt_rec must exist
                // in ph94; the shared subquery ensures this.
                odPh_Ct = new DataRelation("Ph_Ct",
                                                       odtPh.Columns["stt_rec"],
                                                       odtCt.Columns["stt_rec"]);

                odPh_Cp = new DataRelation("Ph_Cp",
                                                        odtPh.Columns["stt_rec"],
                                                        odtCp.Columns["stt_rec"]);

                odPh_Ck = new DataRelation("Ph_Ck",
                                                        odtPh.Columns["stt_rec"],
                                                        odtCk.Columns["stt_rec"]);
                // Despite its name, this relation's parent is ph94, and its child is Ctkhnh.
                odCt_Nh = new DataRelation("Ct_Nh",
                                                        odtPh.Columns["stt_rec"],
                                                        odtCh.Columns["stt_rec"]);

                // This relation is built without constraints, so a ph94 user_duyet or user_id0
                // that has no userinfopic row does not block loading; GetParentRow then returns
                // null.
                odPh_App = new DataRelation("Ph_App",
                                            odtUser.Columns["user_id"],
                                            odtPh.Columns["user_duyet"],
                                            false);
                odPh_App1 = new DataRelation("Ph_App1",
                                            odtUser.Columns["user_id"],
                                            odtPh.Columns["user_id0"],
                                            false);

                odsPoctpo1.Relations.Add(odPh_Ct);
                odsPoctpo1.Relations.Add(odPh_Cp);
                odsPoctpo1.Relations.Add(odPh_Ck);
                odsPoctpo1.Relations.Add(odCt_Nh);
                odsPoctpo1.Relations.Add(odPh_App);
                odsPoctpo1.Relations.Add(odPh_App1);

                // Both signature columns are added after loading and are filled row by row from
                // the userinfopic parents.
                odtPh.Columns.Add("chu_ky_dien_tu", typeof(byte[]));
                odtPh.Columns.Add("chu_ky_nguoi_yc", typeof(byte[]));
                foreach (DataRow row in odtPh.Rows)
                {
                    try
                    {
                        // A missing creator row makes the indexer throw on null, and a DBNull
                        // signature fails the byte[] cast. Either case lands in the catch and
                        // leaves the column empty.
                        row["chu_ky_nguoi_yc"] = (byte[])row.GetParentRow(odPh_App1)["chu_ky_dien_tu"];
                    }
                    catch (Exception)
                    {
                        row["chu_ky_nguoi_yc"] = null;
                    }
                    // The approver's signature is copied only for statuses 2, 3, 4 and 5 as read
                    // by Get_Int. For example, status 3 takes the user_duyet signature, and status
                    // 1 gets none.
                    if (FA.Global.Public.Get_Int(row["status"]) == 2
                                    || FA.Global.Public.Get_Int(row["status"]) == 3
                                    || FA.Global.Public.Get_Int(row["status"]) == 4
                                    || FA.Global.Public.Get_Int(row["status"]) == 5)
                    {
                        try
                        {
                            row["chu_ky_dien_tu"] = (byte[])row.GetParentRow(odPh_App)["chu_ky_dien_tu"];
                        }
                        catch
                        {
                            row["chu_ky_dien_tu"] = null;
                        }
                    }
                    else
                        row["chu_ky_dien_tu"] = null;
                }

                AffectedRecords = odoPh.AffectedRecords;
                // Resets the row states after the signature columns were filled, so SaveData's
                // GetChanges does not pick up these values as edits.
                odsPoctpo1.AcceptChanges();
                return odsPoctpo1;
            }
            catch (Exception oE)
            {
                // Failures are reported through Exception with AffectedRecords 0, and the partly
                // built DataSet is still returned.
                Exception = oE;
                AffectedRecords = 0;
                return odsPoctpo1;
            }
            finally
            {
                odoCt = null;
                odtCt = null;
                odoPh = null;
                odtCt = null;
                odoCp = null;
                odtCp = null;
                odoCh = null;
                odtCh = null;
            }
        }

        public override void SaveData(DataSet dsDataSet)
        {
            DataTable odt_ph = null;
            DataTier odoPh = null;
            DataTable odt_ct = null;
            DataTier odoCt = null;
            DataTable odt_cp = null;
            DataTier odoCp = null;
            DataTable odt_ck = null;
            DataTier odoCk = null;

            try
            {
                Exception = null;

                // Each named table must exist in dsDataSet; a missing one makes GetChanges fail on
                // null, which the catch records in Exception.
                if (dsDataSet != null && dsDataSet.HasChanges())
                {
                    odt_ph = dsDataSet.Tables["ph94"].GetChanges();
                    odt_ct = dsDataSet.Tables["ct94"].GetChanges();
                    odt_cp = dsDataSet.Tables["ctcp30"].GetChanges();
                    odt_ck = dsDataSet.Tables["Ctck30"].GetChanges();
                    // Read as "ctkhnh" here and accepted as "Ctkhnh" later; DataSet table lookup
                    // falls back to a case-insensitive match.
                    DataTable odt_Khnh = dsDataSet.Tables["ctkhnh"].GetChanges();

                    if ((odt_ct != null) || (odt_ph != null) || (odt_cp != null) || (odt_ck != null) || (odt_Khnh != null))
                    {
                        odoCt = new PELDERIX.Data.Table("ct94");
                        odoPh = new PELDERIX.Data.Table("ph94");
                        odoCp = new PELDERIX.Data.Table("ctcp30");
                        odoCk = new PELDERIX.Data.Table("Ctck30");
                        DataTier odoCH = new PELDERIX.Data.Table("ctkhnh");

                        // ph94 changes are written before the child tables. Each save keeps its
                        // own Exception instead of throwing, so every save is tried before any is
                        // checked.
                        if (odt_ph != null)
                            odoPh.SaveData(odt_ph);
                        if (odt_ct != null)
                            odoCt.SaveData(odt_ct);
                        if (odt_cp != null)
                            odoCp.SaveData(odt_cp);
                        if (odt_ck != null)
                            odoCk.SaveData(odt_ck);
						if (odt_Khnh != null)
							odoCH.SaveData(odt_Khnh);
                        // Post runs only when all five saves succeeded, because && stops at the
                        // first failed save. If Post returns false, the method returns with
                        // AffectedRecords 0 and leaves every table's changes pending.
                        if (odoPh.Exception == null && odoCt.Exception == null && odoCp.Exception == null && odoCk.Exception == null && odoCH.Exception == null && !PELDERIX.Data.PostPO.Post())
                        { 
                            AffectedRecords =0;
						    return;
                        }
                        // The saves are checked in the order ct94, ctcp30, Ctck30, Ctkhnh, ph94.
                        // The first failure is thrown and recorded in the catch, and tables
                        // checked before it keep their accepted changes. On full success,
                        // AffectedRecords ends as the ph94 count.
                        if (odoCt.Exception != null)
                        {
                            AffectedRecords = 0;
                            throw odoCt.Exception;
                        }
                        else
                        {
                            AffectedRecords = odoCt.AffectedRecords;
                            dsDataSet.Tables["ct94"].AcceptChanges();
                        }

                        if (odoCp.Exception != null)
                        {
                            AffectedRecords = 0;
                            throw odoCp.Exception;
                        }
                        else
                        {
                            AffectedRecords = odoCp.AffectedRecords;
                            dsDataSet.Tables["ctcp30"].AcceptChanges();
                        }

                        if (odoCk.Exception != null)
                        {
                            AffectedRecords = 0;
                            throw odoCk.Exception;
                        }
                        else
                        {
                            AffectedRecords = odoCk.AffectedRecords;
                            dsDataSet.Tables["Ctck30"].AcceptChanges();
                        }

						if (odoCH.Exception != null)
						{
							AffectedRecords = 0;
							throw odoCH.Exception;
						}
						else
						{
							AffectedRecords = odoCH.AffectedRecords;
							dsDataSet.Tables["Ctkhnh"].AcceptChanges();
						}

                        if (odoPh.Exception != null)
                        {
                            AffectedRecords = 0;
                            throw odoPh.Exception;
                        }
                        else
                        {
                            AffectedRecords = odoPh.AffectedRecords;
                            dsDataSet.Tables["ph94"].AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception oE)
            {
                Exception = oE;
            }
            finally
            {
                odt_ph = null;
                odoPh = null;
                odt_ct = null;
                odoCt = null;
                odoCk = null;
                odt_ck = null;
            }
        }

        /// <summary>
        /// Returns the ct91 lines still open for one department: their ph91 record has ma_bp equal
        /// to dept_id, status '2', ngay_duyet no later than the given date and tag 1. Lines must
        /// also use a ma_kho that belongs to ma_dvcs.
        /// </summary>
        public static DataView GetPurchRequiment(string stt_rec, string ma_dvcs, string dept_id, DateTime ngay_duyet)
        {
            DataView owDataView;
            string stt = string.Format("select stt_rec from ph91 where ma_bp = '{0}' and inlist(status, '2') and ngay_duyet <= '{1}' and tag = 1", SqlText(dept_id), FA.Global.Public.Convert_to_en_US(ngay_duyet));
            string ma_kho_dvcs = string.Format("select ma_kho from dmkho where ma_dvcs = '{0}'", SqlText(ma_dvcs));

            string sql = "select 0 as tag, ct91.stt_rec, ct91.ln, ct91.ngay_ct, ct91.so_ct, ct91.ma_vt, ct91.dvt, ct91.ma_kho, ";
            sql += " ct91.so_luong, ct91.sl_duyet, ct91.he_so, ct91.ma_vv,";
            sql += " ct91.sl_dat as so_luong_da_nhap, ";
            sql += " ct91.sl_dat * ct91.he_so as so_luong0_da_nhap, ";
            sql += " ct91.tk_vt, ";
            sql += " ct91.gia_nt, ct91.gia, ct91.tien_nt, ct91.tien, ";
            sql += " COALESCE(dmvt.ten_vt, '') as ten_vt, COALESCE(dmvt.ten_vt2, '') as ten_vt2, COALESCE(dmvt.weight, 0) as weight, COALESCE(dmvt.volume, 0) as volume ";
            sql += " from  ct91 left join dmvt on (ct91.ma_vt = dmvt.ma_vt) ";
            // Joins only the ct94 lines of voucher stt_rec, matched through stt_rec_pr0 and
            // ln_pr0, so the current voucher's own quantity can be added back.
            sql += string.Format(" left join (select * from ct94 where stt_rec = '{0}') ct94 on (ct94.stt_rec_pr0 = ct91.stt_rec and ct94.ln_pr0 = ct91.ln)", SqlText(stt_rec));
            sql += string.Format(" where ct91.stt_rec in ({0})", stt);
            sql += string.Format("   and ct91.ma_kho in ({0})", ma_kho_dvcs);
            // Remaining quantity is so_luong minus so_luong_da_nhap plus the current voucher's
            // so_luong. For example, 100 - 60 + 20 = 60 keeps the line, and a ct91 line with no
            // match gives 100 - 0 + 0. A line is dropped only when the result is 0.
            sql += "   and ct91.so_luong - COALESCE(ct94.so_luong_da_nhap, 0) + COALESCE(ct94.so_luong, 0) <> 0";

            DataSet ds = new DataSet();
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "ct91", ref ds);
            owDataView = new DataView(ds.Tables["ct91"]);
            owDataView.Sort = "ngay_ct, so_ct";

            return owDataView;
        }

        /// <summary>
        /// Returns the first dmctdf row for the given ma_dvcs and ma_ct, or null when there is
        /// none; the loop exits after its first pass.
        /// </summary>
        public static DataRowView GetVoucherDefault(string _ma_dvcs, string _ma_ct)
        {
            DataRowView _result = null;

            string sql = string.Format(" SELECT * FROM dmctdf WHERE ma_dvcs = '{0}' and ma_ct = '{1}'"
                , SqlText(_ma_dvcs)
                , SqlText(_ma_ct)
            );
            DataSet ds = new DataSet();
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "dmctdf", ref ds);
            DataView dv_temp = new DataView(ds.Tables["dmctdf"]);

            for (int i = 0; i < dv_temp.Count; i++)
            {
                _result = dv_temp[i];
                break;
            }
            return _result;
        }

        /// <summary>
        /// _lulist is used as a table name and _lukey as a raw SQL condition, both inserted
        /// unescaped. Returns true when at least one row with status '1' also meets _lukey.
        /// </summary>
        public static bool TrySearch(string _lulist, string _lukey)
        {
            DataSet ds = new DataSet();
            string sql = string.Format(" SELECT  * FROM {0} WHERE status = '1' and {1} LIMIT 1 "
                , _lulist
                , _lukey
            );
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "check", ref ds);
            DataView dv_temp = new DataView(ds.Tables["check"]);
            if (dv_temp.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// _so_luong is written unquoted as the fourth argument of getpoitemprice2. Only the first
        /// returned row is used, and the result is null when the function returns nothing.
        /// </summary>
        public static DataRowView GetMainItemPrice(string _ma_dvcs, string _ma_vt, string _ma_dvt, decimal _so_luong, string _ma_ncc, string _ma_nt)
        {
            DataRowView _result = null;

            string sql = string.Format(" SELECT * FROM getpoitemprice2('{0}','{1}','{2}',{3},'{4}','{5}')"
                , SqlText(_ma_dvcs)
                , SqlText(_ma_vt)
                , SqlText(_ma_dvt)
                , _so_luong
                , SqlText(_ma_ncc)
                , SqlText(_ma_nt)
           );
            DataSet ds = new DataSet();
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "vdmgiamua", ref ds);
            DataView dv_temp = new DataView(ds.Tables["vdmgiamua"]);
            for (int i = 0; i < dv_temp.Count; i++)
            {
                _result = dv_temp[i];
                break;
            }
            return _result;
        }

        /// <summary>
        /// Returns the ctkhnh rows of one stt_rec and ln_item, or null if the query throws.
        /// </summary>
        public static DataTable GetCtkhnh(string _stt_rec, int _ln_item)
        {
            try
            {
                string sql = "SELECT * FROM ctkhnh where stt_rec = '" + SqlText(_stt_rec) + "' AND ln_item = " + _ln_item;

                DataSet ds = new DataSet();
                FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "ctkhnh", ref ds);

                return ds.Tables["ctkhnh"];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct ma_vt with its trimmed so_ct from ct77 lines linked to _stt_rec
        /// through stt_rec_dh. The line needs a nonzero so_luong and a ph77 record whose status is
        /// not '0'. Returns null on any error.
        /// </summary>
        public static DataTable ListExistsPr1_Sp(string _stt_rec)
        {
            try
            {
                string psql =
								" Select distinct ma_vt, trim(so_ct) as so_ct"
								+ " FROM ct77 a"
								+ " WHERE a.stt_rec_dh = '" + SqlText(_stt_rec) + "'"
                                + " AND EXISTS (SELECT 1 FROM ph77 b WHERE a.stt_rec = b.stt_rec and b.status <> '0')"
                                + " and a.so_luong <> 0"; 

                DataSet ds = new DataSet();
                FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, psql, "ListExists", ref ds);
                return ds.Tables["ListExists"];
            }
            catch
            {
                return null;
            }
        }

        public static DataTable Prints_Total(string _stt_rec, string _rep_id)
        {
            try
            {
                string psql =
                    "SELECT a.sysorder, a.stt_rec, a.ma_vt, c.ten_vt, b.ma_nhan_dien, b.xcolor, c.chat_lieu, c.tieu_chuan, c.uv, a.so_luong, a.ngay_de_nghi_nh, a.ngay_hua_nh, a.ghi_chu, a.ln_item, a.dau_tuan, a.tuan_gh,\n" +
                    "(CASE WHEN '" + SqlText(_rep_id) + "' = '003' THEN round(c.duong_kinh,1)||'mm' ELSE round(c.length,1)||'mm*'||round(c.width,1)||'mm*'||round(c.height,1)||'mm' END)::character varying AS kich_thuoc\n" +
                    "FROM (\n" +
                    "SELECT 5 AS sysorder,stt_rec, ma_vt, so_luong, ngay_de_nghi_nh, ngay_hua_nh, ghi_chu, ln_item, dau_tuan, tuan_gh  FROM ctkhnh\n" +
                    "UNION ALL\n" +
                    "SELECT 3 AS sysorder, stt_rec, ma_vt, so_luong, null, null, ghi_chu, ln AS ln_item, '' AS dau_tuan, null AS tuan_gh\n" +
                    "FROM ct94\n" +
                    ") a LEFT JOIN ct94 b ON a.stt_rec = b.stt_rec AND a.ln_item = b.ln\n" +
                    "    LEFT JOIN dmvt c ON a.ma_vt = c.ma_vt\n" +
                    "WHERE a.stt_rec = '" + SqlText(_stt_rec) + "'\n" +
                    " ORDER BY stt_rec, ln_item, sysorder;";
                // Builds one row per ctkhnh entry of _stt_rec, joined to the ct94 line whose ln
                // equals its ln_item and to dmvt. Rows are sorted by ln_item and carry sysorder 5.
                string pnntsql =
                    "SELECT a.sysorder, a.stt_rec, a.ma_vt, c.ten_vt, b.ma_nhan_dien, b.xcolor, c.chat_lieu, c.tieu_chuan, c.uv, a.so_luong, a.ngay_de_nghi_nh, a.ngay_hua_nh, a.ghi_chu, a.ln_item, a.dau_tuan, a.tuan_gh,\n" +
                    "(CASE WHEN '" + SqlText(_rep_id) + "' = '003' THEN round(c.duong_kinh,1)||'mm' WHEN '" + SqlText(_rep_id) + "' = '008' THEN round(c.length,0)||'mm*'||round(c.width,0)||'mm*'||round(c.height,0)||'mm' ELSE round(c.length,1)||'mm*'||round(c.width,1)||'mm' END)::character varying AS kich_thuoc\n" +
                    "FROM (\n" +
                    "SELECT 5 AS sysorder,stt_rec, ma_vt, so_luong, ngay_de_nghi_nh, ngay_hua_nh, ghi_chu, ln_item, dau_tuan, tuan_gh FROM ctkhnh\n" +
                    ") a LEFT JOIN ct94 b ON a.stt_rec = b.stt_rec AND a.ln_item = b.ln\n" +
                    "    LEFT JOIN dmvt c ON a.ma_vt = c.ma_vt\n" +
                    "WHERE a.stt_rec = '" + SqlText(_stt_rec) + "'\n" +
                    " ORDER BY stt_rec, ln_item, sysorder;";

                // Runs pnntsql and returns its table, or null if the query throws.
                DataSet ds = new DataSet();
                FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, pnntsql, "ctkhnntemp", ref ds);
                return ds.Tables["ctkhnntemp"];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the shared adapter and table on each call. The data adapter opens the closed
        /// _imgConnection for the fill and closes it again.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            _NpgsqlDataAdapter = new Npgsql.NpgsqlDataAdapter(sql, _imgConnection);
            _DataTable = new DataTable();
            _NpgsqlDataAdapter.Fill(_DataTable);
            return _DataTable;
        }

        public void Connect()
        {
            try
            {
                // Open and Close only check that the connection string works. A failure is shown
                // with Msg.Alert and not thrown, so the object is still created.
                _imgConnection = new Npgsql.NpgsqlConnection(FA.Global.Public.ConnectionString);
                _imgConnection.Open();
                _imgConnection.Close();

            }
            catch (Exception ex)
            {
                FA.Global.Msg.Alert(ex.Message);
            }
        }

        #endregion
    }
}
