/*
 * Tells the user that this version may no longer be used. Its button reruns the update check,
 * which opens the download only if a newer version is still reported, and then closes this form.
 */
using System;
using System.Windows.Forms;
using FendaTecCommon;

namespace FenlaFen
{
    public partial class ForceUpDateForm : Form
    {
        public ForceUpDateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开升级包下载后退出程序
        /// </summary>
        private void btnupdate_Click(object sender, EventArgs e)
        {
            AutoUpdateHelper.CheckAndUpdate();
            this.Close();
        }
    }
}
