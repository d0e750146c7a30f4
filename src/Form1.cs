/*
 * Runs the CRM login client window: the user picks one to three CRM hosts from the comma-separated
 * crmhost setting, types credentials for each, and the login button posts DES-encrypted account,
 * hardware and IP data to every chosen host, then opens the browser on the gateway URLs the hosts
 * return. The per-area controls live in parallel arrays that share one slot index, and
 * practicalareanum counts the slots in use. The constructor must size those arrays before Load
 * builds slot 0 or restores saved slots from area.txt. A login sets the IsAddIp flags and starts a
 * 30-second timer whose Certification pass re-posts for flagged slots whenever a host's resolved
 * IP changes.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using FendaTecCommon;
using System.Configuration;

namespace FenlaFen
{
    public partial class Form1 : Form
    {
        #region  参数
        /// <summary>
        /// One flag per area slot, indexed like the control arrays. button1_Click clears all three,
        /// then sets a slot's flag when its ChkIPPower call returns Code 1, and Certification only
        /// re-posts for flagged slots. The fixed length of three matches the cap of three slots in
        /// btnaddarea_Click, so a slot index above 2 would be out of range here.
        /// </summary>
        public static bool[] IsAddIp = new bool[] { false, false, false };
        /// <summary>
        /// Win32 shell launch declaration; its nShowCmd argument takes the SW_ values listed in
        /// ShowWindowCommands below.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
        //记录软件日志的路径
        public static string SoftPath = AppDomain.CurrentDomain.BaseDirectory + "SoftLog.txt";

        /// <summary>
        /// Win32 show-window codes. Several names share a value, so SW_NORMAL equals SW_SHOWNORMAL
        /// (1), SW_MAXIMIZE equals SW_SHOWMAXIMIZED (3), and SW_MAX equals SW_SHOWDEFAULT (10).
        /// </summary>
        public enum ShowWindowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_MAX = 10,
        }

        /// <summary>
        /// Host entries from the crmhost setting, split on commas with no trimming, so "a, b" gives
        /// "a" and " b". Each entry becomes one combo item whose Id and value are both the raw
        /// entry, and the array length sets areanum, which sizes every per-slot array.
        /// </summary>
        public string[] hostArr;
        /// <summary>
        /// 区域个数
        /// </summary>
        public int areanum;



        /// <summary>
        /// 界面认证区域的个数
        /// </summary>
        public int practicalareanum = 1;
        /// <summary>
        /// 界面高度
        /// </summary>
        public int fromheight = 258;
        /// <summary>
        /// 界面每个区域的宽度
        /// </summary>
        public int groupboxwidth = 300;
        /// <summary>
        /// 界面每个区域的高度
        /// </summary>
        public int groupboxheight = 150;
        /// <summary>
        /// 区域下面的登录详细框的宽度
        /// </summary>
        public int textboxwidth = 180;
        /// <summary>
        /// 区域下面的登录详细框的高度
        /// </summary>
        public int textboxheight = 20;
        /// <summary>
        /// 区域类型下来框宽度
        /// </summary>
        public int areawidth = 180;
        /// <summary>
        /// 区域下拉框的高度
        /// </summary>
        public int areaheight = 20;
        /// <summary>
        /// 区域上边距
        /// </summary>
        public int areatop = 30;
        /// <summary>
        /// 区域左边距
        /// </summary>
        public int arealeft = 90;
        /// <summary>
        /// 标签区域的宽
        /// </summary>
        public int labewidth = 70;
        /// <summary>
        /// Height shared by the area, account and password labels built for each slot.
        /// </summary>
        public int labeheight = 30;
        /// <summary>
        /// 区域群组的Label上边距
        /// </summary>
        public int arealabeltop = 30;
        /// <summary>
        /// 区域组的label左边距
        /// </summary>
        public int labelleft = 10;
        /// <summary>
        /// 区域列表
        /// </summary>
        public GroupBox[] groupboxs;
        /// <summary>
        /// 区域组的自定义属性 CRM类型集合
        /// </summary>
        public ComboBox[] areas;
        /// <summary>
        /// 区域组的自定义属性 用户账号集合
        /// </summary>
        public TextBox[] usernames;
        /// <summary>
        /// 区域组的自定义属性密码集合
        /// </summary>
        public TextBox[] passwords;
        /// <summary>
        /// 区域组的自定义属性区域地址集合
        /// </summary>
        public TextBox[] areaips;
        /// <summary>
        /// 登录区域的标签描述
        /// </summary>
        public Label arealabel;
        /// <summary>
        /// CRM账号的描述
        /// </summary>
        public Label userlabel;
        /// <summary>
        /// CRM密码的描述
        /// </summary>
        public Label passlabel;
        /// <summary>
        /// 错误信息提示
        /// </summary>
        public Label[] infolabel;
        /// <summary>
        /// Ip描述
        /// </summary>
        public Label[] areaiplabel;
        /// <summary>
        /// 删除认证区域的按钮
        /// </summary>
        public Button btndel;
        /// <summary>
        /// CRM登录地址
        /// </summary>
        public List<string> LoginUrl;
        /// <summary>
        /// 选中保存密码
        /// </summary>
        public bool checkpassword;
        /// <summary>
        /// 定时认证的计时器
        /// </summary>
        public System.Windows.Forms.Timer certificationtimer;
        #endregion
        /// <summary>
        /// The arrays are sized from the setting before InitializeComponent, so Form1_Load can fill
        /// slot 0 at once. If crmhost is missing, AppSettings.Get returns null and Split throws
        /// here, before the window exists.
        /// </summary>
        public Form1()
        {
            // Every per-slot array below gets this length, so areanum and the hard cap of three
            // both limit how many slots btnaddarea_Click can add.
            hostArr = ConfigurationManager.AppSettings.Get("crmhost").Split(',');
            areanum = hostArr.Length;
            groupboxs = new GroupBox[areanum];
            areas = new ComboBox[areanum];
            usernames = new TextBox[areanum];
            passwords = new TextBox[areanum];
            infolabel = new Label[areanum];
            areaips = new TextBox[areanum];
            areaiplabel = new Label[areanum];
            InitializeComponent();
        }
        /// <summary>
        /// Builds the window in order: update menu item, title, the saved settings (or a fresh slot
        /// 0), the hardware info thread and the tray icon. Any failure while reading or decrypting
        /// area.txt is swallowed, so userinfo stays a new object with no AreaList and the fresh
        /// single-slot layout is used.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // WindowsVersion from the config file is only shown in the title bar.
            string versionName = ConfigurationManager.AppSettings.Get("WindowsVersion");

            // The menu item offering the download shows only when the update check finds a newer
            // build at startup; it is not rechecked later.
            if (AutoUpdateHelper.IsNewUpDate())
            {

                有新版本点击下载ToolStripMenuItem.Visible = true;

            }
            else
            {
                有新版本点击下载ToolStripMenuItem.Visible = false;
            }


            this.Text = "CRM认证客户端-" + versionName + "(V" + Application.ProductVersion + ")";
            UserInFo userinfo = new UserInFo();
            try
            {
                string txtpath = AppDomain.CurrentDomain.BaseDirectory + "area.txt";
                // The saved file stores its ciphertext with "<br />" markers, and these are
                // removed before decryption.
                string readtext = FileHelper.ReadText(txtpath).Replace("<br />", "");
                // The key is the first 8 characters of the MD5 of this machine's MAC address, so
                // area.txt only decrypts on a machine reporting the same MAC. On any other machine
                // the catch below leaves the defaults.
                string areakey = FendaTecCommon.Security.MD5(Computer.MacAddress).Substring(0, 8);
                string json = Security.DesDecryptTwo(readtext, areakey);
                userinfo = JsonConvert.DeserializeObject<UserInFo>(json);
                // Saved passwords count as present only when the decrypted list holds at least one
                // area; an empty or null list leaves the checkbox unchecked.
                if (userinfo.AreaList != null && userinfo.AreaList.Count > 0)
                {
                    checkpassword = true;
                }
            }
            catch (Exception)
            {
            }

            if (checkpassword)
            {
                CheckSavePassWord.Checked = true;
            }
            // A non-empty saved list rebuilds one slot per saved area; otherwise one empty slot is
            // built by hand below.
            if (userinfo.AreaList != null && userinfo.AreaList.Count > 0)
            {
                SetAreaData(userinfo.AreaList);
            }
            else
            {
                // Slot 0 sits at Top 30, just under the 25-pixel menu strip; later slots are
                // stacked 160 pixels apart by btnaddarea_Click.
                groupboxs[0] = new GroupBox();
                groupboxs[0].Text = "认证区域1";
                groupboxs[0].Left = 10;
                groupboxs[0].Top = 30;
                groupboxs[0].Width = groupboxwidth;
                groupboxs[0].Height = groupboxheight;

                areas[0] = new ComboBox();
                areas[0].Left = arealeft;
                areas[0].Top = areatop;
                areas[0].Width = areawidth;
                areas[0].Height = areaheight;
                areas[0].Name = "combox" + 0;
                // DropDownList means only listed hosts or the placeholder can be chosen; typed
                // text is not possible.
                areas[0].DropDownStyle = ComboBoxStyle.DropDownList;    //去掉可编辑文本框。


                // The handler is attached before LoadCrmHost sets SelectedIndex to 0, so it runs
                // once during load; by then areaips[0] exists because it is created below before
                // LoadCrmHost is called.
                areas[0].SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
                // arealabel, userlabel and passlabel are single fields overwritten for every slot,
                // so after more slots are added they refer only to the newest slot's labels.
                arealabel = new Label();
                arealabel.Text = "登录区域：";
                arealabel.Width = labewidth;
                arealabel.Height = labeheight;
                arealabel.Left = labelleft;
                arealabel.Top = arealabeltop;
                userlabel = new Label();
                userlabel.Text = "CRM账号：";
                userlabel.Width = labewidth;
                userlabel.Height = labeheight;
                userlabel.Left = labelleft;
                userlabel.Top = 60;

                usernames[0] = new TextBox();
                usernames[0].Width = textboxwidth;
                usernames[0].Height = textboxheight;
                usernames[0].Left = arealeft;
                usernames[0].Top = 60;
                passlabel = new Label();
                passlabel.Text = "CRM密码：";
                passlabel.Width = labewidth;
                passlabel.Height = labeheight;
                passlabel.Left = labelleft;
                passlabel.Top = 90;

                passwords[0] = new TextBox();
                passwords[0].Width = textboxwidth;
                passwords[0].Height = textboxheight;
                passwords[0].Left = arealeft;
                passwords[0].Top = 90;
                passwords[0].PasswordChar = '*';
                // Per-slot red message line that validation, login results and the duplicate-host
                // check write into.
                infolabel[0] = new Label();
                infolabel[0].Text = "";
                infolabel[0].Width = 200;
                infolabel[0].Height = 20;
                infolabel[0].Left = 10;
                infolabel[0].Top = 120;
                infolabel[0].ForeColor = System.Drawing.Color.Red;

                this.Controls.Add(groupboxs[0]);
                groupboxs[0].Controls.Add(arealabel);
                groupboxs[0].Controls.Add(areas[0]);
                groupboxs[0].Controls.Add(userlabel);
                groupboxs[0].Controls.Add(usernames[0]);
                groupboxs[0].Controls.Add(passlabel);
                groupboxs[0].Controls.Add(passwords[0]);
                groupboxs[0].Controls.Add(infolabel[0]);


                // The IP label and box are hidden inside the hardware panel; areaips[i] holds the
                // resolved address of slot i's host and is sent as the ip parameter on each login
                // and re-certification.
                areaiplabel[0] = new Label();

                areaiplabel[0].Hide();
                areaips[0] = new TextBox();
                areaips[0].Hide();

                groupBox1.Controls.Add(areaiplabel[0]);
                groupBox1.Controls.Add(areaips[0]);
                // The hardware panel is hidden only on this fresh-slot path; the restore path
                // leaves it as designed.
                groupBox1.Hide();
                // Must run after areaips[0] exists, because selecting the placeholder here raises
                // comboBox_SelectedIndexChanged, which writes into areaips[0].
                LoadCrmHost();
            }
            this.FormBorderStyle = FormBorderStyle.FixedSingle;


            // Hardware values are read on a background thread so the window can appear first;
            // IsBackground lets the process exit without waiting for it.
            Thread thread = new Thread(new ThreadStart(LoadComputerInfoAsync));
            thread.IsBackground = true;
            thread.Start();
            // Sets up the tray icon and the close-to-tray behaviour.
            TrayVisible();
        }
        /// <summary>
        /// Keeps a single re-certification timer: each login disposes the previous one and starts a
        /// new 30-second count. A WinForms timer raises Tick on the UI thread, so Certification can
        /// touch the controls directly.
        /// </summary>
        private void WaitFor()
        {
            //停掉上次登录的计时器，只留一个
            if (certificationtimer != null) certificationtimer.Dispose();
            //实例化Timer类，设置间隔时间为30秒（30000毫秒）；   
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            // Stored in the field so the next login can dispose this timer before creating
            // another.
            certificationtimer = t;
            t.Interval = 30000;
            t.Enabled = true;
            //到达时间的时候执行事件；   
            t.Tick += new EventHandler(Certification);
        }

        /// <summary>
        /// 托盘图显示
        /// </summary>
        private void TrayVisible()
        {
            // The tray icon file is read from the browserimg folder under the application base
            // directory; if it is missing, the Icon constructor throws out of Form1_Load.
            string dllPath = AppDomain.CurrentDomain.BaseDirectory;
            ContextMenu contextMenu = new ContextMenu();
            // Passing components ties the icon to the form, so disposing the form also disposes it
            // and removes it from the tray.
            NotifyIcon notifyIcon = new NotifyIcon(this.components);
            notifyIcon.Icon = new Icon(dllPath + "browserimg\\Postman.ico");//加载图片
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += NF_DoubleClick;//绑定事件  
            // From here on every close request is cancelled and only hides the window.
            this.Closing += Main_Closing;

            // The tray's context menu holds a single exit item wired to MI_Click.
            MenuItem Exit_menu = new MenuItem();
            Exit_menu.Index = 0;
            Exit_menu.Text = "退出";
            Exit_menu.Click += new System.EventHandler(MI_Click);

            contextMenu.MenuItems.Add(Exit_menu);
            notifyIcon.ContextMenu = contextMenu;

        }

        /// <summary>
        /// Double-clicking the tray icon brings the hidden or minimized window back and gives it
        /// focus.
        /// </summary>
        private void NF_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Show();
            this.Activate();
        }
        /// <summary>
        /// Cancelling turns every close into a hide, including this.Close() after the user answers
        /// Yes in button1_Click, so the timer keeps running while the window is hidden.
        /// </summary>
        private void Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Close is cancelled by Main_Closing and only hides the window; Dispose is what actually
        /// destroys the form and its components, including the tray icon.
        /// </summary>
        private void MI_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        #region 业务
        /// <summary>
        /// 加载CRM集合
        /// </summary>
        private void LoadCrmHost()
        {
            // Each host entry is added with the same string as Id and shown value.
            foreach (string data in hostArr)
            {
                areas[0].Items.Add(new ComboxEntity { Id = data, value = data });
            }
            areas[0].DisplayMember = "value";
            areas[0].ValueMember = "Id";

            // The placeholder is inserted ahead of the hosts, so host k from hostArr ends up at
            // combo index k + 1.
            areas[0].Items.Insert(0, new ComboxEntity { Id = "0", value = "=请选择您要登录的CRM=" });
            // Selecting the placeholder raises comboBox_SelectedIndexChanged, which clears
            // areaips[0] for this slot.
            areas[0].SelectedIndex = 0;

        }
        /// <summary>
        /// 加载电脑硬件信息
        /// </summary>
        private void LoadComputerInfo()
        {
            // Runs on the UI thread through Invoke from LoadComputerInfoAsync, so the read-only
            // boxes can be written directly.
            txtcpu.Text = Computer.CpuID;
            txtdisk.Text = Computer.DiskID;
            txtmac.Text = Computer.MacAddress;
            txtip.Text = Computer.IpAddressInternet;
        }
        /// <summary>
        /// 加载硬件信息
        /// </summary>
        private void LoadComputerInfoAsync()
        {
            //异步加载信息
            Thread.Sleep(1000);
            // Invoke marshals onto the UI thread and blocks this worker until LoadComputerInfo
            // finishes; the one-second sleep first lets Form1_Load return.
            this.Invoke((Action)(() =>
            {
                LoadComputerInfo();

            }));

        }
        /// <summary>
        /// CRM认证登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            //重置IP认证标识
          
            for (int i = 0; i < IsAddIp.Count(); i++)
            {
                // Clears the IP flags of every slot, in use or not, so a slot only re-certifies if
                // this login's ChkIPPower call approves it again.
                IsAddIp[i] = false;
            }
            // A fresh list per login collects one gateway URL for each slot whose login succeeded.
            LoginUrl = new List<string>();
            //更改按钮状态，防止重复认证
            button1.Text = "正在执行....请稍候......";
            // The button stays disabled until one of the exits below restores it.
            button1.Enabled = false;

            // Without a public address nothing is sent to any host, and the button is restored
            // before returning.
            if (string.IsNullOrEmpty(Computer.IpAddressInternet))
            {
                MessageBox.Show("无法获取你的公网IP,请确保你能正常访问外网后再重试", "信息提示");

                //更改按钮状态
                button1.Text = "开始登录CRM";
                button1.Enabled = true;
                return;
            }
            // Validation stops at the first slot with a missing field, marks only that slot,
            // focuses the field and re-enables the button; no request is sent until every slot
            // passes.
            for (int i = 0; i < practicalareanum; i++)
            {
                infolabel[i].Text = "";

                ComboxEntity areaEntity = areas[i].SelectedItem as ComboxEntity;
                // The placeholder item, or no selection at all, means no host has been chosen for
                // this slot.
                if (areaEntity == null || areaEntity.value == "=请选择您要登录的CRM=")
                {
                    infolabel[i].Text = "信息提示:请选择您要登录的CRM！";


                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;

                    areas[i].Focus();
                    return;
                }
                // Values are trimmed first, so whitespace-only input counts as empty here and
                // trimmed text is what gets sent and saved.
                if (string.IsNullOrEmpty(usernames[i].Text.Trim()))
                {
                    infolabel[i].Text = "信息提示:请输入CRM用户名！";


                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;

                    usernames[i].Focus();
                    return;
                }
                if (string.IsNullOrEmpty(passwords[i].Text.Trim()))
                {
                    infolabel[i].Text = "信息提示:请输入CRM密码！";

                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;

                    passwords[i].Focus();
                    return;
                }

            }

            // Collects one line per slot for the summary box shown after all slots are processed.
            StringBuilder infotxt = new StringBuilder();
            infotxt.Append("信息提示: ");
            for (int i = 0; i < practicalareanum; i++)
            {
                try
                {
                    ComboxEntity areaEntity = areas[i].SelectedItem as ComboxEntity;



                    // One random number from 0 to 999 per slot, sent as the r parameter in both of
                    // this slot's posts.
                    Random ran = new Random();
                    int RandKey = ran.Next(0, 1000);


                    HttpHelper http = new HttpHelper();
                    string posturl = string.Empty;
                    if (areaEntity.value.StartsWith("http://") || areaEntity.value.StartsWith("https://"))
                    {
                        posturl = areaEntity.value;
                    }
                    else
                    {
                        posturl = string.Format("http://{0}", areaEntity.value);
                    }
                    if (!areaEntity.value.EndsWith("/"))
                    {
                        posturl = string.Format("{0}/", posturl);
                    }
                    //公共参数
                    PostModel postmodel = new PostModel();
                    // The first call sends only the trimmed account name, wrapped as JSON in the
                    // content field.
                    postmodel.content = usernames[i].Text.Trim();
                    string poststr = JsonConvert.SerializeObject(postmodel);
                    //samplepost返回值
                    string webrecmes = http.PostHtmlStr(posturl + "api/receive/ChkIPPower", poststr, Encoding.UTF8, false, "sign");
                    ApiResponseBase response = JsonConvert.DeserializeObject<ApiResponseBase>(webrecmes);
                    // Code 1 both flags the slot for the 30-second re-certification and triggers
                    // an immediate IP registration post with Action=0.
                    if (response.Code == 1)
                    {
                        IsAddIp[i] = true;
                        //认证区域IP认证
                        string poststrtwo = string.Format("uid={0}&pwd={1}&timespan={2}&mac={3}&ip={4}&cpu={5}&r={6}&version={7}&Mac={8}&CPU={9}&OS={10}&Board={11}&DiskId={12}&Action={13}"
                           , usernames[i].Text.Trim(), Security.MD5(passwords[i].Text.Trim()), Security.GenerateTimeStamp(DateTime.Now), Computer.MacAddress, areaips[i].Text.Trim(), Computer.CpuID, RandKey, Application.ProductVersion,
                           Computer.MacAddress, Computer.CpuID, Environment.OSVersion, Computer.Board, Computer.DiskID, 0);

                        // The payload is DES-encrypted with the fixed key literal and wrapped in
                        // PostModel.content, the same wrapper used for every post to the host.
                        string desencrypt = Security.DesEncrypt(poststrtwo, "CHANGEME");
                        PostModel postmodeltwo = new PostModel();
                        postmodeltwo.content = desencrypt;

                        string poststringtwo = JsonConvert.SerializeObject(postmodeltwo);
                        string recmes = http.PostHtmlStr(posturl + "api/receive/chkandaddv1", poststringtwo, Encoding.UTF8, false, "sign");
                        ClientReturnModel resmodel = JsonConvert.DeserializeObject<ClientReturnModel>(recmes);
                        // A refused registration is reported on the slot's label and in the
                        // summary, but the login post below is still sent.
                        if (!resmodel.IsPass)
                        {
                            infolabel[i].Text = "提示:认证失败，原因：" + resmodel.Msg;

                            infotxt.Append("\r\n 区域" + (i + 1) + "IP认证失败，请重试！\r\n \r\n原因：" + resmodel.Msg + " \r\n");
                        }
                        else
                        {
                            infotxt.Append("\r\n 区域" + (i + 1) + "IP正确，已经在许可IP范围内！");
                        }

                    }
                    //认证区域认证
                    string poststr1 = string.Format("uid={0}&pwd={1}&timespan={2}&mac={3}&ip={4}&cpu={5}&r={6}&version={7}&Mac={8}&CPU={9}&OS={10}&Board={11}&DiskId={12}&Action={13}"
                   , usernames[i].Text.Trim(), Security.MD5(passwords[i].Text.Trim()), Security.GenerateTimeStamp(DateTime.Now), Computer.MacAddress, areaips[i].Text.Trim(), Computer.CpuID, RandKey, Application.ProductVersion,
                   Computer.MacAddress, Computer.CpuID, Environment.OSVersion, Computer.Board, Computer.DiskID, 1);

                    // Same fixed key and wrapper as the registration post above.
                    string desencrypt1 = Security.DesEncrypt(poststr1, "CHANGEME");
                    PostModel postmodel1 = new PostModel();
                    postmodel1.content = desencrypt1;

                    string poststring1 = JsonConvert.SerializeObject(postmodel1);
                    string recmes1 = http.PostHtmlStr(posturl + "api/receive/chkandaddv1", poststring1, Encoding.UTF8, false, "sign");
                    ClientReturnModel resmodel1 = JsonConvert.DeserializeObject<ClientReturnModel>(recmes1);
                    if (!resmodel1.IsPass)
                    {
                        infolabel[i].Text = "提示:登录失败，原因：" + resmodel1.Msg;

                        infotxt.Append(" \r\n 区域" + (i + 1) + "登录失败，请重试！\r\n \r\n 原因：" + resmodel1.Msg + "\r\n");
                    }
                    else
                    {
                        infotxt.Append("\r\n 区域" + (i + 1) + "登录成功！");
                        LoginUrl.Add(posturl + "Main/Gateway?" + resmodel1.Msg);

                    }
                }
                catch (Exception)
                {
                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;

                    infolabel[i].Text = "提示:认证失败，请重试！";

                    infotxt.Append("\r\n 区域" + (i + 1) + "认证失败，请重试！");
                }

            }




            // The saved file is re-read so fields not edited here, such as Browser, are written
            // back unchanged.
            string txtpath = AppDomain.CurrentDomain.BaseDirectory + "area.txt";
            UserInFo userinfo = new UserInFo();
            try
            {

                string readtext = FileHelper.ReadText(txtpath).Replace("<br />", "");
                string areakey = FendaTecCommon.Security.MD5(Computer.MacAddress).Substring(0, 8);
                string json = Security.DesDecryptTwo(readtext, areakey);
                userinfo = JsonConvert.DeserializeObject<UserInFo>(json);


            }
            catch (Exception)
            {
            }
            // Only a checked box replaces the saved area list. When it is unchecked, whatever list
            // was read back is written again unchanged, so earlier saved credentials stay in the
            // file.
            if (CheckSavePassWord.CheckState == CheckState.Checked)
            {
                List<Area> listarea = new List<Area>();
                for (int i = 0; i < practicalareanum; i++)
                {
                    Area area = new Area();
                    ComboxEntity areaEntity = areas[i].SelectedItem as ComboxEntity;
                    // Saved ids are 1-based slot numbers; the password is stored as typed
                    // (trimmed) inside the JSON before that JSON is encrypted.
                    area.Id = i + 1;
                    area.UserName = usernames[i].Text.Trim();
                    area.PassWord = passwords[i].Text.Trim();
                    area.AreaUrl = areaEntity.value;
                    listarea.Add(area);
                }
                userinfo.AreaList = listarea;
            }

            string objstr = JsonConvert.SerializeObject(userinfo);
            // Same MAC-derived 8-character key as the reader in Form1_Load, so the file
            // round-trips only on this machine.
            string savekey = FendaTecCommon.Security.MD5(Computer.MacAddress).Substring(0, 8);
            string desenctwostr = Security.DesEncryptTwo(objstr, savekey);
            Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312"); //获取GB2312编码页（表） 
            // The encrypted text is written with the GB2312 code page.
            FileHelper.UpdateFile(desenctwostr, txtpath, gb2312);

            #region 打开浏览器登录CRM
            // Opens one browser window per successful slot, in slot order.
            foreach (var url in LoginUrl)
            {
                // A browser path saved in the settings is tried first; if starting it throws, the
                // system default browser opens the URL instead.
                if (userinfo.Browser != null && userinfo.Browser != "")
                {
                    try
                    {
                        Process.Start(userinfo.Browser, url);
                    }
                    catch (Exception)
                    {
                        BrowserHelper.OpenDefaultBrowserUrl(url);
                    }
                }
                else
                {
                    BrowserHelper.OpenDefaultBrowserUrl(url);
                }
            }
            #endregion
            try
            {
                // DefaultDesktopOnly shows the box on the default desktop. Yes calls Close, which
                // Main_Closing turns into hiding the window in the tray.
                DialogResult dr2 = MessageBox.Show(infotxt.ToString() + "\r\n你要关闭本程序吗？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (dr2 == DialogResult.Yes)
                {
                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;
                    this.Close();
                }
                else
                {
                    //更改按钮状态
                    button1.Text = "开始登录CRM";
                    button1.Enabled = true;
                }
            }
            catch (Exception)
            {
                //更改按钮状态
                button1.Text = "开始登录CRM";
                button1.Enabled = true;
            }
            // The timer starts after every login, even if all slots failed; Certification acts
            // only on slots flagged by ChkIPPower.
            this.Refresh();
            // Restarting here resets the 30-second count from the end of this login.
            WaitFor();
        }

        /// <summary>
        /// Runs every 30 seconds on the UI thread. For each flagged slot it resolves the host's
        /// current IP, and only when that differs from the stored value does it store it and post a
        /// fresh registration to chkandadd. The status label is updated only if at least one slot
        /// changed.
        /// </summary>
        private void Certification(object sender, EventArgs e)
        {
            bool hasip = false;
         
            StringBuilder infotxt = new StringBuilder();
            infotxt.Append("信息提示:");

            for (int i = 0; i < practicalareanum; i++)
            {
                // Only slots approved by ChkIPPower in the last login are checked.
                if (IsAddIp[i])
                {
                    try
                    {
                        string hostip = "";
                        ComboxEntity areaEntity = areas[i].SelectedItem as ComboxEntity;
                        if (areaEntity != null)
                        {
                            // Without a selected item the lookup is made for an empty name.
                            hostip = Computer.GetIP(areaEntity.value);
                        }
                        else {
                             hostip = Computer.GetIP("");
                        }
                       
                        // A null lookup result, or an unchanged address, skips the slot with no
                        // request sent.
                        if (areaips[i].Text.Trim() != hostip && hostip != null)
                        {
                            // The address is looked up a second time for storage, and that second
                            // result is what gets sent as ip below.
                            areaips[i].Text = Computer.GetIP(areaEntity.value);
                            // Marks that at least one slot changed, so the summary replaces the
                            // status label after the loop.
                            hasip = true;
                            Random ran = new Random();
                            int RandKey = ran.Next(0, 1000);

                            // This re-certification payload carries only account, hashed password,
                            // timestamp, MAC, IP, CPU, random number and version, without the
                            // extra hardware fields or Action.
                            string poststr1 = string.Format("uid={0}&pwd={1}&timespan={2}&mac={3}&ip={4}&cpu={5}&r={6}&version={7}"
                            , usernames[i].Text.Trim(), Security.MD5(passwords[i].Text.Trim()), Security.GenerateTimeStamp(DateTime.Now), Computer.MacAddress, areaips[i].Text.Trim(), Computer.CpuID, RandKey, Application.ProductVersion);

                            // Same fixed key and PostModel wrapper as the login posts.
                            string desencrypt1 = Security.DesEncrypt(poststr1, "CHANGEME");
                            PostModel postmodel = new PostModel();
                            postmodel.content = desencrypt1;
                            string poststring = JsonConvert.SerializeObject(postmodel);

                            HttpHelper http = new HttpHelper();
                            string posturl = string.Empty;
                            if (areaEntity.value.StartsWith("http://") || areaEntity.value.StartsWith("https://"))
                            {
                                posturl = areaEntity.value;
                            }
                            else
                            {
                                posturl = string.Format("http://{0}", areaEntity.value);
                            }
                            if (!areaEntity.value.EndsWith("/"))
                            {
                                posturl = string.Format("{0}/", posturl);
                            }
                            // Re-certification goes to chkandadd, not the chkandaddv1 endpoint
                            // used at login.
                            string recmes = http.PostHtmlStr(posturl + "api/receive/chkandadd", poststring, Encoding.UTF8, false, "sign");
                            ClientReturnModel resmodel = JsonConvert.DeserializeObject<ClientReturnModel>(recmes);
                            if (!resmodel.IsPass)
                            {
                                infolabel[i].Text = "提示:认证失败，原因：" + resmodel.Msg;
                                infotxt.Append("\r\n 区域" + (i + 1) + "认证失败，请重试！\r\n \r\n 原因：" + resmodel.Msg+"\r\n");
                            }
                            else
                            {
                                infotxt.Append("\r\n 区域" + (i + 1) + "认证成功！");
                            }
                        }
                    }
                    catch (Exception)
                    {
                        infolabel[i].Text = "提示:认证失败，请重试！";
                        infotxt.Append("\r\n 区域" + (i + 1) + "认证失败，请重试！");
                    }
                }

            }
            // When no slot changed, the label keeps whatever text it had before this tick.
            if (hasip)
            {
                syslabelinfo.Text = infotxt.ToString();


            }


            this.Refresh();
        }

        private void GetEdition()
        {
            AssemblyCopyrightAttribute Copyright = (AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
            AssemblyDescriptionAttribute Description = (AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));

            MessageBox.Show("Description>>" + Description.Description + "copyright>>" + Copyright.Copyright + "ProjductVersion>>" + Application.ProductVersion);
        }

        /// <summary>
        /// 添加认证区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnaddarea_Click(object sender, EventArgs e)
        {
            // A slot is added only while the count is below both the number of configured hosts
            // and 3, the length of IsAddIp.
            if (practicalareanum < areanum && practicalareanum < 3)
            {
                //删除前一个的删除按钮
                groupboxs[practicalareanum - 1].Controls.Remove(btndel);

                groupboxs[practicalareanum] = new GroupBox();
                groupboxs[practicalareanum].Text = "认证区域" + (practicalareanum + 1);
                groupboxs[practicalareanum].Left = 10;
                // The new slot index is the current count: slot 1 sits at Top 190 and slot 2 at
                // Top 350.
                groupboxs[practicalareanum].Top = 30 + 160 * practicalareanum;
                groupboxs[practicalareanum].Width = groupboxwidth;
                groupboxs[practicalareanum].Height = groupboxheight;

                areas[practicalareanum] = new ComboBox();
                areas[practicalareanum].Left = arealeft;
                areas[practicalareanum].Top = areatop;
                areas[practicalareanum].Width = areawidth;
                areas[practicalareanum].Height = areaheight;
                areas[practicalareanum].Name = "combox" + practicalareanum;
                areas[practicalareanum].DropDownStyle = ComboBoxStyle.DropDownList;    //去掉可编辑文本框。

                // The handler is attached before SelectedIndex is set to 0 below. At that moment
                // practicalareanum has not been increased yet, so the handler's loop does not yet
                // include this slot.
                areas[practicalareanum].SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);

                arealabel = new Label();
                arealabel.Text = "登录区域：";
                arealabel.Width = labewidth;
                arealabel.Height = labeheight;
                arealabel.Left = labelleft;
                arealabel.Top = arealabeltop;
                userlabel = new Label();
                userlabel.Text = "CRM账号：";
                userlabel.Width = labewidth;
                userlabel.Height = labeheight;
                userlabel.Left = labelleft;
                userlabel.Top = 60;

                usernames[practicalareanum] = new TextBox();
                usernames[practicalareanum].Width = textboxwidth;
                usernames[practicalareanum].Height = textboxheight;
                usernames[practicalareanum].Left = arealeft;
                usernames[practicalareanum].Top = 60;
                passlabel = new Label();
                passlabel.Text = "CRM密码：";
                passlabel.Width = labewidth;
                passlabel.Height = labeheight;
                passlabel.Left = labelleft;
                passlabel.Top = 90;

                passwords[practicalareanum] = new TextBox();
                passwords[practicalareanum].Width = textboxwidth;
                passwords[practicalareanum].Height = textboxheight;
                passwords[practicalareanum].Left = arealeft;
                passwords[practicalareanum].Top = 90;
                passwords[practicalareanum].PasswordChar = '*';
                infolabel[practicalareanum] = new Label();
                infolabel[practicalareanum].Text = "";
                infolabel[practicalareanum].Width = 200;
                infolabel[practicalareanum].Height = 20;
                infolabel[practicalareanum].Left = 10;
                infolabel[practicalareanum].Top = 120;
                infolabel[practicalareanum].ForeColor = System.Drawing.Color.Red;

                // Same item list as LoadCrmHost: hosts first, then the placeholder inserted at
                // index 0.
                foreach (string data in hostArr)
                {
                    areas[practicalareanum].Items.Add(new ComboxEntity { Id = data, value = data });
                }
                areas[practicalareanum].DisplayMember = "value";
                areas[practicalareanum].ValueMember = "Id";

                areas[practicalareanum].Items.Insert(0, new ComboxEntity { Id = "0", value = "=请选择您要登录的CRM=" });
                areas[practicalareanum].SelectedIndex = 0;

                // A new delete button is made for this slot and the field is pointed at it, so
                // btndel_Click always finds the newest one.
                btndel = new Button();
                btndel.Text = "删除区域";
                btndel.Width = 80;
                btndel.Height = 20;
                btndel.Left = 210;
                btndel.Top = 120;
                btndel.Name = "btn" + practicalareanum;
                btndel.Click += new EventHandler(btndel_Click);
                areaiplabel[practicalareanum] = new Label();

                areaiplabel[practicalareanum].Hide();
                areaips[practicalareanum] = new TextBox();
                areaips[practicalareanum].Hide();

                // Each slot's hidden IP box goes into the hardware panel, which grows by 25 pixels
                // per slot.
                groupBox1.Controls.Add(areaiplabel[practicalareanum]);
                groupBox1.Controls.Add(areaips[practicalareanum]);
                groupBox1.Height = groupBox1.Height + 25;

                this.Controls.Add(groupboxs[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(arealabel);
                groupboxs[practicalareanum].Controls.Add(areas[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(userlabel);
                groupboxs[practicalareanum].Controls.Add(usernames[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(passlabel);
                groupboxs[practicalareanum].Controls.Add(passwords[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(infolabel[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(btndel);

                // Each added slot makes the window 160 pixels taller.
                this.Height = this.Height + 160;

                //改变登录按钮位置
                btnaddarea.Top = practicalareanum * 160 + 198;
                // Controls move below the new slot: for the second slot (index 1) the buttons go
                // to Top 358, the checkbox to 365 and the status label to 394.
                button1.Top = practicalareanum * 160 + 198;
                CheckSavePassWord.Top = practicalareanum * 160 + 205;
                syslabelinfo.Top = practicalareanum * 160 + 234;

                // Raised only after all controls exist, because every index above uses the old
                // count as the new slot's index.
                practicalareanum += 1;
                this.Refresh();
            }
            else
            {
                MessageBox.Show("超出系统区域个数！", "信息提示");
            }
        }
        /// <summary>
        /// Rebuilds the slots from saved areas in list order, starting again at slot 0. Each saved
        /// area takes the next slot in the arrays, so the list must fit within areanum slots and
        /// within the three IsAddIp flags.
        /// </summary>
        private void SetAreaData(List<Area> listarea)
        {
            practicalareanum = 0;
            foreach (Area areaentity in listarea)
            {
                // From the second saved area on, the previous slot's delete button is removed so
                // only the newest slot keeps one.
                if (practicalareanum > 0)
                {
                    //删掉前一个的删除按钮
                    groupboxs[practicalareanum - 1].Controls.Remove(btndel);
                }



                groupboxs[practicalareanum] = new GroupBox();
                groupboxs[practicalareanum].Text = "认证区域" + (practicalareanum + 1);
                groupboxs[practicalareanum].Left = 10;
                // Same 160-pixel stacking as btnaddarea_Click: slots at Top 30, 190 and 350.
                groupboxs[practicalareanum].Top = 30 + 160 * practicalareanum;
                groupboxs[practicalareanum].Width = groupboxwidth;
                groupboxs[practicalareanum].Height = groupboxheight;

                areas[practicalareanum] = new ComboBox();
                areas[practicalareanum].Left = arealeft;
                areas[practicalareanum].Top = areatop;
                areas[practicalareanum].Width = areawidth;
                areas[practicalareanum].Height = areaheight;
                areas[practicalareanum].Name = "combox" + practicalareanum;
                areas[practicalareanum].DropDownStyle = ComboBoxStyle.DropDownList;    //去掉可编辑文本框。


                areas[practicalareanum].SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
                arealabel = new Label();
                arealabel.Text = "登录区域：";
                arealabel.Width = labewidth;
                arealabel.Height = labeheight;
                arealabel.Left = labelleft;
                arealabel.Top = arealabeltop;
                userlabel = new Label();
                userlabel.Text = "CRM账号：";
                userlabel.Width = labewidth;
                userlabel.Height = labeheight;
                userlabel.Left = labelleft;
                userlabel.Top = 60;

                usernames[practicalareanum] = new TextBox();
                usernames[practicalareanum].Width = textboxwidth;
                usernames[practicalareanum].Height = textboxheight;
                usernames[practicalareanum].Left = arealeft;
                usernames[practicalareanum].Top = 60;
                // The saved account and password go straight into the new text boxes.
                usernames[practicalareanum].Text = areaentity.UserName;
                passlabel = new Label();
                passlabel.Text = "CRM密码：";
                passlabel.Width = labewidth;
                passlabel.Height = labeheight;
                passlabel.Left = labelleft;
                passlabel.Top = 90;

                passwords[practicalareanum] = new TextBox();
                passwords[practicalareanum].Width = textboxwidth;
                passwords[practicalareanum].Height = textboxheight;
                passwords[practicalareanum].Left = arealeft;
                passwords[practicalareanum].Top = 90;
                passwords[practicalareanum].Text = areaentity.PassWord;
                passwords[practicalareanum].PasswordChar = '*';
                infolabel[practicalareanum] = new Label();
                infolabel[practicalareanum].Text = "";
                infolabel[practicalareanum].Width = 200;
                infolabel[practicalareanum].Height = 20;
                infolabel[practicalareanum].Left = 10;
                infolabel[practicalareanum].Top = 120;
                infolabel[practicalareanum].ForeColor = System.Drawing.Color.Red;

                foreach (string data in hostArr)
                {
                    areas[practicalareanum].Items.Add(new ComboxEntity { Id = data, value = data });
                }
                areas[practicalareanum].DisplayMember = "value";
                areas[practicalareanum].ValueMember = "Id";
                ComboxEntity combox = new ComboxEntity { Id = "0", value = "=请选择您要登录的CRM=" };
                areas[practicalareanum].Items.Insert(0, combox);
                // Setting Text on a DropDownList selects the item whose shown value matches the
                // saved host, which raises comboBox_SelectedIndexChanged; the placeholder is not
                // selected by index here as it is in the other paths.
                areas[practicalareanum].Text = areaentity.AreaUrl;
                // Slot 0 gets no new delete button; later slots each get their own.
                if (practicalareanum > 0)
                {
                    btndel = new Button();
                    btndel.Text = "删除区域";
                    btndel.Width = 80;
                    btndel.Height = 20;
                    btndel.Left = 210;
                    btndel.Top = 120;
                    btndel.Name = "btn" + practicalareanum;
                    btndel.Click += new EventHandler(btndel_Click);
                }
                areaiplabel[practicalareanum] = new Label();

                areaiplabel[practicalareanum].Hide();
                areaips[practicalareanum] = new TextBox();
                areaips[practicalareanum].Text = "";
                areaips[practicalareanum].Width = 186;
                areaips[practicalareanum].Height = 21;
                areaips[practicalareanum].Left = 111;
                // Unlike the other paths, this IP box is read-only and placed 25 pixels lower per
                // slot inside the hardware panel, starting at Top 183.
                areaips[practicalareanum].Top = 183 + 25 * practicalareanum;
                areaips[practicalareanum].ReadOnly = true;
                // The saved host is resolved at once, so the slot starts with its current address.
                string hostip = Computer.GetIP(areaentity.AreaUrl);
                areaips[practicalareanum].Text = hostip;

                groupBox1.Controls.Add(areaiplabel[practicalareanum]);
                groupBox1.Controls.Add(areaips[practicalareanum]);
                groupBox1.Height = groupBox1.Height + 25;

                this.Controls.Add(groupboxs[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(arealabel);
                groupboxs[practicalareanum].Controls.Add(areas[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(userlabel);
                groupboxs[practicalareanum].Controls.Add(usernames[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(passlabel);
                groupboxs[practicalareanum].Controls.Add(passwords[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(infolabel[practicalareanum]);
                groupboxs[practicalareanum].Controls.Add(btndel);
                // Only slots after the first grow the window; the controls move by 165 per slot
                // here, so slot 1 puts the buttons at Top 363.
                if (practicalareanum > 0)
                {
                    this.Height = this.Height + 160;

                    //改变登录按钮位置
                    btnaddarea.Top = practicalareanum * 165 + 198;
                    button1.Top = practicalareanum * 165 + 198;
                    CheckSavePassWord.Top = practicalareanum * 165 + 205;
                    syslabelinfo.Top = practicalareanum * 165 + 234;
                }

                // The count ends equal to the number of saved areas.
                practicalareanum += 1;
            }
        }

        /// <summary>
        /// 选择登录区域时，自动赋值区域的IP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every host change in any slot. It re-resolves the address of every slot in
            // use and checks whether the changed combo now matches another slot's host; a match
            // disables the login button.
            ComboxEntity selectedItem = null;
            ComboBox combox = sender as ComboBox;

            try
            {
                selectedItem = (combox.SelectedItem as ComboxEntity);
                // The slot index of the combo that changed; it is found because every combo is
                // stored in areas before items are added to it.
                int comboxindex = Array.IndexOf(areas, combox);
                bool hassame = false;

                // Covers only slots counted so far, so a slot still being built is skipped until
                // practicalareanum is raised.
                for (int i = 0; i < practicalareanum; i++)
                {


                    ComboxEntity areaEntity = areas[i].SelectedItem as ComboxEntity;

                    // A placeholder selection clears the slot's IP; a real host, or no selection,
                    // is resolved, the latter by looking up an empty name.
                    if (areaEntity == null || areaEntity.value != "=请选择您要登录的CRM=")
                    {
                        string hostip = "";
                        if (areaEntity != null)
                        {
                            hostip = Computer.GetIP(areaEntity.value);

                        }
                        else {
                            hostip = Computer.GetIP("");
                        }
                      
                        areaips[i].Text = hostip;
                    }
                    else
                    {
                        areaips[i].Text = "";
                    }
                    // A duplicate is another slot (its Name differs from "combox" plus this slot's
                    // index) showing the same real host as the changed combo.
                    if (areaEntity != null && areaEntity.value != "=请选择您要登录的CRM=" && areaEntity.value == selectedItem.value && combox.Name != "combox" + i)
                    {
                        // Once set, hassame stops later slots in this loop from re-enabling the
                        // button.
                        hassame = true;
                        // The message goes on the changed slot's label, not on the slot it
                        // duplicates.
                        infolabel[comboxindex].Text = "信息提示:登录区域不能相同！";
                        button1.Text = "开始认证";
                        button1.Enabled = false;
                        areas[comboxindex].Focus();
                    }
                    else if (!hassame)
                    {
                        infolabel[i].Text = "";
                        button1.Enabled = true;
                    }
                }

            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Always removes the highest slot, which is the only one carrying the button. Its controls
        /// are taken out of the window, but the array entries stay until the next add overwrites
        /// them.
        /// </summary>
        private void btndel_Click(object sender, EventArgs e)
        {


            groupboxs[practicalareanum - 1].Controls.Remove(areas[practicalareanum - 1]);
            groupboxs[practicalareanum - 1].Controls.Remove(usernames[practicalareanum - 1]);
            groupboxs[practicalareanum - 1].Controls.Remove(passwords[practicalareanum - 1]);
            groupboxs[practicalareanum - 1].Controls.Remove(btndel);

            groupBox1.Controls.Remove(areaips[practicalareanum - 1]);
            groupBox1.Controls.Remove(areaiplabel[practicalareanum - 1]);


            this.Controls.Remove(groupboxs[practicalareanum - 1]);
            // With three slots the button moves back to slot 1. With two, nothing gets it, because
            // slot 0 never has one.
            if (practicalareanum > 2)
            {
                groupboxs[practicalareanum - 2].Controls.Add(btndel);
                //天加焦点
                usernames[practicalareanum - 2].Focus();
            }
            button1.Enabled = true;
            // The count drops before the layout below is computed from it.
            practicalareanum -= 1;
            this.Height = this.Height - 160;
            //改变登录按钮位置
            btnaddarea.Top = practicalareanum * 160 + 40;
            // Going back to one slot puts the buttons and checkbox at Top 200 and the status label
            // at 240.
            button1.Top = practicalareanum * 160 + 40;
            CheckSavePassWord.Top = practicalareanum * 160 + 40;
            syslabelinfo.Top = practicalareanum * 150 + 90;
            // Matches the 25 pixels each added slot gave the hardware panel.
            groupBox1.Height = groupBox1.Height - 25;

            this.Refresh();
        }
        #endregion 业务

        #region
        /// <summary>
        /// Nothing happens here; login reads CheckSavePassWord.CheckState directly when it saves.
        /// </summary>
        private void CheckSavePassWord_CheckedChanged(object sender, EventArgs e)
        {


        }
        private void 设置浏览器ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            bool isformopen = false;
            // Keeps a single browser-settings window: an open one is found by its Name and brought
            // forward instead of making a second.
            foreach (Form f in Application.OpenForms)
            {

                if (f.Name == "BrowserForm")
                {
                    // Switching to maximized and back to normal restores a minimized window before
                    // Activate gives it focus.
                    f.WindowState = FormWindowState.Maximized;
                    f.WindowState = FormWindowState.Normal;
                    f.Activate();
                    return;
                }
            }
            // Reached only when no open form is named BrowserForm, because a match returns above.
            if (!isformopen)
            {
                BrowserForm browser = new BrowserForm();
                browser.Show();
            }

        }

        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the update helper reports an update, the process ends through Environment.Exit,
            // which does not go through Main_Closing and so is not turned into a hide.
            if (AutoUpdateHelper.CheckAndUpdate())
            {
                Environment.Exit(0);
            }
            else
            {
                MessageBox.Show("已是最新版本，版本号：" + Application.ProductVersion);
            }
        }

        /// <summary>
        /// Opens a fixed help page in the system default browser.
        /// </summary>
        private void 帮助文档ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string helpUrl = "http://note.youdao.com/noteshare?id=NOTE_ID_PLACEHOLDER&sub=NOTE_SUB_PLACEHOLDER";
            BrowserHelper.OpenDefaultBrowserUrl(helpUrl);
        }

        private void 下载升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string FrameWork = ConfigurationManager.AppSettings.Get("FrameWork");
            string serverUrl = ConfigurationManager.AppSettings.Get("ServerUrl");
            string serverUrlZip = serverUrl + "crm/gecrmall" + FrameWork + ".rar";
            BrowserHelper.OpenDefaultBrowserUrl(serverUrlZip);
        }

        /// <summary>
        /// Shows the support contact details in a plain message box.
        /// </summary>
        private void 在线帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("CRM技术支持QQ：(10000001) (10000002) (10000003)");
        }

        private void 临时授权ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("后续开发");
        }

        /// <summary>
        /// Same download link as the download menu item; this menu entry is visible only when the
        /// startup update check found a newer build.
        /// </summary>
        private void 有新版本点击下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string FrameWork = ConfigurationManager.AppSettings.Get("FrameWork");
            string serverUrl = ConfigurationManager.AppSettings.Get("ServerUrl");
            string serverUrlZip = serverUrl + "crm/gecrmall" + FrameWork + ".rar";
            BrowserHelper.OpenDefaultBrowserUrl(serverUrlZip);
        }
        #endregion
    }
}
