/*
 * Starts the voucher program: it opens the connection, creates the shared public settings, checks
 * the login, then builds a Poctpo1 business tier filtered by the command-line arguments and the
 * user's rights. The tier, the loaded data set, the table names and the form are stored in
 * voucherlib's static fields before VoucherInit(true) and frmVoucher_Init run, and the data views
 * are set up before Application.Run shows the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;


using FA.Global;
using PELDERIX.Business;

namespace voucher
{
	public class MainApp
	{
        public static bool IsInitComponent = false;
		[STAThread]
		static void Main(string[] args)
		{            
            FA.Global.Public.CreateConnetion();
            FA.Global.Public.CreatePublic();
			voucherlib.voucherlib vlib = new voucherlib.voucherlib();
            string ma_ct = "";
            string stt_rec = "";
			
            // The first argument is ma_ct and the optional second is stt_rec; with no arguments
            // both stay empty.
            if(args.Length==2)
            {
                stt_rec = args[1];
                ma_ct = args[0];
            }
            else if(args.Length==1)
            {
                stt_rec = ""; ma_ct = args[0];
            }
			
			System.Windows.Forms.Application.CurrentCulture = Public.ci;
			try
			{
				if (Security.isLogin())
				{					
					Public.SysID="POTran";
					FA.Global.Message.InitMessage(Public.SysID);
					
					BusinessTier businessTier = new PELDERIX.Business.Poctpo1(); 
				     
					businessTier.PhOrder = voucherlib.voucherlib.PhOrderDefault; 
					businessTier.CtOrder = voucherlib.voucherlib.CtOrderDefault;

                    string where = "";
                    
                    string dvcsListAllowed = SmRightsLib.VoucherRights.GetBranchRights();
                    // Given a stt_rec, one voucher is shown, limited to the branches from
                    // GetBranchRights, with single quotes doubled. Otherwise every non-deleted
                    // voucher of the default unit is shown, and users without the "read" right see
                    // only their own.
                    if (stt_rec != string.Empty)
                    {
                        where = string.Format("status <> '*' AND stt_rec = '{0}'", stt_rec.Replace("'", "''"));
                        where += string.Format(" AND inlist(ma_dvcs,'{0}')", dvcsListAllowed);
                        
                    }
                    else
                    {
                        where = "status <> '*'";
                        where += string.Format(" AND ma_dvcs = '{0}'", FA.Global.Session.DfUnit);
                        if (!FA.Global.Security.CheckRights("read"))
                        {
                            where += string.Format(" AND user_id0 = {0}", FA.Global.Session.CurrUserId);
                        }
                    }

					voucher frmVoucher = new voucher();
					DmCt dmct=new DmCt(ma_ct); voucherlib.voucherlib.Ma_Ct = ma_ct; voucherlib.voucherlib.boDmct=dmct;
					voucherlib.voucherlib.boVoucher = businessTier; businessTier.PhWhere = voucherlib.voucherlib.GetPhWhere(where); // Display by stt_rec0
					voucherlib.voucherlib.boVoucher.First = dmct.M_Sl_Ct0;
					voucherlib.voucherlib.dsVoucher = businessTier.ReadData();
					voucherlib.voucherlib.ListTableNames = new string[] { "ph94", "ct94", "ctcp30", "ctck30", "ctkhnh" };
					voucherlib.voucherlib.frmVoucher = frmVoucher; voucherlib.voucherlib.frmVoucherFirstControl = frmVoucher.txtMa_Gd;
					voucherlib.voucherlib.vlib = vlib; voucherlib.voucherlib.VoucherInit(true);
                    vlib.frmVoucher_Init(frmVoucher);
					frmVoucher.Text = FA.Global.Message.Str("000");

					// The first view hides rows with status '*'; the next two are ordered by
					// stt_rec, then ln.
					voucherlib.voucherlib.ListDataViews[0].RowFilter = "status <> '*'";
					voucherlib.voucherlib.ListDataViews[1].Sort = "stt_rec, ln";
					voucherlib.voucherlib.ListDataViews[2].Sort = "stt_rec, ln";
					IsInitComponent = true;
					Application.Run(frmVoucher);
                    // This runs after the form closes; on an exception, the catch closes the
                    // connection instead.
                    FA.Global.Public.CloseConnection();
				}
			}
			catch (Exception ex) { Public.PrintError(ex); Public.CloseConnection(); }			
		}
	}
}
