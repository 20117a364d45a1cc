namespace DataTransfer.myControl
{
    partial class uc_DevPreview
    {
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.bt_Back = new DataTransfer.myControl.myButton();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(20, 60);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(746, 430);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Record Name";
            this.columnHeader1.Width = 250;
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 200;
            this.columnHeader3.Text = "Temperature";
            this.columnHeader3.Width = 130;
            this.columnHeader4.Text = "Refractive Index";
            this.columnHeader4.Width = 150;
            // 
            // bt_Back
            // 
            this.bt_Back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Back.BorderCorner = 10;
            this.bt_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bt_Back.ForeColor = System.Drawing.Color.White;
            this.bt_Back.Location = new System.Drawing.Point(20, 16);
            this.bt_Back.Name = "bt_Back";
            this.bt_Back.Size = new System.Drawing.Size(120, 32);
            this.bt_Back.Text = "Back";
            this.bt_Back.UseVisualStyleBackColor = false;
            this.bt_Back.Click += new System.EventHandler(this.bt_Back_Click);
            // 
            // uc_DevPreview
            // 
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.bt_Back);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "uc_DevPreview";
            this.Size = new System.Drawing.Size(786, 510);
            this.Load += new System.EventHandler(this.uc_DevPreview_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private myButton bt_Back;
    }
}
