using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Park_common.entity;
using Park_common.unit;
using Park_manage;
using Park_manage_dao;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// Reaching a form's designer fields and running its handlers as the user does; the message boxes
    /// that pop up meanwhile are closed, their texts kept in Messages, and other dialogs answered.
    /// </summary>
    internal static class Forms
    {
        public static readonly List<string> Messages = new List<string>();

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The shipped account, signed in as the login does.
        /// </summary>
        public static void SignIn()
        {
            User user = UserDao.selectByUsernamePwd("admin", EncryptUtil.Encrypt("123456"));
            user.rolePermission = RoleMenuDao.selectByRole(user.roleId);
            Form_Main.user = user;
        }

        /// <summary>
        /// Presses the button; while busy() holds (a background worker it started), the messages keep being handled.
        /// </summary>
        public static void Click(Form form, string button, Func<Form, bool> dialog = null, Func<bool> busy = null)
        {
            PostHere();
            Run(() =>
            {
                Get<Button>(form, button).PerformClick();
                while (busy != null && busy())
                {
                    Application.DoEvents();
                }
            }, dialog);
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts to one control, made on the first thread that opened a
        /// window; a worker started by a test on another thread would stay busy, as its completion never came.
        /// </summary>
        public static void PostHere()
        {
            Control control = new Control();
            control.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, control);
        }

        /// <summary>
        /// Calls the form's handler (a menu or bar item's click) with no arguments, as the context menu does.
        /// </summary>
        public static void Invoke(Form form, string handler, Func<Form, bool> dialog = null)
        {
            Run(() => form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }), dialog);
        }

        private static void Run(Action action, Func<Form, bool> dialog)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            open.Close();
                        }
                        else if (dialog != null && dialog(open))
                        {
                            dialog = null;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }
    }
}
