/*
 * Fetches the rows that the pocreateview database function returns for the filter fields set on
 * the object. It returns them in one DataSet together with empty ph94 and ct94 tables that carry
 * their keys and the Ph_Ct relation, ready to take new rows. ReadData reports failures through
 * Exception and AffectedRecords instead of throwing. The static GetStructCt1 overloads build an
 * empty "ctimp" table from a typed SELECT over ct94, and one of them fills it from a caller's
 * DataView.
 */
using System;
using System.Data;
using PELDERIX.Data;

namespace PELDERIX.Business
{
    public class POCreate : PELDERIX.Business.BusinessTier
    {
        #region Variable
        /// <summary>
        /// Has no default, so it stays null unless set; SqlText passes null through and
        /// string.Format renders null as empty text, so the function receives ''.
        /// </summary>
        public string Ma_dvcs;
        public string Ma_kho = "";
        public DateTime Ngay_ct2 = DateTime.Now;
        public string Ma_vt = "";
        public string Nh_vt1 = "";
        public string Nh_vt2 = "";
        public string Nh_vt3 = "";
        public string Nh_vt4 = "";
        public string Nh_vt5 = "";
        public string Ma_kh0 = "";
        /// <summary>
        /// Sent to pocreateview as the unquoted last argument: 1 when true, 0 when false.
        /// </summary>
        public bool Firstload = true;
        #endregion

        #region Private void
        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, e.g. ab'c becomes
        /// ab''c.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Public Function
        public POCreate() { }
        public override DataSet ReadData()
		{
            DataSet odsPOCreate = new DataSet("POCreate");

            try
            {
                Exception = null;
                int is_Firstload = 0;
                if (Firstload)
                    is_Firstload = 1;
                // Argument {10} is left unquoted because it is the numeric is_Firstload; every
                // other placeholder sits inside quotes. A constant tag column of 0 is placed
                // before the function's own columns.
                string sqlCommand = "SELECT 0 as tag, * " +
                                    "FROM pocreateview('{0}','{1}','{2}','{3}'" +
                                    ",'{4}','{5}','{6}','{7}','{8}','{9}',{10})";

                string sql = string.Format(sqlCommand, 
                                                FA.Global.Public.Convert_to_en_US(Ngay_ct2), 
                                                SqlText(Ma_dvcs), SqlText(Ma_kho), SqlText(Ma_vt), 
                                                SqlText(Nh_vt1), SqlText(Nh_vt2), SqlText(Nh_vt3), SqlText(Nh_vt4), SqlText(Nh_vt5), SqlText(Ma_kh0), is_Firstload);

                FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, sql, "POCreate", ref odsPOCreate);

                // The Where of 1=0 returns no rows, so odtPh carries only the ph94 columns.
                DataTier odoPh = new PELDERIX.Data.Table("ph94");
                odoPh.Where = "1=0";
                DataTable odtPh = odoPh.ReadData();
                odtPh.PrimaryKey = new DataColumn[] { odtPh.Columns["Stt_Rec"] };

                DataTier odoCt = new PELDERIX.Data.Table("ct94");
                odoCt.Where = "1=0";
                DataTable odtCt = odoCt.ReadData();
                // ct94 rows are keyed by Stt_Rec plus Ln, so one ph94 Stt_Rec can own many ct94
                // lines.
                odtCt.PrimaryKey = new DataColumn[] { odtCt.Columns["Stt_Rec"], odtCt.Columns["Ln"] };

                odsPOCreate.Tables.Add(odtCt);
                odsPOCreate.Tables.Add(odtPh);

                // The relation is built only after both tables are in odsPOCreate, because a
                // DataRelation needs its tables in the same DataSet. Its default constraint then
                // requires each ct94 STT_REC to exist in ph94.
                DataRelation odPh_Ct = new DataRelation("Ph_Ct",
                                                        odtPh.Columns["STT_REC"],
                                                        odtCt.Columns["STT_REC"]);
                odsPOCreate.Relations.Add(odPh_Ct);
                odsPOCreate.AcceptChanges();
                // Counts only the rows returned by pocreateview; the two schema tables are empty.
                AffectedRecords = odsPOCreate.Tables["POCreate"].Rows.Count;

                return odsPOCreate;

            }
            catch (Exception oE)
            {
                // The error is kept in Exception and the DataSet, possibly only partly built, is
                // still returned.
                Exception = oE;
                AffectedRecords = 0;
                return odsPOCreate;
            }
            finally
            {
            }
        }

        public override void SaveData(DataSet dsDataSet)
        {
        }

		/// <summary>
		/// Returns an empty "ctimp" table whose column types come from the casts, because WHERE 1=0
		/// yields no rows.
		/// </summary>
		public static DataTable GetStructCt1()
		{
			DataSet odsCt = new DataSet("ctimp");
			string osql = "SELECT 0 as tag, ''::ud_ma as ma_kho, ''::ud_ma as ma_kh, ''::ud_ma as ma_vt, ''::ud_ten as ten_vt ";
			osql += ",''::ud_dvt as dvt, 0::ud_float as so_luong , 0::ud_float as gia_mua, 0::ud_float as tien_mua";
			osql += " FROM ct94 WHERE 1=0";
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, osql, "ctimp", ref odsCt);
			DataTable odtCt = odsCt.Tables["ctimp"];
			return odtCt;
		}

		/// <summary>
		/// Each DataRowView becomes one row with tag 1. gia_mua_nt and tien_mua_nt are copied into
		/// gia_mua and tien_mua, and ma_kh is not assigned.
		/// </summary>
		public static DataTable GetStructCt1(DataView dvCt)
		{
			DataSet odsCt = new DataSet("ctimp");
			string osql = "SELECT 0 as tag, ''::ud_ma as ma_kho, ''::ud_ma as ma_kh, ''::ud_ma as ma_vt, ''::ud_ten as ten_vt ";
			osql += ",''::ud_dvt as dvt, 0::ud_float as so_luong , 0::ud_float as gia_mua, 0::ud_float as tien_mua";
			osql += " FROM ct94 WHERE 1=0";
            FA.Global.Sql.SQLRetrieve(FA.Global.Public.cn, osql, "ctimp", ref odsCt);
			DataTable odtCt = odsCt.Tables["ctimp"];
			DataRow row;
			foreach (DataRowView rowView in dvCt)
			{
				row = odtCt.NewRow();
				row["tag"] = 1;
				row["ma_kho"] = rowView["ma_kho"];
				row["ma_vt"] = rowView["ma_vt"];
				row["ten_vt"] = rowView["ten_vt"];
				row["dvt"] = rowView["dvt"];
				row["so_luong"] = rowView["so_luong"];
				row["gia_mua"] = rowView["gia_mua_nt"];
				row["tien_mua"] = rowView["tien_mua_nt"];
				// Rows are added in the Added state, in the order in which dvCt enumerates them.
				odtCt.Rows.Add(row);
			}
			return odtCt;
		}




        #endregion
    }
}
