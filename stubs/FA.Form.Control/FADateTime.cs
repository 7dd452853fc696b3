// Stand-in for FA.Form.Control's date boxes of the application framework (not available): a
// C1DateEdit keeping the value it had when the user entered it (OldValue). FADateTimeFormula
// holds a date formula as text, not a date.
using System;

namespace FA.Form.Control
{
    public class FADateTime : C1.Win.C1Input.C1DateEdit
    {
        public bool AttachInGrid { get; set; }

        /// <summary>The value before the user's edit (taken when the box is entered).</summary>
        public object OldValue { get; set; }

        private bool editing;

        // A value set while the user is not editing the box (bound, or set by code) is its old value too.
        public FADateTime()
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

    public class FADateTimeFormula : FADateTime
    {
        public FADateTimeFormula()
        {
            DataType = typeof(string);
            EmptyAsNull = false;
        }
    }
}
