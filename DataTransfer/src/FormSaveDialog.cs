using System;
using System.Windows.Forms;
using DataClass;

namespace DataTransfer
{
    /// <summary>
    /// Asks for the record name under which the measurement screen saves its readings, offering
    /// the names already saved. OK sets the screen's RecordName; Cancel changes nothing.
    /// </summary>
    public partial class FormSaveDialog : Form
    {
        private myControl.uc_Measurement m_Measurement;

        public FormSaveDialog(myControl.uc_Measurement uc)
        {
            m_Measurement = uc;
            InitializeComponent();
            cb_RecordName.Items.AddRange(DataSave.GetDeviceDataRecordNameList().ToArray());
            cb_RecordName.Text = uc.RecordName;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            string name = cb_RecordName.Text.Trim();
            if (name.Length <= 0)
            {
                cb_RecordName.Focus();
                return;
            }
            m_Measurement.RecordName = name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
