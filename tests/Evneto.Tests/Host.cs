using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ijcad.Runner;
using Itjp.Ijcad.ApplicationServices;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evneto.Tests
{
    /// <summary>
    /// Runs EVNETO's commands through the runner's loader, with AppData in a fresh temporary HOME
    /// (set before EVNETO reads it), and answers the modal windows the commands open.
    /// </summary>
    internal static class Host
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "evneto-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly Assembly Part;

        static Host()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Part = typeof(EVNETO.Common.BaseCommand).Assembly;
        }

        public static string AppData => Path.Combine(Home, ".config", "IJCAD Electrical");

        /// <summary>A window the command opened, and what was read from it before it was answered.</summary>
        public class Window
        {
            public Form Form;
            public string Title;
            public string Text;
        }

        /// <summary>
        /// Runs the command; each modal window it opens is handed to answer, which fills it and
        /// returns how it is closed (None: answer leaves it to the window's own buttons).
        /// </summary>
        public static List<Window> Run(string command, Func<Window, DialogResult> answer, out Exception error)
        {
            Exception escaped = null;
            var seen = Answering(() =>
            {
                CommandRunner.ActiveDocument();
                escaped = CommandRunner.Run(Part, command);
            }, answer);
            error = escaped;
            return seen;
        }

        /// <summary>Does the action (e.g. a click on a palette the command left open), answering the modal windows it opens.</summary>
        public static List<Window> Answering(Action action, Func<Window, DialogResult> answer)
        {
            var seen = new List<Window>();
            var timer = new Timer { Interval = 100 };
            // The answer runs from the window's message queue, not inside the tick (a timer does not
            // tick again while its handler runs), so a message box opened by a button it presses is
            // answered by a later tick.
            timer.Tick += (s, e) =>
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || seen.Any(w => w.Form == form)) continue;
                    var window = new Window { Form = form, Title = form.Text, Text = MessageText(form) };
                    seen.Add(window);
                    form.BeginInvoke(new Action(() =>
                    {
                        var result = answer(window);
                        if (result != DialogResult.None && !form.IsDisposed) form.DialogResult = result;
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // The SQLite objects the command left to the collector are finalized here, while no
                // query runs (under mono, a finalizer in SQLite beside a running test once crashed
                // the test host).
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            return seen;
        }

        /// <summary>The message of a message box (the WinForms one keeps it in a field).</summary>
        private static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field?.GetValue(form) as string ?? string.Join("\n", AllControls(form).OfType<Label>().Select(l => l.Text));
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in AllControls(c)) yield return d;
            }
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static string Transcript => CommandRunner.ActiveDocument().Editor.Transcript.ToString();

        /// <summary>The rows of a query on a database the program made.</summary>
        public static List<object[]> Query(string database, string sql)
        {
            var rows = new List<object[]>();
            using (var connection = new System.Data.SQLite.SQLiteConnection($"Data Source={database};version=3;"))
            {
                connection.Open();
                using (var command = new System.Data.SQLite.SQLiteCommand(sql, connection))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
