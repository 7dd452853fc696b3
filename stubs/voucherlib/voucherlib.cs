// Stand-in for the voucher engine voucherlib.voucherlib of the application framework (not
// available): the state of the open voucher that the form and the data classes share.
using System.Data;
using PELDERIX.Business;

namespace voucherlib
{
    public class voucherlib
    {
        public static string Ma_Ct = "";
        public static object curVoucherID = "";
    }
}
