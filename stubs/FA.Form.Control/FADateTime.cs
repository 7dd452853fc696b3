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

        protected override void OnEnter(EventArgs e)
        {
            OldValue = Value;
            base.OnEnter(e);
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
