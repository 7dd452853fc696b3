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
        /// False once a later document of the process takes lines over from the order: a line of
        /// ct71 or ct72 refers to it (stt_rec_po1). The goods and warehouse receipts (ph77/ct77,
        /// ph74/ct74) are the form's own checks.
        /// </summary>
        public static bool PoProcess(string stt_rec, string ma_ct)
        {
            const string sql = "SELECT (SELECT count(*) FROM ct71 WHERE stt_rec_po1 = @id) + (SELECT count(*) FROM ct72 WHERE stt_rec_po1 = @id)";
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
