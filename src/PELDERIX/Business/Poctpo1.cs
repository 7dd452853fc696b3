/*
 * Loads and saves a voucher made of a ph94 header table and the ct94, ctcp30, Ctck30 and ctkhnh
 * detail tables, and adds static SQL helpers used while editing it. ReadData reads the headers
 * chosen by PhWhere first. It then reuses that filter as a subquery, so each detail table holds
 * only lines of those headers, and links them by stt_rec. SaveData writes each changed table, runs
 * PostPO.Post only when every save succeeded, and then accepts changes table by table. The static
 * helpers run hand-built SQL on FA.Global.Public.cn, while GetDataTable uses the connection this
 * class creates in Connect.
 */
using System;
using System.Data;
using PELDERIX.Data;
using Npgsql;

namespace PELDERIX.Business
{
    public class Poctpo1 : BusinessTier
    {
        /// <summary>
        /// Created by Connect from FA.Global.Public.ConnectionString and used by GetDataTable. It
        /// is left closed after the test open.
        /// </summary>
        private NpgsqlConnection _imgConnection;
        /// <summary>
        /// GetDataTable replaces this field and _DataTable on each call, so they hold only the last
        /// query's adapter and result.
        /// </summary>
        private NpgsqlDataAdapter _NpgsqlDataAdapter;
        private DataTable _DataTable;
        public Poctpo1() 
        {
            // The connection is opened here only as a test. A failure shows an alert and the
            // object is still constructed.
            Connect();
        }
        public override DataSet ReadData()
        {
            DataSet dsDataSet = new DataSet("poctpo1");
            DataRelation drRelation1, drRelation2;
            DataTable ddCt, ddCp, ddCk, ddCtNh,ddPh;
            DataTier ptPh, ptCt, ptCp, ptCk,ptCtNh;
            try
            {
                this.Exception = null;
                #region Ph
                ptPh = new Table("ph94");
                // Header reads use the Ph* properties, while the detail tables below use the Ct*
                // ones.
                ptPh.Group = this.PhGroup;
                ptPh.Order = this.PhOrder;
                ptPh.Where = this.PhWhere;
                ptPh.First = this.First;                
                ptPh.SetDataRelation("ten_kh", "ten_kh0", "dmkh", "ma_kh", "dmkh", "ma_kh", "Ph94");
                ptPh.SetDataRelation("ten_kh", "ten_kh20", "dmkh2", "ma_kh", "dmkh", "ma_kh2", "Ph94");
                ptPh.SetDataRelation("ten_kh", "ten_nvbh", "dmnvbh", "ma_kh", "dmkh", "ma_nvbh", "Ph94");               
                ptPh.SetDataRelation("ten_httt, ten_httt2", "ten_httt, ten_httt2", "dmhttt", "ma_httt", "dmhttt", "ma_httt", "Ph94");
                ptPh.SetDataRelation("ten_tt", "ten_tt", "dmtt", "ma_tt", "dmtt", "ma_tt", "Ph94");
                ptPh.SetDataRelation("ten_nx", "ten_nx", "dmnx", "ma_nx", "dmnx", "ma_nx", "Ph94");
                // Unlike the other lookups, this one passes a condition built from voucherlib's
                // current Ma_Ct, so the dmmagd lookup depends on which voucher code is active when
                // ReadData runs.
                ptPh.SetDataRelation("ten_gd, ten_gd2", "ten_gd, ten_gd2", "dmmagd", "ma_gd, ma_ct", "dmmagd", "ma_gd, ma_ct", "Ph94",string.Concat("ma_ct = '", voucherlib.voucherlib.Ma_Ct, "'"),null,true);
                ptPh.SetDataRelation("ten_bp","ten_bp", "dmbp", "ma_bp", "dmbp", "ma_bp", "Ph94");

                ddPh = ptPh.ReadData();
                // The header key is stt_rec alone, while detail keys add ln (and Ln_item for
                // ctkhnh), so one header can own many lines. Setting a key throws on duplicate
                // values and sends control to the catch.
                ddPh.PrimaryKey = new DataColumn[] { ddPh.Columns["Stt_Rec"] };
                #endregion

                #region Ct
                ptCt = new Table("ct94");
                ptCt.Group = this.CtGroup;
                ptCt.Order = this.CtOrder;
                // First comes back from ptPh, which took it from this.First, and only a value of 0
                // or more adds a LIMIT. For First = 20 the subquery ends in "ORDER BY <PhOrder>
                // LIMIT 20)". The header ORDER BY is repeated inside it so the details match
                // exactly the 20 headers read above.
                if (ptPh.First >= 0)
                {
                    // CtWhere is set again to an identical string in the ctkhnh block, so after
                    // ReadData it holds the detail subquery filter.
                    this.CtWhere = ptCt.Where = string.Concat(" stt_rec IN (SELECT stt_rec from ph94 where ",
                          this.PhWhere, " ORDER BY ", ptPh.Order, " LIMIT ", ptPh.First,")");
                }
                else
                {
                    this.CtWhere = ptCt.Where = string.Concat(" stt_rec IN (SELECT stt_rec from ph94 where ",
                          this.PhWhere, " ORDER BY ", ptPh.Order,")");
                }

                // The two column lists match in count and order except nuoc_sx and gia_mua2
                // against gc_td1 and gia_cuoi. A column added to one list should go into the other
                // at the same place.
                ptCt.SetDataRelation("ten_vt, ten_vt2, gia_ton, sua_tk_vt, weight, volume, lo_yn, nuoc_sx, gia_mua2, ma_kh0, chat_lieu, tieu_chuan, uv",
                    "ten_vt, ten_vt2, gia_ton, sua_tk_vt, weight, volume, lo_yn, gc_td1, gia_cuoi, ma_kh0, chat_lieu, tieu_chuan, uv",
                    "dmvt", "ma_vt", "dmvt", "ma_vt", "ct94");
                ptCt.SetDataRelation("ten_dvt", "ten_dvt", "dmdvt", "dvt", "dmdvt", "dvt", "ct94");
                ptCt.SetDataRelation("ma_dvcs", "ma_dvcs", "dmkho", "ma_kho", "dmkho", "ma_kho", "ct94");
                ddCt = ptCt.ReadData();
                ddCt.PrimaryKey = new DataColumn[] { 
                    ddCt.Columns["Stt_Rec"],
                    ddCt.Columns["Ln"]
                };

                #region ------------ ctcp30 and ctck30 ----------------

                // Ctcp30 table
                ptCp = new Table("ctcp30");
                // Cost lines reuse the detail Group and Order and the same header subquery,
                // prefixed with "1 = 1 AND".
                ptCp.Group = this.CtGroup;
                ptCp.Order = this.CtOrder;
                if (ptPh.First >= 0)
                {
                    ptCp.Where = string.Concat(" 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE ",
                      this.PhWhere, " ORDER BY ", ptPh.Order, " LIMIT ",
                      ptPh.First, ")");
                }
                else
                {
                    ptCp.Where = string.Concat(" 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE ",
                      this.PhWhere, " ORDER BY ", ptPh.Order, ")");
                }
                ptCp.SetDataRelation("ten_cp", "ten_cp", "dmcp", "ma_loai", "dmcp", "ma_cp", "ctcp30");
                ddCp = ptCp.ReadData();
                ddCp.PrimaryKey = new DataColumn[] { 
                    ddCp.Columns["Stt_Rec"],
                    ddCp.Columns["Ln"]
                };

                // Ctck30 table
                ptCk = new Table("Ctck30");
                ptCk.Group = this.CtGroup;
                ptCk.Order = this.CtOrder;
                if (ptPh.First >= 0)
                {
                    ptCk.Where = string.Concat(" 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE ",
                      this.PhWhere, " ORDER BY ", ptPh.Order, " LIMIT ",
                      ptPh.First, ")");
                }
                else
                {
                    ptCk.Where = string.Concat(" 1 = 1 AND stt_rec IN ( SELECT stt_rec FROM ph94 WHERE ",
                      this.PhWhere, " ORDER BY ", ptPh.Order, ")");
                }
                // Ctck30 gets the header filter but no lookup columns.
                ddCk = ptCk.ReadData();
                ddCk.PrimaryKey = new DataColumn[] { 
                    ddCk.Columns["Stt_Rec"],
                    ddCk.Columns["Ln"]
                };
                #endregion
                #endregion

                #region ctkhnh
                ptCtNh = new Table("Ctkhnh");
                ptCtNh.Group = this.CtGroup;
                ptCtNh.Order = this.CtOrder;
                if (ptPh.First >= 0)
                {
                    this.CtWhere = ptCtNh.Where = string.Concat(" stt_rec IN (SELECT stt_rec from ph94 where ",
                          this.PhWhere, " ORDER BY ", ptPh.Order, " LIMIT ", ptPh.First, ")");
                }
                else
                {
                    this.CtWhere = ptCtNh.Where = string.Concat(" stt_rec IN (SELECT stt_rec from ph94 where ",
                          this.PhWhere, " ORDER BY ", ptPh.Order, ")");
                }


                ptCtNh.SetDataRelation("ten_vt",
                    "ten_vt",
                    "dmvt", "ma_vt", "dmvt", "ma_vt", "Ctkhnh");

                ddCtNh = ptCtNh.ReadData();
                // ctkhnh rows are keyed by stt_rec, ln and Ln_item, so one voucher line can have
                // several ctkhnh rows that differ in Ln_item.
                ddCtNh.PrimaryKey = new DataColumn[] { 
                    ddCtNh.Columns["Stt_Rec"],
                    ddCtNh.Columns["Ln"],
                    ddCtNh.Columns["Ln_item"]
                };
                #endregion



                // Tables are added only after every read succeeded, so a failed read returns an
                // empty DataSet. The relations below need both of their columns inside this
                // DataSet, which is why these adds come first.
                dsDataSet.Tables.Add(ddCt);
                dsDataSet.Tables.Add(ddPh);
                dsDataSet.Tables.Add(ddCp);
                dsDataSet.Tables.Add(ddCk);
                dsDataSet.Tables.Add(ddCtNh);
                // Tao quan he trong Du lieu.
                drRelation1 = new DataRelation("Ph_Ct", ddPh.Columns["stt_rec"], ddCt.Columns["stt_rec"]);
                drRelation2 = new DataRelation("Ph_Cp", ddPh.Columns["stt_rec"], ddCp.Columns["stt_rec"]);
                DataRelation drRelation3 = new DataRelation("Ph_Ck", ddPh.Columns["stt_rec"], ddCk.Columns["stt_rec"]);
                // Despite its name, Ct_Nh joins the ph94 header, not ct94, to ctkhnh by stt_rec.
                DataRelation drRelation4 = new DataRelation("Ct_Nh", ddPh.Columns["stt_rec"], ddCtNh.Columns["stt_rec"]);
                // Adding a relation creates a unique constraint on ph94.stt_rec and a foreign key
                // on the child. A detail row whose stt_rec is missing from the loaded headers
                // makes the add throw, and the catch then returns the tables without the remaining
                // relations.
                dsDataSet.Relations.Add(drRelation1);
                dsDataSet.Relations.Add(drRelation2);
                dsDataSet.Relations.Add(drRelation3);
                dsDataSet.Relations.Add(drRelation4);
               

                // The reported count is the number of ph94 header rows only.
                this.AffectedRecords = ptPh.AffectedRecords;
                // Marks every loaded row Unchanged so that GetChanges in SaveData sees only edits
                // made afterwards.
                dsDataSet.AcceptChanges();
                return (dsDataSet);
            }
            catch (Exception ex)
            {
                this.Exception = ex;
                this.AffectedRecords = 0;
                return (dsDataSet);
            }
            finally
            {
                ptCt = null; ddCt = null;
                ptPh = null;
                ddCp = null; ptCp = null; 
                ddCk = null; ptCk = null;
                ddCtNh = null; ptCtNh = null;
                ddPh = null;
            }
        }

        public override void SaveData(DataSet dsDataSet)
        {
            DataTable dt;
            DataTier p;

            DataTable dtCt;
            DataTier ptCt;

            DataTable dtCp;
            DataTier ptCp;

            DataTable dtCk;
            DataTier ptCk;

            DataTable dtCtNh;
            DataTier ptCtNh;


            try
            {
                this.Exception = null;
                if (dsDataSet != null)
                    if (dsDataSet.HasChanges())
                    {
                        // GetChanges returns null for a table with no pending edits, so each table
                        // is saved only when it has some. A table missing from the DataSet fails
                        // here on null, and that error also ends in Exception.
                        dt = dsDataSet.Tables["ph94"].GetChanges();
                        dtCt = dsDataSet.Tables["ct94"].GetChanges();

                        dtCp = dsDataSet.Tables["ctcp30"].GetChanges();
                        dtCk = dsDataSet.Tables["Ctck30"].GetChanges();

                        dtCtNh = dsDataSet.Tables["ctkhnh"].GetChanges();

                        // All five Table objects are created whenever any table changed, because
                        // the exception checks below read every one of them, including those not
                        // saved.
                        if (dtCt != null || dt != null || dtCp != null || dtCk != null || dtCtNh != null)
                        {
                            ptCt = new Table("ct94");
                            p = new Table("ph94");
                            ptCp = new Table("ctcp30");
                            ptCk = new Table("Ctck30");

                            ptCtNh = new Table("ctkhnh");
                            // Header rows are written before ct94 and the other detail tables.
                            if (dt != null)
                                p.SaveData(dt);
                            if (dtCt != null)
                                ptCt.SaveData(dtCt);
                            if (dtCp != null)
                                ptCp.SaveData(dtCp);
                            if (dtCk != null)
                                ptCk.SaveData(dtCk);

                            if (dtCtNh != null)
                                ptCtNh.SaveData(dtCtNh);

                            // Post runs only if all five saves reported no exception, because the
                            // && chain stops at the first failure. Post returns false only when
                            // postpo failed and the user chose OK. The method then returns with
                            // AffectedRecords 0, Exception still null and every table keeping its
                            // pending changes. Cancel lets the method continue and accept the
                            // changes.
                            if (p.Exception == null && ptCt.Exception == null && ptCp.Exception == null && ptCk.Exception == null && ptCtNh.Exception == null && !PostPO.Post())
                            {
                                this.AffectedRecords = 0;
                                return;
                            }

                            // Checks run in the order ct94, ctcp30, Ctck30, ctkhnh, ph94, and each
                            // table's changes are accepted before the next check. If ctcp30
                            // failed, ct94 is already accepted, the later tables stay pending and
                            // only the ctcp30 error reaches Exception.
                            if (ptCt.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (ptCt.Exception);
                            }
                            // Each step overwrites AffectedRecords, so after full success it holds
                            // the ph94 count from the last step.
                            this.AffectedRecords = ptCt.AffectedRecords;
                            dsDataSet.Tables["ct94"].AcceptChanges();

                            if (ptCp.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (ptCp.Exception);
                            }
                            this.AffectedRecords = ptCp.AffectedRecords;
                            dsDataSet.Tables["ctcp30"].AcceptChanges();

                            if (ptCk.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (ptCk.Exception);
                            }
                            this.AffectedRecords = ptCk.AffectedRecords;
                            dsDataSet.Tables["Ctck30"].AcceptChanges();

                            if (ptCtNh.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (ptCtNh.Exception);
                            }
                            this.AffectedRecords = ptCtNh.AffectedRecords;
                            dsDataSet.Tables["Ctkhnh"].AcceptChanges();

                            if (p.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (p.Exception);
                            }
                            this.AffectedRecords = p.AffectedRecords;
                            dsDataSet.Tables["ph94"].AcceptChanges();
                        }
                    }
            }
            catch (Exception ex)
            {
                // The first error thrown above is kept in Exception and not passed on to the
                // caller.
                this.Exception = ex;
            }

            finally
            {
                dt = null; p = null;
                dtCt = null; ptCt = null;
                dtCp = null; ptCp = null;
                dtCk = null; ptCk = null;

            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example a'b
        /// becomes a''b. Null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Lists ct91 lines whose header has ma_bp equal to dept_id, status '2', tag 1 and
        /// ngay_duyet on or before the given date, and whose ma_kho belongs to unit ma_dvcs. The
        /// result is a DataView sorted by ngay_ct and so_ct, with a tag column fixed at 0.
        /// </summary>
        public static DataView GetPurchRequiment(string stt_rec, string ma_dvcs, string dept_id, DateTime ngay_duyet)
        {
            // The header and warehouse queries stay as text and are pasted into IN (...) clauses
            // below rather than run on their own.
            string stt = string.Format("select stt_rec from ph91 where ma_bp = '{0}' and inlist(status, '2') and ngay_duyet <= '{1}' and tag = 1",
                    SqlText(dept_id), FA.Global.Public.Convert_to_en_US(ngay_duyet));
            string ma_kho_dvcs = string.Format("select ma_kho from dmkho where ma_dvcs = '{0}'",
                  SqlText(ma_dvcs));

            string SQL = "select 0 as tag, ct91.stt_rec, ct91.ln, ct91.ngay_ct, ct91.so_ct, ct91.ma_vt, ct91.dvt, ct91.ma_kho, ";
            SQL += " ct91.so_luong, ct91.sl_duyet, ct91.he_so, ct91.ma_vv,";
            SQL += " ct91.sl_dat as so_luong_da_nhap, ";
            // Scales the ordered quantity by he_so; for example sl_dat 3 with he_so 12 gives 36.
            SQL += " ct91.sl_dat * ct91.he_so as so_luong0_da_nhap, ";
            SQL += " ct91.tk_vt, ";
            SQL += " ct91.gia_nt, ct91.gia, ct91.tien_nt, ct91.tien, ";
            SQL += " COALESCE(dmvt.ten_vt, '') as ten_vt, COALESCE(dmvt.ten_vt2, '') as ten_vt2, COALESCE(dmvt.weight, 0) as weight, COALESCE(dmvt.volume, 0) as volume ";
            SQL += " from  ct91 left join dmvt on (ct91.ma_vt = dmvt.ma_vt) ";
            // The left join only matches ct94 lines of voucher stt_rec that point back to this
            // ct91 line through stt_rec_pr0 and ln_pr0.
            SQL += string.Format(" left join (select * from ct94 where stt_rec = '{0}') ct94 on (ct94.stt_rec_pr0 = ct91.stt_rec and ct94.ln_pr0 = ct91.ln)", SqlText(stt_rec));
            SQL += string.Format(" where ct91.stt_rec in ({0})", stt);
            SQL += string.Format("   and ct91.ma_kho in ({0})", ma_kho_dvcs);
            // Keeps lines with quantity left: so_luong minus ct94.so_luong_da_nhap plus the
            // quantity already on this voucher. For 10, 6 and 4 this gives 10 - 6 + 4 = 8, so the
            // line stays. A line with no matching ct94 row stays whenever its so_luong is nonzero.
            SQL += "   and ct91.so_luong - COALESCE(ct94.so_luong_da_nhap, 0) + COALESCE(ct94.so_luong, 0) <> 0";

            DataSet ds = new DataSet();
            FA.Global.Sql.SQLRetrieve (FA.Global.Public.cn, SQL, "ct91", ref ds);
            DataView dv = new DataView(ds.Tables["ct91"]);
            dv.Sort = "ngay_ct, so_ct";
            return (dv);
        }
        /// <summary>
        /// Reads dmctdf rows for the unit and voucher code. The loop leaves rv on the last row, so
        /// null means none matched and the last of several matches wins.
        /// </summary>
        public static DataRowView GetVoucherDefault(string _ma_dvcs, string _ma_ct)
        {
            DataRowView rv = null;
            string SQL = string.Format(" SELECT * FROM dmctdf WHERE ma_dvcs = '{0}' and ma_ct = '{1}'",SqlText(_ma_dvcs),SqlText(_ma_ct));
            DataSet ds = new DataSet();
           FA.Global.Sql.SQLRetrieve (FA.Global.Public.cn, SQL, "dmctdf", ref ds);
            DataView dv = new DataView(ds.Tables["dmctdf"]);
            for (int i = 0; i < dv.Count; i++)
            {
                rv = dv[i];
            }
            return rv;
        }

        /// <summary>
        /// _lulist and _lukey are placed into the SQL as given, unquoted, so _lukey must be a
        /// complete condition. Returns true when at least one row with status '1' meets it.
        /// </summary>
        public static bool TrySearch(string _lulist, string _lukey) 
        {
            DataSet ds = new DataSet();
            string SQL = string.Format(" SELECT  * FROM {0} WHERE status = '1' and {1} LIMIT 1 ", _lulist, _lukey); 
             FA.Global.Sql.SQLRetrieve (FA.Global.Public.cn, SQL, "check", ref ds);
            DataView dv = new DataView(ds.Tables["check"]);
            if (dv.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Calls the database function getpoitemprice2 with the six arguments, the quantity written
        /// as a bare number. As in GetVoucherDefault, the last returned row wins, or null is
        /// returned when there are none.
        /// </summary>
        public static DataRowView GetMainItemPrice(string _ma_dvcs, string _ma_vt, string _ma_dvt, decimal _so_luong, string _ma_ncc, string _ma_nt)                                                    
        {
            DataRowView rv = null;
            string SQL = string.Format(" SELECT * FROM getpoitemprice2('{0}','{1}','{2}',{3},'{4}','{5}')",SqlText(_ma_dvcs),SqlText(_ma_vt),SqlText(_ma_dvt),_so_luong,SqlText(_ma_ncc),SqlText(_ma_nt));
            DataSet ds = new DataSet();
              FA.Global.Sql.SQLRetrieve (FA.Global.Public.cn, SQL, "vdmgiamua", ref ds);
            DataView dv = new DataView(ds.Tables["vdmgiamua"]);
            for (int i = 0; i < dv.Count; i++)
            {
                rv = dv[i];
            }
            return rv;
        }

        /// <summary>
        /// Returns the ctkhnh rows for one stt_rec and ln_item. Any failure gives null instead of
        /// an exception, so callers must check for it.
        /// </summary>
        public static DataTable GetCtkhnh(string _stt_rec, int _ln_item)
        {
            try
            {
                string SQL = "SELECT * FROM ctkhnh where stt_rec = '" + SqlText(_stt_rec) + "' AND ln_item = " + _ln_item;
                DataSet ds = new DataSet();
                 FA.Global.Sql.SQLRetrieve (FA.Global.Public.cn, SQL, "ctkhnh", ref ds);
                return ds.Tables["ctkhnh"];
            }
            catch { return null; }
        }

        /// <summary>
        /// Runs sql on _imgConnection. Fill opens a closed connection itself and closes it again
        /// afterwards.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            _NpgsqlDataAdapter = new NpgsqlDataAdapter(sql, _imgConnection);
            _DataTable = new DataTable();
            _NpgsqlDataAdapter.Fill(_DataTable);
            return (_DataTable);
        }

        /// <summary>
        /// Builds the connection and tests it with an open and close. Errors are shown through
        /// FA.Global.Msg.Alert and not rethrown.
        /// </summary>
        public void Connect()
        {
                                  
            try
            {
                _imgConnection = new NpgsqlConnection(FA.Global.Public.ConnectionString);
                _imgConnection.Open();
                _imgConnection.Close();                
            }
            catch (Exception ex)
            {
                FA.Global.Msg.Alert(ex.Message);
            }
        }


    }
}
