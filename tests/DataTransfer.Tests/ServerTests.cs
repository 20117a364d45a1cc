/*
 * Runs the Python scale server from stubs on a random port, with a temporary users file and a copy
 * of scales.json, and points WebClass.ServerUrl at it. Against it the tests check login, scale
 * listing and the uc_Scale_Server download and update flow. The constructor order matters. It
 * resets the database, writes the fixture files into the new per-test directory, starts the server
 * and waits in TestDb.Start for its first output line, and only then sets the URL. Dispose kills
 * the server unless a test has already done so. Working on a copy lets a test rewrite scales.json
 * without touching the repository fixture.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataClass;
using DataTransfer;
using DataTransfer.myClass;
using DataTransfer.myControl;
using Xunit;

namespace DataTransferTests
{
    /// <summary>
    /// WebClass and the Data Transmission screen against the scale server stand-in.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// One server process per test instance, ended in Dispose.
        /// </summary>
        private readonly Process m_Server;
        /// <summary>
        /// Path of the per-test copy that DownloadThenUpdateFromTheServer rewrites to make the
        /// server offer a newer scale.
        /// </summary>
        private readonly string m_Scales;

        public ServerTests()
        {
            TestDb.Fresh();
            string users = Path.Combine(TestDb.Dir, "users.json");
            File.WriteAllText(users, "{\"anna\": \"s3cret\"}");
            m_Scales = Path.Combine(TestDb.Dir, "scales.json");
            File.Copy(Path.Combine(TestDb.Root, "stubs/ScaleServer/scales.json"), m_Scales);
            // Random port from 20000 to 39999.
            int port = 20000 + new Random().Next(20000);
            m_Server = TestDb.Start("stubs/ScaleServer/server.py", "--port " + port + " --users " + users + " --scales " + m_Scales);
            WebClass.ServerUrl = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            // Checking HasExited first matters because WebClassLogsInAndListsScales kills the
            // server itself, and Kill on an exited process throws.
            if (!m_Server.HasExited)
                m_Server.Kill();
        }

        [Fact]
        public void WebClassLogsInAndListsScales()
        {
            // Login succeeds only with the pair written to users.json; a wrong password or an
            // unknown user gives false.
            Assert.True(WebClass.UserLogin("anna", "s3cret"));
            Assert.False(WebClass.UserLogin("anna", "wrong"));
            Assert.False(WebClass.UserLogin("bob", "s3cret"));
            var list = WebClass.getScaleList();
            // Scales come back in file order; the first, Brix, carries 64 refractive and 126
            // temperature table entries.
            Assert.Equal(new[] { "Brix", "R.I.", "Sugar TC" }, list.Select(s => s.ScaleName));
            Assert.Equal(64, list[0].RefractiveTable.Count);
            Assert.Equal(126, list[0].ScaleTemperatureTable.Count);

            // Once the server is gone, login returns false and the list comes back empty rather
            // than either call throwing.
            m_Server.Kill();
            m_Server.WaitForExit();
            Assert.False(WebClass.UserLogin("anna", "s3cret"));
            Assert.Empty(WebClass.getScaleList());
        }

        [Fact]
        public void DownloadThenUpdateFromTheServer()
        {
            // list_server is a static field on uc_Scale_Server; setting it to null stops an
            // earlier test's list from being reused against this test's server.
            typeof(uc_Scale_Server).GetField("list_server", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (Formain frm = TestDb.ShowMain())
            {
                uc_Scale_Server uc = new uc_Scale_Server(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                TestDb.Get<TextBox>(uc, "tx_Username").Text = "anna";
                TestDb.Get<TextBox>(uc, "tx_Password").Text = "s3cret";
                // Logging in fills the list; the sixth column offers Download because the local
                // database has no scales yet.
                TestDb.Call(uc, "bt_Login_Click", null, EventArgs.Empty);
                ListView list = TestDb.Get<ListView>(uc, "listView1");
                Assert.Equal("Download", list.Items[0].SubItems[5].Text);

                // Clicks a row's sixth column, with x just past the first five column widths and y
                // just inside the row; the action must raise exactly one dialog, whose text is OK.
                Action<int> click = row =>
                {
                    int x = list.Columns.Cast<ColumnHeader>().Take(5).Sum(c => c.Width) + 5;
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, list.Items[row].Bounds.Top + 2, 0);
                    Assert.Equal(new[] { "OK" }, TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "listView1_MouseClick", list, e)));
                };
                click(0);
                // After the download the action cell is blank, and the local copy holds the full
                // 126-entry temperature table.
                Assert.Equal("", list.Items[0].SubItems[5].Text);
                DataClass.Model.ScaleInfo brix = DataSave.GetScaleInfo(-1).Single();
                Assert.Equal("Brix", brix.ScaleName);
                Assert.Equal(126, brix.ScaleTemperatureTable.Count);

                // Rewrites the server file so Brix has ScaleR 850 instead of 900, and turns every
                // "ver":1} into version 2; the search strings must match scales.json exactly, or
                // the file stays as it was and the later asserts fail.
                File.WriteAllText(m_Scales, File.ReadAllText(m_Scales).Replace("\"ScaleName\":\"Brix\",\"ScalePoint\":1,\"ScaleR\":900,", "\"ScaleName\":\"Brix\",\"ScalePoint\":1,\"ScaleR\":850,").Replace("\"ver\":1}", "\"ver\":2}"));
                // The static list is cleared again and the library reloaded, so the screen fetches
                // the edited list, compares versions and now offers Update.
                typeof(uc_Scale_Server).GetField("list_server", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                TestDb.Call(uc, "LoadScaleLibrary");
                Assert.Equal("Update", list.Items[0].SubItems[5].Text);
                click(0);
                // The update replaces the local scale: version and ScaleR follow the server, and
                // the refractive table is still complete.
                brix = DataSave.GetScaleInfo(-1).Single();
                Assert.Equal(2, brix.ver);
                Assert.Equal(850, brix.ScaleR);
                Assert.Equal(64, brix.RefractiveTable.Count);
            }
        }
    }
}
