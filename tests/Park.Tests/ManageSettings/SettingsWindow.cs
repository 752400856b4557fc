using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Park.Tests.Database;
using Park_common.config;
using Park_common.unit;

namespace Park.Tests.ManageSettings
{
    /// <summary>
    /// A settings window of the back office on a new database and on a Config.ini in a temp folder. The
    /// forms read and write Config.ini beside the executable (Application.StartupPath, here the test
    /// runner's folder), so that name links to the temp file while the test runs. The modal windows a
    /// save opens are answered: message boxes are closed (their texts kept in Messages), other dialogs
    /// are handed to Dialog.
    /// </summary>
    internal sealed class SettingsWindow : IDisposable
    {
        [DllImport("libc")]
        private static extern int symlink(string target, string linkPath);

        public readonly string ConfigPath;
        public readonly List<string> Messages = new List<string>();
        public Action<Form> Dialog;
        public Form Form;
        private readonly string link = Path.Combine(Application.StartupPath, "Config.ini");
        private readonly Timer timer = new Timer { Interval = 50 };
        // the settings as they were before the window: put back when it closes, for the tests that follow
        private readonly Dictionary<FieldInfo, object> before = typeof(ParkConfig).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

        public SettingsWindow(params string[] settings)
        {
            SchemaDatabase.Create();
            ConfigPath = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".ini");
            // a given setting replaces the shipped one (the first of two equal keys is the one read)
            IEnumerable<string> shipped = File.ReadAllLines(Path.Combine(SchemaDatabase.Root, "setup", "Config.ini")).Where(l => !settings.Any(s => l.StartsWith(s.Split('=')[0] + "=")));
            File.WriteAllText(ConfigPath, string.Join("\n", shipped) + "\n" + string.Join("\n", settings) + "\n");
            File.Delete(link);
            Assert(symlink(ConfigPath, link) == 0, "cannot link " + link);
            ParkConfig.Init(new IniFiles(ConfigPath));
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        private static void Assert(bool ok, string message)
        {
            if (!ok)
            {
                throw new InvalidOperationException(message);
            }
        }

        public T Open<T>(T form) where T : Form
        {
            Form = form;
            form.Show();
            return form;
        }

        public T Get<T>(string name, object owner = null)
        {
            owner = owner ?? Form;
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Click(string button, object owner = null)
        {
            Get<Button>(button, owner).PerformClick();
        }

        public string Setting(string key)
        {
            return new IniFiles(ConfigPath).IniReadValue("ParkConfig", key);
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (form.Modal && form != Form && Dialog != null && form.Visible)
                {
                    Action<Form> dialog = Dialog;
                    Dialog = null;
                    dialog(form);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            if (Form != null)
            {
                Form.Dispose();
            }
            File.Delete(link);
            File.Delete(ConfigPath);
            foreach (KeyValuePair<FieldInfo, object> setting in before)
            {
                setting.Key.SetValue(null, setting.Value);
            }
        }
    }
}
