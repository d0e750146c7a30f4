namespace FenlaFen
{
    partial class ForceUpDateForm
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
            this.labmsg = new System.Windows.Forms.Label();
            this.btnupdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labmsg
            // 
            this.labmsg.ForeColor = System.Drawing.Color.Red;
            this.labmsg.Location = new System.Drawing.Point(20, 25);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new System.Drawing.Size(300, 40);
            this.labmsg.TabIndex = 0;
            this.labmsg.Text = "当前版本已停止使用，请升级到最新版本后再使用！";
            // 
            // btnupdate
            // 
            this.btnupdate.Location = new System.Drawing.Point(120, 75);
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.Size = new System.Drawing.Size(100, 30);
            this.btnupdate.TabIndex = 1;
            this.btnupdate.Text = "立即升级";
            this.btnupdate.UseVisualStyleBackColor = true;
            this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
            // 
            // ForceUpDateForm
            // 
            this.AcceptButton = this.btnupdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 120);
            this.Controls.Add(this.btnupdate);
            this.Controls.Add(this.labmsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ForceUpDateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CRM认证客户端-升级提示";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labmsg;
        private System.Windows.Forms.Button btnupdate;
    }
}
