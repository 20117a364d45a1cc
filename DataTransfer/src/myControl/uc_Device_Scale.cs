using System;
using System.Windows.Forms;
using DataClass;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The ten scale slots of the connected device beside the local scale library: a library
    /// scale can be written into a slot, and a slot saved into the library.
    /// </summary>
    public partial class uc_Device_Scale : UserControl
    {
        private Formain m_MainForm;

        public uc_Device_Scale(Formain frm)
        {
            m_MainForm = frm;
            InitializeComponent();
        }

        private void uc_Device_Scale_Load(object sender, EventArgs e)
        {
            LoadScales();
        }

        private void LoadScales()
        {
            lv_Device.Items.Clear();
            for (int i = 0; i < m_MainForm.m_CurDevice.有效刻线.Count; i++)
            {
                ScaleInfo si = m_MainForm.m_CurDevice.有效刻线[i];
                ListViewItem lvi = lv_Device.Items.Add((i + 1).ToString());
                lvi.SubItems.Add(si.position >= 0 ? si.刻线名称 : "");
            }
            lv_Library.Items.Clear();
            foreach (DataClass.Model.ScaleInfo item in DataSave.GetScaleInfo(-1))
            {
                ListViewItem lvi = lv_Library.Items.Add(item.ScaleName);
                lvi.SubItems.Add(item.ScaleUnitName);
                lvi.Tag = item;
            }
        }

        /// <summary>
        /// Sends the library scale into the slot; the slot shows it once the device confirms.
        /// </summary>
        private void WriteScale(int slot, DataClass.Model.ScaleInfo model)
        {
            ScaleInfo si = new ScaleInfo(slot);
            si.fromScaleInfoModel(model);
            byte[] commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.写入刻线, new object[] { slot, si.toStruct() });
            m_MainForm.SendData(commandBt, commandBt.Length);
            object o = null;
            if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref o) != Protocol.Protocol.ProtocolType.写入刻线 || !"000".Equals(o))
            {
                MessageBox.Show(Lang.Resources.Err_GetDeviceData);
                return;
            }
            m_MainForm.m_CurDevice.有效刻线[slot] = si;
            m_MainForm.m_CurDevice.有效刻线条数 = m_MainForm.m_CurDevice.有效刻线.FindAll(s => s.position >= 0).Count;
            LoadScales();
        }

        /// <summary>
        /// Stores the slot's scale in the library; a name already there is reported, not stored
        /// twice.
        /// </summary>
        private void SaveScale(ScaleInfo si)
        {
            DataClass.Model.ScaleInfo model = si.toScaleInfoModel();
            // Always a new library scale: a slot written from the library this session still
            // carries that scale's ID, which may be gone since.
            model.ID = 0;
            if (DataSave.UpdateScaleInfo(model))
                LoadScales();
            else if (model.ID > 0)
                MessageBox.Show("A scale named " + model.ScaleName + " is already in the library.");
            else
                MessageBox.Show("Error");
        }

        private void bt_Write_Click(object sender, EventArgs e)
        {
            if (lv_Device.SelectedIndices.Count == 0 || lv_Library.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select a device slot and a library scale.");
                return;
            }
            WriteScale(lv_Device.SelectedIndices[0], (DataClass.Model.ScaleInfo)lv_Library.SelectedItems[0].Tag);
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (lv_Device.SelectedIndices.Count == 0 || m_MainForm.m_CurDevice.有效刻线[lv_Device.SelectedIndices[0]].position < 0)
            {
                MessageBox.Show("Please select a device slot that holds a scale.");
                return;
            }
            SaveScale(m_MainForm.m_CurDevice.有效刻线[lv_Device.SelectedIndices[0]]);
        }
    }
}
