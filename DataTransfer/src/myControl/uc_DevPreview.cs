/*
 * Loads every saved reading with open filters: empty name and times, and temperatures from -9999
 * to 9999. It keeps only the readings whose device ID matches the device passed in. Back
 * re-enables the main form's clicks, then removes and disposes this view.
 */
using System;
using System.Windows.Forms;
using DataClass;
using DataClass.Model;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The readings saved from the connected device, newest first.
    /// </summary>
    public partial class uc_DevPreview : UserControl
    {
        private Formain m_MainForm;
        private DeviceInfo m_Device;

        public uc_DevPreview(Formain frm, DeviceInfo dev)
        {
            m_MainForm = frm;
            m_Device = dev;
            InitializeComponent();
        }

        private void uc_DevPreview_Load(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            foreach (DeviceData data in DataSave.GetDeviceData("", -9999, 9999, "", ""))
            {
                // The device filter is applied here, not in the query, and rows keep the order
                // that GetDeviceData returns them in.
                if (data.DeviceID != m_Device.仪表编号) continue;
                ListViewItem lvi = listView1.Items.Add(data.RecordName);
                lvi.SubItems.Add(data.LogTime);
                lvi.SubItems.Add(data.Temperature.ToString("f1"));
                lvi.SubItems.Add(data.RefractiveIndex.ToString());
            }
        }

        private void bt_Back_Click(object sender, EventArgs e)
        {
            m_MainForm.bCanClick = true;
            // The view is removed from its parent before Dispose, while Parent is still set.
            Parent.Controls.Remove(this);
            Dispose();
        }
    }
}
