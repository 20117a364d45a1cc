namespace DataTransfer.myControl
{
    partial class uc_Data
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_RecordName = new System.Windows.Forms.ComboBox();
            this.tx_Temperature1 = new System.Windows.Forms.TextBox();
            this.tx_Temperature2 = new System.Windows.Forms.TextBox();
            this.tx_Time1 = new System.Windows.Forms.TextBox();
            this.tx_Time2 = new System.Windows.Forms.TextBox();
            this.bt_Query = new DataTransfer.myControl.myButton();
            this.bt_Delete = new DataTransfer.myControl.myButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 14);
            this.label1.Name = "label1";
            this.label1.Text = "Record Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 14);
            this.label2.Name = "label2";
            this.label2.Text = "Temperature";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 44);
            this.label3.Name = "label3";
            this.label3.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(500, 14);
            this.label4.Name = "label4";
            this.label4.Text = "Time (yyyy-MM-dd HH:mm:ss)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(684, 44);
            this.label5.Name = "label5";
            this.label5.Text = "-";
            // 
            // cb_RecordName
            // 
            this.cb_RecordName.Location = new System.Drawing.Point(20, 40);
            this.cb_RecordName.Name = "cb_RecordName";
            this.cb_RecordName.Size = new System.Drawing.Size(240, 28);
            // 
            // tx_Temperature1
            // 
            this.tx_Temperature1.Location = new System.Drawing.Point(280, 40);
            this.tx_Temperature1.Name = "tx_Temperature1";
            this.tx_Temperature1.Size = new System.Drawing.Size(90, 28);
            // 
            // tx_Temperature2
            // 
            this.tx_Temperature2.Location = new System.Drawing.Point(390, 40);
            this.tx_Temperature2.Name = "tx_Temperature2";
            this.tx_Temperature2.Size = new System.Drawing.Size(90, 28);
            // 
            // tx_Time1
            // 
            this.tx_Time1.Location = new System.Drawing.Point(500, 40);
            this.tx_Time1.Name = "tx_Time1";
            this.tx_Time1.Size = new System.Drawing.Size(175, 28);
            // 
            // tx_Time2
            // 
            this.tx_Time2.Location = new System.Drawing.Point(700, 40);
            this.tx_Time2.Name = "tx_Time2";
            this.tx_Time2.Size = new System.Drawing.Size(175, 28);
            // 
            // bt_Query
            // 
            this.bt_Query.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Query.BorderCorner = 10;
            this.bt_Query.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Query.ForeColor = System.Drawing.Color.White;
            this.bt_Query.Location = new System.Drawing.Point(20, 80);
            this.bt_Query.Name = "bt_Query";
            this.bt_Query.Size = new System.Drawing.Size(120, 32);
            this.bt_Query.Text = "Query";
            this.bt_Query.UseVisualStyleBackColor = false;
            this.bt_Query.Click += new System.EventHandler(this.bt_Query_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Delete.BorderCorner = 10;
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.ForeColor = System.Drawing.Color.White;
            this.bt_Delete.Location = new System.Drawing.Point(160, 80);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(120, 32);
            this.bt_Delete.Text = "Delete";
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(20, 124);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(940, 380);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Record Name";
            this.columnHeader1.Width = 220;
            this.columnHeader2.Text = "Device ID";
            this.columnHeader2.Width = 180;
            this.columnHeader3.Text = "Time";
            this.columnHeader3.Width = 200;
            this.columnHeader4.Text = "Temperature";
            this.columnHeader4.Width = 130;
            this.columnHeader5.Text = "Refractive Index";
            this.columnHeader5.Width = 150;
            // 
            // uc_Data
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cb_RecordName);
            this.Controls.Add(this.tx_Temperature1);
            this.Controls.Add(this.tx_Temperature2);
            this.Controls.Add(this.tx_Time1);
            this.Controls.Add(this.tx_Time2);
            this.Controls.Add(this.bt_Query);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "uc_Data";
            this.Size = new System.Drawing.Size(980, 510);
            this.Load += new System.EventHandler(this.uc_Data_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_RecordName;
        private System.Windows.Forms.TextBox tx_Temperature1;
        private System.Windows.Forms.TextBox tx_Temperature2;
        private System.Windows.Forms.TextBox tx_Time1;
        private System.Windows.Forms.TextBox tx_Time2;
        private myButton bt_Query;
        private myButton bt_Delete;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
