/*
 * Shows the device's stored count, clamped into the 1-99 box. Set sends the chosen value with the
 * set-parameter command and reads the reply through the main form in the same click.
 */
using System;
using System.Windows.Forms;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The device's automatic measurement count: shown, and sent to the device with the
    /// set-parameter command; kept in DeviceInfo once the device confirms it.
    /// </summary>
    public partial class uc_DevSetparameter : UserControl
    {
        private Formain m_MainForm;
        private DeviceInfo m_Device;

        public uc_DevSetparameter(Formain frm, DeviceInfo dev)
        {
            m_MainForm = frm;
            m_Device = dev;
            InitializeComponent();
            // Clamps a stored count that is out of range, so 0 shows as 1 and 150 as 99, because
            // setting Value outside Minimum..Maximum throws.
            nm_Count.Value = Math.Max(nm_Count.Minimum, Math.Min(nm_Count.Maximum, m_Device.自动测量次数));
        }

        private void bt_Set_Click(object sender, EventArgs e)
        {
            int count = (int)nm_Count.Value;
            byte[] commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.设置参数, count);
            m_MainForm.SendData(commandBt, commandBt.Length);
            object o = null;
            // A reply of another command type, or any result other than the string "000", counts
            // as failure. The device's stored count and the "OK" label then stay unchanged.
            if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref o) != Protocol.Protocol.ProtocolType.设置参数 || !"000".Equals(o))
            {
                MessageBox.Show(Lang.Resources.Err_GetDeviceData);
                return;
            }
            m_Device.自动测量次数 = count;
            lb_State.Text = "OK";
        }

        private void bt_Back_Click(object sender, EventArgs e)
        {
            // Same exit as the other device views: clicks are re-enabled on the main form before
            // this view is removed and disposed.
            m_MainForm.bCanClick = true;
            Parent.Controls.Remove(this);
            Dispose();
        }
    }
}
