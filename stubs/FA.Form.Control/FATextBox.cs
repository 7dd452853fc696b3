// Stand-in for FA.Form.Control's text boxes of the application framework (not available): a
// C1TextBox that keeps the value it had when the user entered it (OldValue) and, when Items
// lists the allowed values ("0|1"), takes no other. FATextBoxPadL shows numbers right-aligned
// without their leading spaces and pads a typed one with spaces to the field's width.
using System;
using System.Data;
using System.Windows.Forms;

namespace FA.Form.Control
{
    public class FATextBox : C1.Win.C1Input.C1TextBox
    {
        public bool AttachInGrid { get; set; }

        /// <summary>The allowed values, separated by '|'; null or "" allows any.</summary>
        public string Items { get; set; }

        /// <summary>The value before the user's edit (taken when the box is entered).</summary>
        public object OldValue { get; set; }

        protected override bool Accepts(object parsed)
        {
            if (string.IsNullOrEmpty(Items)) return true;
            string s = FA.Global.Public.Get_String(parsed);
            return s == "" || Array.IndexOf(Items.Split('|'), s) >= 0;
        }

        private bool editing;

        // A value set while the user is not editing the box (bound, or set by code) is its old value too.
        public FATextBox()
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
    }

    public class FATextBoxPadL : FATextBox
    {
        public FATextBoxPadL()
        {
            TextAlign = HorizontalAlignment.Right;
            TrimStart = true;
        }

        protected override bool TryParse(string text, out object result)
        {
            if (!base.TryParse(text, out result)) return false;
            string s = result as string;
            int width = PadWidth();
            if (!string.IsNullOrEmpty(s) && width > s.Length) result = s.PadLeft(width);
            return true;
        }

        /// <summary>The box's MaxLength when set, else the length of the column Value is bound to.</summary>
        private int PadWidth()
        {
            if (MaxLength > 0 && MaxLength < 32767) return MaxLength;
            foreach (Binding b in DataBindings)
            {
                CurrencyManager cm = b.BindingManagerBase as CurrencyManager;
                DataView view = cm == null ? null : cm.List as DataView;
                if (b.PropertyName != "Value" || view == null) continue;
                DataColumn column = view.Table.Columns[b.BindingMemberInfo.BindingField];
                return column == null ? 0 : column.MaxLength;
            }
            return 0;
        }
    }
}
