/*
 * Gives every test one shared UI thread, a fresh main window per test and direct database access.
 * A test makes a Harness, whose constructor resets Settings.xml, reloads MasterSettings and
 * empties the tables. It seeds rows with Request, passes its body to Run, and checks results
 * through Listed, Answer, Scalar, Dialogs and NewLog. Run queues work on the shared thread and
 * blocks its caller until that work ends.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace DJ_Required_Setup.Tests
{
    // Runs the program's main window on the tests' one STA thread, against the database that
    // tools/test.sh starts and the shipped Settings.xml; closes and records the message boxes and
    // dialogs it opens, and puts Settings.xml and the tables back afterwards.
    public sealed class Harness : IDisposable
    {
        public static readonly string SettingsFile = Path.Combine(Application.StartupPath, "Settings.xml");
        public static readonly string LogFile = Application.StartupPath + "ServerLog.log";
        /// <summary>
        /// Read once from the repository copy, so every harness restores identical text.
        /// </summary>
        private static readonly string Shipped = File.ReadAllText(InRepository("src/Settings.xml"));

        /// <summary>
        /// Log size at construction; NewLog returns only the text appended since then.
        /// </summary>
        private readonly long logLength;
        /// <summary>
        /// Forms already recorded, so a form still open on the next tick is skipped.
        /// </summary>
        private readonly List<Form> handled = new();

        // "caption: text" of every message box and dialog, in the order they opened.
        public readonly List<string> Dialogs = new();

        // Answers a dialog instead of closing it.
        public Action<Form> OnDialog;

        /// <summary>
        /// Settings are written before Restart so MasterSettings reads the shipped values, and the
        /// tables are emptied before the test seeds its own rows.
        /// </summary>
        public Harness()
        {
            File.WriteAllText(SettingsFile, Shipped);
            Restart();
            Execute("DELETE FROM samrequest; DELETE FROM broadcasting;");
            logLength = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
        }

        /// <summary>
        /// Restores and rereads the shipped settings so values set through Settings do not reach
        /// the next test.
        /// </summary>
        public void Dispose()
        {
            File.WriteAllText(SettingsFile, Shipped);
            Restart();
        }

        // MasterSettings reads Settings.xml when first touched, as at a start of the program.
        public static void Restart()
        {
            // Invoking a type initializer reruns the static constructor, so Setup and Globals load
            // afresh.
            typeof(MasterSettings.Setup).TypeInitializer.Invoke(null, null);
            typeof(MasterSettings.Globals).TypeInitializer.Invoke(null, null);
        }

        public static void Settings(params (string name, string value)[] values)
        {
            string text = File.ReadAllText(SettingsFile);
            foreach (var (name, value) in values)
            {
                // Replaces each named element's whole text, so ("OnTop", "1") sets OnTop to 1; the
                // element must sit on one line, because '.' skips line breaks.
                text = Regex.Replace(text, $"<{name}>.*</{name}>", $"<{name}>{value}</{name}>");
            }
            File.WriteAllText(SettingsFile, text);
            Restart();
        }

        public static string InRepository(string path) => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..", path));

        public string NewLog() => File.ReadAllText(LogFile).Substring((int)logLength);

        // One UI thread for every test, as in the program: Mono posts the continuations of
        // awaited calls to the thread that first made a window.
        private static readonly BlockingCollection<Action> Work = new();

        static Harness()
        {
            // Runs queued actions one at a time, in order, forever; WinForms needs STA, and as a
            // background thread it does not hold the process open.
            var thread = new Thread(() =>
            {
                foreach (var action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Run(Action<Main> test)
        {
            ExceptionDispatchInfo failure = null;
            using var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                // A WinForms timer ticks inside any running message loop, a modal dialog's
                // included, so a dialog the test opens synchronously closes within about 100 ms
                // and the test continues.
                using var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (sender, e) => CloseDialogs();
                closer.Start();
                var main = new Main();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    test(main);
                }
                catch (Exception e)
                {
                    // Kept rather than thrown so the worker survives for later tests; Run rethrows
                    // it on the caller with its original stack trace.
                    failure = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    // Mono's NotifyIcon(IContainer) does not join the container, so the form's
                    // Dispose leaves the tray icons to finalizers that fail once X is gone.
                    foreach (var icon in typeof(Main).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(NotifyIcon)))
                    {
                        ((NotifyIcon)icon.GetValue(main)).Dispose();
                    }
                    main.Dispose();
                    Application.DoEvents();
                    // Signalled only after disposal, so the next Run never overlaps this window.
                    done.Set();
                }
            });
            done.Wait();
            failure?.Throw();
        }

        private void CloseDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || handled.Contains(form))
                {
                    continue;
                }
                handled.Add(form);
                // A message box keeps its text in a private field read here; any other dialog is
                // described by its controls' texts joined with spaces, such as the how-to-use
                // label.
                var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form)
                    ?? string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                Dialogs.Add(form.Text + ": " + text);
                if (OnDialog != null)
                {
                    OnDialog(form);
                }
                else
                {
                    form.Close();
                }
            }
        }

        public static void Until(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // Pumps messages between checks so timers and awaited continuations can run; the final
            // Assert fails with "timed out" if done never became true.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Searches all descendants; Single throws unless exactly one control has that name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        public static ToolStripMenuItem Menu(Form form, string menu, string item)
        {
            var top = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == menu);
            return top.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == item);
        }

        public static int[] Listed(Main main) =>
            ((DataTable)Find<DataGridView>(main, "dataGridView1").DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();

        private static MySqlCommand Command(MySqlConnection connection, string sql, object[] values)
        {
            var command = new MySqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // Values bind by position, the first as @p0 and the second as @p1, so Request's
                // five values fill @p0 to @p4.
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        private static MySqlConnection Open()
        {
            var connection = new MySqlConnection("server=db.example;port=3307;user=tests;password=tests;database=samrequest");
            connection.Open();
            return connection;
        }

        public static long Execute(string sql, params object[] values)
        {
            using var connection = Open();
            using var command = Command(connection, sql, values);
            command.ExecuteNonQuery();
            return command.LastInsertedId;
        }

        public static string Scalar(string sql, params object[] values)
        {
            using var connection = Open();
            using var command = Command(connection, sql, values);
            // Any non-string result, such as DBNull, comes back as null.
            return command.ExecuteScalar() as string;
        }

        public static int Request(string dj, string status, string artist = "Queen", string song = "Bohemian Rhapsody", string from = "Leeds") =>
            (int)Execute("INSERT INTO samrequest (DJ_Name, Hour, Artist, Song_Name, Genre, D_Name, Message, Req_From, code, Status) VALUES (@p0, '13-12-18:00:00', @p1, @p2, 'Rock', 'Sam', 'For my mum', @p3, '200', @p4)",
                         dj, artist, song, from, status);

        /// <summary>
        /// IFNULL turns a missing message into an empty string, so an unanswered request reads
        /// "pending | " and an answered one reads "Played | text".
        /// </summary>
        public static string Answer(int id) => Scalar("SELECT CONCAT(Status, ' | ', IFNULL(DJ_Message, '')) FROM samrequest WHERE ID=@p0", id);
    }
}
