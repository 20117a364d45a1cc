using System;
using System.Threading;
using System.Windows.Forms;
using DataTransfer.Protocol;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The selected device: name, port, connection, serial number, automatic measurement count and
    /// number of valid scales. A connected device that is not yet synchronised is read here, on a
    /// background thread: its information, then each valid scale slot.
    /// </summary>
    public partial class uc_DevConnectInfo : UserControl
    {
        private Formain m_MainForm;
        private DeviceInfo m_Device;
        private delegate void d_ShowInfo(string state);

        public uc_DevConnectInfo(Formain frm, DeviceInfo dev)
        {
            m_MainForm = frm;
            m_Device = dev;
            InitializeComponent();
        }

        private void uc_DevConnectInfo_Load(object sender, EventArgs e)
        {
            if (m_Device.isConnected && !m_Device.isSynchroized)
            {
                ShowInfo("Synchronising...");
                new Thread(new ThreadStart(Synchronise)) { IsBackground = true }.Start();
            }
            else
                ShowInfo("");
        }

        private void ShowInfo(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new d_ShowInfo(ShowInfo), state);
                return;
            }
            lb_Name.Text = m_Device.DevName;
            lb_Port.Text = "Port: " + m_Device.PortName;
            lb_Connected.Text = m_Device.isConnected ? Lang.Resources.ConnectedTxt : Lang.Resources.DisConnectedTxt;
            lb_DeviceID.Text = Lang.Resources.Device_ID + ": " + m_Device.仪表编号;
            lb_Count.Text = "Automatic measurements: " + m_Device.自动测量次数;
            lb_Scales.Text = "Valid scales: " + m_Device.有效刻线条数;
            lb_State.Text = state;
        }

        /// <summary>
        /// Reads the device information and every valid slot; only a complete read marks the
        /// device synchronised.
        /// </summary>
        private void Synchronise()
        {
            bool ok = false;
            try
            {
                object o = null;
                byte[] commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.读取设备信息, null);
                m_MainForm.SendData(commandBt, commandBt.Length);
                if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref o) == Protocol.Protocol.ProtocolType.读取设备信息)
                {
                    m_Device.fromStruct((Protocol.DeviceInfo)o);
                    ok = true;
                    foreach (ScaleInfo si in m_Device.有效刻线)
                    {
                        if (si.position < 0) continue;
                        commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.读取刻线, si.position);
                        m_MainForm.SendData(commandBt, commandBt.Length);
                        if (Protocol.Protocol.CheckCommand(m_MainForm.GetData(), ref o) != Protocol.Protocol.ProtocolType.读取刻线)
                        {
                            ok = false;
                            break;
                        }
                        si.fromStruct((Protocol.ScaleInfo)o);
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); }

            if (!m_Device.isConnected) return;
            m_Device.isSynchroized = ok;
            if (ok)
                m_MainForm.SetDeviceId();
            // The user may have left this view while the device was read.
            if (!IsDisposed)
                ShowInfo(ok ? "" : Lang.Resources.Err_GetDeviceData);
        }
    }
}
