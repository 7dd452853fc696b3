/*
 * Validates, saves and deletes a voucher whose header row, detail tables, grids and mode flag all
 * live in static members of voucherlib.voucherlib, and turns amounts into English or Vietnamese
 * words. Save runs its checks in order: header fields, the selling-unit rule, then per-row
 * quantities against the linked requisition lines, then the charge total. Only after all of them
 * pass does it number and persist the dataset and switch the mode from 'A' to 'U'. Delete first
 * refuses vouchers that later documents already use, then asks for confirmation before it updates
 * linked quantities and removes the header.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;

namespace voucher
{
	public partial class voucher:FA.Form.Control.FAForm
	{
		/// <summary>
		/// Returns false at the first failed check, after showing an alert, and true once the
		/// dataset has been handed to SaveData. Checks from the detail-row loop onward also write
		/// qc_yn, mss and xcolor into the detail rows, even when a later check fails.
		/// </summary>
		public bool Save()
        {
            // Moves each detail grid's selection to cell (1,1) before the checks read the bound
            // data; any exception from this is swallowed so that the checks still run.
            try
            {
                for (int i = 0; i < voucherlib.voucherlib.ListGridDetails.Length; i++)
                {
                    voucherlib.voucherlib.ListGridDetails[i].Select(1, 1);
                }
            }
            catch { }
			// The voucher number, the document date and the voucher date must not be empty; the
			// two date checks show the same message.
			if (FA.Global.Public.Get_String((voucherlib.voucherlib.frmVoucher as voucher).txtSo_Ct.Value) == FA.Global.Public.GetEmptyString())
			{
				FA.Global.Msg.Alert(string.Format(FA.Global.SysMessage.Str("035"),FA.Global.Message.Str("002")));
				return false;
			}
			if (FA.Global.Public.Get_DateTime((voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Lct.Value) == FA.Global.Public.GetEmptyDate())
			{
				FA.Global.Msg.Alert(string.Format(FA.Global.SysMessage.Str("035"),FA.Global.Message.Str("003")));
				return false;
			}
			if (FA.Global.Public.Get_DateTime((voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Ct.Value) == FA.Global.Public.GetEmptyDate())
			{
				FA.Global.Msg.Alert(string.Format(FA.Global.SysMessage.Str("035"),FA.Global.Message.Str("003")));
				return false;
			}
            // Xử lý riêng với mã giao dịch 3
            int ma_gd = FA.Global.Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]);
            string ma_dvcs = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["ma_dvcs"]);
            string ma_dvcs_ban = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["ma_dvcs_ban"]);
            // With transaction code 3, the selling unit typed in the form is required. The selling
            // unit stored in the header must also differ from the header's current unit.
            if (ma_gd == 3)
            {
                if (FA.Global.Public.Get_String((voucherlib.voucherlib.frmVoucher as voucher).txtMa_dvcs_ban.Value) == string.Empty)
                {
                    FA.Global.Msg.Alert("Bạn phải nhập đơn vị cơ sở bán với mã giao dịch 3 !");
                    return false;
                }
                else if (string.Compare(ma_dvcs,ma_dvcs_ban) == 0)
                 {
                     FA.Global.Msg.Alert("Đơn vị cơ sở bán trùng đơn vị cơ sở hiện tại !");
                     return false;
                 }
            }
            string stt_rec_pr0 = "";
            int ln_pr0 = 0;
            // Walks every detail row of view 1. Each row's item flags are refreshed from dmvt, and
            // its quantity is checked against any requisition line it links to.
            foreach (DataRowView drvCt in voucherlib.voucherlib.ListDataViews[1])
            {
                string ma_vt = FA.Global.Public.Get_String(drvCt["ma_vt"]);
                DateTime ngay_nh = FA.Global.Public.Get_DateTime(drvCt["ngay_nh"]);
                decimal so_luong = FA.Global.Public.Get_Decimal(drvCt["so_luong"]);
                int lnct = FA.Global.Public.Get_Int(drvCt["ln"]);
                stt_rec_pr0 = FA.Global.Public.Get_String(drvCt["stt_rec_pr0"]);
                ln_pr0 = FA.Global.Public.Get_Int(drvCt["ln_pr0"]);
                // Three separate lookups against dmvt by item code. They run before the quantity
                // check, so these columns are updated even for rows that are then rejected.
                drvCt["qc_yn"] = FA.Global.Public.Get_Int(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmvt", "qc_yn", "ma_vt='" + SqlText(ma_vt) + "'"));
                drvCt["mss"] = FA.Global.Public.Get_String(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmvt", "mss", "ma_vt='" + SqlText(ma_vt) + "'"));
                drvCt["xcolor"] = FA.Global.Public.Get_String(FA.Global.Sql.GetValue(FA.Global.Public.cn, "dmvt", "xcolor", "ma_vt='" + SqlText(ma_vt) + "'"));

                if (so_luong == 0)
                {
                    FA.Global.Msg.Alert("Số lượng = 0, không hợp lệ!");
                    return false;
                }

                // A non-empty stt_rec_pr0 links the row to line ln_pr0 of a requisition in ct91.
                if (stt_rec_pr0 != "")
                {
                    decimal so_luong_pr0 = FA.Global.Public.Get_Decimal(FA.Global.Sql.GetValue(FA.Global.Public.cn, "ct91", "so_luong", "stt_rec = '" + SqlText(stt_rec_pr0) + "' and ln = " + ln_pr0));
                    // Sums the quantities already ordered against that requisition line on other
                    // vouchers in ct94 whose header status is not '0'. The current voucher is left
                    // out so that its rows are not counted twice with the in-memory total below.
                    decimal sum_so_luong_po0 = FA.Global.Public.Get_Decimal(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, "select sum(so_luong) from ct94 where stt_rec_pr0 = '" + SqlText(stt_rec_pr0) + "' and ln_pr0 = " + ln_pr0 + " and stt_rec IN (SELECT stt_rec from ph94 where status <> '0')" + "and stt_rec <> '" + SqlText(voucherlib.voucherlib.curVoucherID) + "'"));
                    // Adds the quantities of every row of this voucher that points at the same
                    // requisition line, this row's among them.
                    sum_so_luong_po0 = sum_so_luong_po0 + FA.Global.Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[1].Compute("SUM(so_luong)", "stt_rec = '" + SqlText(voucherlib.voucherlib.curVoucherID) + "' AND stt_rec_pr0 = '" + SqlText(stt_rec_pr0) + "' AND ln_pr0 = " + ln_pr0));
                    if (sum_so_luong_po0 > so_luong_pr0)
                    {
                        FA.Global.Msg.Alert("Mã vật tư " + FA.Global.Public.Get_String(drvCt["ma_vt"]) + " đang có số lượng lớn hơn số lượng trên phiếu yêu cầu đặt hàng! Hãy kiểm tra lại!");
                        return false;
                    }
                }
            }
            // Further empty-cell checks run only after the per-row loop has passed.
            if (!voucherlib.voucherlib.CheckRowColEmpty())
                return false;
            // Charges are allocated before the totals are compared, so the comparison sees the
            // allocated tien_cp values in table 2.
            AllocateCharge();
            decimal tien_cp = FA.Global.Public.Get_Decimal(voucherlib.voucherlib.ListDataTables[2].Compute("SUM(tien_cp)","stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'"));
            decimal t_cp = FA.Global.Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp"]);
            // The header total t_cp must match the summed detail charges once the difference is
            // rounded with the M_ROUND_TIEN option; any remaining difference blocks the save.
            if (FA.Global.Math.Round(t_cp - tien_cp, FA.Global.Options.Int("M_ROUND_TIEN" )) != 0)
            {   FA.Global.Msg.Alert( FA.Global.Message.Str("207"));
                return false;
            }
			// Shows the processing notice; it is cleared again only on the success path below.
			voucherlib.voucherlib.SetNotify(FA.Global.Options.Str("m_process"));
			voucherlib.voucherlib.drvPh["so_ct"] = (voucherlib.voucherlib.frmVoucher as voucher).txtSo_Ct.Text;
			// The duplicate voucher-number check runs only when adding a new voucher.
			if (voucherlib.voucherlib.M_MODE == 'A')
            {
                PELDERIX.Business.DmCt.CheckDuplVoucherNumber2(voucherlib.voucherlib.Ma_Ct, voucherlib.voucherlib.curVoucherID, FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]), FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]));
            }
            
            // The number is read from the box before the voucher-numbering check and written back
            // after it. The header saved is therefore the box's value, whatever that check does to
            // the row.
            string so_ct = FA.Global.Public.Get_String((voucherlib.voucherlib.frmVoucher as voucher).txtSo_Ct.Value);
            // Kiem Tra va Luu So Chung Tu
            PELDERIX.Business.DmCt.CheckSaveVoucher();

			voucherlib.voucherlib.drvPh["so_ct"] = so_ct;
            voucherlib.voucherlib.boVoucher.SaveData(voucherlib.voucherlib.dsVoucher);
			// Only when rows were written does a new voucher pass its number to boDmct and switch
			// to update mode; a save that wrote no rows leaves the mode unchanged.
			if (voucherlib.voucherlib.boVoucher.AffectedRecords > 0)
			{
				if (voucherlib.voucherlib.M_MODE == 'A')
					voucherlib.voucherlib.boDmct.So_Ct = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]);
				voucherlib.voucherlib.M_MODE = 'U';
			}
			voucherlib.voucherlib.SetNotify("");

            return true;
		}

        /// <summary>
        /// Keeps one ctkhnh row per detail line (ln_item) of the current voucher. An existing row
        /// gets its item code refreshed; otherwise a new row is built from the header with a
        /// requested date and a year-week code.
        /// </summary>
        private void Add_Ctkhnh(string _ma_vt, int _lnct, DateTime _ngay_nh)
        {
            string stt_rec = voucherlib.voucherlib.curVoucherID;

            int _num = FA.Global.Public.Get_Int(voucherlib.voucherlib.dsVoucher.Tables["ctkhnh"].Compute("COUNT(stt_rec)", "stt_rec = '" + stt_rec + "' AND ln_item = " + _lnct));
            if (_num > 0)
            {
                // Narrows view 4 to the rows for this line to rewrite their item code, then resets
                // the filter to the whole voucher.
                voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "' AND ln_item = " + _lnct;

                foreach (DataRowView dr in voucherlib.voucherlib.ListDataViews[4])
                {
                    if (FA.Global.Public.Get_String(dr["stt_rec"]) == stt_rec && FA.Global.Public.Get_Int(dr["ln_item"]) == _lnct)
                    {
                        dr["ma_vt"] = _ma_vt;
                    }
                }
                voucherlib.voucherlib.ListDataViews[4].RowFilter = "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'";
            }
            else
            {
                // A voucher with no ctkhnh rows, where MAX(ln) comes back as 0, starts at -32768.
                // Otherwise the new ln is the current maximum plus 8, so -32768 is followed by
                // -32760.
                int _ln = - 32768;
                if (FA.Global.Public.Get_Int(voucherlib.voucherlib.dsVoucher.Tables["ctkhnh"].Compute("MAX(ln)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'")) != 0)
                    _ln = FA.Global.Public.Get_Int(voucherlib.voucherlib.dsVoucher.Tables["ctkhnh"].Compute("MAX(ln)", "stt_rec = '" + voucherlib.voucherlib.curVoucherID + "'")) + 8;
                DataRow row = voucherlib.voucherlib.ListDataTables[4].NewRow();
                row["stt_rec"] = stt_rec;
                row["ln"] = _ln;
                row["ma_ct"] = voucherlib.voucherlib.Ma_Ct;  
                row["ma_gd"] = FA.Global.Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]);
                row["ngay_ct"] = FA.Global.Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
                row["so_ct"] = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]);
                row["ma_vt"] = _ma_vt;
                row["ln_item"] = _lnct;
                DateTime EmptyDate = FA.Global.Public.Get_DateTime("1/1/1900");
                // A requested date equal to the 1/1/1900 empty date is replaced by the current
                // time.
                if (FA.Global.Public.Get_DateTime(_ngay_nh) == EmptyDate)
                {
                    row["ngay_de_nghi_nh"] = DateTime.Now;
                }
                else row["ngay_de_nghi_nh"] = _ngay_nh;
                // The date is passed in en-US text form to look up the yearly ('Y') and weekly
                // ('W') periods that contain it.
                string p = FA.Global.Public.Convert_to_en_US(row["ngay_de_nghi_nh"]);
                string query1 = "SELECT RIGHT(period_name,2) FROM date WHERE '" + SqlText(p) + "' BETWEEN period_start AND period_end AND period_type = 'Y';";
                string query2 = "SELECT RIGHT('00'||period_name,2) FROM date WHERE '" + SqlText(p) + "' BETWEEN period_start AND period_end AND period_type = 'W';";
                string year = FA.Global.Public.Get_String(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, query1));
                string tuan = FA.Global.Public.Get_String(FA.Global.Sql.SQLExecuteScalar(FA.Global.Public.cn, query2));
                // Joins the last two characters of the year period name with the week name padded
                // to two digits. A year name ending in "xx" and week "7" give "xx07".
                row["tuan_gh"] = year + tuan;
                voucherlib.voucherlib.ListDataTables[4].Rows.Add(row);
            }
        }

        /// <summary>
        /// Returns false without deleting when any of the four checks finds later documents. It
        /// returns true both after a delete and when the user declines the confirmation.
        /// </summary>
        public bool Delete()
        {
            #region phieu da len hoan thanh
            string stt_rec = FA.Global.Public.Get_String(voucherlib.voucherlib.drvPh["stt_rec"]);
            if(isExistsPR1(stt_rec))
            {
                FA.Global.Msg.Alert("Đã có phát sinh trên Phiếu nhập hàng ", "Thông báo");
                return false;
            }
            if(isExistsPND(stt_rec))
            {
                FA.Global.Msg.Alert("Đã có phát sinh trên Phiếu nhập kho ", "Thông báo");
                return false;
            }
            // The PoProcess check from the process library must pass as well; a false result
            // blocks deletion.
            if (!Processlib.CheckEdit.PoProcess(voucherlib.voucherlib.curVoucherID, voucherlib.voucherlib.Ma_Ct))
            {
                FA.Global.Msg.Alert("Da co phieu nhap kho!");
                return false;
            }
            if(IsExistsPr1())
            {
                FA.Global.Msg.Alert(FA.Global.Message.Str("M77"));
                return false;
            }
            #endregion               
            #region phieu chua len
            // Deletion goes ahead only when the question returns 1.
            if (FA.Global.Msg.Question(FA.Global.Options.Str("M_SURE_DELE" ),2 ) == 1)
            {
                // Calls the database function updatestatus with the requisition and order table
                // and column names and 'DEL' for this voucher. It runs before the header is
                // removed locally and saved.
                FA.Global.Sql.SQLExecuteNonQuery(FA.Global.Public.cn, "SELECT updatestatus('ph91','ct91','sl_duyet','ph94','ct94','so_luong','stt_rec_pr0','ln_pr0','" + SqlText(voucherlib.voucherlib.curVoucherID) + "','DEL','3','4','2');");
                voucherlib.voucherlib.SetNotify(FA.Global.Options.Str("m_process"));
                // Removing the current header position and then saving pushes the deletion through
                // boVoucher.
                voucherlib.voucherlib.cmPh.RemoveAt(voucherlib.voucherlib.posPh);
                voucherlib.voucherlib.boVoucher.SaveData(voucherlib.voucherlib.dsVoucher);
                // If headers remain, the position moves forward one step when it is at 0 and back
                // one step otherwise.
                if (voucherlib.voucherlib.cmPh.Count > 0)
                    voucherlib.voucherlib.cmPh.Position = voucherlib.voucherlib.cmPh.Position == 0 ? voucherlib.voucherlib.cmPh.Position + 1 : voucherlib.voucherlib.cmPh.Position - 1;


                voucherlib.voucherlib.SetNotify("");
                voucherlib.voucherlib.M_MODE = 'U';   
            }
            #endregion
            return true;
		}

		// Định dạng số kiểu chữ
        private static string NumWords(double n)  //converts double to words
        {
            
            // Words for 1 to 19, indexed by value minus 1.
            string[] numbersR = new string[]
         {"one", "two", "three", "four", "five", "six", 
         "seven", "eight", "nine", "ten", "eleven", "twelve",
         "thirteen", "fourteen", "fifteen", "sixteen", 
         "seventeen", "eighteen", "nineteen"};

            // Words for the tens 20 to 90, indexed by tens digit minus 2.
            string[] numbersP = new string[]
         {"twenty", "thirty", "forty", "fifty", 
         "sixty", "seventy", "eighty", "ninety"};

            // Group names indexed by pv / 3 - 1, so pv 6 picks "million" and pv 66 the last entry.
            string[] placeValue = new string[]
         {"thousand", "million", "billion", "trillion", 
         "quadrillion", "quintillion", "sextillion", "septillion",
         "octillion", "nonillion", "decillion", "undecillion",
         "duodecillion", "tredecillion", "Quattuordecillion",
         "Quindecillion", "Sexdecillion", "Septdecillion", 
         "Octodecillion", "Novemdecillion", "Vigintillion"};

            string soText = "";
            bool useHyphen = false;

            if (n < 0)
            {
                soText += "negative ";
                n *= -1;
            }

            // Starts at 10^66 and steps down three digits at a time to 10^6. Each group above the
            // thousands is converted recursively and followed by its group name, with a comma when
            // a remainder follows.
            int pv = (placeValue.Length + 1) * 3;
            while (pv > 3)
            {
                double pvTemp = Math.Pow(10, pv);
                if (n >= pvTemp)
                {
                    if (n % pvTemp > 0)
                        soText += NumWords(Math.Floor(n / pvTemp)) + " " + placeValue[pv / 3 - 1] + ", ";
                    else if (n % pvTemp == 0)
                        soText += NumWords(Math.Floor(n / pvTemp)) + " " + placeValue[pv / 3 - 1];
                    n %= pvTemp;
                }
                pv -= 3;

            }

            // Thousands are handled apart from the loop, again with a recursive call on the count.
            // Example: 1234567 becomes "one million, two hundred thirty-four thousand, five
            // hundred sixty-seven".
            if (n >= 1000)
            {
                if (n % 1000 > 0) soText += NumWords(Math.Floor(n / 1000)) + " thousand, ";
                else soText += NumWords(Math.Floor(n / 1000)) + " thousand";
                n %= 1000;
            }
            if (0 <= n && n <= 999)
            {
                if ((int)n / 100 > 0)
                {
                    soText += NumWords(Math.Floor(n / 100)) + " hundred";
                    n %= 100;
                }
                // Only tens digits of 2 and above use numbersP; 10 to 19 fall through to numbersR
                // below.
                if ((int)n / 10 > 1)
                {
                    if (soText != "") soText += " ";
                    soText += numbersP[(int)n / 10 - 2];
                    useHyphen = true;
                    n %= 10;
                }
                if (n < 20 && n > 0)
                {
                    if (soText != "" && !useHyphen)
                        soText += " ";
                    // A units word after a tens word gets a hyphen, as in "thirty-four". The
                    // fractional part is then dropped, and 0 yields an empty string.
                    soText += (useHyphen) ? "-" + numbersR[(int)n - 1] : numbersR[(int)n - 1];
                    n -= Math.Floor(n);
                }

            }
            return soText;
        }

       

        /// <summary>
        /// Vietnamese text form. The number is split on its invariant string form at '.'; if
        /// parsing fails the whole value is kept as the integer part.
        /// </summary>
        private static string Num2WordsWrapper(double n, string ma_nt)
        {
			string soText = "";
			double intPortion;
			double fraction = 0;

			// Zero returns the Vietnamese word directly, without the currency handling.
			if (n == 0)
				return "Không";

			try
			{
				// Convert the input into a string to get around the rounding issue
				string[] numParts = n.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');

				intPortion = double.Parse(numParts[0]);

				if (numParts.Length > 1)
				{
					// A one-digit fraction string is scaled by 10, so 12.5 gives fraction 50 while
					// 12.05 gives fraction 5 ("05" parses to 5).
					if (numParts[1].Length > 1)
					{
						fraction = double.Parse(numParts[1]);
					}
					else
					{
						fraction = double.Parse(numParts[1]) * 10;
					}
				}
			}
			catch
			{
				intPortion = n;
			}
			soText = FA.Global.reportlib.Num2Words((decimal)intPortion);
			// Fraction words are added only for USD; other currencies get only " and ".
			if (fraction > 0)
            {
                if (ma_nt == "USD")
                {
                    if (soText != "") soText += " đô phẩy ";
                    // The branch is picked by the digit count of fraction, so three or more digits
                    // match no case and add nothing after " đô phẩy ".
                    switch (fraction.ToString().Length)
                    {
                        // One digit here means the decimals were "0x", so the word "không" comes
                        // before the digit's words; 12.05 reads with "không" and then five.
                        case 1:

                        if (ma_nt == "USD")
                        {
                            soText += "không " + FA.Global.reportlib.Num2Words((decimal)fraction).ToLower();
                        }
                        else
                            soText += FA.Global.reportlib.Num2Words((decimal)fraction).ToLower();
                        break;

                        case 2:

                            if (ma_nt == "USD")
                            {
                                // A two-digit fraction ending in 0 is cut to one digit, so 12.5
                                // (fraction 50) reads as five after " đô phẩy ".
                                if (fraction % 10 == 0)
                                {
                                    fraction = fraction / 10;
                                }
                                soText += FA.Global.reportlib.Num2Words((decimal)fraction).ToLower();
                            }
                            else
                                soText += FA.Global.reportlib.Num2Words((decimal)fraction) + " hundredths";
                            break;
                    }
                }
                else
                {
                    if (soText != "") soText += " and ";
                }
            }
            return UppercaseFirst(soText);
         
        }

        /// <summary>
        /// Wrapper for number to words
        /// </summary>
        /// <param name="n">Number that is to be converted into words</param>
        /// <returns>The number n in words</returns>
        private static string NumWordsWrapper(double n, string ma_nt)
        {
            // Converts with the English NumWords. A value below 1 gives an empty integer part, so
            // 0.5 in USD reads "Fifty cents".
            string soText = "";
            double intPortion;
            double fraction = 0;

            // Zero returns "zero" before any currency wording is added.
            if (n == 0)
                return "zero";

            try
            {
                // Convert the input into a string to get around the rounding issue
                string[] numParts = n.ToString(System.Globalization.CultureInfo.InvariantCulture).Split('.');

                intPortion = double.Parse(numParts[0]);

                if (numParts.Length > 1)
                {
                    // The scaling matches Num2WordsWrapper: 12.5 gives fraction 50, 12.05 gives 5,
                    // and both are then read as cents in USD.
                    if (numParts[1].Length > 1)
                    {
                        fraction = double.Parse(numParts[1]);
                    }
                    else
                    {
                        fraction = double.Parse(numParts[1]) * 10;
                    }
                }
            }
            catch
            {
                intPortion = n;
            }

            soText = NumWords(intPortion);

            // USD with a fraction gives "... dollars and <n> cents". Other currencies give "...
            // and <n> hundredths" with no currency name.
            if (fraction > 0)
            {
                if (ma_nt == "USD")
                {
                    if (soText != "") soText += " dollars and ";
                    // Fractions of three to seven digits get the matching place name. Digit counts
                    // outside one to seven match no case and add nothing after " dollars and ".
                    switch (fraction.ToString().Length)
                    {
                        case 1:
                            if (ma_nt == "USD")
                            {
                                soText += NumWords(fraction) + " cents";
                            }
                            else
                                soText += NumWords(fraction) + " tenths";
                            break;
                        case 2:
                            if (ma_nt == "USD")
                            {
                                soText += NumWords(fraction) + " cents";
                            }
                            else
                                soText += NumWords(fraction) + " hundredths";
                            break;
                        case 3:
                            soText += NumWords(fraction) + " thousandths";
                            break;
                        case 4:
                            soText += NumWords(fraction) + " ten-thousandths";
                            break;
                        case 5:
                            soText += NumWords(fraction) + " hundred-thousandths";
                            break;
                        case 6:
                            soText += NumWords(fraction) + " millionths";
                            break;
                        case 7:
                            soText += NumWords(fraction) + " ten-millionths";
                            break;
                    }
                }
                else
                {
                    if (soText != "") soText += " and ";
                    soText += NumWords(fraction) + " hundredths";
                }
            }
            else
                soText += (ma_nt == "USD" ? " dollars" : "") + " only";

            return UppercaseFirst(soText);
        }

        /// <summary>
        /// Null and empty input both give string.Empty; otherwise only the first character is
        /// changed.
        /// </summary>
        private static string UppercaseFirst(string s)
        {
            // Check for empty string.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Return char and concat substring.
            return char.ToUpper(s[0]) + s.Substring(1);
        }

	}
}
