/*
 * Runs a borderless main window that lists serial devices, opens a port for the selected one and
 * swaps a feature panel into the area right of the device list. Selecting a navigation panel
 * disposes the current feature control through initButton, then builds the new one and places it
 * at m_panelPt, or at the left edge when the device list is hidden. A background thread fills
 * m_SerialPortBuf from the open port and records the tick of the last read. SendData and GetData,
 * called by the feature controls, treat 100 ms without new bytes as the end of a reply.
 * SetDeviceId lets a background thread refresh the device labels once the device is synchronized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Management;

namespace DataTransfer
{
    /// <summary>
    /// Kind of device behind a list entry; Load tags every listed port as Com.
    /// </summary>
    public enum em_DevType { USB, Com };
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class Formain : Form
    {
        /// <summary>
        /// Capacity in bytes of the receive buffer; one reply must fit in it, because the reader
        /// never reads past the end.
        /// </summary>
        private const int SERIALPORT_BUF_SIZE = 102400;
        /// <summary>
        /// Delegate used by SetDeviceId to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void d_SetDeviceId();

        /// <summary>
        /// Bytes received since the last reset; valid data is the range from 0 to
        /// m_SerialPortBufIndex.
        /// </summary>
        private byte[] m_SerialPortBuf = new byte[SERIALPORT_BUF_SIZE];
        /// <summary>
        /// Count of valid bytes in m_SerialPortBuf and the write offset for the next read; SendData
        /// and GetData reset it to 0.
        /// </summary>
        private int m_SerialPortBufIndex = 0;
        // Guards m_SerialPortBuf and m_SerialPortBufIndex between the reader thread and
        // SendData/GetData.
        private object m_SerialPortBufLock = new object();
        /// <summary>
        /// Tick count of the last read that returned bytes; it starts at 0, so the first SendData
        /// finds no recent traffic and does not wait.
        /// </summary>
        private uint m_LastGetSerialPortData = 0;

        /// <summary>
        /// 可以点击Panel上的按钮
        /// </summary>
        public bool bCanClick;
        /// <summary>
        /// 当前连接的设备信息
        /// </summary>
        public DeviceInfo m_CurDevice;
        /// <summary>
        /// 显示在主界面的右边，用于显示各个子功能
        /// </summary>
        private UserControl m_Uc;
        /// <summary>
        /// 右边显示的Panel的显示坐标
        /// </summary>
        private Point m_panelPt;
        /// <summary>
        /// 移动窗口的标志位
        /// </summary>
        private bool m_bMoveWindow;
        /// <summary>
        /// 移动窗口时，窗口的开始点
        /// </summary>
        private Point m_WindowOldPt;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Formain()
        {
            // When false, navigation clicks are refused; most of them show Err_NeedBack.
            bCanClick = true;
            InitializeComponent();
            // Closing the port here also ends the reader thread, whose loop runs only while the
            // port is open.
            this.FormClosing += new FormClosingEventHandler(Formain_FormClosing);
        }
        /// <summary>
        /// 窗口加载事件，一些初始化
        /// </summary>
        private void Formain_Load(object sender, EventArgs e)
        {
            m_CurDevice = null;
            // Feature controls sit right of p_Left and below p_Title; with the designer sizes this
            // is (259, 120).
            m_panelPt.X = p_Left.Width;
            m_panelPt.Y = p_Title.Height;

            pic_ICO.Image = DataTransfer.Lang.Resources.JALNOTEC;
            bt_min.Image = DataTransfer.Lang.Resources.最小化;
            bt_close.Image = DataTransfer.Lang.Resources.关闭;

            int pwidth = p_Measurement.Width;
            tx1.Text = DataTransfer.Lang.Resources.Mesurment;
            // Centers each caption in its 184-pixel panel; a 140-pixel label gets X = (184 - 140)
            // / 2 = 22.
            tx1.Location = new Point((pwidth - tx1.Width) / 2, tx1.Location.Y);
            tx2.Text = DataTransfer.Lang.Resources.Device_Scale;
            tx2.Location = new Point((pwidth - tx2.Width) / 2, tx2.Location.Y);
            tx3.Text = DataTransfer.Lang.Resources.Scale_Library;
            tx3.Location = new Point((pwidth - tx3.Width) / 2, tx3.Location.Y);
            tx4.Text = DataTransfer.Lang.Resources.LocalData;
            tx4.Location = new Point((pwidth - tx4.Width) / 2, tx4.Location.Y);
            tx5.Text = DataTransfer.Lang.Resources.Data_Transmission;
            tx5.Location = new Point((pwidth - tx5.Width) / 2, tx5.Location.Y);

            bt_Connect.Text = DataTransfer.Lang.Resources.Connect;
            bt_Connect.Image = DataTransfer.Lang.Resources.按钮图标_连接;

            // 设备信息
            lb_DeviceIDText.Text = DataTransfer.Lang.Resources.Device_ID + ":";
            pic_Devconnect.Image = DataTransfer.Lang.Resources.ico_连接失败;
            lb_DevType.Text = DataTransfer.Lang.Resources.DisConnectedTxt;

            // m_CurDevice is null here, so the Measurement and Device panels start in their
            // disabled look.
            initButton();

            WinApi.SetControlEnabled(tx1, false);
            WinApi.SetControlEnabled(tx2, false);
            WinApi.SetControlEnabled(tx3, false);
            WinApi.SetControlEnabled(tx4, false);
            WinApi.SetControlEnabled(tx5, false);
            WinApi.SetControlEnabled(pic1, false);
            WinApi.SetControlEnabled(pic2, false);
            WinApi.SetControlEnabled(pic3, false);
            WinApi.SetControlEnabled(pic4, false);
            WinApi.SetControlEnabled(pic5, false);

            lt_Devicelist.Items.Clear();
            // Each Name value from the Win32_PnPEntity query becomes one list row; the row's Tag
            // holds its DeviceInfo, so connection state stays with that row across selections.
            string[] PortNameTxts = ListCom.MulGetHardwareInfo(ListCom.HardwareEnum.Win32_PnPEntity, "Name");
            for (int i = 0; i < PortNameTxts.Length; i++)
            {
                DeviceInfo devInfo = new DeviceInfo(PortNameTxts[i], em_DevType.Com);
                ListViewItem lv = lt_Devicelist.Items.Add(PortNameTxts[i]);
                lv.Tag = devInfo;
            }

            // No feature control is shown until the user picks a device or a navigation panel.
            m_Uc = null;
        }
        /// <summary>
        /// 窗口关闭时的事件，做一些收尾工作
        /// </summary>
        private void Formain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close is called only when the port is open, so a port that was never opened is left
            // alone.
            if (serialPort1.IsOpen)
                serialPort1.Close();
        }
        /// <summary>
        /// 按钮的初始化，默认会释放当前选择的按钮对应的子功能窗口
        /// </summary>
        private void initButton()
        {
            // Default overload: resets the navigation look and also disposes the current feature
            // control.
            initButton(true);
        }
        /// <summary>
        /// 按钮图标的初始化
        /// </summary>
        private void initButton(bool bDispose)
        {
            // 设备是否已经连接并且同步了数据
            bool bMeasurement = false;
            // Measurement and Device Scale become usable only after a device is both selected and
            // synchronized.
            if (m_CurDevice != null && m_CurDevice.isSynchroized)
                bMeasurement = true;

            // With bDispose false, as SetDeviceId passes, the visible feature control stays while
            // the navigation look is refreshed.
            if (m_Uc != null && bDispose)
            {
                p_Main.Controls.Remove(m_Uc);
                m_Uc.Dispose();
                m_Uc = null;
            }

            // A non-null BackgroundImage marks the selected panel; clearing all five unselects
            // every panel before a caller marks one again.
            p_Measurement.BackgroundImage = null;
            p_Device.BackgroundImage = null;
            p_Scale.BackgroundImage = null;
            p_Data.BackgroundImage = null;
            p_Trans.BackgroundImage = null;

            p_Measurement.BackColor = p_Device.BackColor = p_Scale.BackColor = p_Data.BackColor = p_Trans.BackColor = Constant.MouseLeaveColor;
            // Tag 1 lets a panel highlight on hover in p_MouseEnter, and 0 blocks it; Scale and
            // Data are always 1, Trans always 0.
            p_Measurement.Tag = p_Device.Tag = p_Trans.Tag = 0;
            p_Scale.Tag = p_Data.Tag = 1;

            if (bMeasurement)
            {
                p_Device.Tag = p_Measurement.Tag = 1;
                p_Device.Cursor = p_Measurement.Cursor = Cursors.Hand;
                pic1.Image = DataTransfer.Lang.Resources.导航_测量0;
                tx1.ForeColor = Constant.White;
                pic2.Image = DataTransfer.Lang.Resources.导航_刻线管理0;
                tx2.ForeColor = Constant.White;
            }
            else
            {
                p_Device.Cursor = p_Measurement.Cursor = Cursors.Default;
                pic1.Image = DataTransfer.Lang.Resources.导航_测量3;
                tx1.ForeColor = Constant.DarkBlue;
                pic2.Image = DataTransfer.Lang.Resources.导航_刻线管理3;
                tx2.ForeColor = Constant.DarkBlue;
            }

            pic3.Image = DataTransfer.Lang.Resources.导航_刻线库0;
            tx3.ForeColor = Constant.White;
            pic4.Image = DataTransfer.Lang.Resources.导航_数据查看0;
            tx4.ForeColor = Constant.White;
            pic5.Image = DataTransfer.Lang.Resources.导航_数据传输0;
            tx5.ForeColor = Constant.White;
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 最小化窗口
        /// </summary>
        private void bt_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 测定
        /// </summary>
        private void p_Measurement_Click(object sender, EventArgs e)
        {
            // Clicking the panel that is already selected does nothing, so its feature control is
            // not rebuilt.
            if (((Control)sender).BackgroundImage != null)
                return;
            // Measurement needs an open port; a closed or unselected device makes the click a
            // no-op.
            if (m_CurDevice == null || !m_CurDevice.isConnected)
                return;
            if (!bCanClick)
            {
                MessageBox.Show(DataTransfer.Lang.Resources.Err_NeedBack);
                return;
            }
            // The old feature control is disposed before the new one is assigned to m_Uc, so only
            // one is ever added to p_Main.
            this.initButton();
            p_Measurement.BackgroundImage = DataTransfer.Lang.Resources.导航_选中背景;
            pic1.Image = DataTransfer.Lang.Resources.导航_测量1;
            tx1.ForeColor = Constant.Blue;
            m_Uc = new myControl.uc_Measurement(this);
            m_Uc.Location = m_panelPt;
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = true;
        }
        /// <summary>
        /// 刻线管理
        /// </summary>
        private void p_Device_Click(object sender, EventArgs e)
        {
            if (((Control)sender).BackgroundImage != null)
                return;
            // Same rule as Measurement: only a connected device can open the device scale view.
            if (m_CurDevice == null || !m_CurDevice.isConnected)
                return;
            if (!bCanClick)
            {
                MessageBox.Show(DataTransfer.Lang.Resources.Err_NeedBack);
                return;
            }
            this.initButton();
            p_Device.BackgroundImage = DataTransfer.Lang.Resources.导航_选中背景;
            pic2.Image = DataTransfer.Lang.Resources.导航_刻线管理1;
            tx2.ForeColor = Constant.Blue;
            m_Uc = new myControl.uc_Device_Scale(this);
            m_Uc.Location = m_panelPt;
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = true;
        }
        /// <summary>
        /// 刻线库管理
        /// </summary>
        private void p_Scale_Click(object sender, EventArgs e)
        {
            // Scale library works without a device, so only the selection and bCanClick checks
            // apply.
            if (((Control)sender).BackgroundImage != null)
                return;
            if (!bCanClick)
            {
                MessageBox.Show(DataTransfer.Lang.Resources.Err_NeedBack);
                return;
            }
            this.initButton();
            p_Scale.BackgroundImage = DataTransfer.Lang.Resources.导航_选中背景;
            pic3.Image = DataTransfer.Lang.Resources.导航_刻线库1;
            tx3.ForeColor = Constant.Blue;
            m_Uc = new myControl.uc_Scale_Library(this);
            // This view takes the full width: it starts at X 0 and p_Left is hidden below.
            m_Uc.Location = new Point(0, m_panelPt.Y);
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = false;
        }
        /// <summary>
        /// 数据查看
        /// </summary>
        private void p_Data_Click(object sender, EventArgs e)
        {
            // Local data viewing also needs no device connection.
            if (((Control)sender).BackgroundImage != null)
                return;
            if (!bCanClick)
            {
                MessageBox.Show(DataTransfer.Lang.Resources.Err_NeedBack);
                return;
            }
            this.initButton();
            p_Data.BackgroundImage = DataTransfer.Lang.Resources.导航_选中背景;
            pic4.Image = DataTransfer.Lang.Resources.导航_数据查看1;
            tx4.ForeColor = Constant.Blue;
            m_Uc = new myControl.uc_Data(this);
            m_Uc.Location = new Point(0, m_panelPt.Y);
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = false;
        }
        /// <summary>
        /// 数据传输
        /// </summary>
        private void p_Trans_Click(object sender, EventArgs e)
        {
            if (((Control)sender).BackgroundImage != null)
                return;
            // Unlike the other panels, a blocked click here returns silently without a message.
            if (!bCanClick)
                return;
            this.initButton();
            p_Trans.BackgroundImage = DataTransfer.Lang.Resources.导航_选中背景;
            pic5.Image = DataTransfer.Lang.Resources.导航_数据传输1;
            tx5.ForeColor = Constant.Blue;
            m_Uc = new myControl.uc_Scale_Server(this);
            m_Uc.Location = new Point(0, m_panelPt.Y);
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = false;
        }
        /// <summary>
        /// 软件图标点击，显示软件的名称信息
        /// </summary>
        private void pic_ICO_Click(object sender, EventArgs e)
        {
            // The logo click resets navigation and shows the device list again; with no device
            // selected, the right area stays empty.
            if (!bCanClick)
                return;
            this.initButton();
            p_Left.Visible = true;
            if (m_CurDevice == null)
                return;
            m_Uc = new myControl.uc_DevConnectInfo(this, m_CurDevice);
            m_Uc.Location = m_panelPt;
            p_Main.Controls.Add(m_Uc);
        }
        /// <summary>
        /// panel的Enter事件，鼠标移动到按钮上面
        /// </summary>
        private void p_MouseEnter(object sender, EventArgs e)
        {
            // All panels are reset first so that only the hovered one can keep a highlight.
            p_Measurement.BackColor = p_Device.BackColor = p_Scale.BackColor = p_Data.BackColor = p_Trans.BackColor = Constant.MouseLeaveColor;

            Control p = (Control)sender;
            if (p.BackgroundImage != null)
                return;
            // Tag was set to an int by initButton; only panels with Tag 1 change color.
            int pID = (int)p.Tag;
            if (pID == 1)
                p.BackColor = Constant.MouseEnterColor;
        }
        /// <summary>
        /// panel的离开事件，鼠标离开按钮
        /// </summary>
        private void p_MouseLeave(object sender, EventArgs e)
        {
            Control p = (Control)sender;
            // The selected panel keeps its look when the mouse leaves it.
            if (p.BackgroundImage != null)
                return;
            p_Measurement.BackColor = p_Device.BackColor = p_Scale.BackColor = p_Data.BackColor = p_Trans.BackColor = Constant.MouseLeaveColor;
        }
        /// <summary>
        /// 窗口连接按钮
        /// </summary>
        private void bt_Connect_Click(object sender, EventArgs e)
        {
            // A list row must be selected first, since the port name comes from the selected
            // DeviceInfo.
            if (m_CurDevice == null)
            {
                MessageBox.Show(DataTransfer.Lang.Resources.Err_SelectDevice);
                return;
            }
            if (!m_CurDevice.isConnected)
            {
                try
                {
                    Console.WriteLine("main thread " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString());
                    serialPort1.PortName = m_CurDevice.PortName;
                    // After Open the DTR line is raised for 500 ms and then lowered, and only then
                    // does the reader thread start; the UI thread is blocked for about 600 ms.
                    serialPort1.Open();
                    System.Threading.Thread.Sleep(100);
                    serialPort1.DtrEnable = true;
                    System.Threading.Thread.Sleep(500);
                    serialPort1.DtrEnable = false;
                    // The reader thread stops on its own once the port is closed, because its loop
                    // runs only while the port is open.
                    System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(getSerialData));
                    th.Start();
                }
                catch (Exception ee)
                {
                    // On failure the state is not toggled and the method returns, so the device
                    // stays disconnected and the UI is unchanged.
                    Console.WriteLine(ee.ToString());
                    MessageBox.Show(DataTransfer.Lang.Resources.Err_OpenPort);
                    return;
                }
            }
            else
            {
                // Closing the port ends the reader loop; the device then shows as not synchronized
                // below.
                serialPort1.Close();
            }

            // The flag is toggled only after the port action succeeded, so it tracks the port
            // state.
            m_CurDevice.isConnected = !m_CurDevice.isConnected;

            if (m_CurDevice.isConnected)
            {
                // The list is locked while connected, so the selected device cannot change under
                // an open port.
                lt_Devicelist.Enabled = false;
                bt_Connect.Text = DataTransfer.Lang.Resources.DisConnect;
                // The ID stays blank until SetDeviceId fills it after synchronization.
                lb_DeviceID.Text = "";
            }
            else
            {
                lt_Devicelist.Enabled = true;
                bt_Connect.Text = DataTransfer.Lang.Resources.Connect;
                pic_Devconnect.Image = DataTransfer.Lang.Resources.ico_连接失败;
                lb_DevType.Text = DataTransfer.Lang.Resources.DisConnectedTxt;
                lb_DeviceID.Text = "";
                m_CurDevice.isSynchroized = false;
                m_CurDevice.isMeasurement = false;
            }
            // initButton disposes the current feature control, then the connection info view
            // replaces it.
            initButton();
            m_Uc = new myControl.uc_DevConnectInfo(this, m_CurDevice);
            m_Uc.Location = m_panelPt;
            p_Main.Controls.Add(m_Uc);
        }

        /// <summary>
        /// May be called from any thread; it does nothing until m_CurDevice.isSynchroized is true.
        /// </summary>
        public void SetDeviceId()
        {
            // 由于后台线程想设置UI，必须要修改此语句
            if (this.InvokeRequired)
            {
                d_SetDeviceId setid = new d_SetDeviceId(SetDeviceId);
                // Invoke blocks the caller until the UI thread has run the update.
                this.Invoke(setid);
            }
            else
            {
                if (m_CurDevice.isSynchroized)
                {
                    pic_Devconnect.Image = DataTransfer.Lang.Resources.ico_连接成功;
                    lb_DevType.Text = DataTransfer.Lang.Resources.ConnectedTxt;
                    lb_DeviceID.Text = m_CurDevice.仪表编号;
                    // Passing false refreshes navigation, enabling Measurement and Device Scale,
                    // without disposing the control the user is looking at.
                    initButton(false);
                }
            }
        }
        /// <summary>
        /// 设备列表的选择事件
        /// </summary>
        private void lt_Devicelist_MouseUp(object sender, MouseEventArgs e)
        {
            // A click on empty space returns no item and is ignored.
            ListViewItem item = lt_Devicelist.GetItemAt(e.X, e.Y);
            if (item == null)
                return;
            item.Selected = true;
            // Selecting any row replaces m_CurDevice; a row without a DeviceInfo tag leaves it
            // null and stops here.
            m_CurDevice = (DeviceInfo)item.Tag;
            if (m_CurDevice == null)
                return;
            initButton();
            // The button and status labels follow the stored state of the chosen device.
            if (m_CurDevice.isConnected)
            {
                bt_Connect.Text = DataTransfer.Lang.Resources.DisConnect;
                pic_Devconnect.Image = DataTransfer.Lang.Resources.ico_连接成功;
                lb_DevType.Text = DataTransfer.Lang.Resources.ConnectedTxt;
            }
            else
            {
                bt_Connect.Text = DataTransfer.Lang.Resources.Connect;
                pic_Devconnect.Image = DataTransfer.Lang.Resources.ico_连接失败;
                lb_DevType.Text = DataTransfer.Lang.Resources.DisConnectedTxt;
            }
            m_Uc = new myControl.uc_DevConnectInfo(this, m_CurDevice);
            m_Uc.Location = m_panelPt;
            p_Main.Controls.Add(m_Uc);
            p_Left.Visible = true;
        }
        /// <summary>
        /// 标题界面鼠标的按下事件，窗口鼠标事件的处理
        /// </summary>
        private void p_Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Panel p = (Panel)sender;
                p.Cursor = System.Windows.Forms.Cursors.SizeAll;
                m_bMoveWindow = true;
                // The press point is stored in p_Title coordinates for the drag in
                // p_Title_MouseMove.
                m_WindowOldPt = new Point(e.X, e.Y);
            }
        }
        /// <summary>
        /// 鼠标移动事件，改变窗口位置
        /// </summary>
        private void p_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMoveWindow)
            {
                Point ptNew = this.Location;
                // The form moves by the pointer's offset from the press point; pressed at (100,
                // 50) and moved to (110, 45), the form moves by (+10, -5), after which the pointer
                // is again at (100, 50) in panel terms, so each step adds only new movement.
                ptNew.X += e.X - m_WindowOldPt.X;
                ptNew.Y += e.Y - m_WindowOldPt.Y;
                this.Location = ptNew;
            }
        }
        /// <summary>
        /// 鼠标按键的弹起事件；对窗口拖动的标志位的设定
        /// </summary>
        private void p_Title_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Panel p = (Panel)sender;
                p.Cursor = System.Windows.Forms.Cursors.Default;
                // Releasing the left button ends dragging; other buttons leave the drag state as
                // it is.
                m_bMoveWindow = false;
            }
        }
        /// <summary>
        /// 获取串口接收到的数据
        /// </summary>
        private void getSerialData()
        {
            // Runs on its own thread for the life of one open port, and ends when the port is
            // closed.
            while (serialPort1.IsOpen)
            {
                try
                {
                    if (serialPort1.BytesToRead > 0)
                    {
                        lock (m_SerialPortBufLock)
                        {
                            // Reads only into the free tail of the buffer, so received bytes are
                            // appended after earlier ones until SendData or GetData resets the
                            // index.
                            int readlen = serialPort1.Read(m_SerialPortBuf, m_SerialPortBufIndex, m_SerialPortBuf.Length - m_SerialPortBufIndex);
                            if (m_SerialPortBufIndex == 0 && readlen > 0)
                            {
                                Console.WriteLine("开始读取数据，读取了：" + readlen.ToString());
                            }
                            if (readlen > 0)
                            {
                                m_SerialPortBufIndex += readlen;
                                // Stamps the time of new data; readers wait for 100 ms past this
                                // stamp to decide a reply is complete.
                                m_LastGetSerialPortData = WinApi.GetTickCount();
                            }
                        }
                    }
                    // Polling every 10 ms keeps the loop from spinning while idle.
                    System.Threading.Thread.Sleep(10);
                }
                catch (Exception e)
                {
                    // Errors are logged and the loop goes on while the port stays open.
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="buf">要发送的数据buf</param>
        /// <param name="len">数据长度</param>
        /// <returns></returns>
        public bool SendData(byte[] buf, int len)
        {
            // Returns false at once when no port is open.
            if (!serialPort1.IsOpen)
                return false;
            bool ret = false;
            // Locking on the form serializes SendData and GetData, so one command's reply is not
            // mixed with another's.
            lock (this)
            {
                uint tickinLock = WinApi.GetTickCount();
                try
                {
                    int sendretrycnt = 0;
                    while (true)
                    {
                        // Waits until the line has been quiet for 100 ms; the uint subtraction
                        // gives elapsed ticks modulo 2^32.
                        while (WinApi.GetTickCount() - m_LastGetSerialPortData < 100)
                            System.Threading.Thread.Sleep(10);
                        // Leftover bytes are discarded, so the buffer afterwards holds only the
                        // reply to this write.
                        lock (m_SerialPortBufLock)
                            m_SerialPortBufIndex = 0;

                        // 等待发送完成
                        uint tspwbyte;
                        tspwbyte = WinApi.GetTickCount();
                        // Waits up to 100 ms for earlier output to leave the driver before
                        // writing.
                        while (WinApi.GetTickCount() - tspwbyte < 100)
                        {
                            if (serialPort1.BytesToWrite > 0)
                                System.Threading.Thread.Sleep(10);
                            else
                                break;
                        }

                        serialPort1.Write(buf, 0, len);

                        tspwbyte = WinApi.GetTickCount();
                        // Waits up to 1000 ms for the first reply byte; it does not wait for the
                        // whole reply, which is GetData's job.
                        while (WinApi.GetTickCount() - tspwbyte < 1000)
                        {
                            if (m_SerialPortBufIndex <= 0)
                                System.Threading.Thread.Sleep(10);
                            else
                                break;
                        }

                        // sendretrycnt runs from 0 to 3, so the command is written at most four
                        // times, stopping early once any reply byte arrives.
                        if (sendretrycnt >= 3 || m_SerialPortBufIndex > 0)
                            break;
                        sendretrycnt++;
                    }
                    // True means the writes finished without an exception; it can also be true
                    // when no reply arrived after all retries.
                    ret = true;
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                }
                Console.WriteLine("send data time " + (WinApi.GetTickCount() - tickinLock).ToString());
            }
            return ret;
        }
        /// <summary>
        /// 从仪表获取数据
        /// </summary>
        /// <returns>返回读取到的数据</returns>
        public byte[] GetData()
        {
            // Returns an empty array, never null, when the port is closed.
            if (!serialPort1.IsOpen)
                return new byte[0];
            byte[] buf = new byte[0];
            lock (this)
            {
                uint tickinLock = WinApi.GetTickCount();
                try
                {
                    // Loops until data has arrived and 100 ms have passed since the last byte;
                    // bytes arriving from t=0 to t=40 ms are returned at about t=140 ms.
                    while (m_SerialPortBufIndex <= 0 ||
                            WinApi.GetTickCount() - m_LastGetSerialPortData < 100)
                    {
                        // Gives up after 3000 ms; with nothing received the result is an empty
                        // array.
                        if (WinApi.GetTickCount() - tickinLock >= 3000)
                            break;
                        System.Threading.Thread.Sleep(10);
                    }
                    lock (m_SerialPortBufLock)
                    {
                        // Copies exactly the received bytes and resets the index, so each reply is
                        // returned once.
                        buf = new byte[m_SerialPortBufIndex];
                        if (m_SerialPortBufIndex > 0)
                            Array.Copy(m_SerialPortBuf, buf, m_SerialPortBufIndex);
                        m_SerialPortBufIndex = 0;
                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.ToString());
                }
                Console.WriteLine("read data time: " + (WinApi.GetTickCount() - tickinLock).ToString() +
                                    ", at " + WinApi.GetTickCount().ToString());
            }
            return buf;
        }

    }
}
