using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelveRel.Tests
{
    /// <summary>Reaches the form's members and lets its messages run, as the program's loop does.</summary>
    internal static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, All);
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, All).GetValue(o));
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(All).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>Raises a control's event as a click, a mouse press or a hover would.</summary>
        public static void Raise(Control c, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, All).Invoke(c, new object[] { e });
        }

        public static bool PumpUntil(Func<bool> done, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Starts the form as the program does, in the language saved for it: Portuguese unless
        /// the test names another, or the one left by the last start when sLanguage is null.
        /// </summary>
        public static FormRBM StartForm(bool bTimerRuns = true, string sLanguage = "1")
        {
            if (sLanguage != null)
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\pelveRel"))
                    rk.SetValue("LanguageNumberRBM", sLanguage);
            FormRBM form = new FormRBM();
            form.Show();
            if (!bTimerRuns)
                Get<System.Windows.Forms.Timer>(form, "myTimer").Stop();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Starts the form with its timer stopped, then runs the timer's tick until the relay is
        /// found and its parameters loaded. Driving the ticks keeps a failing load from nesting
        /// one tick's message box inside another.
        /// </summary>
        public static FormRBM StartFormWithRelay()
        {
            FormRBM form = StartForm(false);
            Assert.True(TickUntil(form, () => Get<bool>(form, "bDataLoaded")), "the relay was not found and loaded");
            return form;
        }

        public static bool TickUntil(FormRBM form, Func<bool> done)
        {
            return PumpUntil(() => { Call(form, "myTimer_Tick", form, EventArgs.Empty); return done(); });
        }
    }

    /// <summary>
    /// Answers the modal dialogs that appear while it lives: each new dialog goes to the next
    /// handler queued with Answer; without one, a message box is recorded and closed with OK and
    /// any other dialog is cancelled.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Queue<Action<Form>> handlers = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public Dialogs()
        {
            timer.Tick += (s, e) => Look();
            timer.Start();
        }

        public Dialogs Answer(Action<Form> handler)
        {
            handlers.Enqueue(handler);
            return this;
        }

        private void Look()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || !seen.Add(f))
                    continue;
                if (IsMessageBox(f))
                {
                    Messages.Add(MessageText(f).Trim());
                    f.DialogResult = DialogResult.OK;
                }
                else if (handlers.Count > 0)
                {
                    // Outside this tick, so a message box the handler raises can be answered.
                    Action<Form> handler = handlers.Dequeue();
                    f.BeginInvoke(handler, f);
                }
                else
                    f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Picks a file in a file dialog: its full path and the filter by number.</summary>
        public static void ChooseFile(Form f, string sPath, int iFilter = 1)
        {
            ComboBox[] combos = f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
            ComboBox cmbType = combos.Single(c => c.Items.Count > 0 && c.Items[0].ToString().Contains("("));
            cmbType.SelectedIndex = iFilter - 1;
            combos.Single(c => c != cmbType).Text = sPath;
            f.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public static string MessageText(Form f)
        {
            return (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>The relay stand-in, run as its own process on a settings file of the test's.</summary>
    internal sealed class Relay : IDisposable
    {
        public const string Port = "/dev/ttyUSB90";
        public readonly string SettingsFile = Path.GetTempFileName();
        private readonly List<string> output = new List<string>();
        private Process process;

        public Relay(params string[] settings)
        {
            File.WriteAllLines(SettingsFile, new[] { "port=" + Port }.Concat(settings));
            Start();
        }

        public string this[string key]
        {
            get { return File.ReadAllLines(SettingsFile).Single(l => l.StartsWith(key + "=")).Substring(key.Length + 1); }
            set { File.WriteAllLines(SettingsFile, File.ReadAllLines(SettingsFile).Select(l => l.StartsWith(key + "=") ? key + "=" + value : l)); }
        }

        /// <summary>The requests the relay has received, as it logs them.</summary>
        public List<string> Requests
        {
            get { lock (output) return output.Where(l => l.StartsWith("request")).ToList(); }
        }

        public void Start()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RelayStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + SettingsFile + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            lock (output) output.Clear();
            foreach (StreamReader reader in new[] { process.StandardOutput, process.StandardError })
                new Thread(() => { string line; while ((line = reader.ReadLine()) != null) lock (output) output.Add(line); }) { IsBackground = true }.Start();
            if (!Ui.PumpUntil(() => { lock (output) return output.Any(l => l.StartsWith("Relay ")); }, 10000))
            {
                Stop();
                Assert.True(false, "the relay stand-in did not start: " + string.Join("\n", output));
            }
        }

        public void Stop()
        {
            if (process == null || process.HasExited)
                return;
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
        }

        public void Dispose()
        {
            Stop();
            File.Delete(SettingsFile);
        }
    }
}
