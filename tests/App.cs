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
            voucherlib.voucherlib.frmSearch = null;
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

        #region Dialog controls and user input (search)

        /// <summary>A control of a dialog by its name.</summary>
        public static T DialogControl<T>(Control dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true).Single();
        }

        /// <summary>Gives a box a value as a user does: enters it, sets the value, leaves it (Validated).</summary>
        public static void EnterValue(Control box, object value)
        {
            Raise(box, "OnEnter", EventArgs.Empty);
            box.GetType().GetProperty("Value").SetValue(box, value);
            Raise(box, "OnValidated", EventArgs.Empty);
        }

        /// <summary>Presses a key on a control (a form with KeyPreview sees it first, as here).</summary>
        public static void Key(Control c, Keys key)
        {
            Raise(c, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>The text of a message box (Mono draws it, it is no control's text).</summary>
        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text != null ? (string)text.GetValue(box) : Texts(box);
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        #endregion

        #region Grid cells, keys and message texts (charges)

        /// <summary>
        /// Types a value into a cell of a grid as a user does: the cell's editor opens (BeforeEdit),
        /// takes the text and closes (AfterEdit); typed in the new-row placeholder it adds a row.
        /// </summary>
        public static void EditCell(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string col, object value)
        {
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            cells.CurrentCell = cells.Rows[row - grid.Rows.Fixed].Cells[col];
            Assert.True(cells.BeginEdit(true), "the cell " + col + " does not open");
            cells.EditingControl.Text = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            cells.NotifyCurrentCellDirty(true);
            cells.EndEdit();
        }

        /// <summary>Presses a key in a grid's cells, as a user does with the grid focused.</summary>
        public static void Press(C1.Win.C1FlexGrid.C1FlexGridBase grid, Keys key)
        {
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            Message down = Message.Create(cells.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            if (!cells.PreProcessMessage(ref down))
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { down });
        }

        #endregion

        #region Grid clicks and toolbars of a dialog (import)

        /// <summary>Clicks a cell of a grid with the mouse, as a user does.</summary>
        public static void Click(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string col)
        {
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            System.Drawing.Rectangle r = cells.GetCellDisplayRectangle(cells.Columns[col].Index, row - grid.Rows.Fixed, false);
            IntPtr at = (IntPtr)(((r.Y + r.Height / 2) << 16) | (r.X + r.Width / 2));
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int msg in new[] { 0x201 /* WM_LBUTTONDOWN */, 0x202 /* WM_LBUTTONUP */ })
                wndProc.Invoke(cells, new object[] { Message.Create(cells.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), at) });
        }

        /// <summary>Clicks a button of a toolbar.</summary>
        public static void Click(ToolBar bar, ToolBarButton button)
        {
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(button) });
        }

        #endregion
    }
}
