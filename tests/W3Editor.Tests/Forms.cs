using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace W3Editor.Tests
{
    /// <summary>
    /// Reaches the forms' own controls and handlers, and answers the modal dialogs they open.
    /// </summary>
    static class Forms
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(this object form, string field)
        {
            return (T)form.GetType().GetField(field, Members).GetValue(form);
        }

        public static object Call(this object form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, Members).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs answer on the first modal form of type T that shows up, from inside its loop.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                Application.Idle -= idle;
                pending.Remove(idle);
                answer(form);
            };
            pending.Add(idle);
            Application.Idle += idle;
        }

        static readonly List<EventHandler> pending = new List<EventHandler>();

        /// <summary>
        /// Drops the answers that no dialog took, so they can't answer another test's dialog.
        /// </summary>
        public static void Reset()
        {
            pending.ForEach(idle => Application.Idle -= idle);
            pending.Clear();
        }

        /// <summary>
        /// Presses the button with the given text on the next modal form, a message box or a
        /// dialog.
        /// </summary>
        public static void Press(string button)
        {
            Answer<Form>(f => Buttons(f).First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        static IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.OfType<Button>().Concat(control.Controls.Cast<Control>().SelectMany(Buttons));
        }

        public static frmMain Start()
        {
            var main = new frmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }
    }
}
