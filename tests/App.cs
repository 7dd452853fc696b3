using System;
using System.Collections.Generic;
using System.ComponentModel;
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
            // A fresh process of the program starts with these (and with no connection open).
            FA.Global.Public.CloseConnection();
            voucherlib.voucherlib.FinishedLoad = false;
            voucher.MainApp.IsInitComponent = false;
            voucherlib.voucherlib.frmSearch = null;
            Thread ui = new Thread(() =>
            {
                Application.ThreadException += (s, e) => errors.Add(e.Exception.ToString());
                bool done = false;
                HashSet<Form> handled = new HashSet<Form>();
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    // A dialog handed to a handler may stay open while its own code runs (it opened another).
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != voucherlib.voucherlib.frmVoucher && f.Visible && !handled.Contains(f));
                    if (open != null)
                    {
                        handled.Add(open);
                        if (dialogs.Count > 0) dialogs.Dequeue()(open);
                        else { errors.Add("unexpected dialog: " + open.Text + " " + Texts(open)); open.Close(); }
                        return;
                    }
                    if (done || !voucherlib.voucherlib.FinishedLoad || !voucherlib.voucherlib.frmVoucher.Visible) return;
                    done = true;
                    try { steps(Form); }
                    catch (Exception ex) { errors.Add(ex.ToString()); }
                    // Still answering dialogs: closing validates the boxes, whose handlers may open one.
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
            Click(bar, button);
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
            Raise(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Raise(box, "OnValidated", EventArgs.Empty);
        }

        /// <summary>Gives a header box of the form a value as a user does.</summary>
        public static void Type(string name, object value) { EnterValue(Control<Control>(name), value); }

        /// <summary>Presses a key as the user does on the focused control of a form (or on a control).</summary>
        public static void Key(Control c, Keys key)
        {
            Control focused = c;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null) focused = ((ContainerControl)focused).ActiveControl;
            Message msg = Message.Create(focused.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            if (!focused.PreProcessMessage(ref msg)) Raise(focused, "OnKeyDown", new KeyEventArgs(key));
            // The key's release is a message too: it lets a dialog's loop see that the key closed it.
            c.BeginInvoke(new Action(() => { }));
        }

        #endregion

        #region Order lines: a user's edits in a grid, clicks on check boxes, typing in header boxes

        // The cells of a grid stand-in (its DataGridView).
        private static DataGridView Cells(C1.Win.C1FlexGrid.C1FlexGridBase grid)
        {
            return (DataGridView)typeof(C1.Win.C1FlexGrid.C1FlexGridBase).GetProperty("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid, null);
        }

        // Puts the cursor on a cell: grid row (1 = first line) and field name (null: the first shown column).
        private static DataGridView Cursor(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string col)
        {
            DataGridView cells = Cells(grid);
            DataGridViewColumn column = col == null
                ? cells.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).First()
                : cells.Columns.Cast<DataGridViewColumn>().Single(c => string.Equals(c.DataPropertyName, col, StringComparison.OrdinalIgnoreCase));
            cells.CurrentCell = cells.Rows[row - 1].Cells[column.Index];
            return cells;
        }

        /// <summary>
        /// Types a text into a grid cell as a user: the cursor goes to the cell (grid row, 1 = the
        /// first line; the row after the last line adds one), the editor opens (BeforeEdit), the
        /// text is typed and the cell is left (AfterEdit). False when the editor did not open.
        /// </summary>
        public static bool EditCell(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string col, object value)
        {
            DataGridView cells = Cursor(grid, row, col);
            if (!cells.BeginEdit(true)) return false;
            cells.EditingControl.Text = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            cells.NotifyCurrentCellDirty(true);
            cells.EndEdit();
            return true;
        }

        /// <summary>Deletes a line of a grid as a user: the cursor on the row, then the Delete key.</summary>
        public static void DeleteLine(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row)
        {
            Cursor(grid, row, null);
            typeof(C1.Win.C1FlexGrid.C1FlexGridBase).GetMethod("ProcessGridKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
        }

        /// <summary>Double-clicks a line of a grid.</summary>
        public static void DoubleClickLine(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row)
        {
            DataGridView cells = Cursor(grid, row, null);
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks a check box of the form with the mouse (it toggles, then MouseClick).</summary>
        public static void ClickCheck(string name)
        {
            CheckBox box = Control<CheckBox>(name);
            Assert.True(box.Enabled && box.Visible, name + " cannot be clicked");
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
        }

        /// <summary>Types into a header box as a user: enters it, types the text, leaves it (Validating, Validated).</summary>
        public static void TypeIn(string name, string text)
        {
            C1.Win.C1Input.C1TextBox box = Control<C1.Win.C1Input.C1TextBox>(name);
            Assert.True(box.Enabled && !box.ReadOnly, name + " cannot be typed in");
            typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            box.Text = text;
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            Assert.False(e.Cancel, name + " refused " + text);
            typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>The message of a message box (Mono draws it, no control holds it), else the form's texts.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo textField = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return textField != null ? (string)textField.GetValue(box) : Texts(box);
        }

        /// <summary>Answers a message box with that result (as its button does), checking that its text holds the expected part.</summary>
        public static Action<Form> Answer(DialogResult result, string expected = "")
        {
            return f =>
            {
                string shown = MessageText(f);
                f.DialogResult = result;
                Assert.Contains(expected, shown);
            };
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        #endregion

        #region Keys in grids, dialog controls

        /// <summary>Presses a key in a grid's cells, as a user does with the grid focused.</summary>
        public static void Press(C1.Win.C1FlexGrid.C1FlexGridBase grid, Keys key)
        {
            DataGridView cells = Cells(grid);
            Message down = Message.Create(cells.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            if (!cells.PreProcessMessage(ref down))
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { down });
        }

        /// <summary>A control of a dialog by its field name (private ones too).</summary>
        public static T Control<T>(System.Windows.Forms.Form dialog, string name) where T : class
        {
            return (T)dialog.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        #endregion

        #region Grid clicks and toolbars of a dialog (import)

        /// <summary>Clicks a cell of a grid with the mouse, as a user does.</summary>
        public static void Click(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, string col)
        {
            DataGridView cells = Cells(grid);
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
