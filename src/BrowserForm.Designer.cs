namespace FenlaFen
{
    partial class BrowserForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtbrowser = new System.Windows.Forms.TextBox();
            this.btnselect = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.labtip = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "浏览器程序：";
            // 
            // txtbrowser
            // 
            this.txtbrowser.Location = new System.Drawing.Point(90, 20);
            this.txtbrowser.Name = "txtbrowser";
            this.txtbrowser.Size = new System.Drawing.Size(220, 21);
            this.txtbrowser.TabIndex = 1;
            // 
            // btnselect
            // 
            this.btnselect.Location = new System.Drawing.Point(320, 18);
            this.btnselect.Name = "btnselect";
            this.btnselect.Size = new System.Drawing.Size(60, 25);
            this.btnselect.TabIndex = 2;
            this.btnselect.Text = "选择";
            this.btnselect.UseVisualStyleBackColor = true;
            this.btnselect.Click += new System.EventHandler(this.btnselect_Click);
            // 
            // labtip
            // 
            this.labtip.AutoSize = true;
            this.labtip.Location = new System.Drawing.Point(12, 56);
            this.labtip.Name = "labtip";
            this.labtip.Size = new System.Drawing.Size(200, 12);
            this.labtip.TabIndex = 3;
            this.labtip.Text = "为空时使用系统默认浏览器";
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(160, 80);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(80, 30);
            this.btnsave.TabIndex = 4;
            this.btnsave.Text = "保存";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "选择浏览器";
            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 122);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.labtip);
            this.Controls.Add(this.btnselect);
            this.Controls.Add(this.txtbrowser);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置浏览器";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbrowser;
        private System.Windows.Forms.Button btnselect;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Label labtip;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
