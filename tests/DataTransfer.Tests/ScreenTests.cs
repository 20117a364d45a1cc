/*
 * Drives the main window and its measurement, scale library and data screens through their private
 * handlers, reached by reflection via TestDb, and checks what their list views and the database
 * show afterwards. Each test starts from the fresh database the constructor sets up and seeds it
 * through DataSave. It then opens the main window with TestDb.ShowMain and adds the screen under
 * test to p_Main. Application.DoEvents is pumped so the control loads before anything is read.
 * Scales come from the same scales.json the Python scale server serves, so the screen tests and
 * server tests share their fixture data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using DataClass;
using DataClass.Model;
using DataTransfer;
using DataTransfer.myControl;
using DataTransfer.Protocol;
using Xunit;

namespace DataTransferTests
{
    public class ScreenTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty database
        /// directory from TestDb.Fresh.
        /// </summary>
        public ScreenTests()
        {
            TestDb.Fresh();
        }

        /// <summary>
        /// The scale server stand-in's scales: Brix (system, TC tables), R.I. and Sugar TC (user, TC).
        /// </summary>
        public static List<DataClass.Model.ScaleInfo> ServerScales()
        {
            // Reads the fixture by path from the repository root, not the build output; the list
            // keeps file order, which the tests rely on when they index it by position.
            using (FileStream fs = File.OpenRead(Path.Combine(TestDb.Root, "stubs/ScaleServer/scales.json")))
                return (List<DataClass.Model.ScaleInfo>)new DataContractJsonSerializer(typeof(List<DataClass.Model.ScaleInfo>)).ReadObject(fs);
        }

        [Fact]
        public void MainWindowOpensViewsFromPanelsAndTheirLabels()
        {
            using (Formain frm = TestDb.ShowMain())
            {
                // The panel click alone leaves m_Uc null; only the label click below puts a view
                // in place.
                TestDb.Call(frm, "p_Measurement_Click", TestDb.Get<Control>(frm, "p_Measurement"), EventArgs.Empty);
                Assert.Null(TestDb.Get<UserControl>(frm, "m_Uc"));

                // OnClick is protected, so it is invoked by reflection; this runs the label's
                // Click handlers as a real click would.
                TestDb.Call(TestDb.Get<Control>(frm, "tx3"), "OnClick", EventArgs.Empty);
                UserControl uc = TestDb.Get<UserControl>(frm, "m_Uc");
                Assert.IsType<uc_Scale_Library>(uc);
                // The opened view sits directly under the title panel at the left edge, with the
                // left panel hidden.
                Assert.Equal(TestDb.Get<Control>(frm, "p_Title").Height, uc.Top);
                Assert.Equal(0, uc.Left);
                Assert.False(TestDb.Get<Control>(frm, "p_Left").Visible);

                TestDb.Call(frm, "p_Data_Click", TestDb.Get<Control>(frm, "p_Data"), EventArgs.Empty);
                Assert.IsType<uc_Data>(TestDb.Get<UserControl>(frm, "m_Uc"));
                // Switching views disposes the previous user control rather than only removing it.
                Assert.True(uc.IsDisposed);
            }
        }

        [Fact]
        public void MeasurementConvertsIntoEachDisplayedScale()
        {
            // All server scales are stored first, so the measurement screen lists all three in the
            // order checked below.
            foreach (DataClass.Model.ScaleInfo si in ServerScales())
                Assert.True(DataSave.UpdateScaleInfo(si));
            using (Formain frm = TestDb.ShowMain())
            {
                frm.m_CurDevice = new DataTransfer.DeviceInfo("Serial Device (COM1)", em_DevType.Com);
                uc_Measurement uc = new uc_Measurement(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                ListView list = TestDb.Get<ListView>(uc, "listView1");
                // Each row is read as scale name (column 1) and displayed value (column 3), so one
                // assertion compares the whole list in row order.
                Func<string[]> values = () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "=" + i.SubItems[3].Text).ToArray();

                // Brix applies its own TC tables, Sugar TC the water compensation, R.I. shows the index.
                TestDb.Call(uc, "SetDeviceInfo", new MesureInfo { 测量值 = 135000, 小数点位数 = 5, 温度测量值 = 250 });
                // The raw reading 135000 with 5 decimal places is 1.35000, shown as 1.3500RI, and
                // the temperature reading 250 is shown as 25.0.
                Assert.Equal(new[] { "Brix=8.4%", "R.I.=1.3500RI", "Sugar TC=7.0%" }, values());
                Assert.Equal("25.0", TestDb.Get<Label>(uc, "lb_Temperature").Text);

                // At index 1.3300 both converted scales show LLL, while R.I. still shows the index
                // itself.
                TestDb.Call(uc, "SetDeviceInfo", new MesureInfo { 测量值 = 133000, 小数点位数 = 5, 温度测量值 = 200 });
                Assert.Equal(new[] { "Brix=LLL", "R.I.=1.3300RI", "Sugar TC=LLL" }, values());
                // At 1.5000 Brix still converts to 79.5% but Sugar TC already shows HHH, so each
                // scale applies its own limits.
                TestDb.Call(uc, "SetDeviceInfo", new MesureInfo { 测量值 = 150000, 小数点位数 = 5, 温度测量值 = 200 });
                Assert.Equal(new[] { "Brix=79.5%", "R.I.=1.5000RI", "Sugar TC=HHH" }, values());
                // With 光路测量报警状态 set to 1, every column shows HHH, R.I. included, even though the
                // index alone would still display.
                TestDb.Call(uc, "SetDeviceInfo", new MesureInfo { 测量值 = 170000, 小数点位数 = 5, 温度测量值 = 200, 光路测量报警状态 = 1 });
                Assert.Equal(new[] { "Brix=HHH", "R.I.=HHH", "Sugar TC=HHH" }, values());
            }
        }

        [Fact]
        public void ScaleLibrarySwitchesDisplayAndDeletes()
        {
            List<DataClass.Model.ScaleInfo> scales = ServerScales();
            // Only the first and third server scales are stored, so the library has two rows, the
            // first with the range 0.0-90.0.
            DataSave.UpdateScaleInfo(scales[0]);
            DataSave.UpdateScaleInfo(scales[2]);
            using (Formain frm = TestDb.ShowMain())
            {
                uc_Scale_Library uc = new uc_Scale_Library(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                ListView list = TestDb.Get<ListView>(uc, "listView1");
                Assert.Equal("0.0-90.0", list.Items[0].SubItems[2].Text);

                // SwitchDisplay toggles the second row's display flag: after one call
                // GetScaleInfo(1) returns only Brix and the row reads Off, and a second call
                // restores both.
                TestDb.Call(uc, "SwitchDisplay", list.Items[1].Tag);
                Assert.Equal("Brix", DataSave.GetScaleInfo(1).Single().ScaleName);
                Assert.Equal("Off", list.Items[1].SubItems[5].Text);
                TestDb.Call(uc, "SwitchDisplay", list.Items[1].Tag);
                Assert.Equal(2, DataSave.GetScaleInfo(1).Count);

                // Deleting the first row leaves only Sugar TC, both in GetScaleInfo(-1) and in the
                // list, so deletion also refreshes the view.
                TestDb.Call(uc, "DeleteScale", list.Items[0].Tag);
                Assert.Equal("Sugar TC", DataSave.GetScaleInfo(-1).Single().ScaleName);
                Assert.Equal("Sugar TC", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            }
        }

        [Fact]
        public void DataScreenFiltersAndDeletes()
        {
            // Three records, two of them named Juice, at temperatures 20, 25 and 30 with
            // increasing log times.
            DataSave.UpdateDeviceData(new DeviceData { DeviceID = "SN1", RecordName = "Juice", Temperature = 20, RefractiveIndex = 1.34, LogTime = "2026-12-01 10:00:00" });
            DataSave.UpdateDeviceData(new DeviceData { DeviceID = "SN1", RecordName = "Wine", Temperature = 25, RefractiveIndex = 1.35, LogTime = "2026-12-02 10:00:00" });
            DataSave.UpdateDeviceData(new DeviceData { DeviceID = "SN1", RecordName = "Juice", Temperature = 30, RefractiveIndex = 1.36, LogTime = "2026-12-03 10:00:00" });
            using (Formain frm = TestDb.ShowMain())
            {
                uc_Data uc = new uc_Data(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                ListView list = TestDb.Get<ListView>(uc, "listView1");
                Func<string> shown = () => string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
                // Column 3 holds the temperature and the newest record comes first; the name box
                // lists the two distinct record names.
                Assert.Equal("30.0,25.0,20.0", shown());
                Assert.Equal(2, TestDb.Get<ComboBox>(uc, "cb_RecordName").Items.Count);

                // Fills all five filter fields and runs the query handler; an empty field leaves
                // that filter open, so five empty fields show every record.
                Action<string, string, string, string, string> query = (name, t1, t2, d1, d2) =>
                {
                    TestDb.Get<ComboBox>(uc, "cb_RecordName").Text = name;
                    TestDb.Get<TextBox>(uc, "tx_Temperature1").Text = t1;
                    TestDb.Get<TextBox>(uc, "tx_Temperature2").Text = t2;
                    TestDb.Get<TextBox>(uc, "tx_Time1").Text = d1;
                    TestDb.Get<TextBox>(uc, "tx_Time2").Text = d2;
                    TestDb.Call(uc, "bt_Query_Click", null, EventArgs.Empty);
                };
                query("Juice", "", "", "", "");
                Assert.Equal("30.0,20.0", shown());
                // The temperature range 22 to 28 keeps only the 25.0 record.
                query("", "22", "28", "", "");
                Assert.Equal("25.0", shown());
                // The time range ends an hour before the third record's log time, so only the
                // second record falls inside it.
                query("", "", "", "2026-12-02 00:00:00", "2026-12-03 09:00:00");
                Assert.Equal("25.0", shown());
                // No record lies between 40 and 50, so the list is empty.
                query("", "40", "50", "", "");
                Assert.Equal("", shown());

                query("", "", "", "", "");
                list.Items[0].Selected = true;
                // Deleting the selected newest row asks for confirmation exactly once; answering
                // Yes removes it from the list and from the database, where a -100 to 100 query
                // with empty filters counts what is left.
                List<string> asked = TestDb.Answer(DialogResult.Yes, () => TestDb.Call(uc, "bt_Delete_Click", null, EventArgs.Empty));
                Assert.Single(asked);
                Assert.Equal("25.0,20.0", shown());
                Assert.Equal(2, DataSave.GetDeviceData("", -100, 100, "", "").Count);
            }
        }
    }
}
