/*
 * Reads the charge-type catalogue, table dmcp, into a one-table DataSet named DmCp. It passes its
 * Where, Order and First to a Table and keys the result on ma_loai. A failure does not escape: it
 * is kept in Exception and an empty DataSet is returned.
 */
using System;
using System.Data;
using PELDERIX.Data;

namespace PELDERIX.Business
{
    /// <summary>
    /// The catalogue of charge types, table dmcp: the rows that Where selects, in Order, at most
    /// First.
    /// </summary>
    public class DmCp : BusinessTier
    {
        public DmCp()
        {
        }

        public override DataSet ReadData()
        {
            DataSet dsDataSet = new DataSet("DmCp");
            DataTable dt;
            DataTier p;
            try
            {
                this.Exception = null;
                p = new Table("dmcp");
                p.Where = this.Where;
                p.Order = this.Order;
                p.First = this.First;
                dt = p.ReadData();
                // Setting the primary key lets callers find a row with Rows.Find by its ma_loai
                // value.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["ma_loai"] };
                dsDataSet.Tables.Add(dt);
                this.AffectedRecords = p.AffectedRecords;
                return (dsDataSet);
            }
            catch (Exception ex)
            {
                // Callers must check Exception: the DataSet returned here has no table, and
                // AffectedRecords is 0.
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
        }
    }
}
