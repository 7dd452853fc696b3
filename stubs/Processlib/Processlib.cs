// Stand-in for the voucher processing library Processlib (not available): CheckEdit tells
// whether a purchase order may still change, ProcessData takes lines over from earlier
// documents. ProcessData's picker belongs to the import job and throws until then.
using System;
using System.Data;
using FA.Global;
using Npgsql;

namespace Processlib
{
    public static class CheckEdit
    {
        /// <summary>
        /// False once a warehouse receipt that is not a draft (status '0') refers to the order
        /// (ct74.stt_rec_po1). Goods receipts naming the order (ct77.stt_rec_dh) are not counted:
        /// the form checks them itself where it needs to (Delete's M77; in edit mode they lock
        /// the lines of their items).
        /// </summary>
        public static bool PoProcess(string stt_rec, string ma_ct)
        {
            const string sql = "SELECT count(*) FROM ct74 a JOIN ph74 b ON b.stt_rec = a.stt_rec WHERE a.stt_rec_po1 = @id AND b.status <> '0'";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, Public.cn))
            {
                cmd.Parameters.AddWithValue("id", stt_rec ?? "");
                return Public.Get_Int(cmd.ExecuteScalar()) == 0;
            }
        }
    }

    public static class ProcessData
    {
        public static bool List2Browse;
        public static string SysID = "";
        public static string Gridid = "";
        public static bool MultiSelect;
        public static bool AutoSelectCt;
        public static bool Ma_Kh_Visible;
        public static DateTime DfDFrom;
        public static DateTime DfDTo;
        public static bool FormFilter;

        /// <summary>The taken-over data (null when the user cancelled), its headers and its lines.</summary>
        public static DataSet dsImp;
        public static DataView dvImp;
        public static DataView dvImp1;

        /// <summary>
        /// Offers the lines of earlier documents (srcPh/srcCt) with the quantity that documents of
        /// this kind (dstPh/dstCt, linked back through linkSttRec/linkLn/linkSoCt) have not yet
        /// taken, and returns the picked ones in dsImp, dvImp and dvImp1.
        /// </summary>
        public static void GetDataFromPrevious(int kind, string srcPh, string srcCt, string srcPhWhere, string srcCtWhere, string srcQty,
            string dstPh, string dstCt, string dstPhWhere, string dstCtWhere, string dstQty, string linkSttRec, string linkLn, string linkSoCt,
            string nameCol, string nameJoin, string extraCols, string extraJoin)
        {
            throw new NotImplementedException("ProcessData.GetDataFromPrevious");
        }
    }
}
