/*
 * Loads and saves ct94 item lines together with their ctkhnh rows as one two-table DataSet. Both
 * tables are read with the same Where, Group and Order, so the filter may only use columns that
 * exist in both. SaveData writes ct94 first, then ctkhnh, and reports the sum of rows each
 * affected.
 */
using System;
using System.Data;
using PELDERIX.Data;

namespace PELDERIX.Business
{
    public class ctkhnh : BusinessTier
    {
        public ctkhnh() 
        {
        }
        public override DataSet ReadData()
        {
            DataSet dsDataSet = new DataSet("ctkhnh");
            DataTier p;
            DataTable dt, dt1;
            DataTier p1;
            try
            {
                this.Exception = null;

                #region Ct
                p = new Table("ct94");
                p.Group = this.CtGroup;
                p.Order = this.CtOrder;
                p.Where = this.Where;
                // ct94 is read with a dmvt lookup keyed on ma_vt, while ctkhnh below gets none.
                p.SetDataRelation("ten_vt, gia_ton, sua_tk_vt, weight, volume, lo_yn",
                    "ten_vt, gia_ton, sua_tk_vt, weight, volume, lo_yn",
                    "dmvt", "ma_vt", "dmvt", "ma_vt", "ct94");
                dt = p.ReadData();
                dt.PrimaryKey = new DataColumn[] { 
                    dt.Columns["Stt_Rec"],
                    dt.Columns["Ln"]
                };
                #endregion

                #region ctkhnh
                p1 = new Table("ctkhnh");
                p1.Group = this.CtGroup;
                p1.Order = this.CtOrder;
                p1.Where = this.Where;
                dt1 = p1.ReadData();
                // The key order here is Stt_Rec, Ln_item, Ln, unlike Poctpo1, which puts Ln_item
                // last. Values passed to Rows.Find must follow this order.
                dt1.PrimaryKey = new DataColumn[] { 
                    dt1.Columns["Stt_Rec"],
                    dt1.Columns["Ln_item"],
                    dt1.Columns["Ln"]
                };
                #endregion

                // No DataRelation links the two tables, so edits to one never cascade to the
                // other.
                dsDataSet.Tables.Add(dt);
                dsDataSet.Tables.Add(dt1);
                // Loaded rows become Unchanged so that GetChanges in SaveData returns only later
                // edits.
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
                p = null; dt = null;
                p1 = null; dt1 = null;
            }
        }

        public override void SaveData(DataSet dsDataSet)
        {
            DataTable dt;
            DataTable dt1;
            DataTier p, p1;
            try
            {
                this.Exception = null;
                if (dsDataSet != null)
                    if (dsDataSet.HasChanges())
                    {
                        dt = dsDataSet.Tables["ct94"].GetChanges();
                        dt1 = dsDataSet.Tables["ctkhnh"].GetChanges();
                        if (dt != null || dt1 != null)
                        {
                            p = new Table("ct94");
                            p1 = new Table("ctkhnh");
                            if (dt != null)
                                p.SaveData(dt);
                            if (dt1 != null)
                                p1.SaveData(dt1);

                            // ct94's error is checked and its changes accepted before ctkhnh's
                            // error is checked. A ctkhnh failure therefore leaves ct94 accepted
                            // and ctkhnh pending.
                            if (p.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (p.Exception);
                            }
                            this.AffectedRecords = p.AffectedRecords;
                            dsDataSet.Tables["ct94"].AcceptChanges();

                            if (p1.Exception != null)
                            {
                                this.AffectedRecords = 0;
                                throw (p1.Exception);
                            }
                            // Adds rather than replaces: 3 ct94 rows and 5 ctkhnh rows give
                            // AffectedRecords 8.
                            this.AffectedRecords += p1.AffectedRecords;
                            dsDataSet.Tables["ctkhnh"].AcceptChanges();
                        }
                    }
            }
            catch (Exception ex)
            {
                // Failures are kept in Exception and not rethrown to the caller.
                this.Exception = ex;
            }
            finally
            {
                dt = null;dt1 = null;
                p = null; p1= null;
            }
        }
    }
}
