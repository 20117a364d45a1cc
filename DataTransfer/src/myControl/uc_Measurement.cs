/*
 * Shows one device reading and converts it into a value for each configured scale. The Measure
 * button sends a request through the main form, parses the reply into a MesureInfo and stores it
 * on m_CurDevice. SetDeviceInfo then scales the raw numbers, fills the two value labels and writes
 * column 3 of every list row. Each row's Tag must hold a ScaleInfo, so Load has to build the rows
 * before any reading is applied. Save Data writes the cached values and works only after a reading
 * has set m_bMesure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer;
using DataTransfer.myClass;
using DataClass;
using DataClass.Model;
using DataTransfer.Protocol;

namespace DataTransfer.myControl
{
    using ScaleInfo = DataClass.Model.ScaleInfo;

    public partial class uc_Measurement : UserControl
    {
        #region 构造函数
        /// <summary>
        /// The setter updates the field and the label together; Load writes both directly when a
        /// stored name exists.
        /// </summary>
        public string RecordName
        {
            get { return m_RecordName; }
            set
            {
                m_RecordName = value;
                lb_RecordName.Text = value;
            }
        }
        /// <summary>
        /// This default stays shown until Load finds a stored name or the property is set.
        /// </summary>
        private string m_RecordName = "New Record";
        private Formain m_MainForm;
        /// <summary>
        /// Holds °C after SetDeviceInfo has scaled it, and setMesureData reuses it when the unit
        /// changes.
        /// </summary>
        private double m_Temperature = 0;
        /// <summary>
        /// The raw device integer divided by 10 to the power of the reported decimal count.
        /// </summary>
        private double m_RefractiveIndex = 0;
        /// <summary>
        /// The decimal count reported by the device, used to format the refractive index label.
        /// </summary>
        private int m_UnitPoint = 0;

        /// <summary>
        /// The unit preference is read before InitializeComponent; Load uses it to recolour the ℃/℉
        /// labels, whose designer colours assume Celsius.
        /// </summary>
        public uc_Measurement(Formain frm)
        {
            bUseSheshidu = sys_Parameter.bUseSheshidu;
            m_MainForm = frm;
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Set by SetDeviceInfo for a nonzero reading and cleared by Load and by a save, so each
        /// applied reading is saved at most once.
        /// </summary>
        private bool m_bMesure = false;
        /// <summary>
        /// True means temperatures are shown in ℃; the selected unit label is drawn red.
        /// </summary>
        public bool bUseSheshidu = true;

        #region
        /// <summary>
        /// Clears the display, rebuilds the scale rows, then replays any reading already stored on
        /// m_CurDevice, so reopening this control restores the last values.
        /// </summary>
        private void uc_Measurement_Load(object sender, EventArgs e)
        {
            lb_Temperature.Text = "";
            lb_RefractiveIndex.Text = "";
            m_bMesure = false;
            bt_SaveData.Enabled = false;

            if (!bUseSheshidu)
            {
                lb_Sheshidu.ForeColor = Color.Black;
                lb_Huashidu.ForeColor = Color.Red;
            }

            //显示该数据名
            string str = DataSave.GetDeviceDataLastName();
            // An empty name means none is stored, and the default is kept.
            if (str != "")
            {
                m_RecordName = str;
                lb_RecordName.Text = str;
            }

            // Row layout: subitem 0 is an icon (image 0 marks system scales), 1 is the name, 2 is
            // the "TC" marker, and 3 is the value cell that SetDeviceInfo writes by index.
            List<ScaleInfo> list = DataSave.GetScaleInfo(1);
            listView1.Items.Clear();
            foreach (ScaleInfo info1 in list)
            {
                ListViewItem lvi;
                if (info1.IsSystem == 1)
                    lvi = listView1.Items.Add("", 0);
                else
                    lvi = listView1.Items.Add("");
                // Without this, the large font set on the value cell below would be replaced by
                // the row style.
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(info1.ScaleName);
                if (info1.IsTC == 1)
                    lvi.SubItems.Add("TC");
                else
                    lvi.SubItems.Add("");

                ListViewItem.ListViewSubItem lvsubIt = lvi.SubItems.Add("");
                lvsubIt.Font = new Font("微软雅黑", 27f);
                lvi.Tag = info1; //保存数据信息
            }

            // Reuses the stored MesureInfo instead of querying the device again.
            if (m_MainForm.m_CurDevice.isMeasurement)
            {
                SetDeviceInfo(m_MainForm.m_CurDevice.mi);
            }
        }
        #endregion

        #region
        /// <summary>
        /// Saves the cached reading with the local time as "yyyy-MM-dd HH:mm:ss" under the current
        /// record name, then clears m_bMesure so the same reading needs a new measurement before it
        /// can be saved again.
        /// </summary>
        private void bt_SaveData_Click(object sender, EventArgs e)
        {
            if (m_bMesure)
            {
                DeviceData data = new DeviceData();
                data.RecordName = m_RecordName;
                data.RefractiveIndex = m_RefractiveIndex;
                data.Temperature = m_Temperature;
                data.DeviceID = m_MainForm.m_CurDevice.仪表编号;
                data.LogTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DataSave.UpdateDeviceData(data);
                m_bMesure = false;
                MessageBox.Show("OK");
            }
            else
                MessageBox.Show(Lang.Resources.Warnning_NeedMesure);
        }
        /// <summary>
        /// Shows a half-transparent black borderless form the size of the main form as a modal
        /// backdrop; its Shown handler opens the save dialog on top. Tag is true while the backdrop
        /// is open, and the form is disposed once its ShowDialog returns.
        /// </summary>
        private void pic_RecordName_Click(object sender, EventArgs e)
        {
            Form frm = new Form();
            frm.BackColor = Color.Black;
            frm.Opacity = 0.5;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Size = this.m_MainForm.Size;
            frm.ShowInTaskbar = false;
            frm.Tag = true;
            frm.Shown += new EventHandler(frm_Shown);
            frm.ShowDialog(this.m_MainForm);
            frm.Dispose();
        }


        /// <summary>
        /// The backdrop is stored in the dialog's Tag so frm_FormClosed can find it and close it.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            FormSaveDialog frmSave = new FormSaveDialog(this);
            frmSave.Tag = sender;
            frmSave.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frmSave.ShowDialog(m_MainForm);
            frmSave.Dispose();
        }

        /// <summary>
        /// Follows dialog.Tag back to the backdrop, marks it closed through its Tag and ends its
        /// modal loop, which lets pic_RecordName_Click continue and dispose it.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = sender as Form;
            frm = frm.Tag as Form;
            frm.Tag = false;
            // Mono ends the overlay's modal loop only through its DialogResult.
            frm.DialogResult = DialogResult.Cancel;
            frm.Close();
        }
        #endregion

        #region
        /// <summary>
        /// Runs a synchronous request and reply: send the command, read the reply, parse it. A
        /// reply of another type or without a payload counts as a failure. On success the reading
        /// is stored on m_CurDevice so Load and the unit toggles can replay it. Exceptions are
        /// logged and shown as the same error.
        /// </summary>
        private void bt_Measure_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.测量, null);
                m_MainForm.SendData(commandBt, commandBt.Length);
                commandBt = m_MainForm.GetData();
                object o = null;
                Protocol.Protocol.ProtocolType ret = Protocol.Protocol.CheckCommand(commandBt, ref o);

                if (ret != Protocol.Protocol.ProtocolType.测量 || o == null)
                {
                    MessageBox.Show(Lang.Resources.Err_GetDeviceData);
                    return;
                }
                else
                {
                    m_MainForm.m_CurDevice.mi = (MesureInfo)o;
                    m_MainForm.m_CurDevice.isMeasurement = true;
                    SetDeviceInfo(m_MainForm.m_CurDevice.mi);
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); MessageBox.Show(Lang.Resources.Err_GetDeviceData); }
        }
        /// <summary>
        /// Lets SetDeviceInfo re-enter itself on the UI thread through Invoke.
        /// </summary>
        private delegate void d_SetDeviceInfo(MesureInfo mi);
        /// <summary>
        /// Runs on the UI thread, because it writes the labels and list rows.
        /// </summary>
        private void SetDeviceInfo(MesureInfo mi)
        {
            if (this.InvokeRequired)
            {
                d_SetDeviceInfo ds = new d_SetDeviceInfo(SetDeviceInfo);
                this.Invoke(ds, mi);
            }
            else
            {
                // A zero reading changes nothing, so the earlier values and the save state stay as
                // they were.
                if (mi.测量值 == 0) return;  //没有有效数据

                m_bMesure = true;
                m_RefractiveIndex = mi.测量值;
                m_Temperature = mi.温度测量值;
                m_UnitPoint = mi.小数点位数;
                m_Temperature = m_Temperature / 10;
                // Example: raw temperature 253 gives 25.3, and raw index 13330 with 4 decimals
                // gives 1.333. A unit flag of 1 then converts the value from °F, so 77.0 becomes
                // 25.0, because the code below treats m_Temperature as °C.
                m_RefractiveIndex = m_RefractiveIndex / Math.Pow(10, mi.小数点位数);

                //温度单位
                if (mi.温度单位 == 1)
                {
                    //华氏度
                    m_Temperature = (m_Temperature - 32) * 5 / 9;
                }

                //显示测量的温度和折射率
                setMesureData(mi);

                // Alarm codes 1, 2 and 3 put HHH, LLL or --- in every row and skip conversion;
                // setMesureData uses the same codes for the labels.
                if (mi.光路测量报警状态 == 1)
                {
                    foreach (ListViewItem lvi in listView1.Items)
                    {
                        lvi.SubItems[3].Text = "HHH";
                    }
                }
                else if (mi.光路测量报警状态 == 2)
                {
                    foreach (ListViewItem lvi in listView1.Items)
                    {
                        lvi.SubItems[3].Text = "LLL";
                    }
                }
                else if (mi.光路测量报警状态 == 3)
                {
                    foreach (ListViewItem lvi in listView1.Items)
                    {
                        lvi.SubItems[3].Text = "---";
                    }
                }
                else
                {
                    // Ri is the index in steps of 0.00001 above 1.33: 1.34512 → 134512 − 133000 =
                    // 1512. RiRaw keeps the uncorrected value, so each row starts again from it.
                    long Ri = (long)Math.Round(m_RefractiveIndex * 100000 - 133000);
                    long RiRaw = Ri;
                    foreach (ListViewItem lvi in listView1.Items)
                    {
                        ScaleInfo si = (ScaleInfo)lvi.Tag;

                        Ri = RiRaw;
                        // User TC scales correct Ri for temperature through RITcTable before the
                        // lookup; system TC scales correct the result afterwards instead.
                        if (si.IsTC == 1 && si.IsSystem == 0)
                            Ri = RITcTable.RiTcCal(Ri, m_Temperature);

                        // Maps Ri linearly onto grid positions 0..63 between the scale's L and R
                        // bounds. Example: L=0, R=6300, Ri=1512 → 1512·63/6300 = 15.12 → 15.
                        // Values outside the grid show LLL or HHH.
                        int position = (int)Math.Round((Ri - si.RefractiveIndexL) * 63d / (si.RefractiveIndexR - si.RefractiveIndexL));
                        if (position < 0)
                        {
                            lvi.SubItems[3].Text = "LLL";
                        }
                        else if (position > 63)
                        {
                            lvi.SubItems[3].Text = "HHH";
                        }
                        else
                        {
                            // Picks three neighbouring grid points centred on position and shifts
                            // them inward at the ends, so RefractiveTable indices stay within
                            // 0..63.
                            int positionT1, positionT2, positionT3;
                            if (position == 0)
                            {
                                positionT1 = 0;
                                positionT2 = 1;
                                positionT3 = 2;
                            }
                            else if (position == 63)
                            {
                                positionT1 = 61;
                                positionT2 = 62;
                                positionT3 = 63;
                            }
                            else
                            {
                                positionT1 = position - 1;
                                positionT2 = position;
                                positionT3 = position + 1;
                            }

                            // x1..x3 are the Ri values of those grid points, rounded the same way
                            // as the forward mapping.
                            long x = Ri;
                            long x1 = (long)Math.Round(si.RefractiveIndexL + (positionT1 * 1d * (si.RefractiveIndexR - si.RefractiveIndexL)) / 63);
                            long x2 = (long)Math.Round(si.RefractiveIndexL + (positionT2 * 1d * (si.RefractiveIndexR - si.RefractiveIndexL)) / 63);
                            long x3 = (long)Math.Round(si.RefractiveIndexL + (positionT3* 1d * (si.RefractiveIndexR - si.RefractiveIndexL)) / 63);

                            double y1 = si.RefractiveTable[positionT1].Scale;
                            double y2 = si.RefractiveTable[positionT2].Scale;
                            double y3 = si.RefractiveTable[positionT3].Scale;
                            // Quadratic Lagrange interpolation through (x1,y1), (x2,y2), (x3,y3),
                            // evaluated at x.
                            double y = (x - x2) * (x - x3) * y1 / ((x1 - x2) * (x1 - x3)) + (x - x1) * (x - x3) * y2 / ((x2 - x1) * (x2 - x3)) + (x - x1) * (x - x2) * y3 / ((x3 - x1) * (x3 - x2));

                            // System TC scales get a temperature correction only between 0 and 41
                            // °C; outside that range y stays uncorrected.
                            if (si.IsSystem == 1 && si.IsTC == 1)
                            {
                                if (m_Temperature >= 0 && m_Temperature <= 41)
                                {
                                    // Chooses three integer temperatures around the rounded value,
                                    // clamped to 0..41: 25.3 uses 24, 25, 26; 0.4 uses 0, 1, 2; 41
                                    // uses 39, 40, 41. ScaleTemperatureTable holds three entries
                                    // per degree, at index degree·3+i.
                                    int nt = (int)Math.Round(m_Temperature);
                                    int nAT1, nAT2, nAT3;
                                    if (nt == 41)
                                    {
                                        nAT1 = nt - 2;
                                        nAT2 = nt - 1;
                                        nAT3 = nt;
                                    }
                                    else if (nt == 0)
                                    {
                                        nAT1 = nt;
                                        nAT2 = nt + 1;
                                        nAT3 = nt + 2;
                                    }
                                    else 
                                    {
                                        nAT1 = nt - 1;
                                        nAT2 = nt;
                                        nAT3 = nt + 1;
                                    }
                                    double[] TemperatureTableTc = new double[3];
                                    long x1T = si.ScaleTemperatureLookUpTable[0].TemperatureLookUp;
                                    long x2T = si.ScaleTemperatureLookUpTable[1].TemperatureLookUp;
                                    long x3T = si.ScaleTemperatureLookUpTable[2].TemperatureLookUp;
                                    // For each of the three lookup columns, interpolates the table
                                    // over temperature and subtracts the result from that column's
                                    // lookup value, giving the temperature-shifted x points.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        long[] y1T = new long[3] { si.ScaleTemperatureTable[nAT1 * 3 + i].Temperature, si.ScaleTemperatureTable[nAT2 * 3 + i].Temperature, si.ScaleTemperatureTable[nAT3 * 3 + i].Temperature };

                                        TemperatureTableTc[i] = (m_Temperature - nAT2) * (m_Temperature - nAT3)* y1T[0] / ((nAT1 - nAT2) * (nAT1 - nAT3)) + (m_Temperature - nAT1) * (m_Temperature - nAT3) * y1T[1] / ((nAT2 - nAT1) * (nAT2 - nAT3)) + (m_Temperature - nAT1) * (m_Temperature - nAT2) * y1T[2] / ((nAT3 - nAT1) * (nAT3 - nAT2));

                                        TemperatureTableTc[i] = si.ScaleTemperatureLookUpTable[i].TemperatureLookUp - TemperatureTableTc[i];
                                    }
                                    // Inverse interpolation: the shifted points act as x and the
                                    // lookup values as y, evaluated at the uncorrected scale value
                                    // y.
                                    double yT = (y - TemperatureTableTc[1]) * (y - TemperatureTableTc[2]) * x1T / ((TemperatureTableTc[0] - TemperatureTableTc[1]) * (TemperatureTableTc[0] - TemperatureTableTc[2])) + (y - TemperatureTableTc[0]) * (y - TemperatureTableTc[2]) * x2T / ((TemperatureTableTc[1] - TemperatureTableTc[0]) * (TemperatureTableTc[1] - TemperatureTableTc[2])) + (y - TemperatureTableTc[0]) * (y - TemperatureTableTc[1]) * x3T / ((TemperatureTableTc[2] - TemperatureTableTc[0]) * (TemperatureTableTc[2] - TemperatureTableTc[1]));
                                    y = yT;
                                }
                            }
                            // A refractive-index scale shows the index itself, so the 133000
                            // offset removed above is added back.
                            if (si.ScaleName.Contains("R.I."))
                            {
                                y += 133000;
                            }

                            // y carries ScalePoint+1 decimal digits and is shown with ScalePoint
                            // digits plus the unit. Example: y=134512, ScalePoint 4 → 1.34512 →
                            // "1.3451".
                            lvi.SubItems[3].Text = (y / Math.Pow(10, si.ScalePoint + 1)).ToString("f" + si.ScalePoint) + si.ScaleUnitName;
                        }
                    }
                }               
               
                // The battery warning appears only after the display has been updated.
                if (mi.电池报警状态 == 1)
                {
                    MessageBox.Show(Lang.Resources.Warnning_Mesure);
                }
            }
        }

        /// <summary>
        /// Redraws both labels from the cached values and the alarm codes without rescaling, which
        /// is why the unit toggles can call it with the stored MesureInfo. Each unit label is
        /// placed 3 px right of its auto-sized value label.
        /// </summary>
        private void setMesureData(MesureInfo mi)
        {
            lb_TemperatureUnit.Visible = false;
            //温度
            if (mi.温度测量报警状态 == 1)
            {
                lb_Temperature.Text = "HHH";
            }
            else if (mi.温度测量报警状态 == 2)
            {
                lb_Temperature.Text = "LLL";
            }
            else if (mi.温度测量报警状态 == 3)
            {
                lb_Temperature.Text = "---";
            }
            else
            {
                if (bUseSheshidu)
                {
                    lb_TemperatureUnit.Text = "℃";
                    lb_Temperature.Text = m_Temperature.ToString("f1");
                }
                else
                {
                    lb_TemperatureUnit.Text = "℉";
                    // Fahrenheit is derived from the stored Celsius value: 25.0 → 77.0.
                    double d = m_Temperature * 1.8 + 32;
                    lb_Temperature.Text = d.ToString("f1");
                }
                lb_TemperatureUnit.Visible = true;
                lb_TemperatureUnit.Location = new Point(lb_Temperature.Location.X + lb_Temperature.Size.Width + 3, lb_TemperatureUnit.Location.Y);
            }

            lb_RefractiveIndexUnit.Visible = false;
            if (mi.光路测量报警状态 == 1)
            {
                lb_RefractiveIndex.Text = "HHH";
            }
            else if (mi.光路测量报警状态 == 2)
            {
                lb_RefractiveIndex.Text = "LLL";
            }
            else if (mi.光路测量报警状态 == 3)
            {
                lb_RefractiveIndex.Text = "---";
            }
            else
            {
                lb_RefractiveIndex.Text = m_RefractiveIndex.ToString("f" + m_UnitPoint);
                lb_RefractiveIndexUnit.Visible = true;
                lb_RefractiveIndexUnit.Location = new Point(lb_RefractiveIndex.Location.X + lb_RefractiveIndex.Size.Width + 3, lb_RefractiveIndexUnit.Location.Y);
            }
            // Saving is allowed only when neither alarm code is set.
            if (mi.光路测量报警状态 == 0 && mi.温度测量报警状态 == 0)
                bt_SaveData.Enabled = true;
            else
                bt_SaveData.Enabled = false;
        }
        #endregion

        #region
        /// <summary>
        /// Uses the same request and reply sequence as Measure; a payload of "000" means success,
        /// and any other code is appended to the error message.
        /// </summary>
        private void bt_Calibration_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] commandBt = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.校准, null);
                m_MainForm.SendData(commandBt, commandBt.Length);
                commandBt = m_MainForm.GetData();
                object o = null;
                Protocol.Protocol.ProtocolType ret = Protocol.Protocol.CheckCommand(commandBt, ref o);

                if (ret != Protocol.Protocol.ProtocolType.校准 || o == null)
                {
                    MessageBox.Show(Lang.Resources.Err_GetDeviceData);
                    return;
                }
                else
                {
                    string sRetVal = o.ToString();
                    if (sRetVal.CompareTo("000") != 0)
                        MessageBox.Show(Lang.Resources.Err_Calibration + sRetVal);
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.ToString()); MessageBox.Show(Lang.Resources.Err_GetDeviceData); }
        }
        #endregion

        /// <summary>
        /// Covers this control with a preview control of the same bounds inside the main panel and
        /// clears the main form's bCanClick flag.
        /// </summary>
        private void bt_Viewdata_Click(object sender, EventArgs e)
        {
            uc_DevPreview uc = new uc_DevPreview(m_MainForm, m_MainForm.m_CurDevice);
            uc.Location = this.Location;
            uc.Size = this.Size;
            m_MainForm.p_Main.Controls.Add(uc);
            m_MainForm.bCanClick = false;
            uc.Show();
            uc.BringToFront();
        }

        /// <summary>
        /// Opens the parameter control in the same way as bt_Viewdata_Click.
        /// </summary>
        private void bt_SetParameter_Click(object sender, EventArgs e)
        {
            uc_DevSetparameter uc = new uc_DevSetparameter(m_MainForm, m_MainForm.m_CurDevice);
            uc.Location = this.Location;
            uc.Size = this.Size;
            m_MainForm.p_Main.Controls.Add(uc);
            m_MainForm.bCanClick = false;
            uc.Show();
            uc.BringToFront();
        }

        /// <summary>
        /// Does nothing if ℃ is already selected. Otherwise stores the choice in the shared
        /// parameters, recolours both unit labels and redraws the stored reading without asking the
        /// device again.
        /// </summary>
        private void lb_Sheshidu_Click(object sender, EventArgs e)
        {
            if (bUseSheshidu) return;
            bUseSheshidu = true;
            sys_Parameter.bUseSheshidu = bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Red;
            lb_Huashidu.ForeColor = Color.Black;
            if (m_MainForm.m_CurDevice.isMeasurement)
            {
                setMesureData(m_MainForm.m_CurDevice.mi);
            }
        }
        /// <summary>
        /// Mirror of lb_Sheshidu_Click for ℉.
        /// </summary>
        private void lb_Huashidu_Click(object sender, EventArgs e)
        {
            if (!bUseSheshidu) return;
            bUseSheshidu = false;
            sys_Parameter.bUseSheshidu = bUseSheshidu;
            lb_Sheshidu.ForeColor = Color.Black;
            lb_Huashidu.ForeColor = Color.Red;
            if (m_MainForm.m_CurDevice.isMeasurement)
            {
                setMesureData(m_MainForm.m_CurDevice.mi);
            }
        }
    }
}
