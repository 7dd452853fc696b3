/*
 * Posts the current voucher by calling the database function postpo with voucherlib's
 * curVoucherID, single quotes doubled.
 */
using System;      
using PELDERIX.Global;
using System.Windows.Forms;

namespace PELDERIX.Data
{
    public class PostPO : DataTier
    {        
        public PostPO(string tablename) : base(tablename)
        {
        }

        protected override void ConstructDataAdapter()
        {
        }

        public static bool Post()
        {
            bool b = FA.Global.Sql.SQLExecute(FA.Global.Public.cn, string.Format("SELECT postpo('{0}')", Convert.ToString((object)voucherlib.voucherlib.curVoucherID).Replace("'", "''")));
            if (!b)
            {
                // On failure the user chooses. OK makes Post return false, while Cancel, the
                // default button, returns true as if posting had worked.
                DialogResult rs = System.Windows.Forms.MessageBox.Show(FA.Global.Options.Str("M_SURE_POST"), "Save Error",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (rs == System.Windows.Forms.DialogResult.OK)
                    return false;
            }
            return true;
        }
    }
}
