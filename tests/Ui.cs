using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ServoConfig.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: private controls by reflection, the message
    /// loop by DoEvents, and each modal dialog from a WinForms timer, which runs inside its loop.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Dialogs answered and still shown; one shown again is a new dialog.
        /// </summary>
        static readonly List<Form> answered = new List<Form>();

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Click(object owner, string field)
        {
            object control = Get<object>(owner, field);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        public static void Type(object owner, string field, string text)
        {
            Get<Control>(owner, field).Text = text;
        }

        public static bool WaitFor(Func<bool> done, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Hands the next modal dialog that opens to answer, inside the dialog's own loop.
        /// </summary>
        public static void OnDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 20;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                EventHandler hidden = null;
                hidden = delegate
                {
                    answered.Remove(dialog);
                    dialog.VisibleChanged -= hidden;
                };
                dialog.VisibleChanged += hidden;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next message box and adds its text to seen.
        /// </summary>
        public static void OnMessage(List<string> seen)
        {
            OnDialog(box =>
            {
                seen.Add(Get<string>(box, "msgbox_text"));
                box.Close();
            });
        }

        /// <summary>
        /// Chooses path in the next file dialog, as typed into it and confirmed.
        /// </summary>
        public static void ChooseFile(FileDialog dialog, string path)
        {
            dialog.InitialDirectory = Path.GetDirectoryName(path);
            dialog.FileName = Path.GetFileName(path);
            OnDialog(d => ((Button)d.AcceptButton).PerformClick());
        }
    }
}
