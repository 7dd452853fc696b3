// Stand-in for the data-binding helper DBindings of the application framework (not available):
// binds the controls of a form to the columns of a view by name (a class in the global namespace,
// as the program writes DBindings.Set).
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

public static class DBindings
{
    /// <summary>
    /// Binds every control of the container (at any depth) named prefix + column, case ignored,
    /// to that column of the view, replacing its earlier bindings: its Value when it has one, a
    /// combo's SelectedValue, a check box's Checked (0/1 in the column), otherwise its Text.
    /// </summary>
    public static void Set(string prefix, Control container, DataView view)
    {
        foreach (Control c in container.Controls)
        {
            if (c.Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                string column = c.Name.Substring(prefix.Length);
                if (view.Table.Columns.Contains(column)) Bind(c, view, view.Table.Columns[column].ColumnName);
            }
            if (c.HasChildren) Set(prefix, c, view);
        }
    }

    private static void Bind(Control c, DataView view, string column)
    {
        c.DataBindings.Clear();
        if (HasProperty(c, "SelectedValue") && !(c is CheckBox))
            c.DataBindings.Add("SelectedValue", view, column, false, DataSourceUpdateMode.OnValidation);
        else if (HasProperty(c, "Value"))
            c.DataBindings.Add("Value", view, column, false, DataSourceUpdateMode.OnValidation);
        else if (c is CheckBox)
        {
            Binding b = new Binding("Checked", view, column, true, DataSourceUpdateMode.OnPropertyChanged);
            b.Format += (s, e) => e.Value = FA.Global.Public.Get_Int(e.Value) != 0;
            b.Parse += (s, e) => e.Value = (bool)e.Value ? 1 : 0;
            c.DataBindings.Add(b);
        }
        else
            c.DataBindings.Add("Text", view, column, true, DataSourceUpdateMode.OnValidation, "");
    }

    // Whether the control's class (its most derived declaration of the name) has a read-write property.
    private static bool HasProperty(Control c, string name)
    {
        for (Type t = c.GetType(); t != null; t = t.BaseType)
        {
            PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (p != null) return p.CanRead && p.CanWrite;
        }
        return false;
    }
}
