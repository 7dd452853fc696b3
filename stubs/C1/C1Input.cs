// Stand-in for ComponentOne's C1.Win.C1Input (not available): text, label, number and date boxes
// built on Windows Forms' TextBox and Label. Value holds the typed value (DataType), the box shows
// it in its format (CustomFormat, else FormatType); a user's text is read back into Value when the
// box validates (or when Value is read while the text is still being typed). Value raises
// ValueChanged, so a Binding on "Value" reads and writes it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    // The numbers are this stand-in's own; the designer code casts 2 on number boxes (a custom
    // format: the FA number kinds supply it) and 18 on a date box.
    public enum FormatTypeEnum
    {
        DefaultFormat = 0,
        Numeric = 1,
        CustomFormat = 2,
        Currency = 3,
        ShortDate = 18,
        LongDate = 19,
        DateLong = 20,
        DayMonthYear = 21
    }

    public enum PostValidationTypeEnum { InheritSettings, Simple, Required, _True, PostValidatingEvent }

    public enum PreValidationTypeEnum { InheritSettings, Simple, WildcardPattern, Mandatory, _True }

    [Flags]
    public enum PreValidationInheritFlags
    {
        None = 0,
        ValidateRequired = 1 << 0,
        ForceSelection = 1 << 1,
        ForeignKey = 1 << 2,
        MaxLength = 1 << 3,
        NotNull = 1 << 4,
        InheritRegex = 1 << 5,
        BeepOnError = 1 << 6,
        SelectOnError = 1 << 7,
        ClearOnError = 1 << 8,
        AutoNextCtrlOnError = 1 << 9,
        InheritMask = 1 << 10,
        InheritMask1 = 1 << 11,
        InheritMask2 = 1 << 12,
        InheritInputMask3 = 1 << 13,
        DataType = 1 << 14,
        EmptyAllowed = 1 << 15,
        Required = 1 << 16,
        All = (1 << 17) - 1
    }

    [Flags]
    public enum DropDownControlButtonFlags { None = 0, UpDown = 1, DropDown = 2 }

    public enum ErrorActionEnum { Default, SetValueOnError }

    /// <summary>The post-validation settings of a box (kept; PostValidating does the checking).</summary>
    public class PostValidation
    {
        public PostValidationTypeEnum Validation { get; set; }
    }

    /// <summary>The pre-validation settings of a box (kept, not applied).</summary>
    public class PreValidation
    {
        public PreValidationInheritFlags Inherit { get; set; }
        public PreValidationTypeEnum Validation { get; set; }
    }

    public class ErrorInfo
    {
        public ErrorActionEnum ErrorAction { get; set; }
        public bool ShowErrorMessage { get; set; } = true;
    }

    public class PostValidationEventArgs : EventArgs
    {
        public bool Succeeded { get; set; } = true;
        public ErrorInfo ErrorInfo { get; set; } = new ErrorInfo();
    }

    public delegate void PostValidationEventHandler(object sender, PostValidationEventArgs e);

    [DefaultBindingProperty("Value")]
    public class C1TextBox : TextBox, ISupportInitialize
    {
        private object value = DBNull.Value;
        private string customFormat;
        private FormatTypeEnum formatType;
        private bool showing;   // the text is being set from Value, not typed
        private bool typed;     // the user changed the text since Value was last shown

        public C1TextBox()
        {
            DataType = typeof(string);
        }

        public event EventHandler ValueChanged;
        public event PostValidationEventHandler PostValidating;

        public PostValidation PostValidation { get; } = new PostValidation();
        public PreValidation PreValidation { get; } = new PreValidation();
        public Color BorderColor { get; set; }
        public bool EmptyAsNull { get; set; }
        public bool TrimStart { get; set; }
        public bool AcceptsEscape { get; set; } = true;

        /// <summary>The type a typed text is read as.</summary>
        public Type DataType { get; set; }

        public FormatTypeEnum FormatType
        {
            get { return formatType; }
            set { formatType = value; ShowValue(); }
        }

        /// <summary>A .NET format string; when set it wins over FormatType.</summary>
        public string CustomFormat
        {
            get { return customFormat ?? DefaultFormat; }
            set { customFormat = value; ShowValue(); }
        }

        /// <summary>The format a kind of box uses while CustomFormat is not set.</summary>
        protected virtual string DefaultFormat { get { return ""; } }

        [Bindable(true)]
        public object Value
        {
            get
            {
                if (typed) CommitText(false);
                return value;
            }
            set
            {
                typed = false;
                SetValue(value ?? DBNull.Value);
            }
        }

        public void BeginInit() { }

        public void EndInit() { ShowValue(); }

        /// <summary>Stores a value, shows it and raises ValueChanged when it differs.</summary>
        private void SetValue(object newValue)
        {
            bool changed = !Equals(value, newValue);
            value = newValue;
            ShowValue();
            if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        private void ShowValue()
        {
            showing = true;
            try { Text = FormatValue(value); }
            finally { showing = false; }
        }

        /// <summary>The text a value is shown as.</summary>
        private string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            string format = DisplayFormat();
            string text;
            IFormattable f = ConvertForDisplay(v) as IFormattable;
            if (f != null && format != "") text = f.ToString(format, CultureInfo.CurrentCulture);
            else text = Convert.ToString(v, CultureInfo.CurrentCulture);
            return TrimStart ? text.TrimStart() : text;
        }

        private object ConvertForDisplay(object v)
        {
            if (v is string && DataType != typeof(string))
            {
                object parsed;
                if (TryParse((string)v, out parsed)) return parsed;
            }
            return v;
        }

        private string DisplayFormat()
        {
            string format = CustomFormat;
            if (!string.IsNullOrEmpty(format)) return format;
            switch (FormatType)
            {
                case FormatTypeEnum.ShortDate: return "d";
                case FormatTypeEnum.LongDate:
                case FormatTypeEnum.DateLong: return "D";
                case FormatTypeEnum.DayMonthYear: return "dd/MM/yyyy";
                case FormatTypeEnum.Currency: return "N2";
                default: return "";
            }
        }

        /// <summary>Reads a text as DataType; false when it is not one.</summary>
        protected virtual bool TryParse(string text, out object result)
        {
            result = DBNull.Value;
            string t = text.Trim();
            if (t == "")
            {
                if (DataType == typeof(string)) result = EmptyAsNull ? (object)DBNull.Value : "";
                else if (IsNumber(DataType) && !EmptyAsNull) result = Convert.ChangeType(0, DataType);
                return true;
            }
            if (DataType == typeof(string))
            {
                result = TrimStart ? text.TrimStart() : text;
                return true;
            }
            if (DataType == typeof(DateTime))
            {
                DateTime d;
                string format = DisplayFormat();
                if ((format.Length > 1 && DateTime.TryParseExact(t, format, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                    || DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                {
                    result = d;
                    return true;
                }
                return false;
            }
            decimal n;
            if (decimal.TryParse(t, NumberStyles.Any, CultureInfo.CurrentCulture, out n))
            {
                result = Convert.ChangeType(n, DataType, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }

        private static bool IsNumber(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int)
                || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }

        /// <summary>Whether a value read from the text is acceptable (a kind of box may refuse some).</summary>
        protected virtual bool Accepts(object parsed) { return true; }

        /// <summary>
        /// Reads the typed text into Value. A text that is not a DataType, or a value refused by
        /// the box, puts the previous value back; so does a PostValidating handler that fails the
        /// value with SetValueOnError, while its default action keeps the text and the focus
        /// (the result is then false).
        /// </summary>
        private bool CommitText(bool validating)
        {
            typed = false;
            object parsed;
            if (!TryParse(Text, out parsed) || !Accepts(parsed))
            {
                ShowValue();
                return true;
            }
            if (validating && PostValidating != null)
            {
                PostValidationEventArgs e = new PostValidationEventArgs();
                PostValidating(this, e);
                if (!e.Succeeded)
                {
                    if (e.ErrorInfo.ShowErrorMessage)
                        MessageBox.Show("The value is not valid.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (e.ErrorInfo.ErrorAction == ErrorActionEnum.SetValueOnError)
                    {
                        ShowValue();
                        return true;
                    }
                    typed = true;
                    return false;
                }
            }
            SetValue(parsed);
            return true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing) typed = true;
            base.OnTextChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (typed && !CommitText(true)) e.Cancel = true;
            base.OnValidating(e);
        }
    }

    /// <summary>The drop-down family of boxes: the buttons setting is kept, no button is drawn.</summary>
    public class C1DropDownControl : C1TextBox
    {
        public DropDownControlButtonFlags VisibleButtons { get; set; }
    }

    public class C1NumericEdit : C1DropDownControl
    {
        public C1NumericEdit()
        {
            DataType = typeof(decimal);
            TextAlign = HorizontalAlignment.Right;
        }
    }

    public class C1DateEdit : C1DropDownControl
    {
        public C1DateEdit()
        {
            DataType = typeof(DateTime);
            EmptyAsNull = true;
        }
    }

    [DefaultBindingProperty("Value")]
    public class C1Label : Label, ISupportInitialize
    {
        private object value;

        public event EventHandler ValueChanged;

        /// <summary>The shown value: a caption or a looked-up name.</summary>
        [Bindable(true)]
        public object Value
        {
            get { return value; }
            set
            {
                bool changed = !Equals(this.value, value);
                this.value = value;
                Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
