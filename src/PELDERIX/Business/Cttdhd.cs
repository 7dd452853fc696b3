/*
 * Loads and saves the single Cttdhd table through the Table data-tier class, keyed by stt_rec and
 * ln. ReadData copies the caller's Where, Order and First into the query, and SaveData sends back
 * only changed rows. Both methods record failures in Exception instead of throwing them.
 */
using System;
using System.Data;
using PELDERIX.Global;
using PELDERIX.Data;
using System.Collections;

namespace PELDERIX.Business
{
    public class Cttdhd : BusinessTier, PELDERIX.Global.IList
    {
        public Cttdhd()
        {
        }

        public override DataSet ReadData()
        {
            DataSet dsDataSet = new DataSet("Cttdhd");
            DataTable dt;
            DataTier p;
            try
            {
                this.Exception = null;
                p = new Table("Cttdhd");
                p.Where = this.Where;
                p.Order = this.Order;
                p.First = this.First;
                dt = p.ReadData();
                // The composite key lets Rows.Find locate a line by stt_rec and ln. Setting it
                // throws if the loaded rows repeat a pair, which sends control to the catch.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["stt_rec"],dt.Columns["ln"]};
                dsDataSet.Tables.Add(dt);
                this.AffectedRecords = p.AffectedRecords;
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
            }
        }

        public override void SaveData(DataSet dsDataSet)
        {
            DataTable dt;
            DataTier p;
            try
            {
                this.Exception = null;
                if ((dsDataSet != null) && dsDataSet.HasChanges())
                {
                    dt = dsDataSet.Tables["Cttdhd"].GetChanges();
                    if (dt != null)
                    {
                        p = new Table("Cttdhd");
                        p.SaveData(dt);
                        if (p.Exception != null)
                        {
                            this.AffectedRecords = 0;
                            // Rethrowing routes the data-tier error into the catch. It ends up in
                            // this.Exception and AcceptChanges is skipped, so the rows stay
                            // pending for another save.
                            throw (p.Exception);
                        }
                        this.AffectedRecords = p.AffectedRecords;
                        dsDataSet.Tables["Cttdhd"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Exception = ex;
            }
            finally
            {
                dt = null;
                p = null;
            }
        }
            
        public bool isExits(DataRowView drv)
        {
            // Returns true for every row.
            return true;
        }
    }
}
