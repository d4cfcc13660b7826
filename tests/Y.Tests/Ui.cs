using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Y.Tests
{
    /// <summary>Drives the program's windows from a test: private controls, data files, dialogs.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>The folder of Y.exe, where the program keeps its files.</summary>
        public static string Dir => Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        public static string SettingsFile => typeof(Form1).Assembly.Location + "_SETUP.TMD";

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread ui = StartUiThread();

        /// <summary>
        /// One STA thread runs every window, as Program.Main does: Mono's synchronization context
        /// posts to the thread that first made it.
        /// </summary>
        static Thread StartUiThread()
        {
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>Runs body on the window thread and waits for it.</summary>
        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, Any).GetValue(owner);

        public static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);

        /// <summary>Writes Table1.xml as the program keeps it; each row is column, value, column, value…</summary>
        public static void WriteMembers(params object[][] rows)
        {
            var columns = (string[])typeof(Form1).GetField("Table1Columns", Any).GetValue(null);
            var table = new DataTable("Table1");
            foreach (string c in columns) table.Columns.Add(c, c == "만기일" ? typeof(int) : typeof(string));
            foreach (object[] row in rows)
            {
                DataRow r = table.NewRow();
                for (int i = 0; i < row.Length; i += 2) r[(string)row[i]] = row[i + 1];
                table.Rows.Add(r);
            }
            table.WriteXml(Path.Combine(Dir, "Table1.xml"), XmlWriteMode.WriteSchema);
        }

        /// <summary>A started main window on the given members, as Program.Main starts it.</summary>
        public static Form1 Start(params object[][] rows)
        {
            WriteMembers(rows);
            var form = new Form1(new[] { "Y", "tester" });
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Click(object owner, string button) => Get<Button>(owner, button).PerformClick();

        public static void Menu(Form1 form, string item) => Get<ToolStripMenuItem>(form, item).PerformClick();

        /// <summary>Runs a command and returns what it prints.</summary>
        public static string Tool(string name, string args)
        {
            var p = Process.Start(new ProcessStartInfo(name, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Pumps the message loop until the condition holds or ten seconds pass.</summary>
        public static void Until(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Answers the windows that open on the window thread while it lives: message boxes are read
    /// and closed, other windows go to the handler given for their type.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        public Dialogs On<T>(Action<T> handler) where T : Form
        {
            handlers[typeof(T).Name] = f => handler((T)f);
            return this;
        }

        public Dialogs On(string typeName, Action<Form> handler)
        {
            handlers[typeName] = handler;
            return this;
        }

        void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f) || f.InvokeRequired) continue;
                string name = f.GetType().Name;
                if (name == "MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
                else if (handlers.TryGetValue(name, out Action<Form> handler))
                {
                    seen.Add(f);
                    // A dialog that keeps its window (a FontDialog) is answered again when shown again.
                    f.VisibleChanged += (s, e) => { if (!f.Visible) seen.Remove(f); };
                    // Run after this tick, so that the timer can answer the dialogs the handler opens.
                    f.BeginInvoke((Action)(() => handler(f)));
                }
            }
        }

        public void Dispose() => timer.Dispose();
    }
}
