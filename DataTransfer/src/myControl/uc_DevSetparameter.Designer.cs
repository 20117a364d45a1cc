namespace DataTransfer.myControl
{
    partial class uc_DevSetparameter
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nm_Count = new System.Windows.Forms.NumericUpDown();
            this.bt_Set = new DataTransfer.myControl.myButton();
            this.bt_Back = new DataTransfer.myControl.myButton();
            this.lb_State = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nm_Count)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 80);
            this.label1.Name = "label1";
            this.label1.Text = "Automatic measurement count";
            // 
            // nm_Count
            // 
            this.nm_Count.Location = new System.Drawing.Point(300, 76);
            this.nm_Count.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nm_Count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nm_Count.Name = "nm_Count";
            this.nm_Count.Size = new System.Drawing.Size(100, 28);
            // 
            // bt_Set
            // 
            this.bt_Set.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Set.BorderCorner = 10;
            this.bt_Set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Set.ForeColor = System.Drawing.Color.White;
            this.bt_Set.Location = new System.Drawing.Point(420, 74);
            this.bt_Set.Name = "bt_Set";
            this.bt_Set.Size = new System.Drawing.Size(120, 32);
            this.bt_Set.Text = "Set";
            this.bt_Set.UseVisualStyleBackColor = false;
            this.bt_Set.Click += new System.EventHandler(this.bt_Set_Click);
            // 
            // bt_Back
            // 
            this.bt_Back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Back.BorderCorner = 10;
            this.bt_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Back.ForeColor = System.Drawing.Color.White;
            this.bt_Back.Location = new System.Drawing.Point(20, 16);
            this.bt_Back.Name = "bt_Back";
            this.bt_Back.Size = new System.Drawing.Size(120, 32);
            this.bt_Back.Text = "Back";
            this.bt_Back.UseVisualStyleBackColor = false;
            this.bt_Back.Click += new System.EventHandler(this.bt_Back_Click);
            // 
            // lb_State
            // 
            this.lb_State.AutoSize = true;
            this.lb_State.Location = new System.Drawing.Point(560, 80);
            this.lb_State.Name = "lb_State";
            // 
            // uc_DevSetparameter
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nm_Count);
            this.Controls.Add(this.bt_Set);
            this.Controls.Add(this.bt_Back);
            this.Controls.Add(this.lb_State);
            this.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Name = "uc_DevSetparameter";
            this.Size = new System.Drawing.Size(786, 510);
            ((System.ComponentModel.ISupportInitialize)(this.nm_Count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nm_Count;
        private myButton bt_Set;
        private myButton bt_Back;
        private System.Windows.Forms.Label lb_State;
    }
}
