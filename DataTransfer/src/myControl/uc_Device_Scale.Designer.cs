namespace DataTransfer.myControl
{
    partial class uc_Device_Scale
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lv_Device = new System.Windows.Forms.ListView();
            this.lv_Library = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.bt_Write = new DataTransfer.myControl.myButton();
            this.bt_Save = new DataTransfer.myControl.myButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Device Scale";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(470, 14);
            this.label2.Name = "label2";
            this.label2.Text = "Scale Library";
            // 
            // lv_Device
            // 
            this.lv_Device.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_Device.FullRowSelect = true;
            this.lv_Device.GridLines = true;
            this.lv_Device.HideSelection = false;
            this.lv_Device.Location = new System.Drawing.Point(20, 40);
            this.lv_Device.MultiSelect = false;
            this.lv_Device.Name = "lv_Device";
            this.lv_Device.Size = new System.Drawing.Size(296, 400);
            this.lv_Device.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Slot";
            this.columnHeader1.Width = 60;
            this.columnHeader2.Text = "Scale Name";
            this.columnHeader2.Width = 220;
            // 
            // lv_Library
            // 
            this.lv_Library.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Library.FullRowSelect = true;
            this.lv_Library.GridLines = true;
            this.lv_Library.HideSelection = false;
            this.lv_Library.Location = new System.Drawing.Point(470, 40);
            this.lv_Library.MultiSelect = false;
            this.lv_Library.Name = "lv_Library";
            this.lv_Library.Size = new System.Drawing.Size(296, 400);
            this.lv_Library.View = System.Windows.Forms.View.Details;
            this.columnHeader3.Text = "Scale Name";
            this.columnHeader3.Width = 220;
            this.columnHeader4.Text = "Unit";
            this.columnHeader4.Width = 70;
            // 
            // bt_Write
            // 
            this.bt_Write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Write.BorderCorner = 10;
            this.bt_Write.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Write.ForeColor = System.Drawing.Color.White;
            this.bt_Write.Location = new System.Drawing.Point(322, 170);
            this.bt_Write.Name = "bt_Write";
            this.bt_Write.Size = new System.Drawing.Size(142, 40);
            this.bt_Write.Text = "<< Write to Device";
            this.bt_Write.UseVisualStyleBackColor = false;
            this.bt_Write.Click += new System.EventHandler(this.bt_Write_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Save.BorderCorner = 10;
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save.ForeColor = System.Drawing.Color.White;
            this.bt_Save.Location = new System.Drawing.Point(322, 230);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(142, 40);
            this.bt_Save.Text = "Save to Library >>";
            this.bt_Save.UseVisualStyleBackColor = false;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // uc_Device_Scale
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lv_Device);
            this.Controls.Add(this.lv_Library);
            this.Controls.Add(this.bt_Write);
            this.Controls.Add(this.bt_Save);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "uc_Device_Scale";
            this.Size = new System.Drawing.Size(786, 510);
            this.Load += new System.EventHandler(this.uc_Device_Scale_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lv_Device;
        private System.Windows.Forms.ListView lv_Library;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private myButton bt_Write;
        private myButton bt_Save;
    }
}
