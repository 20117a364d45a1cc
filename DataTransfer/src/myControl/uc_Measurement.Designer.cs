namespace DataTransfer.myControl
{
    partial class uc_Measurement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_Measurement));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 27F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Brix"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "TC"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "26.9%", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 27F))}, 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, ""),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Water"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "TC"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "26.9‰", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 27F))}, -1);
            this.pic_RecordName = new System.Windows.Forms.PictureBox();
            this.lb_RecordName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_Sheshidu = new System.Windows.Forms.Label();
            this.lb_Huashidu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_Temperature = new System.Windows.Forms.Label();
            this.lb_TemperatureUnit = new System.Windows.Forms.Label();
            this.lb_RefractiveIndex = new System.Windows.Forms.Label();
            this.lb_RefractiveIndexUnit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bt_Viewdata = new myButton();
            this.bt_SetParameter = new myButton();
            this.bt_Calibration = new myButton();
            this.bt_Measure = new myButton();
            this.bt_SaveData = new myButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_RecordName)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_RecordName
            // 
            this.pic_RecordName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_RecordName.Image = ((System.Drawing.Image)(resources.GetObject("pic_RecordName.Image")));
            this.pic_RecordName.Location = new System.Drawing.Point(20, 15);
            this.pic_RecordName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_RecordName.Name = "pic_RecordName";
            this.pic_RecordName.Size = new System.Drawing.Size(32, 32);
            this.pic_RecordName.TabIndex = 0;
            this.pic_RecordName.TabStop = false;
            this.pic_RecordName.Click += new System.EventHandler(this.pic_RecordName_Click);
            // 
            // lb_RecordName
            // 
            this.lb_RecordName.AutoSize = true;
            this.lb_RecordName.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_RecordName.Location = new System.Drawing.Point(58, 20);
            this.lb_RecordName.Name = "lb_RecordName";
            this.lb_RecordName.Size = new System.Drawing.Size(149, 30);
            this.lb_RecordName.TabIndex = 1;
            this.lb_RecordName.Text = "New Record";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(16, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = "Temperature";
            // 
            // lb_Sheshidu
            // 
            this.lb_Sheshidu.AutoSize = true;
            this.lb_Sheshidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Sheshidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Sheshidu.ForeColor = System.Drawing.Color.Red;
            this.lb_Sheshidu.Location = new System.Drawing.Point(211, 71);
            this.lb_Sheshidu.Name = "lb_Sheshidu";
            this.lb_Sheshidu.Size = new System.Drawing.Size(31, 25);
            this.lb_Sheshidu.TabIndex = 6;
            this.lb_Sheshidu.Text = "℃";
            this.lb_Sheshidu.Click += new System.EventHandler(this.lb_Sheshidu_Click);
            // 
            // lb_Huashidu
            // 
            this.lb_Huashidu.AutoSize = true;
            this.lb_Huashidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Huashidu.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_Huashidu.Location = new System.Drawing.Point(241, 71);
            this.lb_Huashidu.Name = "lb_Huashidu";
            this.lb_Huashidu.Size = new System.Drawing.Size(31, 25);
            this.lb_Huashidu.TabIndex = 7;
            this.lb_Huashidu.Text = "℉";
            this.lb_Huashidu.Click += new System.EventHandler(this.lb_Huashidu_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(229, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 27);
            this.label5.TabIndex = 8;
            this.label5.Text = "/";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(20, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 4);
            this.panel1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(310, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 25);
            this.label6.TabIndex = 10;
            this.label6.Text = "Refractive Index";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(314, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 4);
            this.panel2.TabIndex = 11;
            // 
            // lb_Temperature
            // 
            this.lb_Temperature.AutoSize = true;
            this.lb_Temperature.Font = new System.Drawing.Font("微软雅黑", 27F);
            this.lb_Temperature.Location = new System.Drawing.Point(16, 102);
            this.lb_Temperature.Name = "lb_Temperature";
            this.lb_Temperature.Size = new System.Drawing.Size(77, 58);
            this.lb_Temperature.TabIndex = 12;
            this.lb_Temperature.Text = "18";
            // 
            // lb_TemperatureUnit
            // 
            this.lb_TemperatureUnit.AutoSize = true;
            this.lb_TemperatureUnit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_TemperatureUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_TemperatureUnit.Location = new System.Drawing.Point(72, 123);
            this.lb_TemperatureUnit.Name = "lb_TemperatureUnit";
            this.lb_TemperatureUnit.Size = new System.Drawing.Size(31, 25);
            this.lb_TemperatureUnit.TabIndex = 13;
            this.lb_TemperatureUnit.Text = "℃";
            this.lb_TemperatureUnit.Visible = false;
            // 
            // lb_RefractiveIndex
            // 
            this.lb_RefractiveIndex.AutoSize = true;
            this.lb_RefractiveIndex.Font = new System.Drawing.Font("微软雅黑", 27F);
            this.lb_RefractiveIndex.Location = new System.Drawing.Point(308, 102);
            this.lb_RefractiveIndex.Name = "lb_RefractiveIndex";
            this.lb_RefractiveIndex.Size = new System.Drawing.Size(140, 58);
            this.lb_RefractiveIndex.TabIndex = 14;
            this.lb_RefractiveIndex.Text = "1.333";
            // 
            // lb_RefractiveIndexUnit
            // 
            this.lb_RefractiveIndexUnit.AutoSize = true;
            this.lb_RefractiveIndexUnit.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lb_RefractiveIndexUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_RefractiveIndexUnit.Location = new System.Drawing.Point(412, 123);
            this.lb_RefractiveIndexUnit.Name = "lb_RefractiveIndexUnit";
            this.lb_RefractiveIndexUnit.Size = new System.Drawing.Size(38, 25);
            this.lb_RefractiveIndexUnit.TabIndex = 15;
            this.lb_RefractiveIndexUnit.Text = "nD";
            this.lb_RefractiveIndexUnit.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label11.Location = new System.Drawing.Point(16, 177);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 25);
            this.label11.TabIndex = 16;
            this.label11.Text = "Scale";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView1.Location = new System.Drawing.Point(20, 200);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(746, 232);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 19;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 52;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Scale Name";
            this.columnHeader2.Width = 380;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "TC";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 200;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "表格图标 星星48.png");
            // 
            // bt_Viewdata
            // 
            this.bt_Viewdata.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Viewdata.BorderCorner = 10;
            this.bt_Viewdata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Viewdata.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Viewdata.ForeColor = System.Drawing.Color.White;
            this.bt_Viewdata.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Viewdata.Location = new System.Drawing.Point(646, 16);
            this.bt_Viewdata.Name = "bt_Viewdata";
            this.bt_Viewdata.Size = new System.Drawing.Size(120, 32);
            this.bt_Viewdata.TabIndex = 21;
            this.bt_Viewdata.Text = "View Data";
            this.bt_Viewdata.UseVisualStyleBackColor = false;
            this.bt_Viewdata.Click += new System.EventHandler(this.bt_Viewdata_Click);
            // 
            // bt_SetParameter
            // 
            this.bt_SetParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_SetParameter.BorderCorner = 10;
            this.bt_SetParameter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SetParameter.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_SetParameter.ForeColor = System.Drawing.Color.White;
            this.bt_SetParameter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SetParameter.Location = new System.Drawing.Point(486, 16);
            this.bt_SetParameter.Name = "bt_SetParameter";
            this.bt_SetParameter.Size = new System.Drawing.Size(150, 32);
            this.bt_SetParameter.TabIndex = 22;
            this.bt_SetParameter.Text = "Set Parameter";
            this.bt_SetParameter.UseVisualStyleBackColor = false;
            this.bt_SetParameter.Click += new System.EventHandler(this.bt_SetParameter_Click);
            // 
            // bt_Calibration
            // 
            this.bt_Calibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Calibration.BorderCorner = 10;
            this.bt_Calibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Calibration.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Calibration.ForeColor = System.Drawing.Color.White;
            this.bt_Calibration.Image = ((System.Drawing.Image)(resources.GetObject("bt_Calibration.Image")));
            this.bt_Calibration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Calibration.Location = new System.Drawing.Point(435, 441);
            this.bt_Calibration.Name = "bt_Calibration";
            this.bt_Calibration.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_Calibration.Size = new System.Drawing.Size(183, 52);
            this.bt_Calibration.TabIndex = 18;
            this.bt_Calibration.Text = "Calibration";
            this.bt_Calibration.UseVisualStyleBackColor = false;
            this.bt_Calibration.Click += new System.EventHandler(this.bt_Calibration_Click);
            // 
            // bt_Measure
            // 
            this.bt_Measure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Measure.BorderCorner = 10;
            this.bt_Measure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Measure.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Measure.ForeColor = System.Drawing.Color.White;
            this.bt_Measure.Image = ((System.Drawing.Image)(resources.GetObject("bt_Measure.Image")));
            this.bt_Measure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Measure.Location = new System.Drawing.Point(123, 441);
            this.bt_Measure.Name = "bt_Measure";
            this.bt_Measure.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_Measure.Size = new System.Drawing.Size(178, 52);
            this.bt_Measure.TabIndex = 17;
            this.bt_Measure.Text = "Measurement";
            this.bt_Measure.UseVisualStyleBackColor = false;
            this.bt_Measure.Click += new System.EventHandler(this.bt_Measure_Click);
            // 
            // bt_SaveData
            // 
            this.bt_SaveData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_SaveData.BorderCorner = 10;
            this.bt_SaveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_SaveData.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_SaveData.ForeColor = System.Drawing.Color.White;
            this.bt_SaveData.Image = ((System.Drawing.Image)(resources.GetObject("bt_SaveData.Image")));
            this.bt_SaveData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SaveData.Location = new System.Drawing.Point(216, 16);
            this.bt_SaveData.Name = "bt_SaveData";
            this.bt_SaveData.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.bt_SaveData.Size = new System.Drawing.Size(155, 32);
            this.bt_SaveData.TabIndex = 4;
            this.bt_SaveData.Text = "Save Data";
            this.bt_SaveData.UseVisualStyleBackColor = false;
            this.bt_SaveData.Click += new System.EventHandler(this.bt_SaveData_Click);
            // 
            // uc_Measurement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bt_Viewdata);
            this.Controls.Add(this.bt_SetParameter);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.bt_Calibration);
            this.Controls.Add(this.bt_Measure);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lb_RefractiveIndexUnit);
            this.Controls.Add(this.lb_RefractiveIndex);
            this.Controls.Add(this.lb_TemperatureUnit);
            this.Controls.Add(this.lb_Temperature);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb_Huashidu);
            this.Controls.Add(this.lb_Sheshidu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_SaveData);
            this.Controls.Add(this.lb_RecordName);
            this.Controls.Add(this.pic_RecordName);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_Measurement";
            this.Size = new System.Drawing.Size(786, 510);
            this.Load += new System.EventHandler(this.uc_Measurement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_RecordName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_RecordName;
        private System.Windows.Forms.Label lb_RecordName;
        private myButton bt_SaveData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_Sheshidu;
        private System.Windows.Forms.Label lb_Huashidu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lb_Temperature;
        private System.Windows.Forms.Label lb_TemperatureUnit;
        private System.Windows.Forms.Label lb_RefractiveIndex;
        private System.Windows.Forms.Label lb_RefractiveIndexUnit;
        private System.Windows.Forms.Label label11;
        private myButton bt_Measure;
        private myButton bt_Calibration;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList imageList1;
        private myButton bt_Viewdata;
        private myButton bt_SetParameter;
    }
}
