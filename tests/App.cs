using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    /// <summary>
    /// Starts the program as its users do, through MainApp.Main, on a UI thread of its own, runs a
    /// test's steps on the open order form once it is idle, then closes it. Dialogs that a step
    /// opens are answered by the handlers queued with Dialog; any other message box fails the run.
    /// </summary>
    public static class App
    {
        private static readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();
        private static readonly List<string> errors = new List<string>();

        public static voucher.voucher Form { get { return (voucher.voucher)voucherlib.voucherlib.frmVoucher; } }

        public static void Run(string[] args, Action<voucher.voucher> steps)
        {
            dialogs.Clear();
            errors.Clear();
            // A fresh process of the program starts with these.
            voucherlib.voucherlib.FinishedLoad = false;
            voucher.MainApp.IsInitComponent = false;
            Thread ui = new Thread(() =>
            {
                Application.ThreadException += (s, e) => errors.Add(e.Exception.ToString());
                bool done = false;
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != voucherlib.voucherlib.frmVoucher && f.Visible);
                    if (open != null)
                    {
                        if (dialogs.Count > 0) dialogs.Dequeue()(open);
                        else { errors.Add("unexpected dialog: " + open.Text + " " + Texts(open)); open.Close(); }
                        return;
                    }
                    if (done || !voucherlib.voucherlib.FinishedLoad || !voucherlib.voucherlib.frmVoucher.Visible) return;
                    done = true;
                    try { steps(Form); }
                    catch (Exception ex) { errors.Add(ex.ToString()); }
                    Application.Idle -= idle;
                    voucherlib.voucherlib.frmVoucher.Close();
                };
                Application.Idle += idle;
                typeof(voucher.MainApp).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                Application.Idle -= idle;
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)), "the program did not close");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
            Assert.Empty(dialogs);
        }

        /// <summary>Queues the handler of the next dialog that a step opens.</summary>
        public static void Dialog(Action<Form> handle) { dialogs.Enqueue(handle); }

        /// <summary>Clicks a button of the voucher toolbar (New, Edit, Save, Cancel, Delete, Search, Print, First, Previous, Next, Last).</summary>
        public static void Toolbar(string action)
        {
            ToolBar bar = voucherlib.voucherlib.frmVoucher.Controls.OfType<ToolBar>().Single();
            ToolBarButton button = bar.Buttons.Cast<ToolBarButton>().Single(b => (string)b.Tag == action);
            Assert.True(button.Enabled, action + " is disabled");
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(button) });
        }

        /// <summary>Clicks the menu item that calls the form's method of that name.</summary>
        public static void Menu(string method)
        {
            MenuItem item = Items(voucherlib.voucherlib.frmVoucher.Menu.MenuItems).Single(m => Equals(m.Tag, method));
            item.PerformClick();
        }

        private static IEnumerable<MenuItem> Items(Menu.MenuItemCollection items)
        {
            foreach (MenuItem m in items)
            {
                yield return m;
                foreach (MenuItem c in Items(m.MenuItems)) yield return c;
            }
        }

        /// <summary>A control of the open form by its field name (private ones too).</summary>
        public static T Control<T>(string name) where T : class
        {
            return (T)typeof(voucher.voucher).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>The text that a header box shows for its value.</summary>
        public static string Value(string name)
        {
            return FA.Global.Public.Get_String(Control<C1.Win.C1Input.C1TextBox>(name).Value).Trim();
        }

        /// <summary>The texts of a form's controls, to read a message box.</summary>
        public static string Texts(Control c)
        {
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texts));
        }

        #region Typing in the header and the grids, answering message boxes (add, edit, save, delete)

        /// <summary>Types a value into a header box as a user does: enters it, gives it the value and leaves it (Validating writes the bound row, then Validated).</summary>
        public static void Type(string name, object value)
        {
            Control box = Control<Control>(name);
            Raise(box, "OnEnter", EventArgs.Empty);
            box.GetType().GetProperty("Value").SetValue(box, value, null);
            Raise(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Raise(box, "OnValidated", EventArgs.Empty);
        }

        /// <summary>Edits a cell of a grid as a user does (row 1 is the first data row, the last row the new-row placeholder): opens its editor, types the text and ends the edit.</summary>
        public static void Cell(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string column, object value)
        {
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row - 1].Cells[column];
            Assert.True(view.BeginEdit(true), column + " is not editable");
            view.EditingControl.Text = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            view.NotifyCurrentCellDirty(true);
            Assert.True(view.EndEdit(), column + " took no value");
        }

        /// <summary>Answers a message box with that result (as its button does), checking that its text holds the expected part.</summary>
        public static Action<Form> Answer(DialogResult result, string expected = "")
        {
            return f =>
            {
                // Mono's message box paints its text, kept in a field of its own.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                string shown = Texts(f) + " " + (text == null ? "" : text.GetValue(f));
                f.DialogResult = result;
                Assert.Contains(expected, shown);
            };
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        #endregion
    }
}
