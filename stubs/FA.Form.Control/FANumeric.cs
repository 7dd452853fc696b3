// Stand-in for FA.Form.Control's number boxes of the application framework (not available): a
// C1NumericEdit keeping the value it had when the user entered it (OldValue); each kind shows
// its numbers in the format of its option (FORMAT_TIEN, FORMAT_TIEN_NT, FORMAT_SL,
// FORMAT_HE_SO, FORMAT_TY_GIA), read when a value is first shown, unless CustomFormat is set.
using System;

namespace FA.Form.Control
{
    public class FANumeric : C1.Win.C1Input.C1NumericEdit
    {
        /// <summary>The value before the user's edit (taken when the box is entered).</summary>
        public object OldValue { get; set; }

        private bool editing;

        // A value set while the user is not editing the box (bound, or set by code) is its old value too.
        public FANumeric()
        {
            ValueChanged += delegate { if (!editing) OldValue = Value; };
        }

        protected override void OnEnter(EventArgs e)
        {
            OldValue = Value;
            editing = true;
            base.OnEnter(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            editing = false;
        }

        /// <summary>The format an option gives, or a plain one when the option is empty.</summary>
        protected static string OptionFormat(string option)
        {
            string format = FA.Global.Options.Str(option);
            return format == "" ? "#,##0.####" : format;
        }
    }

    public class FANumericTien : FANumeric
    {
        protected override string DefaultFormat { get { return OptionFormat("FORMAT_TIEN"); } }
    }

    public class FANumericTienNt : FANumeric
    {
        protected override string DefaultFormat { get { return OptionFormat("FORMAT_TIEN_NT"); } }
    }

    public class FANumericSoLuong : FANumeric
    {
        protected override string DefaultFormat { get { return OptionFormat("FORMAT_SL"); } }
    }

    public class FANumericHeSo : FANumeric
    {
        protected override string DefaultFormat { get { return OptionFormat("FORMAT_HE_SO"); } }
    }

    public class FANumericTyGia : FANumeric
    {
        protected override string DefaultFormat { get { return OptionFormat("FORMAT_TY_GIA"); } }
    }
}
