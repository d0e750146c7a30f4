/*
 * A fixed dialog that shows a red message, set through ErrorInFoMsg. Its OK button is also the
 * AcceptButton, so either a click or Enter closes it.
 */
using System;
using System.Windows.Forms;

namespace FenlaFen
{
    public partial class ErrorInFoForm : Form
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInFoMsg
        {
            get { return labmsg.Text; }
            set { labmsg.Text = value; }
        }

        public ErrorInFoForm()
        {
            InitializeComponent();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
