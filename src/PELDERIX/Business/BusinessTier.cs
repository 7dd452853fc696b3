using System;
using System.Data;

namespace PELDERIX.Business
{
    /// <summary>
    /// A business object over one or more tables: its subclasses read them into a DataSet and
    /// save its changes; a failure goes to Exception instead of being thrown.
    /// </summary>
    public abstract class BusinessTier
    {
        public string PhWhere = "", PhOrder = "", PhGroup = "";
        public string CtWhere = "", CtOrder = "", CtGroup = "";
        public string Where = "", Order = "";
        public int First = -1;
        public Exception Exception;
        public int AffectedRecords;

        public abstract DataSet ReadData();

        public abstract void SaveData(DataSet dsDataSet);
    }
}
