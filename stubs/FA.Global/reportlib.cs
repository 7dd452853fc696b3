// Stand-in for FA.Global.reportlib of the application framework (not available): the report
// runner that the print dialog FA.print feeds. Only its declarations are here; the printing
// itself belongs to the print job, so its members throw NotImplementedException until then.
using System;
using System.Data;
using System.Windows.Forms;

namespace FA.Global
{
    public class reportlib
    {
        /// <summary>The report templates of the system id, in the order of the template combo (rep_id, rep_file).</summary>
        public static DataTable dtReports;

        /// <summary>The header row the report prints.</summary>
        public static DataRow drReportData;

        private static print dialog;
        private static string reportFile;
        private static DataSet reportData;

        /// <summary>Makes the report of a template file over a data set the current one.</summary>
        public reportlib(print dlg, string rptFile, DataSet data)
        {
            dialog = dlg;
            reportFile = rptFile;
            reportData = data;
        }

        public static void InitComboReport(ComboBox cbo, string sysId) { throw new NotImplementedException("reportlib.InitComboReport"); }

        public static void InitComboPrinterList(ComboBox cbo) { throw new NotImplementedException("reportlib.InitComboPrinterList"); }

        public static void SetReportVars(string sysId) { throw new NotImplementedException("reportlib.SetReportVars"); }

        public static void SetReportPrinter(string printerName) { throw new NotImplementedException("reportlib.SetReportPrinter"); }

        public static void SetReportVar(string name, object value) { throw new NotImplementedException("reportlib.SetReportVar"); }

        public static void ShowReport() { throw new NotImplementedException("reportlib.ShowReport"); }

        public static void PrintReport(int copies) { throw new NotImplementedException("reportlib.PrintReport"); }

        public static string Num2Words(object amount) { throw new NotImplementedException("reportlib.Num2Words"); }
    }
}
