/*
 * Shared test helpers: each test gets a new database directory, and the main window is opened as
 * the program opens it. Private fields and methods are reached by reflection, helper scripts are
 * started with python3, and a timer answers the modal dialogs a job raises. The assembly attribute
 * turns off parallel runs, because Dir, the environment variable and the static field reset here
 * are process-wide state that every test replaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataTransfer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataTransferTests
{
    /// <summary>
    /// Test plumbing: a fresh database for each test, and answers to the dialogs a job opens.
    /// </summary>
    static class TestDb
    {
        /// <summary>
        /// Current test's directory, replaced on every Fresh call.
        /// </summary>
        public static string Dir;
        /// <summary>
        /// Five levels above the build output, used by the tests as the repository root that holds
        /// stubs/.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));

        public static void Fresh()
        {
            // A new GUID-named folder every time, so no test sees another test's database file.
            Dir = Path.Combine(Path.GetTempPath(), "datatransfer-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            // The schema file is copied from the build output, and DATATRANSFER_DB_DIR is set to
            // this folder before the connection check below.
            File.Copy(Path.Combine(here, "data.sql"), Path.Combine(Dir, "data.sql"));
            Environment.SetEnvironmentVariable("DATATRANSFER_DB_DIR", Dir);
            // Resets the static m_bUseSheshidu to null so its value does not carry over from an
            // earlier test.
            typeof(DataClass.sys_Parameter).GetField("m_bUseSheshidu", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Fails the test at once if the fresh database cannot be connected.
            Assert.True(DataClass.DataConn.TestConnect());
        }

        /// <summary>
        /// Runs a job and closes every modal dialog it opens with the given answer; gives the
        /// texts those dialogs showed.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action job)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks through the UI thread's message loop, which a modal dialog's
            // own loop keeps running, so the tick can close the dialog while job() is blocked in
            // ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Forms with a msgbox_text field report that text; other modal forms report
                    // their title.
                    FieldInfo msg = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(msg != null ? (string)msg.GetValue(f) : f.Text);
                    // Setting DialogResult before Close makes ShowDialog return the chosen answer.
                    f.DialogResult = result;
                    f.Close();
                }
            };
            timer.Start();
            // The timer is disposed even when the job throws, so it cannot close dialogs raised by
            // later tests.
            try { job(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A stand-in started with python3 from stubs/, ended with the test.
        /// </summary>
        public static System.Diagnostics.Process Start(string script, string args)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("python3", Path.Combine(Root, script) + " " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
            // Blocks until the script writes its first line, which is taken as the sign that it is
            // ready.
            p.StandardOutput.ReadLine();
            return p;
        }

        /// <summary>
        /// The main window as the program opens it.
        /// </summary>
        public static Formain ShowMain()
        {
            Formain frm = new Formain();
            // Show followed by DoEvents lets the form's load and first messages run before the
            // test inspects it.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        public static void WaitFor(Func<bool> done)
        {
            // Pumps messages every 20 ms for up to 20 seconds, then asserts the condition, so a
            // timeout fails the test.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        public static T Get<T>(object o, string field)
        {
            // Searches fields of any visibility on the object's own type; a misspelled name makes
            // GetField return null and ends in a NullReferenceException.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            try
            {
                // Only non-public instance methods are searched, which covers the event handlers
                // and the protected OnClick that the tests call.
                o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so failures show the real cause instead of
                // the reflection wrapper.
                throw e.InnerException;
            }
        }
    }
}
