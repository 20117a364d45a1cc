using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataTransfer.myControl
{
    partial class uc_Scale_Server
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Brix",
            "TC",
            "0.0~90.0"}, 0, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("微软雅黑", 27F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "Water",
            "TC",
            "0.0~90.0"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTransfer.myControl.uc_Scale_Server));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bt_Login = new myButton();
            this.g_login = new System.Windows.Forms.GroupBox();
            this.tx_Password = new System.Windows.Forms.TextBox();
            this.lb_pass = new System.Windows.Forms.Label();
            this.tx_Username = new System.Windows.Forms.TextBox();
            this.lb_uname = new System.Windows.Forms.Label();
            this.lb_userLogin = new System.Windows.Forms.Label();
            this.pic_userLogin = new System.Windows.Forms.PictureBox();
            this.g_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_userLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView1.Location = new System.Drawing.Point(248, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(718, 495);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 19;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 28;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Scale Name";
            this.columnHeader2.Width = 260;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Range";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 130;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Unit";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Point";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 104;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "星星24.png");
            this.imageList1.Images.SetKeyName(1, "表格图标 上移.png");
            this.imageList1.Images.SetKeyName(2, "表格图标 下移.png");
            this.imageList1.Images.SetKeyName(3, "编辑24.png");
            this.imageList1.Images.SetKeyName(4, "删除24.png");
            this.imageList1.Images.SetKeyName(5, "ico_连接成功24.png");
            // 
            // bt_Login
            // 
            this.bt_Login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(130)))), ((int)(((byte)(255)))));
            this.bt_Login.BorderCorner = 5;
            this.bt_Login.FlatAppearance.BorderSize = 0;
            this.bt_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Login.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_Login.ForeColor = System.Drawing.Color.White;
            this.bt_Login.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Login.Location = new System.Drawing.Point(13, 151);
            this.bt_Login.Name = "bt_Login";
            this.bt_Login.Padding = new System.Windows.Forms.Padding(8);
            this.bt_Login.Size = new System.Drawing.Size(223, 45);
            this.bt_Login.TabIndex = 23;
            this.bt_Login.Text = "Login";
            this.bt_Login.UseVisualStyleBackColor = false;
            this.bt_Login.Click += new System.EventHandler(this.bt_Login_Click);
            // 
            // g_login
            // 
            this.g_login.Controls.Add(this.tx_Password);
            this.g_login.Controls.Add(this.lb_pass);
            this.g_login.Controls.Add(this.tx_Username);
            this.g_login.Controls.Add(this.lb_uname);
            this.g_login.Location = new System.Drawing.Point(3, 3);
            this.g_login.Name = "g_login";
            this.g_login.Size = new System.Drawing.Size(239, 142);
            this.g_login.TabIndex = 24;
            this.g_login.TabStop = false;
            // 
            // tx_Password
            // 
            this.tx_Password.Location = new System.Drawing.Point(10, 108);
            this.tx_Password.Name = "tx_Password";
            this.tx_Password.PasswordChar = '*';
            this.tx_Password.Size = new System.Drawing.Size(223, 23);
            this.tx_Password.TabIndex = 26;
            // 
            // lb_pass
            // 
            this.lb_pass.AutoSize = true;
            this.lb_pass.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_pass.Location = new System.Drawing.Point(6, 81);
            this.lb_pass.Name = "lb_pass";
            this.lb_pass.Size = new System.Drawing.Size(95, 24);
            this.lb_pass.TabIndex = 25;
            this.lb_pass.Text = "Password:";
            // 
            // tx_Username
            // 
            this.tx_Username.Location = new System.Drawing.Point(10, 46);
            this.tx_Username.Name = "tx_Username";
            this.tx_Username.Size = new System.Drawing.Size(223, 23);
            this.tx_Username.TabIndex = 24;
            // 
            // lb_uname
            // 
            this.lb_uname.AutoSize = true;
            this.lb_uname.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_uname.Location = new System.Drawing.Point(6, 19);
            this.lb_uname.Name = "lb_uname";
            this.lb_uname.Size = new System.Drawing.Size(100, 24);
            this.lb_uname.TabIndex = 23;
            this.lb_uname.Text = "Username:";
            // 
            // lb_userLogin
            // 
            this.lb_userLogin.AutoSize = true;
            this.lb_userLogin.Location = new System.Drawing.Point(48, 215);
            this.lb_userLogin.Name = "lb_userLogin";
            this.lb_userLogin.Size = new System.Drawing.Size(44, 17);
            this.lb_userLogin.TabIndex = 26;
            this.lb_userLogin.Text = "longin";
            // 
            // pic_userLogin
            // 
            this.pic_userLogin.Image = ((System.Drawing.Image)(resources.GetObject("pic_userLogin.Image")));
            this.pic_userLogin.Location = new System.Drawing.Point(16, 208);
            this.pic_userLogin.Name = "pic_userLogin";
            this.pic_userLogin.Size = new System.Drawing.Size(28, 28);
            this.pic_userLogin.TabIndex = 25;
            this.pic_userLogin.TabStop = false;
            // 
            // uc_Scale_Server
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_userLogin);
            this.Controls.Add(this.pic_userLogin);
            this.Controls.Add(this.g_login);
            this.Controls.Add(this.bt_Login);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_Scale_Server";
            this.Size = new System.Drawing.Size(980, 510);
            this.Load += new System.EventHandler(this.uc_Scale_Server_Load);
            this.g_login.ResumeLayout(false);
            this.g_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_userLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ImageList imageList1;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader8;
        private myButton bt_Login;
        private GroupBox g_login;
        private TextBox tx_Password;
        private Label lb_pass;
        private TextBox tx_Username;
        private Label lb_uname;
        private Label lb_userLogin;
        private PictureBox pic_userLogin;
    }
}
