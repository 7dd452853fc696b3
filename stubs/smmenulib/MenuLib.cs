// Stand-in for smmenulib.MenuLib of the application framework (not available): the menu of a
// system id, read from the system table menus(sysid, stt, caption_v, caption_e, method). An item
// calls the form's public parameterless method named in `method`, or, when the form has no such
// method, opens the form class of that name from the form's assembly as a dialog. A row without
// a method starts a top menu that takes the rows after it; "-" is a separator.
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using FA.Global;
using Npgsql;

namespace smmenulib
{
    public class MenuLib
    {
        private readonly Form form;
        private readonly string sysId;

        public MenuLib(Form frm, string sysId)
        {
            form = frm;
            this.sysId = sysId;
        }

        /// <summary>Puts the menu of the system id on the form (its main menu, created if it has none).</summary>
        public void AddMenuToForm()
        {
            DataTable dt = new DataTable("menus");
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter("SELECT * FROM menus WHERE sysid = @sysid ORDER BY stt", Public.syscn))
            {
                da.SelectCommand.Parameters.AddWithValue("sysid", sysId ?? "");
                da.Fill(dt);
            }
            if (dt.Rows.Count == 0) return;
            System.Drawing.Size client = form.ClientSize;
            MainMenu menu = form.Menu ?? new MainMenu();
            MenuItem top = null;
            foreach (DataRow row in dt.Rows)
            {
                string caption = Public.Get_String(row[Public.M_LAN == "E" ? "caption_e" : "caption_v"]);
                string method = Public.Get_String(row["method"]).Trim();
                MenuItem item = new MenuItem(caption) { Tag = method };
                if (method == "" && caption != "-")
                {
                    menu.MenuItems.Add(top = item);
                    continue;
                }
                if (method != "") item.Click += delegate { Run(method); };
                if (top != null) top.MenuItems.Add(item); else menu.MenuItems.Add(item);
            }
            form.Menu = menu;
            form.ClientSize = client;
        }

        private void Run(string method)
        {
            try
            {
                MethodInfo m = form.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    m.Invoke(form, null);
                    return;
                }
                Type dialog = form.GetType().Assembly.GetType(form.GetType().Namespace + "." + method);
                if (dialog == null || !typeof(Form).IsAssignableFrom(dialog))
                    throw new MissingMethodException(form.GetType().Name, method);
                using (Form f = (Form)Activator.CreateInstance(dialog))
                    f.ShowDialog(form);
            }
            catch (TargetInvocationException ex)
            {
                Public.PrintError(ex.InnerException);
            }
            catch (Exception ex)
            {
                Public.PrintError(ex);
            }
        }
    }
}
