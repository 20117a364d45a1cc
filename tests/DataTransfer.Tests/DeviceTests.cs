/*
 * Drives Formain and its device screens against a refractometer process that each test starts on
 * port COM5, with its slot data in a JSON file. The current directory is moved into the device
 * folder because the serial-port search in System.Management lists COMn entries of the current
 * folder, so COM5 appears in the device list. Private handlers are run through TestDb.Call, and
 * message boxes are answered through TestDb.Answer, whose returned texts the tests compare with
 * resource strings. Dispose restores the directory and stops the process if a test has not already
 * done so.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataClass;
using DataTransfer;
using DataTransfer.myControl;
using Xunit;

namespace DataTransferTests
{
    /// <summary>
    /// Jobs against the refractometer stand-in on a pseudo-terminal (the test run loads
    /// stubs/serial's library with LD_PRELOAD).
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly string m_Folder;
        /// <summary>
        /// Saved at construction so Dispose can return to the folder the runner started in.
        /// </summary>
        private readonly string m_OldFolder = Environment.CurrentDirectory;
        private Process m_Device;

        public DeviceTests()
        {
            TestDb.Fresh();
            m_Folder = Path.Combine(TestDb.Dir, "device");
            Directory.CreateDirectory(m_Folder);
            // The process gets absolute paths, so it does not matter that the current directory
            // only changes on the next line.
            StartDevice("1.35000");
            Environment.CurrentDirectory = m_Folder;
        }

        private void StartDevice(string ri)
        {
            // The refractive index is a parameter so that a test can restart the device with
            // another reading. The temperature of 25 is what the measurement screen shows as
            // "25.0".
            m_Device = TestDb.Start("stubs/device/refractometer.py", "--folder " + m_Folder + " --port COM5 --data " + m_Folder + "/slots.json --ri " + ri + " --temp 25");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_OldFolder;
            // Some tests kill the process themselves, so it is killed here only if it is still
            // running.
            if (!m_Device.HasExited)
                m_Device.Kill();
        }

        private Formain Connect()
        {
            Formain frm = TestDb.ShowMain();
            // Single() fails the test unless exactly one device is listed.
            frm.m_CurDevice = (DataTransfer.DeviceInfo)TestDb.Get<ListView>(frm, "lt_Devicelist").Items.Cast<ListViewItem>().Single().Tag;
            Reconnect(frm);
            return frm;
        }

        /// <summary>
        /// Open Port, then wait until SetDeviceId has shown the synchronised device.
        /// </summary>
        private void Reconnect(Formain frm)
        {
            TestDb.Call(frm, "bt_Connect_Click", null, EventArgs.Empty);
            // Connecting completes later, so the test polls until lb_DeviceID is filled in.
            TestDb.WaitFor(() => TestDb.Get<Label>(frm, "lb_DeviceID").Text != "");
        }

        private void Disconnect(Formain frm)
        {
            // The same button connects and disconnects, so this disconnects only when called on a
            // connected form.
            TestDb.Call(frm, "bt_Connect_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ConnectSynchronisesAndDisconnectClears()
        {
            Formain frm = Connect();
            try
            {
                Assert.Equal("COM5", frm.m_CurDevice.PortName);
                Assert.Equal("SN20261214", frm.m_CurDevice.仪表编号);
                Assert.Equal(3, frm.m_CurDevice.自动测量次数);
                Assert.Equal(10, frm.m_CurDevice.有效刻线.Count);
                Assert.Equal(1, TestDb.Get<Control>(frm, "p_Measurement").Tag);
                Assert.False(TestDb.Get<ListView>(frm, "lt_Devicelist").Enabled);

                Disconnect(frm);
                Assert.False(frm.m_CurDevice.isConnected);
                Assert.False(frm.m_CurDevice.isSynchroized);
                // Disconnecting empties the slot list and unlocks the device list again.
                Assert.Empty(frm.m_CurDevice.有效刻线);
                Assert.True(TestDb.Get<ListView>(frm, "lt_Devicelist").Enabled);
                Assert.Equal(0, TestDb.Get<Control>(frm, "p_Measurement").Tag);

                m_Device.Kill();
                m_Device.WaitForExit();
                // With the process gone, opening the port must show only Err_OpenPort and leave
                // the device disconnected.
                List<string> said = TestDb.Answer(DialogResult.OK, () => TestDb.Call(frm, "bt_Connect_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { DataTransfer.Lang.Resources.Err_OpenPort }, said);
                Assert.False(frm.m_CurDevice.isConnected);
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void DeviceScaleWritesASlotAndSavesItToTheLibrary()
        {
            // The first server scale is stored so that the library holds exactly one scale for
            // WriteScale to send.
            DataClass.Model.ScaleInfo brix = ScreenTests.ServerScales()[0];
            DataSave.UpdateScaleInfo(brix);
            Formain frm = Connect();
            try
            {
                uc_Device_Scale uc = new uc_Device_Scale(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                // The library copy is written to slot 4, and row 4 of lv_Device must then show its
                // name.
                TestDb.Call(uc, "WriteScale", 4, DataSave.GetScaleInfo(-1).Single());
                Assert.Equal("Brix", TestDb.Get<ListView>(uc, "lv_Device").Items[4].SubItems[1].Text);

                Disconnect(frm);
                // Reconnecting reads the slots back from the device, which proves the write was
                // kept there: slot 4 is Brix and only one slot is counted.
                Reconnect(frm);
                DataTransfer.ScaleInfo slot = frm.m_CurDevice.有效刻线[4];
                Assert.Equal("Brix", slot.刻线名称);
                Assert.Equal(1, frm.m_CurDevice.有效刻线条数);

                DataSave.DeleteScaleInfo(brix.ID);
                uc = new uc_Device_Scale(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                TestDb.Call(uc, "SaveScale", slot);
                DataClass.Model.ScaleInfo saved = DataSave.GetScaleInfo(1).Single();
                Assert.Equal("Brix", saved.ScaleName);
                Assert.Equal(brix.RefractiveIndexR, saved.RefractiveIndexR);
                Assert.Equal(brix.RefractiveTable.Select(r => r.Scale), saved.RefractiveTable.Select(r => r.Scale));
                Assert.Equal(brix.ScaleTemperatureTable.Select(r => r.Temperature), saved.ScaleTemperatureTable.Select(r => r.Temperature));

                // Saving the same slot a second time is refused with a message, and the library
                // still holds one scale.
                List<string> said = TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "SaveScale", slot));
                Assert.Contains("already in the library", said.Single());
                Assert.Single(DataSave.GetScaleInfo(-1));
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void MeasureSaveCalibrateAndSetParameter()
        {
            Formain frm = Connect();
            try
            {
                uc_Measurement uc = new uc_Measurement(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                // Saving before any measurement shows only Warnning_NeedMesure.
                List<string> said = TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "bt_SaveData_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { DataTransfer.Lang.Resources.Warnning_NeedMesure }, said);

                TestDb.Call(uc, "bt_Measure_Click", null, EventArgs.Empty);
                // The reading is shown with five decimals and the temperature with one.
                Assert.Equal("1.35000", TestDb.Get<Label>(uc, "lb_RefractiveIndex").Text);
                Assert.Equal("25.0", TestDb.Get<Label>(uc, "lb_Temperature").Text);
                uc.RecordName = "Apple Juice";
                TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "bt_SaveData_Click", null, EventArgs.Empty));
                DataClass.Model.DeviceData data = DataSave.GetDeviceData("", -100, 100, "", "").Single();
                Assert.Equal("Apple Juice", data.RecordName);
                Assert.Equal("SN20261214", data.DeviceID);
                Assert.Equal(1.35, data.RefractiveIndex);

                // Calibrating at the 1.35000 reading fails, and the message is Err_Calibration
                // followed by the code "002".
                said = TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "bt_Calibration_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { DataTransfer.Lang.Resources.Err_Calibration + "002" }, said);

                uc_DevSetparameter set = new uc_DevSetparameter(frm, frm.m_CurDevice);
                frm.p_Main.Controls.Add(set);
                TestDb.Get<NumericUpDown>(set, "nm_Count").Value = 7;
                TestDb.Call(set, "bt_Set_Click", null, EventArgs.Empty);
                Assert.Equal(7, frm.m_CurDevice.自动测量次数);
                // The new count reaches the device, which writes it into slots.json.
                Assert.Contains("\"count\": 7", File.ReadAllText(Path.Combine(m_Folder, "slots.json")));
            }
            finally { frm.Close(); }

            m_Device.Kill();
            m_Device.WaitForExit();
            // The device is restarted with the reading 1.33250, and at that reading calibration
            // shows no message at all.
            StartDevice("1.33250");
            frm = Connect();
            try
            {
                uc_Measurement uc = new uc_Measurement(frm);
                frm.p_Main.Controls.Add(uc);
                Application.DoEvents();
                Assert.Empty(TestDb.Answer(DialogResult.OK, () => TestDb.Call(uc, "bt_Calibration_Click", null, EventArgs.Empty)));
            }
            finally { frm.Close(); }
        }
    }
}
