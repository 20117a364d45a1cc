using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace DataTransfer
{
    partial class Formain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Formain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("aaaaa");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("bbbbb");
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.p_Main = new DataTransfer.PanelWithCustomBorder();
            this.p_Left = new DataTransfer.PanelWithCustomBorder();
            this.p_DevInfo1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.p_DevInfo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_DeviceID = new System.Windows.Forms.Label();
            this.lb_DeviceIDText = new System.Windows.Forms.Label();
            this.lb_DevName = new System.Windows.Forms.Label();
            this.lb_DevType = new System.Windows.Forms.Label();
            this.pic_Devconnect = new System.Windows.Forms.PictureBox();
            this.bt_Connect = new DataTransfer.myControl.myButton();
            this.lt_Devicelist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.p_Title = new DataTransfer.PanelWithCustomBorder();
            this.p_Trans = new DataTransfer.PanelWithCustomBorder();
            this.tx5 = new System.Windows.Forms.Label();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.p_Data = new DataTransfer.PanelWithCustomBorder();
            this.tx4 = new System.Windows.Forms.Label();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.p_Scale = new DataTransfer.PanelWithCustomBorder();
            this.tx3 = new System.Windows.Forms.Label();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.p_Device = new DataTransfer.PanelWithCustomBorder();
            this.tx2 = new System.Windows.Forms.Label();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.p_Measurement = new DataTransfer.PanelWithCustomBorder();
            this.tx1 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic_ICO = new System.Windows.Forms.PictureBox();
            this.bt_min = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.p_Main.SuspendLayout();
            this.p_Left.SuspendLayout();
            this.p_DevInfo1.SuspendLayout();
            this.p_DevInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Devconnect)).BeginInit();
            this.p_Title.SuspendLayout();
            this.p_Trans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            this.p_Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.p_Scale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.p_Device.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.p_Measurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ICO)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.ReadTimeout = 3000;
            this.serialPort1.WriteTimeout = 1000;
            // 
            // p_Main
            // 
            this.p_Main.BackColor = System.Drawing.Color.FromArgb(238, 236, 239);
            this.p_Main.BorderColor = System.Drawing.Color.Black;
            this.p_Main.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Main.BorderWidth = 1;
            this.p_Main.Controls.Add(this.p_Left);
            this.p_Main.Controls.Add(this.p_Title);
            this.p_Main.Location = new System.Drawing.Point(0, 0);
            this.p_Main.Margin = new System.Windows.Forms.Padding(4);
            this.p_Main.Name = "p_Main";
            this.p_Main.Size = new System.Drawing.Size(1307, 758);
            this.p_Main.TabIndex = 3;
            // 
            // p_Left
            // 
            this.p_Left.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.p_Left.BorderColor = System.Drawing.Color.Black;
            this.p_Left.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Left.BorderWidth = 1;
            this.p_Left.Controls.Add(this.p_DevInfo1);
            this.p_Left.Controls.Add(this.p_DevInfo);
            this.p_Left.Controls.Add(this.bt_Connect);
            this.p_Left.Controls.Add(this.lt_Devicelist);
            this.p_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_Left.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.p_Left.Location = new System.Drawing.Point(0, 120);
            this.p_Left.Margin = new System.Windows.Forms.Padding(4);
            this.p_Left.Name = "p_Left";
            this.p_Left.Size = new System.Drawing.Size(259, 638);
            this.p_Left.TabIndex = 3;
            // 
            // p_DevInfo1
            // 
            this.p_DevInfo1.Controls.Add(this.label4);
            this.p_DevInfo1.Location = new System.Drawing.Point(4, 8);
            this.p_DevInfo1.Margin = new System.Windows.Forms.Padding(4);
            this.p_DevInfo1.Name = "p_DevInfo1";
            this.p_DevInfo1.Size = new System.Drawing.Size(251, 31);
            this.p_DevInfo1.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Equipment List";
            // 
            // p_DevInfo
            // 
            this.p_DevInfo.Controls.Add(this.label1);
            this.p_DevInfo.Controls.Add(this.lb_DeviceID);
            this.p_DevInfo.Controls.Add(this.lb_DeviceIDText);
            this.p_DevInfo.Controls.Add(this.lb_DevName);
            this.p_DevInfo.Controls.Add(this.lb_DevType);
            this.p_DevInfo.Controls.Add(this.pic_Devconnect);
            this.p_DevInfo.Location = new System.Drawing.Point(4, 416);
            this.p_DevInfo.Margin = new System.Windows.Forms.Padding(4);
            this.p_DevInfo.Name = "p_DevInfo";
            this.p_DevInfo.Size = new System.Drawing.Size(251, 206);
            this.p_DevInfo.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Version  1.3";
            // 
            // lb_DeviceID
            // 
            this.lb_DeviceID.AutoSize = true;
            this.lb_DeviceID.Location = new System.Drawing.Point(13, 124);
            this.lb_DeviceID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_DeviceID.Name = "lb_DeviceID";
            this.lb_DeviceID.Size = new System.Drawing.Size(0, 20);
            this.lb_DeviceID.TabIndex = 9;
            // 
            // lb_DeviceIDText
            // 
            this.lb_DeviceIDText.AutoSize = true;
            this.lb_DeviceIDText.Location = new System.Drawing.Point(13, 91);
            this.lb_DeviceIDText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_DeviceIDText.Name = "lb_DeviceIDText";
            this.lb_DeviceIDText.Size = new System.Drawing.Size(81, 20);
            this.lb_DeviceIDText.TabIndex = 8;
            this.lb_DeviceIDText.Text = "Device ID:";
            // 
            // lb_DevName
            // 
            this.lb_DevName.AutoSize = true;
            this.lb_DevName.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_DevName.Location = new System.Drawing.Point(12, 55);
            this.lb_DevName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_DevName.Name = "lb_DevName";
            this.lb_DevName.Size = new System.Drawing.Size(208, 25);
            this.lb_DevName.TabIndex = 7;
            this.lb_DevName.Text = "Digital Refractometer";
            // 
            // lb_DevType
            // 
            this.lb_DevType.AutoSize = true;
            this.lb_DevType.Location = new System.Drawing.Point(55, 12);
            this.lb_DevType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_DevType.Name = "lb_DevType";
            this.lb_DevType.Size = new System.Drawing.Size(89, 20);
            this.lb_DevType.TabIndex = 6;
            this.lb_DevType.Text = "Connected";
            // 
            // pic_Devconnect
            // 
            this.pic_Devconnect.Image = ((System.Drawing.Image)(resources.GetObject("pic_Devconnect.Image")));
            this.pic_Devconnect.Location = new System.Drawing.Point(12, 4);
            this.pic_Devconnect.Margin = new System.Windows.Forms.Padding(4);
            this.pic_Devconnect.Name = "pic_Devconnect";
            this.pic_Devconnect.Size = new System.Drawing.Size(37, 35);
            this.pic_Devconnect.TabIndex = 5;
            this.pic_Devconnect.TabStop = false;
            // 
            // bt_Connect
            // 
            this.bt_Connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Connect.BorderCorner = 5;
            this.bt_Connect.FlatAppearance.BorderSize = 0;
            this.bt_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Connect.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_Connect.ForeColor = System.Drawing.Color.White;
            this.bt_Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Connect.Location = new System.Drawing.Point(16, 352);
            this.bt_Connect.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Connect.Name = "bt_Connect";
            this.bt_Connect.Padding = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.bt_Connect.Size = new System.Drawing.Size(227, 56);
            this.bt_Connect.TabIndex = 2;
            this.bt_Connect.Text = "Open Port";
            this.bt_Connect.UseVisualStyleBackColor = false;
            this.bt_Connect.Click += new System.EventHandler(this.bt_Connect_Click);
            // 
            // lt_Devicelist
            // 
            this.lt_Devicelist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lt_Devicelist.FullRowSelect = true;
            this.lt_Devicelist.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lt_Devicelist.HideSelection = false;
            this.lt_Devicelist.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lt_Devicelist.Location = new System.Drawing.Point(16, 46);
            this.lt_Devicelist.Margin = new System.Windows.Forms.Padding(4);
            this.lt_Devicelist.MultiSelect = false;
            this.lt_Devicelist.Name = "lt_Devicelist";
            this.lt_Devicelist.ShowItemToolTips = true;
            this.lt_Devicelist.Size = new System.Drawing.Size(225, 298);
            this.lt_Devicelist.TabIndex = 1;
            this.lt_Devicelist.UseCompatibleStateImageBehavior = false;
            this.lt_Devicelist.View = System.Windows.Forms.View.Details;
            this.lt_Devicelist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lt_Devicelist_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 145;
            // 
            // p_Title
            // 
            this.p_Title.BackColor = System.Drawing.Color.FromArgb(23, 42, 136);
            this.p_Title.BorderColor = System.Drawing.Color.Black;
            this.p_Title.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Title.BorderWidth = 1;
            this.p_Title.Controls.Add(this.p_Trans);
            this.p_Title.Controls.Add(this.p_Data);
            this.p_Title.Controls.Add(this.p_Scale);
            this.p_Title.Controls.Add(this.p_Device);
            this.p_Title.Controls.Add(this.p_Measurement);
            this.p_Title.Controls.Add(this.pic_ICO);
            this.p_Title.Controls.Add(this.bt_min);
            this.p_Title.Controls.Add(this.bt_close);
            this.p_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.p_Title.Location = new System.Drawing.Point(0, 0);
            this.p_Title.Margin = new System.Windows.Forms.Padding(4);
            this.p_Title.Name = "p_Title";
            this.p_Title.Size = new System.Drawing.Size(1307, 120);
            this.p_Title.TabIndex = 2;
            this.p_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseDown);
            this.p_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseMove);
            this.p_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.p_Title_MouseUp);
            // 
            // p_Trans
            // 
            this.p_Trans.BackColor = System.Drawing.Color.Transparent;
            this.p_Trans.BorderColor = System.Drawing.Color.Black;
            this.p_Trans.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Trans.BorderWidth = 1;
            this.p_Trans.Controls.Add(this.tx5);
            this.p_Trans.Controls.Add(this.pic5);
            this.p_Trans.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Trans.Location = new System.Drawing.Point(1000, 0);
            this.p_Trans.Margin = new System.Windows.Forms.Padding(4);
            this.p_Trans.Name = "p_Trans";
            this.p_Trans.Size = new System.Drawing.Size(184, 120);
            this.p_Trans.TabIndex = 8;
            this.p_Trans.Click += new System.EventHandler(this.p_Trans_Click);
            this.p_Trans.MouseEnter += new System.EventHandler(this.p_MouseEnter);
            this.p_Trans.MouseLeave += new System.EventHandler(this.p_MouseLeave);
            // 
            // tx5
            // 
            this.tx5.AutoSize = true;
            this.tx5.BackColor = System.Drawing.Color.Transparent;
            this.tx5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx5.ForeColor = System.Drawing.Color.White;
            this.tx5.Location = new System.Drawing.Point(19, 81);
            this.tx5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tx5.Name = "tx5";
            this.tx5.Size = new System.Drawing.Size(140, 20);
            this.tx5.TabIndex = 5;
            this.tx5.Text = "Data Transmission";
            // 
            // pic5
            // 
            this.pic5.BackColor = System.Drawing.Color.Transparent;
            this.pic5.Location = new System.Drawing.Point(60, 18);
            this.pic5.Margin = new System.Windows.Forms.Padding(4);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(64, 60);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic5.TabIndex = 4;
            this.pic5.TabStop = false;
            // 
            // p_Data
            // 
            this.p_Data.BackColor = System.Drawing.Color.Transparent;
            this.p_Data.BorderColor = System.Drawing.Color.Black;
            this.p_Data.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Data.BorderWidth = 1;
            this.p_Data.Controls.Add(this.tx4);
            this.p_Data.Controls.Add(this.pic4);
            this.p_Data.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Data.Location = new System.Drawing.Point(815, 0);
            this.p_Data.Margin = new System.Windows.Forms.Padding(4);
            this.p_Data.Name = "p_Data";
            this.p_Data.Size = new System.Drawing.Size(184, 120);
            this.p_Data.TabIndex = 7;
            this.p_Data.Click += new System.EventHandler(this.p_Data_Click);
            this.p_Data.MouseEnter += new System.EventHandler(this.p_MouseEnter);
            this.p_Data.MouseLeave += new System.EventHandler(this.p_MouseLeave);
            // 
            // tx4
            // 
            this.tx4.AutoSize = true;
            this.tx4.BackColor = System.Drawing.Color.Transparent;
            this.tx4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx4.ForeColor = System.Drawing.Color.White;
            this.tx4.Location = new System.Drawing.Point(68, 81);
            this.tx4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tx4.Name = "tx4";
            this.tx4.Size = new System.Drawing.Size(42, 20);
            this.tx4.TabIndex = 5;
            this.tx4.Text = "Data";
            // 
            // pic4
            // 
            this.pic4.BackColor = System.Drawing.Color.Transparent;
            this.pic4.Location = new System.Drawing.Point(60, 18);
            this.pic4.Margin = new System.Windows.Forms.Padding(4);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(64, 60);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic4.TabIndex = 4;
            this.pic4.TabStop = false;
            // 
            // p_Scale
            // 
            this.p_Scale.BackColor = System.Drawing.Color.Transparent;
            this.p_Scale.BorderColor = System.Drawing.Color.Black;
            this.p_Scale.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Scale.BorderWidth = 1;
            this.p_Scale.Controls.Add(this.tx3);
            this.p_Scale.Controls.Add(this.pic3);
            this.p_Scale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Scale.Location = new System.Drawing.Point(629, 0);
            this.p_Scale.Margin = new System.Windows.Forms.Padding(4);
            this.p_Scale.Name = "p_Scale";
            this.p_Scale.Size = new System.Drawing.Size(184, 120);
            this.p_Scale.TabIndex = 6;
            this.p_Scale.Click += new System.EventHandler(this.p_Scale_Click);
            this.p_Scale.MouseEnter += new System.EventHandler(this.p_MouseEnter);
            this.p_Scale.MouseLeave += new System.EventHandler(this.p_MouseLeave);
            // 
            // tx3
            // 
            this.tx3.AutoSize = true;
            this.tx3.BackColor = System.Drawing.Color.Transparent;
            this.tx3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx3.ForeColor = System.Drawing.Color.White;
            this.tx3.Location = new System.Drawing.Point(37, 81);
            this.tx3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tx3.Name = "tx3";
            this.tx3.Size = new System.Drawing.Size(101, 20);
            this.tx3.TabIndex = 5;
            this.tx3.Text = "Scale Library";
            // 
            // pic3
            // 
            this.pic3.BackColor = System.Drawing.Color.Transparent;
            this.pic3.Location = new System.Drawing.Point(60, 18);
            this.pic3.Margin = new System.Windows.Forms.Padding(4);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(64, 60);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic3.TabIndex = 4;
            this.pic3.TabStop = false;
            // 
            // p_Device
            // 
            this.p_Device.BackColor = System.Drawing.Color.Transparent;
            this.p_Device.BorderColor = System.Drawing.Color.Black;
            this.p_Device.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Device.BorderWidth = 1;
            this.p_Device.Controls.Add(this.tx2);
            this.p_Device.Controls.Add(this.pic2);
            this.p_Device.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Device.Location = new System.Drawing.Point(444, 0);
            this.p_Device.Margin = new System.Windows.Forms.Padding(4);
            this.p_Device.Name = "p_Device";
            this.p_Device.Size = new System.Drawing.Size(184, 120);
            this.p_Device.TabIndex = 5;
            this.p_Device.Click += new System.EventHandler(this.p_Device_Click);
            this.p_Device.MouseEnter += new System.EventHandler(this.p_MouseEnter);
            this.p_Device.MouseLeave += new System.EventHandler(this.p_MouseLeave);
            // 
            // tx2
            // 
            this.tx2.AutoSize = true;
            this.tx2.BackColor = System.Drawing.Color.Transparent;
            this.tx2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx2.ForeColor = System.Drawing.Color.White;
            this.tx2.Location = new System.Drawing.Point(40, 81);
            this.tx2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tx2.Name = "tx2";
            this.tx2.Size = new System.Drawing.Size(100, 20);
            this.tx2.TabIndex = 5;
            this.tx2.Text = "Device Scale";
            // 
            // pic2
            // 
            this.pic2.BackColor = System.Drawing.Color.Transparent;
            this.pic2.Location = new System.Drawing.Point(60, 18);
            this.pic2.Margin = new System.Windows.Forms.Padding(4);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(64, 60);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic2.TabIndex = 4;
            this.pic2.TabStop = false;
            // 
            // p_Measurement
            // 
            this.p_Measurement.BackColor = System.Drawing.Color.Transparent;
            this.p_Measurement.BorderColor = System.Drawing.Color.Black;
            this.p_Measurement.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.p_Measurement.BorderWidth = 1;
            this.p_Measurement.Controls.Add(this.tx1);
            this.p_Measurement.Controls.Add(this.pic1);
            this.p_Measurement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Measurement.Location = new System.Drawing.Point(259, 0);
            this.p_Measurement.Margin = new System.Windows.Forms.Padding(4);
            this.p_Measurement.Name = "p_Measurement";
            this.p_Measurement.Size = new System.Drawing.Size(184, 120);
            this.p_Measurement.TabIndex = 4;
            this.p_Measurement.Click += new System.EventHandler(this.p_Measurement_Click);
            this.p_Measurement.MouseEnter += new System.EventHandler(this.p_MouseEnter);
            this.p_Measurement.MouseLeave += new System.EventHandler(this.p_MouseLeave);
            // 
            // tx1
            // 
            this.tx1.AutoSize = true;
            this.tx1.BackColor = System.Drawing.Color.Transparent;
            this.tx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tx1.ForeColor = System.Drawing.Color.White;
            this.tx1.Location = new System.Drawing.Point(35, 81);
            this.tx1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tx1.Name = "tx1";
            this.tx1.Size = new System.Drawing.Size(110, 20);
            this.tx1.TabIndex = 5;
            this.tx1.Text = "Measurement";
            // 
            // pic1
            // 
            this.pic1.BackColor = System.Drawing.Color.Transparent;
            this.pic1.Location = new System.Drawing.Point(60, 18);
            this.pic1.Margin = new System.Windows.Forms.Padding(4);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(64, 60);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic1.TabIndex = 4;
            this.pic1.TabStop = false;
            // 
            // pic_ICO
            // 
            this.pic_ICO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_ICO.Location = new System.Drawing.Point(21, 4);
            this.pic_ICO.Margin = new System.Windows.Forms.Padding(4);
            this.pic_ICO.Name = "pic_ICO";
            this.pic_ICO.Size = new System.Drawing.Size(203, 108);
            this.pic_ICO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_ICO.TabIndex = 2;
            this.pic_ICO.TabStop = false;
            this.pic_ICO.Click += new System.EventHandler(this.pic_ICO_Click);
            // 
            // bt_min
            // 
            this.bt_min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_min.FlatAppearance.BorderSize = 0;
            this.bt_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_min.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_min.Location = new System.Drawing.Point(1228, 0);
            this.bt_min.Margin = new System.Windows.Forms.Padding(4);
            this.bt_min.Name = "bt_min";
            this.bt_min.Size = new System.Drawing.Size(35, 32);
            this.bt_min.TabIndex = 1;
            this.bt_min.UseVisualStyleBackColor = true;
            this.bt_min.Click += new System.EventHandler(this.bt_min_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_close.Location = new System.Drawing.Point(1264, 0);
            this.bt_close.Margin = new System.Windows.Forms.Padding(4);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(35, 32);
            this.bt_close.TabIndex = 0;
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // Formain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.ClientSize = new System.Drawing.Size(1307, 758);
            this.Controls.Add(this.p_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Formain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据采集程序";
            this.Load += new System.EventHandler(this.Formain_Load);
            this.p_Main.ResumeLayout(false);
            this.p_Left.ResumeLayout(false);
            this.p_DevInfo1.ResumeLayout(false);
            this.p_DevInfo1.PerformLayout();
            this.p_DevInfo.ResumeLayout(false);
            this.p_DevInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Devconnect)).EndInit();
            this.p_Title.ResumeLayout(false);
            this.p_Trans.ResumeLayout(false);
            this.p_Trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            this.p_Data.ResumeLayout(false);
            this.p_Data.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.p_Scale.ResumeLayout(false);
            this.p_Scale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.p_Device.ResumeLayout(false);
            this.p_Device.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.p_Measurement.ResumeLayout(false);
            this.p_Measurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ICO)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SerialPort serialPort1;
        private PanelWithCustomBorder p_Left;
        public PanelWithCustomBorder p_Main;
        private PanelWithCustomBorder p_Title;
        private Button bt_min;
        private Button bt_close;
        private PictureBox pic_ICO;
        private PanelWithCustomBorder p_Measurement;
        private PictureBox pic1;
        private Label tx1;
        private PanelWithCustomBorder p_Device;
        private Label tx2;
        private PictureBox pic2;
        private PanelWithCustomBorder p_Data;
        private Label tx4;
        private PictureBox pic4;
        private PanelWithCustomBorder p_Scale;
        private Label tx3;
        private PictureBox pic3;
        private PanelWithCustomBorder p_Trans;
        private Label tx5;
        private PictureBox pic5;
        private ListView lt_Devicelist;
        private ColumnHeader columnHeader1;
        private myControl.myButton bt_Connect;
        private Panel p_DevInfo;
        private Label lb_DevType;
        private PictureBox pic_Devconnect;
        private Label lb_DevName;
        private Label lb_DeviceIDText;
        private Label lb_DeviceID;
        private Panel p_DevInfo1;
        private Label label4;
        private Label label1;
    }
}
