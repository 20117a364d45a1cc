namespace DataTransfer.myControl
{
    partial class uc_DevConnectInfo
    {
        private void InitializeComponent()
        {
            this.lb_Name = new System.Windows.Forms.Label();
            this.lb_Port = new System.Windows.Forms.Label();
            this.lb_Connected = new System.Windows.Forms.Label();
            this.lb_DeviceID = new System.Windows.Forms.Label();
            this.lb_Count = new System.Windows.Forms.Label();
            this.lb_Scales = new System.Windows.Forms.Label();
            this.lb_State = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Name
            // 
            this.lb_Name.AutoSize = true;
            this.lb_Name.Font = new System.Drawing.Font("微软雅黑", 13.5F);
            this.lb_Name.Location = new System.Drawing.Point(20, 20);
            this.lb_Name.Name = "lb_Name";
            // 
            // lb_Port
            // 
            this.lb_Port.AutoSize = true;
            this.lb_Port.Location = new System.Drawing.Point(20, 70);
            this.lb_Port.Name = "lb_Port";
            // 
            // lb_Connected
            // 
            this.lb_Connected.AutoSize = true;
            this.lb_Connected.Location = new System.Drawing.Point(20, 105);
            this.lb_Connected.Name = "lb_Connected";
            // 
            // lb_DeviceID
            // 
            this.lb_DeviceID.AutoSize = true;
            this.lb_DeviceID.Location = new System.Drawing.Point(20, 140);
            this.lb_DeviceID.Name = "lb_DeviceID";
            // 
            // lb_Count
            // 
            this.lb_Count.AutoSize = true;
            this.lb_Count.Location = new System.Drawing.Point(20, 175);
            this.lb_Count.Name = "lb_Count";
            // 
            // lb_Scales
            // 
            this.lb_Scales.AutoSize = true;
            this.lb_Scales.Location = new System.Drawing.Point(20, 210);
            this.lb_Scales.Name = "lb_Scales";
            // 
            // lb_State
            // 
            this.lb_State.AutoSize = true;
            this.lb_State.ForeColor = System.Drawing.Color.Red;
            this.lb_State.Location = new System.Drawing.Point(20, 260);
            this.lb_State.Name = "lb_State";
            // 
            // uc_DevConnectInfo
            // 
            this.Controls.Add(this.lb_Name);
            this.Controls.Add(this.lb_Port);
            this.Controls.Add(this.lb_Connected);
            this.Controls.Add(this.lb_DeviceID);
            this.Controls.Add(this.lb_Count);
            this.Controls.Add(this.lb_Scales);
            this.Controls.Add(this.lb_State);
            this.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Name = "uc_DevConnectInfo";
            this.Size = new System.Drawing.Size(786, 510);
            this.Load += new System.EventHandler(this.uc_DevConnectInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_Name;
        private System.Windows.Forms.Label lb_Port;
        private System.Windows.Forms.Label lb_Connected;
        private System.Windows.Forms.Label lb_DeviceID;
        private System.Windows.Forms.Label lb_Count;
        private System.Windows.Forms.Label lb_Scales;
        private System.Windows.Forms.Label lb_State;
    }
}
