// Stand-in for FA.Form.Control.FACombo and FAList of the application framework (not available):
// a C1Combo that lists the FAList items given in List (or a DataSource), selects the one given
// in select, exposes the selected value as Value and keeps the value it had when the user
// entered it (OldValue).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FA.Form.Control
{
    /// <summary>An item of a combo: the shown text and the value it stands for.</summary>
    public class FAList
    {
        public string Display { get; set; }
        public object Value { get; set; }

        public override string ToString() { return Display; }
    }

    [DefaultBindingProperty("Value")]
    public class FACombo : C1.Win.C1List.C1Combo
    {
        private FAList[] list;

        public event EventHandler ValueChanged;

        public string ItemsString { get; set; }

        /// <summary>The value before the user's choice (taken when the combo is entered).</summary>
        public object OldValue { get; set; }

        /// <summary>The items: shown by Display, valued by Value.</summary>
        public FAList[] List
        {
            get { return list; }
            set
            {
                list = value;
                DataSource = null;
                if (value == null || value.Length == 0) return;
                DisplayMember = "Display";
                ValueMember = "Value";
                DataSource = value;
            }
        }

        /// <summary>Selects the item of the same value.</summary>
        public FAList select
        {
            get { return SelectedItem as FAList; }
            set { Value = value == null ? null : value.Value; }
        }

        /// <summary>The selected item's value; null or DBNull (or a combo without items) selects nothing.</summary>
        [Bindable(true)]
        public object Value
        {
            get { return SelectedValue; }
            set
            {
                if (value == null || value == DBNull.Value) SelectedIndex = -1;
                else if (DataSource != null && !string.IsNullOrEmpty(ValueMember)) SelectedValue = value;
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }

        // New items: the bound value is selected again among them.
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            foreach (Binding b in DataBindings) b.ReadValue();
        }

        protected override void OnEnter(EventArgs e)
        {
            OldValue = SelectedValue;
            base.OnEnter(e);
        }
    }
}
