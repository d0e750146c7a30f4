/*
 * Lets the user pick a browser program and saves its path into area.txt beside the program,
 * without touching the areas already stored there. The file holds JSON of UserInFo, encrypted with
 * DES and written as hex; the key is the first 8 hex characters of the MD5 of Computer.MacAddress.
 * Because of that key, the file reads back only while MacAddress returns the same value. The
 * constructor fills the box from the file, and saving re-reads the file, replaces only Browser,
 * re-encrypts it and closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FendaTecCommon;
using Newtonsoft.Json;

namespace FenlaFen
{
    public partial class BrowserForm : Form
    {
        /// <summary>
        /// 保存区域和浏览器的文件
        /// </summary>
        private string txtpath = AppDomain.CurrentDomain.BaseDirectory + "area.txt";
        /// <summary>
        /// area.txt 的加密密钥
        /// </summary>
        private string areakey = Security.MD5(Computer.MacAddress).Substring(0, 8);

        public BrowserForm()
        {
            InitializeComponent();
            txtbrowser.Text = ReadUserInFo().Browser;
        }

        /// <summary>
        /// 读取并解密 area.txt，没有时为空
        /// </summary>
        private UserInFo ReadUserInFo()
        {
            try
            {
                // Any "<br />" markers are removed before hex decoding. A missing file, bad hex, a
                // wrong key or bad JSON all land in the catch and give an empty UserInFo.
                return JsonConvert.DeserializeObject<UserInFo>(Security.DesDecryptTwo(FileHelper.ReadText(txtpath).Replace("<br />", ""), areakey));
            }
            catch (Exception)
            {
                return new UserInFo();
            }
        }

        private void btnselect_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtbrowser.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 保存浏览器，保留已保存的区域；为空时使用默认浏览器
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            // The file is read again here so that AreaList is written back unchanged. If the file
            // cannot be read, the empty UserInFo replaces the saved areas.
            UserInFo userinfo = ReadUserInFo();
            userinfo.Browser = txtbrowser.Text.Trim();
            // The ciphertext is plain hex, so writing it as GB2312 gives the same bytes that
            // FileHelper.ReadText later decodes.
            FileHelper.UpdateFile(Security.DesEncryptTwo(JsonConvert.SerializeObject(userinfo), areakey), txtpath, Encoding.GetEncoding("GB2312"));
            this.Close();
        }
    }
}
