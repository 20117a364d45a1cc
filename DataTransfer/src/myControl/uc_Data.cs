/*
 * Lists the saved readings that match the filter boxes and deletes a selected one. Load fills the
 * record-name choices and runs the first query. The Query and Delete buttons both rebuild the list
 * through QueryData, using whatever is typed in the filters at that moment.
 */
using System;
using System.Windows.Forms;
using DataClass;
using DataClass.Model;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The saved readings, filtered by record name, temperature and time. Times are compared as
    /// text in the form the Measurement screen stores, "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public partial class uc_Data : UserControl
    {
        private Formain m_MainForm;

        public uc_Data(Formain frm)
        {
            m_MainForm = frm;
            InitializeComponent();
        }

        private void uc_Data_Load(object sender, EventArgs e)
        {
            cb_RecordName.Items.AddRange(DataSave.GetDeviceDataRecordNameList().ToArray());
            QueryData();
        }

        /// <summary>
        /// Turns a temperature box into a query bound. Blank or unparseable text gives the default
        /// passed in, so typing "abc" in the lower box queries from -9999.
        /// </summary>
        private static double ToTemperature(string text, double empty)
        {
            double d;
            return double.TryParse(text.Trim(), out d) ? d : empty;
        }

        private void QueryData()
        {
            listView1.Items.Clear();
            foreach (DeviceData data in DataSave.GetDeviceData(cb_RecordName.Text.Trim(),
                ToTemperature(tx_Temperature1.Text, -9999), ToTemperature(tx_Temperature2.Text, 9999),
                tx_Time1.Text.Trim(), tx_Time2.Text.Trim()))
            {
                ListViewItem lvi = listView1.Items.Add(data.RecordName);
                lvi.SubItems.Add(data.DeviceID);
                lvi.SubItems.Add(data.LogTime);
                lvi.SubItems.Add(data.Temperature.ToString("f1"));
                lvi.SubItems.Add(data.RefractiveIndex.ToString());
                // The row keeps its DeviceData so that Delete can read the record ID from it.
                lvi.Tag = data;
            }
        }

        private void bt_Query_Click(object sender, EventArgs e)
        {
            QueryData();
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            // Only the first selected row is deleted.
            DeviceData data = (DeviceData)listView1.SelectedItems[0].Tag;
            if (MessageBox.Show("Delete this reading?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DataSave.DeleteDeviceData(data.ID);
            // Re-queries with the filter boxes as they are now, which may differ from the filters
            // that produced the list being shown.
            QueryData();
        }
    }
}
