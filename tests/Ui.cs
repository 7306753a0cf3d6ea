using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: EnviorEib3.Tests.UiThread]

namespace EnviorEib3.Tests
{
    /// <summary>
    /// Drives the program's windows the way a person would, on the test's own thread.
    /// </summary>
    public static class Ui
    {
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Runs action. Each message box shown meanwhile is answered with answer and its text is
        /// returned; each other window that opens is handed once to onForm, from the message loop
        /// (a modal one must be closed there).
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!seen.Add(f))
                        continue;
                    if (f.GetType().DeclaringType == typeof(MessageBox))
                    {
                        texts.Add((string)MessageText.GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (onForm != null)
                        f.BeginInvoke((Action)(() => onForm(f)));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A control of the form by its name, as the designer named it.
        /// </summary>
        public static T Get<T>(Form form, string name) where T : class
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form) as T;
        }

        /// <summary>
        /// Calls a form's event handler by name, as a click on its control would.
        /// </summary>
        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// A language text as the program reads it.
        /// </summary>
        public static string Text(string file, string section, string key)
        {
            return new EnviorEib3._5.IniReaderWriter(Path.Combine(Application.StartupPath, "Language", file)).ReadValue(section, key);
        }
    }

    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext hands every BackgroundWorker report to one control,
    /// made on the first thread that used it, while xunit may run a later test on another pool thread
    /// whose message loop never sees them. Before each test that control is made on the test's
    /// thread, as the program has its one UI thread.
    /// </summary>
    public class UiThreadAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            FieldInfo field = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (((Control)field.GetValue(null)).InvokeRequired)
            {
                // Making a control installs Mono's WindowsFormsSynchronizationContext on the thread;
                // xunit would then post the test's completions there, where no loop runs after the
                // test, and wait for them forever. The thread keeps the context it had.
                SynchronizationContext context = SynchronizationContext.Current;
                var control = new Control();
                control.CreateControl();
                field.SetValue(null, control);
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
