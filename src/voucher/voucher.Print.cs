/*
 * Prints or previews the voucher held in voucherlib.voucherlib (curVoucherID and its header row
 * drvPh) with a report template chosen in a print dialog. Print fills the dialog from boDmct and
 * reportlib, and unless it is cancelled it reads the voucher through Poctpo1Print into a DataSet.
 * It then looks up extra names and codes with single-value SQL queries and passes them to
 * reportlib as named report variables before showing or printing. Templates 009 and 010 share one
 * set of variables under a forced language. Every other template takes a third path that adds a
 * totals table from Prints_Total and uses the t_thue and t_tt columns instead of their _nt forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Microsoft.Win32;
using FA;
using FA.Global;
using PELDERIX.Business;
using FA.Form.Control;
namespace voucher
{
    public partial class voucher : FAForm
    {
        /// <summary>
        /// Turns any value into text with Public.Get_String and doubles each single quote, so the
        /// text can be placed inside a quoted SQL literal by the string-built queries below. For
        /// example, O'Hara becomes O''Hara. Every lookup in Print that puts a voucher field inside
        /// quotes goes through this method.
        /// </summary>
        private static string SqlText(object value)
        {
            return Public.Get_String(value).Replace("'", "''");
        }

        /// <summary>
        /// Opens the print dialog for the current voucher, then builds and outputs the chosen
        /// report. It reads voucherlib.voucherlib.drvPh, boDmct and curVoucherID, so a voucher must
        /// already be loaded there. It writes to reportlib's static state, and in templates 009 and
        /// 010 it also writes to Public.M_LAN for a while.
        /// </summary>
        public void Print()
        {
            print frmreport = new print();
            // The default title follows the session language: "V" takes Tieu_De_Ct, and any other
            // value takes Tieu_De_Ct2. The user can still edit the title box before confirming.
            if (string.Compare(Public.M_LAN, "V") == 0)
            {
                frmreport.txtTitle.Value = voucherlib.voucherlib.boDmct.Tieu_De_Ct;
            }
            else
            {
                frmreport.txtTitle.Value = voucherlib.voucherlib.boDmct.Tieu_De_Ct2; 
            }
            // The copy count starts at the voucher type's So_Lien. The value left in this box
            // after the dialog closes decides whether anything prints and how many copies are
            // sent.
            frmreport.txtSo_Lien.Value = voucherlib.voucherlib.boDmct.So_Lien;

            // Both combos are filled before ShowDialog. Later, the selected template index is used
            // as a row index into reportlib.dtReports, so the combo items must stay in the same
            // order as those rows.
            reportlib.InitComboReport(frmreport.cboMau_Bao_Cao, Public.SysID);
            reportlib.InitComboPrinterList(frmreport.cboPrinterList);
            // Shown modally, so everything below runs only after the dialog closes. The dialog's
            // txtSo_Lien, txtSo_Ct_Goc, cboMau_Bao_Cao and cboPrinterList values are read after
            // this point.
            DialogResult result = frmreport.ShowDialog();
            // Cancel, or a copy count of zero or less, prints nothing. Any other dialog result
            // reaches here, and each template's branch then treats Yes as preview and every other
            // result as printing to the printer.
            if (result != DialogResult.Cancel && Public.Get_Int(frmreport.txtSo_Lien.Value) > 0)
            {
                //Lấy tên báo cáo.
                string Rep_Cd = Public.Get_String(reportlib.dtReports.Rows[frmreport.cboMau_Bao_Cao.SelectedIndex]["rep_id"]);
                //Lấy mã giao dịch phiếu.
                int ma_gd = Public.Get_Int(voucherlib.voucherlib.drvPh["ma_gd"]);
                //Lấy tên file mẫu báo cáo.
                string rep_file = Public.Get_String(reportlib.dtReports.Rows[frmreport.cboMau_Bao_Cao.SelectedIndex]["rep_file"]);
                // Builds the full template path by putting the report folder in front of the
                // stored file name and adding ".rpt". A rep_file of "ABC" gives Rpts_Path +
                // "ABC.rpt".
                rep_file = Public.Rpts_Path + rep_file + ".rpt";
                //lấy số lần in
                int nSoLien = Public.Get_Int(frmreport.txtSo_Lien.Value);

                //lấy thông tin của Phiếu
                if (Rep_Cd == "009")
                {
                    // Template 009 forces the session language to English while it builds the
                    // report, and the saved value is restored once showing or printing has
                    // finished or failed. Any Message.Str text or number-to-words output produced
                    // in between follows "E", not the user's setting.
                    string keepLan = Public.M_LAN;
                    // Set before any Message.Str call or number-to-words call below, because those
                    // run inside the try block and read the language.
                    Public.M_LAN = "E";
                    // The finally block that pairs with this try restores keepLan, even when a
                    // query or the report engine throws.
                    try {

                    //Tao Dataset
                    DataSet ds = new DataSet();

                    //Tạo Business để dữ liệu vào.
                    BusinessTier bo = new PELDERIX.Business.Poctpo1Print();
                    // Header and detail rows are read in the same default order that voucherlib
                    // uses, so report lines come out in the same order as on screen.
                    bo.PhOrder = voucherlib.voucherlib.PhOrderDefault;
                    bo.CtOrder = voucherlib.voucherlib.CtOrderDefault;

                    //Where
                    bo.PhWhere = string.Format("stt_rec = '{0}'", SqlText(voucherlib.voucherlib.curVoucherID));

                    //Đọc dữ liệu.
                    ds = bo.ReadData();
                    // The English template replaces each detail line's unit name with the ten_dvt2
                    // column from dmdvt; the Vietnamese template keeps ten_dvt. This must run before
                    // the dataset is handed to reportlib.
                    foreach (DataRow dr in ds.Tables["ct94"].Rows)
                    {
                        // One lookup runs per detail row. A unit code with no dmdvt row leaves
                        // ten_dvt holding whatever Public.Get_String returns for an empty result.
                        dr["ten_dvt"] = Public.Get_String(Sql.GetValue(Public.cn, "dmdvt", "ten_dvt2", "dvt = '" + SqlText(dr["dvt"]) + "'"));
                    }
                    // Every static reportlib call below that sets data, variables or the printer,
                    // or that shows or prints, comes after this constructor, which receives the
                    // dialog, the template path and the filled dataset.
                    reportlib rp = new reportlib(frmreport, rep_file, ds);

                    // The voucher's header row is passed to the report as its data row, next to
                    // the dataset given to the constructor.
                    reportlib.drReportData = voucherlib.voucherlib.drvPh.Row;
                    DateTime Ngay_ct = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
                    DateTime Ngay_duyet = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_duyet"]);
                    // Message 404 is formatted with day, month and year as arguments {0}, {1} and
                    // {2}. Templates 009 and 010 use messages 404 and 405, while the other
                    // templates use 401 to 403.
                    string t_Date = string.Format(FA.Global.Message.Str("404"), Ngay_ct.Day, Ngay_ct.Month, Ngay_ct.Year);

                    string t_Number = string.Format(FA.Global.Message.Str("405"), Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]));

                    // Net amount is purchase plus cost minus discount. For example, t_tien_mua_nt
                    // 1000 plus t_cp_nt 50 minus t_ck_nt 20 gives 1030. Only the t_tien variable
                    // uses this value.
                    decimal t_tien = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"]) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);

                    // The amount written in words is the grand total t_tt_nt, not the net t_tien
                    // above.
                    decimal t_Money_By_Word = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]);
                    // {0} receives the currency name and {1} receives the amount in words, both
                    // filled in below.
                    string s_byword = "In words ({0}): {1}";

                    // The representative comes from the customer in ma_kh. The customer name
                    // further down uses ma_kh2 instead, so the two can refer to different
                    // customers.
                    string f_dai_dien = Public.Get_String(Sql.GetValue(Public.cn, "dmkh", "nguoi_dai_dien", "ma_kh = '" + SqlText(voucherlib.voucherlib.drvPh["ma_kh"]) + "'"));
                    // Phone, fax and tax code are three separate queries against the same dmdvcs
                    // row, chosen by the voucher's ma_dvcs.
                    string f_dien_thoai = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "dien_thoai", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_fax = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "fax", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_ma_thue = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "ma_so_thue", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));

                    string f_ma_tien = Public.Get_String(voucherlib.voucherlib.drvPh["ma_nt"]);
                    // Template 009 reads the currency name from column ten_nt2, and template 010
                    // reads it from ten_nt.
                    string f_ten_tien = Public.Get_String(Sql.GetValue(Public.cn, "dmnt", "ten_nt2", "ma_nt = '" + SqlText(voucherlib.voucherlib.drvPh["ma_nt"]) + "'"));

                    // Viết số tiền bằng chữ
                    if (Public.M_LAN == "E")
                    {
                        try
                        {
                            // M_LAN was set to "E" above, so this path runs. The decimal total is
                            // converted to double and passed with the currency code.
                            s_byword = string.Format(s_byword, f_ten_tien, NumWordsWrapper((double)t_Money_By_Word, f_ma_tien));
                        }
                        catch
                        {
                            // If NumWordsWrapper throws for any reason, the words come from
                            // reportlib.Num2Words on the decimal total instead, without the
                            // currency code.
                            s_byword = string.Format(s_byword, f_ten_tien, reportlib.Num2Words(t_Money_By_Word));
                        }
                    }
                    else
                    {
                        s_byword = string.Format(s_byword, f_ten_tien, Num2WordsWrapper((double)t_Money_By_Word, f_ma_tien));
                    }

                    // Các biến in tổng khác
                    decimal t_tien0 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien0"]);
                    // The customer name used in f_kh and f_kh_nt is ten_kh2 for the customer in
                    // ma_kh2.
                    string f_kh_nt = Public.Get_String(Sql.GetValue(Public.cn, "dmkh", "ten_kh2", "ma_kh = '" + SqlText(voucherlib.voucherlib.drvPh["ma_kh2"]) + "'"));
                    string t_Day_Duyet = "";
                    string t_Month_Duyet = "";
                    string t_Year_Duyet = "";
                    // The year is compared as text. An approval date in year 1900 leaves day,
                    // month and year as empty strings, so the report prints blank approval fields.
                    if (Public.Get_String(Ngay_duyet.Year) != "1900")
                    {
                        t_Day_Duyet = Public.Get_String(Ngay_duyet.Day);
                        t_Month_Duyet = Public.Get_String(Ngay_duyet.Month);
                        t_Year_Duyet = Public.Get_String(Ngay_duyet.Year);
                    }
                    // Title1 is always Tieu_De_Ct2, whatever the language.
                    string title1 = Public.Get_String(voucherlib.voucherlib.boDmct.Tieu_De_Ct2);
                    // Yields 1 when userinfopic has a row for the creating user's id. Any other
                    // result is whatever Public.Get_Int makes of an empty scalar. The next line
                    // does the same for the approving user.
                    int user_tao = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_id0"])));
                    int user_duyet = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_duyet"])));


                    //Set tham số báo cáo (trên chữ ký)
                    reportlib.SetReportVars(Public.SysID);
                    //Thiết lập máy in được chọn cho báo cáo.
                    reportlib.SetReportPrinter((string)frmreport.cboPrinterList.SelectedValue);
                    //Các tham số báo cáo khác.
                    reportlib.SetReportVar("Title", Public.Get_String(voucherlib.voucherlib.boDmct.Tieu_De_Ct2));
                    // Template 009 takes its Title straight from Tieu_De_Ct2, so a title edited in
                    // the dialog does not reach this template. Template 010 and the other
                    // templates use txtTitle instead.
                    reportlib.SetReportVar("Title1", title1);
                    reportlib.SetReportVar("t_Date", t_Date);
                    reportlib.SetReportVar("Ngay_duyet", t_Day_Duyet);
                    reportlib.SetReportVar("Thang_duyet", t_Month_Duyet);
                    reportlib.SetReportVar("Nam_duyet", t_Year_Duyet);
                    reportlib.SetReportVar("t_tien", t_tien);
                    reportlib.SetReportVar("t_Number", t_Number);
                    reportlib.SetReportVar("user_tao", user_tao);
                    reportlib.SetReportVar("user_duyet", user_duyet);
                    reportlib.SetReportVar("status", Public.Get_Int(voucherlib.voucherlib.drvPh["status"]));
                    // A number that reads as 0 is passed as the integer 0. Otherwise the dialog's
                    // raw value is passed unchanged.
                    reportlib.SetReportVar("so_ct_goc", Public.Get_Int(frmreport.txtSo_Ct_Goc.Value) == 0 ? 0 : frmreport.txtSo_Ct_Goc.Value);
                    reportlib.SetReportVar("s_byword", s_byword);

                    // Joins the ma_kh2 code and its ten_kh2 name with " - ". Code A1 with name B
                    // gives "A1 - B".
                    reportlib.SetReportVar("f_kh", Public.Get_String(voucherlib.voucherlib.drvPh["ma_kh2"]) + " - " + f_kh_nt);
                    reportlib.SetReportVar("f_kh_nt", f_kh_nt);
                    reportlib.SetReportVar("f_dia_chi", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi2"]));
                    reportlib.SetReportVar("f_ten_dc", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi3"]));
                    reportlib.SetReportVar("f_dai_dien", f_dai_dien);
                    reportlib.SetReportVar("f_sdt", f_dien_thoai);
                    reportlib.SetReportVar("f_fax", f_fax);
                    reportlib.SetReportVar("f_ma_thue", f_ma_thue);
                    reportlib.SetReportVar("f_ten_tien", f_ten_tien);
                    reportlib.SetReportVar("nAmount", t_tien0);
                    reportlib.SetReportVar("nTax", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"]));
                    reportlib.SetReportVar("nTotal", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]));
                    // Joins the distinct so_ct_pr0 values of this voucher's ct94 detail rows with
                    // single spaces, built in SQL.
                    reportlib.SetReportVar("so_ct_pr0", Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "select string_agg(distinct so_ct_pr0,' ') from ct94 where stt_rec = '" + SqlText(voucherlib.voucherlib.curVoucherID) + "'")));

                    // In phiếu
                    if (result == DialogResult.Yes)
                        reportlib.ShowReport();
                    else
                        reportlib.PrintReport(nSoLien);//Print ra máy in.
                    } finally { Public.M_LAN = keepLan; }

                }
                else if (Rep_Cd == "010")
                {
                    // Template 010 forces Vietnamese in the same way, and restores the saved
                    // language at the end, whether printing finished or failed.
                    string keepLan = Public.M_LAN;
                    // Set before the try block so that every Message.Str and number-to-words call
                    // inside it reads "V".
                    Public.M_LAN = "V";
                    // The matching finally block restores the saved language on every exit from
                    // this branch.
                    try {

                    //Tao Dataset
                    DataSet ds = new DataSet();

                    //Tạo Business để dữ liệu vào.
                    BusinessTier bo = new PELDERIX.Business.Poctpo1Print();
                    bo.PhOrder = voucherlib.voucherlib.PhOrderDefault;
                    bo.CtOrder = voucherlib.voucherlib.CtOrderDefault;

                    //Where
                    bo.PhWhere = string.Format("stt_rec = '{0}'", SqlText(voucherlib.voucherlib.curVoucherID));

                    //Đọc dữ liệu.
                    ds = bo.ReadData();
                    // Unlike template 009, each row's ten_dvt is overwritten with the ten_dvt
                    // column of dmdvt for its unit code.
                    foreach (DataRow dr in ds.Tables["ct94"].Rows)
                    {
                        dr["ten_dvt"] = Public.Get_String(Sql.GetValue(Public.cn, "dmdvt", "ten_dvt", "dvt = '" + SqlText(dr["dvt"]) + "'"));
                    }
                    // As in template 009, the dataset is complete before the report object is
                    // built, and no table is added afterwards.
                    reportlib rp = new reportlib(frmreport, rep_file, ds);

                    reportlib.drReportData = voucherlib.voucherlib.drvPh.Row;
                    DateTime Ngay_ct = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
                    DateTime Ngay_duyet = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_duyet"]);
                    string t_Date = string.Format(FA.Global.Message.Str("404"), Ngay_ct.Day, Ngay_ct.Month, Ngay_ct.Year);

                    string t_Number = string.Format(FA.Global.Message.Str("405"), Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]));

                    decimal t_tien = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien_mua_nt"]) + Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_cp_nt"]) - Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_ck_nt"]);

                    decimal t_Money_By_Word = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]);
                    // Same placeholders as the English label: {0} is the currency name and {1} is
                    // the amount in words.
                    string s_byword = "Bằng chữ ({0}): {1}";

                    string f_dai_dien = Public.Get_String(Sql.GetValue(Public.cn, "dmkh", "nguoi_dai_dien", "ma_kh = '" + SqlText(voucherlib.voucherlib.drvPh["ma_kh"]) + "'"));
                    string f_dien_thoai = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "dien_thoai", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_fax = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "fax", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_ma_thue = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "ma_so_thue", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));

                    string f_ma_tien = Public.Get_String(voucherlib.voucherlib.drvPh["ma_nt"]);
                    // Reads column ten_nt, where template 009 reads ten_nt2.
                    string f_ten_tien = Public.Get_String(Sql.GetValue(Public.cn, "dmnt", "ten_nt", "ma_nt = '" + SqlText(voucherlib.voucherlib.drvPh["ma_nt"]) + "'"));

                    // Viết số tiền bằng chữ
                    if (Public.M_LAN == "E")
                    {
                        try
                        {
                            // M_LAN is "V" at this point, so the else branch below produces the
                            // words.
                            s_byword = string.Format(s_byword, f_ten_tien, NumWordsWrapper((double)t_Money_By_Word, f_ma_tien));
                        }
                        catch
                        {
                            // If NumWordsWrapper throws, this path falls back to Num2WordsWrapper
                            // with the same arguments.
                            s_byword = string.Format(s_byword, f_ten_tien, Num2WordsWrapper((double)t_Money_By_Word, f_ma_tien));
                        }
                    }
                    else
                    {
                        s_byword = string.Format(s_byword, f_ten_tien, Num2WordsWrapper((double)t_Money_By_Word, f_ma_tien));
                    }

                    // Các biến in tổng khác
                    decimal t_tien0 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien0"]);
                    string f_kh_nt = Public.Get_String(Sql.GetValue(Public.cn, "dmkh", "ten_kh2", "ma_kh = '" + SqlText(voucherlib.voucherlib.drvPh["ma_kh2"]) + "'"));
                    string t_Day_Duyet = "";
                    string t_Month_Duyet = "";
                    string t_Year_Duyet = "";
                    if (Public.Get_String(Ngay_duyet.Year) != "1900")
                    {
                        t_Day_Duyet = Public.Get_String(Ngay_duyet.Day);
                        t_Month_Duyet = Public.Get_String(Ngay_duyet.Month);
                        t_Year_Duyet = Public.Get_String(Ngay_duyet.Year);
                    }
                    string title1 = Public.Get_String(voucherlib.voucherlib.boDmct.Tieu_De_Ct2);
                    int user_tao = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_id0"])));
                    int user_duyet = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_duyet"])));


                    //Set tham số báo cáo (trên chữ ký)
                    reportlib.SetReportVars(Public.SysID);
                    //Thiết lập máy in được chọn cho báo cáo.
                    reportlib.SetReportPrinter((string)frmreport.cboPrinterList.SelectedValue);
                    //Các tham số báo cáo khác.
                    reportlib.SetReportVar("title", frmreport.txtTitle.Value);
                    // Title1 still comes from Tieu_De_Ct2, while the lowercase "title" variable
                    // above comes from the dialog.
                    reportlib.SetReportVar("Title1", title1);
                    reportlib.SetReportVar("t_Date", t_Date);
                    reportlib.SetReportVar("Ngay_duyet", t_Day_Duyet);
                    reportlib.SetReportVar("Thang_duyet", t_Month_Duyet);
                    reportlib.SetReportVar("Nam_duyet", t_Year_Duyet);
                    reportlib.SetReportVar("t_tien", t_tien);
                    reportlib.SetReportVar("t_Number", t_Number);
                    reportlib.SetReportVar("user_tao", user_tao);
                    reportlib.SetReportVar("user_duyet", user_duyet);
                    reportlib.SetReportVar("status", Public.Get_Int(voucherlib.voucherlib.drvPh["status"]));
                    reportlib.SetReportVar("so_ct_goc", Public.Get_Int(frmreport.txtSo_Ct_Goc.Value) == 0 ? 0 : frmreport.txtSo_Ct_Goc.Value);
                    reportlib.SetReportVar("s_byword", s_byword);

                    reportlib.SetReportVar("f_kh", Public.Get_String(voucherlib.voucherlib.drvPh["ma_kh2"]) + " - " + f_kh_nt);
                    reportlib.SetReportVar("f_kh_nt", f_kh_nt);
                    reportlib.SetReportVar("f_dia_chi", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi2"]));
                    reportlib.SetReportVar("f_ten_dc", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi3"]));
                    reportlib.SetReportVar("f_dai_dien", f_dai_dien);
                    reportlib.SetReportVar("f_sdt", f_dien_thoai);
                    reportlib.SetReportVar("f_fax", f_fax);
                    reportlib.SetReportVar("f_ma_thue", f_ma_thue);
                    reportlib.SetReportVar("f_ten_tien", f_ten_tien);
                    reportlib.SetReportVar("nAmount", t_tien0);
                    reportlib.SetReportVar("nTax", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue_nt"]));
                    reportlib.SetReportVar("nTotal", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt_nt"]));
                    reportlib.SetReportVar("so_ct_pr0", Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "select string_agg(distinct so_ct_pr0,' ') from ct94 where stt_rec = '" + SqlText(voucherlib.voucherlib.curVoucherID) + "'")));

                    // In phiếu
                    if (result == DialogResult.Yes)
                        reportlib.ShowReport();
                    else
                        reportlib.PrintReport(nSoLien);//Print ra máy in.

                    } finally { Public.M_LAN = keepLan; }
                }
                else
                {
                    //Tao Dataset
                    DataSet ds = new DataSet();


                    // This branch keeps the user's own language, so Message.Str below follows the
                    // current M_LAN.
                    string f_dien_thoai = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "dien_thoai", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_fax = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "fax", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));
                    string f_ma_thue = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "ma_so_thue", "ma_dvcs = '" + SqlText(voucherlib.voucherlib.drvPh["ma_dvcs"]) + "'"));


                    // Only the name is looked up here. f_kh further down is built from ma_kh and
                    // ten_kh0 instead.
                    string f_kh_nt = Public.Get_String(Sql.GetValue(Public.cn, "dmkh", "ten_kh2", "ma_kh = '" + SqlText(voucherlib.voucherlib.drvPh["ma_kh2"]) + "'"));

                    //Lay ten dvcs cua dv nhat hang
                    string ma_dvcs = Public.Get_String(voucherlib.voucherlib.drvPh["ma_dvcs"]);
                    // The unit's name and tax code are read by ma_dvcs and passed as f_ten_dvcs
                    // and ma_so_thue.
                    string ten_dvcs = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "ten_dvcs", "ma_dvcs = '" + SqlText(ma_dvcs) + "'"));
                    string ma_so_thue = Public.Get_String(Sql.GetValue(Public.cn, "dmdvcs", "ma_so_thue", "ma_dvcs = '" + SqlText(ma_dvcs) + "'"));

                    string sWhere = string.Format("stt_rec = '{0}' and ma_dvcs = '{1}'", SqlText(voucherlib.voucherlib.curVoucherID), SqlText(ma_dvcs));

                    //Tạo Business để dữ liệu vào.
                    BusinessTier bo = new PELDERIX.Business.Poctpo1Print();
                    // Same reader, ordering and filter as templates 009 and 010, so the header and
                    // detail tables match those paths.
                    bo.PhOrder = voucherlib.voucherlib.PhOrderDefault;
                    bo.CtOrder = voucherlib.voucherlib.CtOrderDefault;

                    //Where
                    bo.PhWhere = string.Format("stt_rec = '{0}'", SqlText(voucherlib.voucherlib.curVoucherID));

                    //Đọc dữ liệu.
                    ds = bo.ReadData();

                    // Get data by vat groups
                    DataTable dt = new DataTable();
                    // Per-VAT-group totals for this order and template are copied and added to the
                    // dataset as "ctkhnntemp". The table must be added before the dataset is handed
                    // to reportlib, and a copy is used so the added table belongs to this dataset
                    // only.
                    dt = PELDERIX.Business.Poctpo1Print.Prints_Total(voucherlib.voucherlib.curVoucherID, Rep_Cd).Copy();
                    // The report template looks up this table by the name "ctkhnntemp", so the
                    // name is set before the table is added.
                    dt.TableName = "ctkhnntemp";
                    // Added before the reportlib constructor, so the report is built with this
                    // table in its dataset.
                    ds.Tables.Add(dt);

                    //Khởi tạo Report
                    reportlib rp = new reportlib(frmreport, rep_file, ds);

                    // Same header row as the other templates, set after the constructor and before
                    // any variable.
                    reportlib.drReportData = voucherlib.voucherlib.drvPh.Row;
                    DateTime Ngay_ct = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_ct"]);
                    DateTime Ngay_duyet = Public.Get_DateTime(voucherlib.voucherlib.drvPh["ngay_duyet"]);
                    string t_Date = string.Format(FA.Global.Message.Str("401"), Ngay_ct.Day, Ngay_ct.Month, Ngay_ct.Year);

                    // Message 402 takes the voucher number as its only argument.
                    string t_Number = string.Format(FA.Global.Message.Str("402"), Public.Get_String(voucherlib.voucherlib.drvPh["so_ct"]));
                    string t_Byword = FA.Global.Message.Str("403");
                    // Message 403 is formatted with reportlib.Num2Words of the total t_tt_nt,
                    // passed without a currency code.
                    t_Byword = string.Format(t_Byword, reportlib.Num2Words(voucherlib.voucherlib.drvPh["t_tt_nt"]));

                    // A second words line is built from t_tien_mua, using the same message 403.
                    string t_Byword1 = string.Format(FA.Global.Message.Str("403"), reportlib.Num2Words(voucherlib.voucherlib.drvPh["t_tien_mua"]));

                    decimal t_tien0 = Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tien0"]);
                    string t_Day_Duyet = "";
                    string t_Month_Duyet = "";
                    string t_Year_Duyet = "";
                    // Approval date parts are filled only when the year is not 1900 and status is
                    // 2 or more. A voucher with status 1 prints blank approval fields even if it
                    // has a date.
                    if (Public.Get_String(Ngay_duyet.Year) != "1900" && Public.Get_Int(voucherlib.voucherlib.drvPh["status"]) >= 2)
                    {
                        t_Day_Duyet = Public.Get_String(Ngay_duyet.Day);
                        t_Month_Duyet = Public.Get_String(Ngay_duyet.Month);
                        t_Year_Duyet = Public.Get_String(Ngay_duyet.Year);
                    }

                    int user_tao = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_id0"])));
                    int user_duyet = Public.Get_Int(Sql.SQLExecuteScalar(Public.cn, "SELECT 1 FROM userinfopic WHERE user_id = " + Public.Get_Int(voucherlib.voucherlib.drvPh["user_duyet"])));


                    //Set tham số báo cáo (trên chữ ký)
                    reportlib.SetReportVars(Public.SysID);
                    //Thiết lập máy in được chọn cho báo cáo.
                    reportlib.SetReportPrinter((string)frmreport.cboPrinterList.SelectedValue);
                    //Các tham số báo cáo khác.
                    reportlib.SetReportVar("title", frmreport.txtTitle.Value);
                    reportlib.SetReportVar("t_Date", t_Date);
                    reportlib.SetReportVar("Ngay_duyet", t_Day_Duyet);
                    reportlib.SetReportVar("Thang_duyet", t_Month_Duyet);
                    reportlib.SetReportVar("Nam_duyet", t_Year_Duyet);
                    reportlib.SetReportVar("t_Number", t_Number);
                    reportlib.SetReportVar("user_tao", user_tao);
                    reportlib.SetReportVar("user_duyet", user_duyet);
                    // Template 004 gets hide_yn set to 1, and every other template in this branch
                    // gets 0. "hiden" further down carries the same value.
                    reportlib.SetReportVar("hide_yn", Rep_Cd == "004" ? 1 : 0);
                    reportlib.SetReportVar("status", Public.Get_Int(voucherlib.voucherlib.drvPh["status"]));
                    // Passes the voucher's currency code. This branch reads t_thue and t_tt where
                    // templates 009 and 010 read the _nt columns.
                    reportlib.SetReportVar("ma_nt", Public.Get_String(voucherlib.voucherlib.drvPh["ma_nt"]));
                    reportlib.SetReportVar("ma_so_thue", ma_so_thue);
                    reportlib.SetReportVar("so_ct_goc", Public.Get_Int(frmreport.txtSo_Ct_Goc.Value) == 0 ? 0 : frmreport.txtSo_Ct_Goc.Value);

                    // When the voucher's currency differs from the M_MA_NT0 option, the literal
                    // word "đồng" in the words line is replaced by the currency code. This runs
                    // before s_byword is set, and _s_Byword1 is left unchanged.
                    if (voucherlib.voucherlib.Ma_Nt != Public.Get_String(Options.Str("M_MA_NT0")))
                    {
                        t_Byword = t_Byword.Replace("đồng", voucherlib.voucherlib.Ma_Nt);
                    }
                    // A date line built from Ngay_ct with a fixed place prefix and Vietnamese day,
                    // month and year words, whatever M_LAN is.
                    reportlib.SetReportVar("ngay_dh", "Chúc Sơn, ngày " + Ngay_ct.Day + " tháng " + Ngay_ct.Month + " năm " + Ngay_ct.Year);
                    // The tax code and phone number here come from the session's default unit, not
                    // from the order's ma_dvcs used above.
                    reportlib.SetReportVar("f_ma_so_thue", Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "SELECT ma_so_thue FROM dmdvcs WHERE ma_dvcs = '" + SqlText(Session.DfUnit) + "'")));
                    reportlib.SetReportVar("f_dien_thoai", Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "SELECT dien_thoai FROM dmdvcs WHERE ma_dvcs = '" + SqlText(Session.DfUnit) + "'")));
                    // Passes the words line after any currency replacement above.
                    reportlib.SetReportVar("s_byword", t_Byword);
                    reportlib.SetReportVar("_s_Byword1", t_Byword1);
                    reportlib.SetReportVar("f_ma_dvcs", ma_dvcs);
                    reportlib.SetReportVar("f_kh_nt", f_kh_nt);
                    reportlib.SetReportVar("f_ten_dvcs", ten_dvcs);
                    reportlib.SetReportVar("f_sdt", f_dien_thoai);
                    reportlib.SetReportVar("f_fax", f_fax);
                    reportlib.SetReportVar("f_ma_thue", f_ma_thue);
                    // Here the customer is shown as ma_kh and ten_kh0, while templates 009 and 010
                    // use ma_kh2 and ten_kh2.
                    reportlib.SetReportVar("f_kh", Public.Get_String(voucherlib.voucherlib.drvPh["ma_kh"]) + " - " + Public.Get_String(voucherlib.voucherlib.drvPh["ten_kh0"]));
                    reportlib.SetReportVar("f_dia_chi", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi2"]));
                    reportlib.SetReportVar("f_ten_dc", Public.Get_String(voucherlib.voucherlib.drvPh["dia_chi3"]));
                    reportlib.SetReportVar("nAmount", t_tien0);
                    // Tax and total come from t_thue and t_tt. nAmount still uses t_tien0, as in
                    // the other templates.
                    reportlib.SetReportVar("nTax", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_thue"]));
                    reportlib.SetReportVar("nTotal", Public.Get_Decimal(voucherlib.voucherlib.drvPh["t_tt"]));
                    reportlib.SetReportVar("so_ct_pr0", Public.Get_String(Sql.SQLExecuteScalar(Public.cn, "select string_agg(distinct so_ct_pr0,' ') from ct94 where stt_rec = '" + SqlText(voucherlib.voucherlib.curVoucherID) + "'")));
                    // Same rule as hide_yn, passed again under a second variable name.
                    reportlib.SetReportVar("hiden", Rep_Cd == "004" ? 1 : 0);
                    // In phiếu
                    if (result == DialogResult.Yes)
                        reportlib.ShowReport();
                    else
                        reportlib.PrintReport(nSoLien);//Print ra máy in.
                }
            }
        }
    }
}
