/*
 * Shows a catalog of scales fetched from a web service beside the locally saved ones, and lets the
 * user download or update a server scale after logging in. Load, or a successful login, calls
 * LoadScaleLibrary, which builds one row per server scale, tags it with the ScaleInfo, and marks
 * its status column through checkServerScale. Clicking that status cell writes the tagged scale
 * locally and rebuilds the list. Login state and the fetched server list are static, so they are
 * shared by every instance of the control for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DataClass; 

namespace DataTransfer.myControl
{
    public partial class uc_Scale_Server : UserControl
    {
        /// <summary>
        /// Result of comparing a server scale with local ones: 没有 when no local scale has the same
        /// trimmed name, 版本相等 when the names match and ver is equal, 版本低 when the names match but
        /// ver differs.
        /// </summary>
        enum emCheckType
        {
            没有=0,
            版本相等=1,
            版本低=2
        }

        /// <summary>
        /// Static, so a new instance created after one login reopens already logged in, with the
        /// fields refilled and the login box disabled.
        /// </summary>
        private static bool isLogin = false;
        private static string UserName = "";
        private static string UserPass = ""; 

        Form m_MainForm;

        public uc_Scale_Server(Form frm)
        {
            m_MainForm = frm;
            InitializeComponent();
        }

        /// <summary>
        /// Filled by the first LoadScaleLibrary call and reused afterwards, so later loads do not
        /// query the server again.
        /// </summary>
        static  List<DataClass.Model.ScaleInfo>  list_server = null;
 
        private void uc_Scale_Server_Load(object sender, EventArgs e)
        {
            // Removes the two sample rows that InitializeComponent adds to the list.
            listView1.Items.Clear(); 
            
            if (isLogin)
            {
                pic_userLogin.Image = Lang.Resources.ico_连接成功;
                lb_userLogin.Text = Lang.Resources.tx_Logined;
                tx_Username.Text = UserName;
                tx_Password.Text = UserPass;
                g_login.Enabled = false;
                bt_Login.Enabled = false;

                LoadScaleLibrary();
            }
            else
            {
                pic_userLogin.Image = Lang.Resources.ico_连接失败;
                lb_userLogin.Text = Lang.Resources.tx_NotLogin;
            }

        }

        void LoadScaleLibrary()
        {
            // The local list is read fresh on every call, so statuses reflect scales saved since
            // the last load.
            List<DataClass.Model.ScaleInfo> list_local = DataClass.DataSave.GetScaleInfo(-1);            
           
            if (list_server == null)
            {
                list_server = DataTransfer.myClass.WebClass.getScaleList();
            } 

            listView1.Items.Clear();
            
            foreach (var item in list_server)
            {
                ListViewItem lvi;
                // System scales get image 0 of imageList1 in the first column; other rows get no
                // image.
                if (item.IsSystem == 1)
                    lvi = listView1.Items.Add("", 0);
                else
                    lvi = listView1.Items.Add("");
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(item.ScaleName);
               
                // ScaleL and ScaleR are stored as integers scaled by 10^ScalePoint; for example
                // ScaleL 0, ScaleR 900, ScalePoint 1 gives "0.0-90.0", while ScalePoint 0 gives
                // "0-900".
                string range = item.ScaleL.ToString("f0") + "-" + item.ScaleR.ToString("f0");
                if (item.ScalePoint > 0)
                {
                    double dv = item.ScaleL / Math.Pow(10, item.ScalePoint);
                    string scaleL = dv.ToString("f" + item.ScalePoint);
                    dv = item.ScaleR / Math.Pow(10, item.ScalePoint);
                    string scaleR = dv.ToString("f" + item.ScalePoint);

                    range = scaleL + "-" + scaleR;
                }
                lvi.SubItems.Add(range);
                lvi.SubItems.Add(item.ScaleUnitName);
                lvi.SubItems.Add(item.ScalePoint.ToString());
                // Reset so a scale with no local match keeps ID 0; checkServerScale overwrites it
                // with the local ID when names match.
                item.ID = 0;
                emCheckType er = checkServerScale(list_local, item);
                // The status is kept in the sub-item Tag for the click handler; equal versions
                // leave the cell blank.
                var item5 = lvi.SubItems.Add("");
                item5.Tag = er;
                if (er == emCheckType.没有)
                {
                    item5.Text = "Download";
                    item5.ForeColor = Color.Blue;
                }
                else if (er == emCheckType.版本低)
                {
                    item5.Text = "Update";
                    item5.ForeColor = Color.Green;
                }

                lvi.Tag = item;
            }
        }

        /// <summary>
        /// Scans every local scale without stopping early, so if several local names match, the
        /// last one sets both sc.ID and the result.
        /// </summary>
        emCheckType checkServerScale(List<DataClass.Model.ScaleInfo> list_local, DataClass.Model.ScaleInfo sc)
        {
            emCheckType er = emCheckType.没有;
            foreach (DataClass.Model.ScaleInfo item in list_local)
            {
                if (item.ScaleName.Trim().Equals(sc.ScaleName.Trim()))
                {
                    sc.ID = item.ID; 
                    if (item.ver == sc.ver)
                    {
                        er = emCheckType.版本相等;
                    }
                    else
                    {
                        er = emCheckType.版本低;
                    }
                }
            }
            return er;
        }

        /// <summary>
        /// Uses native list-view messages on the control handle to put images 1, 2 and 4 into
        /// sub-items 5, 6 and 8 of every row.
        /// </summary>
        void showScaleInfo()
        { 
            WinApi.SendMessage(listView1.Handle, 0x1036, 2, 2);

            foreach (ListViewItem item in listView1.Items)
            {
                DataClass.Model.ScaleInfo sc = (DataClass.Model.ScaleInfo)(item.Tag);
                WinApi.LV_ITEM lvitem = new WinApi.LV_ITEM();
                lvitem.mask = 2;  
                lvitem.iItem = item.Index;
                lvitem.iImage = 1;
                lvitem.iSubItem = 5;
                lvitem.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, 0x1006, 0, ref lvitem);

                lvitem = new WinApi.LV_ITEM();
                lvitem.mask = 2;
                lvitem.iItem = item.Index;
                lvitem.iImage = 2;
                lvitem.iSubItem = 6;
                lvitem.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, 0x1006, 0, ref lvitem);

                lvitem = new WinApi.LV_ITEM();
                lvitem.mask = 2;
                lvitem.iItem = item.Index;
                lvitem.iImage = 4;
                lvitem.iSubItem = 8;
                lvitem.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, 0x1006, 0, ref lvitem); 

                // System scales skip the image 3 assignment for sub-item 7.
                if (sc.IsSystem == 1)
                {
                    continue;
                }
                lvitem = new WinApi.LV_ITEM();
                lvitem.mask = 2;
                lvitem.iItem = item.Index;
                lvitem.iImage = 3;
                lvitem.iSubItem = 7;
                lvitem.pszText = IntPtr.Zero;
                WinApi.SendMessage(listView1.Handle, 0x1006, 0, ref lvitem);
            }
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item == null) return;

            int pos = item.Index;
            DataClass.Model.ScaleInfo sc = (DataClass.Model.ScaleInfo)(item.Tag);

            int startL = 0;
            // Finds the clicked column by summing widths left to right; with the designer widths
            // 28, 260, 130, 80 and 80, column 5 spans x 658 to 762, both ends included.
            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                switch (i)
                {
                    case 5:
                        if (e.X >= startL && e.X <= startL + listView1.Columns[i].Width)
                        {
                            // Rows whose versions are equal do nothing when clicked.
                            emCheckType ct = (emCheckType)(item.SubItems[5].Tag);
                            if (ct == emCheckType.版本相等) return;
                            // sc carries the local ID set during the last LoadScaleLibrary, or 0
                            // when no local match exists; on success the list is rebuilt so the
                            // cell shows the new status.
                            bool b = DataClass.DataSave.UpdateScaleInfo(sc);
                            if (b)
                            {
                                LoadScaleLibrary();
                                MessageBox.Show("OK");
                            }
                            else
                            {
                                MessageBox.Show("Error");
                            }
                        }
                        break;
                    case 6:
                        if (e.X >= startL && e.X <= startL + listView1.Columns[i].Width)
                        {
                            if (pos < listView1.Items.Count - 1)
                            {
                                listView1.Items.Remove(item);
                                listView1.Items.Insert(pos + 1, item);
 
                                item.SubItems[1].ForeColor = Color.Blue;
                                showScaleInfo();
                            }                          
                        }
                        break;
                    default:
                        break;
                }
                startL += listView1.Columns[i].Width;
            }
        }

        private void bt_Login_Click(object sender, EventArgs e)
        {
            // Both fields are trimmed, and an empty value stops the login with a message and focus
            // on that box.
            string uname = tx_Username.Text.Trim();
            if (uname.Length <= 0)
            {
                MessageBox.Show(Lang.Resources.Enter_username);
                tx_Username.Focus();
                return;
            }
            string upass = tx_Password.Text.Trim();
            if (upass.Length <= 0)
            {
                MessageBox.Show(Lang.Resources.Enter_password);
                tx_Password.Focus();
                return;
            }
            bool b = DataTransfer.myClass.WebClass.UserLogin(uname, upass);
            if (!b)
            {
                MessageBox.Show(Lang.Resources.Error_UserLogin);
                return;
            }
            // Saved only after WebClass.UserLogin succeeds; a failed attempt leaves the previous
            // state unchanged.
            isLogin = true;
            UserName = tx_Username.Text.Trim();
            UserPass = tx_Password.Text.Trim();
            pic_userLogin.Image = Lang.Resources.ico_连接成功;
            lb_userLogin.Text = Lang.Resources.tx_Logined;
            g_login.Enabled = false;
            bt_Login.Enabled = false;
            LoadScaleLibrary();
        }
    }
}
