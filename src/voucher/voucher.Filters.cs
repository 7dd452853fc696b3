/*
 * Static fields shared by every voucher form: the _loc strings start empty and both flags start
 * false.
 */
using C1.Win.C1Input;
using C1.Win.C1List;

using FA.Global;

namespace voucher
{
	public partial class voucher: FA.Form.Control.FAForm
	{
		 static public  string so_ct_loc="";
		 static public  string ma_ncc_loc="";
                 static public  string ma_dvcs_loc="";

		 static public  bool importing=false;

		 static public  bool _isExistsPr1 = false;
	}
}
