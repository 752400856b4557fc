using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// Reaching a form's designer fields and pressing its buttons as the user does; the message boxes
    /// that pop up meanwhile are closed, their texts kept in Messages.
    /// </summary>
    internal static class Forms
    {
        public static readonly List<string> Messages = new List<string>();

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                Get<Button>(form, button).PerformClick();
            }
        }
    }
}
