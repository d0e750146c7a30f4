namespace FenlaFen
{
    partial class Form1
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtdisk = new System.Windows.Forms.TextBox();
            this.txtmac = new System.Windows.Forms.TextBox();
            this.txtip = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtcpu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnaddarea = new System.Windows.Forms.Button();
            this.syslabelinfo = new System.Windows.Forms.Label();
            this.CheckSavePassWord = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置浏览器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.授权ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.临时授权ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.有新版本点击下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(193, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 37);
            this.button1.TabIndex = 6;
            this.button1.Text = "开始登录CRM";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtdisk);
            this.groupBox1.Controls.Add(this.txtmac);
            this.groupBox1.Controls.Add(this.txtip);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtcpu);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(326, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 218);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "本机硬件信息";
            // 
            // txtdisk
            // 
            this.txtdisk.Location = new System.Drawing.Point(111, 71);
            this.txtdisk.Name = "txtdisk";
            this.txtdisk.ReadOnly = true;
            this.txtdisk.Size = new System.Drawing.Size(186, 21);
            this.txtdisk.TabIndex = 7;
            // 
            // txtmac
            // 
            this.txtmac.Location = new System.Drawing.Point(111, 114);
            this.txtmac.Name = "txtmac";
            this.txtmac.ReadOnly = true;
            this.txtmac.Size = new System.Drawing.Size(186, 21);
            this.txtmac.TabIndex = 6;
            // 
            // txtip
            // 
            this.txtip.Location = new System.Drawing.Point(111, 154);
            this.txtip.Name = "txtip";
            this.txtip.ReadOnly = true;
            this.txtip.Size = new System.Drawing.Size(186, 21);
            this.txtip.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 157);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "IPAddr";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "MAC";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "DiskID:";
            // 
            // txtcpu
            // 
            this.txtcpu.Location = new System.Drawing.Point(111, 30);
            this.txtcpu.Name = "txtcpu";
            this.txtcpu.ReadOnly = true;
            this.txtcpu.Size = new System.Drawing.Size(186, 21);
            this.txtcpu.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "CPU:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Visible = true;
            // 
            // btnaddarea
            // 
            this.btnaddarea.Location = new System.Drawing.Point(12, 194);
            this.btnaddarea.Name = "btnaddarea";
            this.btnaddarea.Size = new System.Drawing.Size(89, 37);
            this.btnaddarea.TabIndex = 8;
            this.btnaddarea.Text = "添加认证区域";
            this.btnaddarea.UseVisualStyleBackColor = true;
            this.btnaddarea.Click += new System.EventHandler(this.btnaddarea_Click);
            // 
            // syslabelinfo
            // 
            this.syslabelinfo.AutoSize = true;
            this.syslabelinfo.ForeColor = System.Drawing.Color.Red;
            this.syslabelinfo.Location = new System.Drawing.Point(72, 234);
            this.syslabelinfo.Name = "syslabelinfo";
            this.syslabelinfo.Size = new System.Drawing.Size(0, 12);
            this.syslabelinfo.TabIndex = 9;
            // 
            // CheckSavePassWord
            // 
            this.CheckSavePassWord.AutoSize = true;
            this.CheckSavePassWord.Location = new System.Drawing.Point(115, 205);
            this.CheckSavePassWord.Name = "CheckSavePassWord";
            this.CheckSavePassWord.Size = new System.Drawing.Size(72, 16);
            this.CheckSavePassWord.TabIndex = 10;
            this.CheckSavePassWord.Text = "保存密码";
            this.CheckSavePassWord.UseVisualStyleBackColor = true;
            this.CheckSavePassWord.CheckedChanged += new System.EventHandler(this.CheckSavePassWord_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置ToolStripMenuItem,
            this.授权ToolStripMenuItem,
            this.帮助ToolStripMenuItem,
            this.有新版本点击下载ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(324, 25);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置浏览器ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 设置浏览器ToolStripMenuItem
            // 
            this.设置浏览器ToolStripMenuItem.Name = "设置浏览器ToolStripMenuItem";
            this.设置浏览器ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.设置浏览器ToolStripMenuItem.Text = "设置浏览器";
            this.设置浏览器ToolStripMenuItem.Click += new System.EventHandler(this.设置浏览器ToolStripMenuItem_Click);
            // 
            // 授权ToolStripMenuItem
            // 
            this.授权ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.临时授权ToolStripMenuItem});
            this.授权ToolStripMenuItem.Name = "授权ToolStripMenuItem";
            this.授权ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.授权ToolStripMenuItem.Text = "授权";
            // 
            // 临时授权ToolStripMenuItem
            // 
            this.临时授权ToolStripMenuItem.Name = "临时授权ToolStripMenuItem";
            this.临时授权ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.临时授权ToolStripMenuItem.Text = "临时授权";
            this.临时授权ToolStripMenuItem.Click += new System.EventHandler(this.临时授权ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助文档ToolStripMenuItem,
            this.在线帮助ToolStripMenuItem,
            this.在线升级ToolStripMenuItem,
            this.下载升级ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 帮助文档ToolStripMenuItem
            // 
            this.帮助文档ToolStripMenuItem.Name = "帮助文档ToolStripMenuItem";
            this.帮助文档ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.帮助文档ToolStripMenuItem.Text = "帮助文档";
            this.帮助文档ToolStripMenuItem.Click += new System.EventHandler(this.帮助文档ToolStripMenuItem_Click);
            // 
            // 在线帮助ToolStripMenuItem
            // 
            this.在线帮助ToolStripMenuItem.Name = "在线帮助ToolStripMenuItem";
            this.在线帮助ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.在线帮助ToolStripMenuItem.Text = "在线帮助";
            this.在线帮助ToolStripMenuItem.Click += new System.EventHandler(this.在线帮助ToolStripMenuItem_Click);
            // 
            // 在线升级ToolStripMenuItem
            // 
            this.在线升级ToolStripMenuItem.Name = "在线升级ToolStripMenuItem";
            this.在线升级ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.在线升级ToolStripMenuItem.Text = "在线升级";
            this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItem_Click);
            // 
            // 下载升级ToolStripMenuItem
            // 
            this.下载升级ToolStripMenuItem.Name = "下载升级ToolStripMenuItem";
            this.下载升级ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.下载升级ToolStripMenuItem.Text = "下载升级";
            this.下载升级ToolStripMenuItem.Click += new System.EventHandler(this.下载升级ToolStripMenuItem_Click);
            // 
            // 有新版本点击下载ToolStripMenuItem
            // 
            this.有新版本点击下载ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.有新版本点击下载ToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.有新版本点击下载ToolStripMenuItem.Name = "有新版本点击下载ToolStripMenuItem";
            this.有新版本点击下载ToolStripMenuItem.Size = new System.Drawing.Size(116, 21);
            this.有新版本点击下载ToolStripMenuItem.Text = "有新版本点击下载";
            this.有新版本点击下载ToolStripMenuItem.Click += new System.EventHandler(this.有新版本点击下载ToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 334);
            this.Controls.Add(this.CheckSavePassWord);
            this.Controls.Add(this.syslabelinfo);
            this.Controls.Add(this.btnaddarea);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CRM认证客户端";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtcpu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtdisk;
        private System.Windows.Forms.TextBox txtmac;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Button btnaddarea;
        private System.Windows.Forms.Label syslabelinfo;
        private System.Windows.Forms.TextBox txtip;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox CheckSavePassWord;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 授权ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 临时授权ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助文档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下载升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置浏览器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 有新版本点击下载ToolStripMenuItem;
    }
}
