/*
 * xUnit tests that drive the FenlaFen client through its real forms, starting its entry point, its
 * main window and its update and address rules, against the helpers imported from Host. Most tests
 * follow the same pattern. They set the local and server version values with Versions and build a
 * window with Form. They act through Call, Get or Dialogs, and read back browser launches through
 * Opened. Each window test ends with MI_Click, which disposes the window, as the tray test
 * asserts, so no form stays open for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using FendaTecCommon;
using FenlaFen;
using Xunit;
using static Host;

/// <summary>
/// Covers startup, the main window, areas, login, certification, the tray and the menus.
/// </summary>
public class JobTests
{
    [Fact]
    public void Start_OpensForcedUpdateOrHardwareErrorOrMainWindow()
    {
        // Main is non-public and static, so it is reached by reflection and invoked with a null
        // target and no arguments.
        MethodInfo main = typeof(Form1).Assembly.GetType("FenlaFen.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        // Answers each dialog Main opens by pressing its button or closing the main window, and
        // returns a label for Dialogs to collect. Null is returned for any form it does not
        // handle.
        Func<Form, string> use = form =>
        {
            if (form is ForceUpDateForm) { Get<Button>(form, "btnupdate").PerformClick(); return "ForceUpDateForm"; }
            if (form is ErrorInFoForm error) { string msg = error.ErrorInFoMsg; Get<Button>(form, "btnok").PerformClick(); return msg; }
            if (form is Form1 && Get<TextBox>(form, "txtcpu").Text != "") { Call(form, "MI_Click"); return "Form1"; }
            return null;
        };
        // When both version values are 9.9.9, startup stops at the forced-update dialog, and its
        // button opens the download link.
        Versions("9.9.9", "9.9.9");
        Opened();
        Assert.Equal(new[] { "ForceUpDateForm" }, Dialogs(() => main.Invoke(null, null), use));
        Assert.Equal(new[] { "xdg-open http://127.0.0.1:8090/crm/gecrmall45.rar" }, Opened());

        Versions("1.0.0", "1.0.0");
        // Path(false) makes startup end in the hardware error message. The finally block restores
        // it even if the assertion fails, so the last startup reaches Form1.
        Path(false);
        try
        {
            Assert.Equal(new[] { "无法获取电脑硬件信息，请联系技术部运维同事！" }, Dialogs(() => main.Invoke(null, null), use));
        }
        finally { Path(true); }
        Assert.Equal(new[] { "Form1" }, Dialogs(() => main.Invoke(null, null), use));
    }

    [Fact]
    public void MainWindow_ShowsTitleHostsHardwareAndNewVersionMenu()
    {
        Versions("1.0.0", "1.0.0");
        Form1 form = Form();
        Assert.Equal("CRM认证客户端-标准版(V1.0.0)", form.Text);
        // The area list holds a placeholder and two hosts. That count of two is the limit the area
        // test reaches.
        Assert.Equal(new[] { "=请选择您要登录的CRM=", "localhost:8090", "127.0.0.1:8090" }, form.areas[0].Items.Cast<ComboxEntity>().Select(c => c.value));
        Assert.Equal(Computer.CpuID, Get<TextBox>(form, "txtcpu").Text);
        Assert.Equal("127.0.0.1", Get<TextBox>(form, "txtip").Text);
        Assert.False(Get<ToolStripMenuItem>(form, "有新版本点击下载ToolStripMenuItem").Visible);
        Call(form, "MI_Click");

        // An offered 9.9.9 against 1.0.0 shows the optional new-version menu item.
        Versions("9.9.9", "1.0.0");
        form = Form();
        Opened();
        Assert.True(Get<ToolStripMenuItem>(form, "有新版本点击下载ToolStripMenuItem").Visible);
        Call(form, "有新版本点击下载ToolStripMenuItem_Click");
        Assert.Equal(new[] { "xdg-open http://127.0.0.1:8090/crm/gecrmall45.rar" }, Opened());
        Call(form, "MI_Click");
    }

    [Fact]
    public void Areas_AddUpToTheHostCountAndDeleteTheLast()
    {
        Form1 form = Form();
        // With two hosts, the first add raises the area count from 1 to 2. A second add is refused
        // with a dialog.
        Call(form, "btnaddarea_Click");
        Assert.Equal(2, form.practicalareanum);
        Assert.Equal(new[] { "超出系统区域个数！" }, Dialogs(() => Call(form, "btnaddarea_Click")));
        form.btndel.PerformClick();
        Assert.Equal(1, form.practicalareanum);
        // Deleting removes the last area's group box from the window, not only from the count.
        Assert.DoesNotContain(form.groupboxs[1], form.Controls.Cast<Control>());
        Call(form, "MI_Click");
    }

    [Fact]
    public void ChoosingAnArea_FillsItsIpAndTheSameCrmTwiceDisablesLogin()
    {
        Form1 form = Form();
        Call(form, "btnaddarea_Click");
        form.areas[0].SelectedIndex = 1;
        Assert.Equal("127.0.0.1", form.areaips[0].Text);
        // Picking the same host in both areas puts the warning under the area changed last and
        // disables login.
        form.areas[1].SelectedIndex = 1;
        Assert.Equal("信息提示:登录区域不能相同！", form.infolabel[1].Text);
        Assert.Contains(form.infolabel[1], form.groupboxs[1].Controls.Cast<Control>());
        Assert.False(Get<Button>(form, "button1").Enabled);
        form.areas[1].SelectedIndex = 2;
        form.areas[0].SelectedIndex = 2;
        Assert.Equal("信息提示:登录区域不能相同！", form.infolabel[0].Text);
        Assert.False(Get<Button>(form, "button1").Enabled);
        Call(form, "MI_Click");
    }

    [Fact]
    public void Login_OpensEachGatewayInTheChosenBrowserAndSavesTheAreas()
    {
        Versions("1.0.0", "1.0.0");
        Form1 form = Form();
        Get<CheckBox>(form, "CheckSavePassWord").Checked = true;
        Opened();
        // The arguments give an area's list index, then its user name and password, once per area.
        string summary = Login(form, 1, "zhangsan", "123456", 2, "lisi", "654321");
        Assert.Contains("区域1IP正确", summary);
        Assert.Contains("区域1登录成功", summary);
        Assert.Contains("区域2登录成功", summary);
        string[] opened = Opened();
        Assert.Equal(2, opened.Length);
        string gateway = opened.Single(line => line.StartsWith("xdg-open http://localhost:8090/Main/Gateway?token="));
        // The gateway link from the launch line is fetched, and the page it returns must name the
        // user.
        Assert.Contains("zhangsan", new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(gateway.Split(' ')[1]));
        // The saved area file must not hold the user name in plain text.
        Assert.DoesNotContain("zhangsan", File.ReadAllText(Dir + "area.txt"));
        Call(form, "MI_Click");

        form = Form(true);
        Call(form, "设置浏览器ToolStripMenuItem_Click");
        // The second click must not open another browser window, because Single() fails on two.
        Call(form, "设置浏览器ToolStripMenuItem_Click");
        BrowserForm browser = Application.OpenForms.OfType<BrowserForm>().Single();
        Get<TextBox>(browser, "txtbrowser").Text = Dir + "fake/browser";
        Call(browser, "btnsave_Click");
        Call(form, "MI_Click");

        form = Form(true);
        Assert.Equal(new[] { "zhangsan", "lisi" }, form.usernames.Select(t => t.Text));
        Assert.Equal("127.0.0.1:8090", form.areas[1].Text);
        Login(form);
        string[] chosen = Opened();
        Assert.Equal(2, chosen.Length);
        // After the fake browser path is saved, both gateway launches go through it.
        Assert.All(chosen, line => Assert.StartsWith("browser http://", line));
        Call(form, "MI_Click");
    }

    [Fact]
    public void Login_ShowsEachAreaCheckAndTheServersReasonUnderTheArea()
    {
        Form1 form = Form();
        Login(form, 1, "", "x");
        Assert.Equal("信息提示:请输入CRM用户名！", form.infolabel[0].Text);
        Assert.Contains(form.infolabel[0], form.groupboxs[0].Controls.Cast<Control>());
        Login(form, 1, "lisi", "");
        Assert.Equal("信息提示:请输入CRM密码！", form.infolabel[0].Text);
        // A server-side rejection shows the server's reason under the area, and the summary has no
        // IP check.
        string summary = Login(form, 1, "lisi", "wrong");
        Assert.Equal("提示:登录失败，原因：密码错误", form.infolabel[0].Text);
        Assert.DoesNotContain("IP", summary);
        Assert.Empty(Opened());
        Call(form, "MI_Click");

        string saved = "{\"AreaList\":[{\"Id\":1,\"UserName\":\"lisi\",\"PassWord\":\"654321\",\"AreaUrl\":\"crm.invalid:8090\"}]}";
        // The file is written the way the client reads it: DES-encrypted with the first 8
        // characters of the MD5 of the MAC address.
        File.WriteAllText(Dir + "area.txt", Security.DesEncryptTwo(saved, Security.MD5(Computer.MacAddress).Substring(0, 8)));
        form = Form(true);
        // The saved host uses the .invalid domain, which never resolves. The area is therefore
        // treated as unchosen, and the login button stays enabled.
        Login(form);
        Assert.Equal("信息提示:请选择您要登录的CRM！", form.infolabel[0].Text);
        Assert.True(Get<Button>(form, "button1").Enabled);
        Call(form, "MI_Click");
    }

    [Fact]
    public void Certification_RegistersTheAreasChangedIp()
    {
        Form1 form = Form();
        Login(form, 1, "zhangsan", "123456");
        // The changed IP must be replaced by the resolved one and registered on the server under
        // the user.
        form.areaips[0].Text = "192.0.2.1";
        CrmServer.Program.RegisteredIps.Clear();
        Call(form, "Certification");
        Assert.Equal("127.0.0.1", form.areaips[0].Text);
        Assert.Equal("127.0.0.1", CrmServer.Program.RegisteredIps["zhangsan"]);
        Assert.Contains("区域1认证成功", Get<Label>(form, "syslabelinfo").Text);
        Call(form, "MI_Click");
    }

    [Fact]
    public void Tray_ClosingHidesTheWindowAndDoubleClickBringsItBack()
    {
        Form1 form = Form();
        // Closing only hides the window to the tray. The form is still alive until MI_Click.
        form.Close();
        Assert.False(form.Visible);
        Assert.False(form.IsDisposed);
        Call(form, "NF_DoubleClick");
        Assert.True(form.Visible);
        Call(form, "MI_Click");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void Menus_OpenHelpUpdateAndDownload()
    {
        Versions("1.0.0", "1.0.0");
        Form1 form = Form();
        Assert.Equal(new[] { "已是最新版本，版本号：1.0.0" }, Dialogs(() => Get<ToolStripMenuItem>(form, "在线升级ToolStripMenuItem").PerformClick()));
        // Each menu handler is checked by the dialog text it shows or the link it opens.
        Assert.Equal(new[] { "后续开发" }, Dialogs(() => Call(form, "临时授权ToolStripMenuItem_Click")));
        Assert.Single(Dialogs(() => Call(form, "在线帮助ToolStripMenuItem_Click")));
        Opened();
        Get<ToolStripMenuItem>(form, "下载升级ToolStripMenuItem").PerformClick();
        Call(form, "帮助文档ToolStripMenuItem_Click");
        string[] opened = Opened();
        Assert.Contains("xdg-open http://127.0.0.1:8090/crm/gecrmall45.rar", opened);
        Assert.Single(opened, line => line.StartsWith("xdg-open http://note.youdao.com/"));
        Call(form, "MI_Click");
    }
}

/// <summary>
/// Checks the update decision and host resolution without opening any window.
/// </summary>
public class RuleTests
{
    [Fact]
    public void UpdateCheck_TellsTheOptionalFromTheForcedUpdate()
    {
        // The first Versions argument drives the optional check and the second drives the forced
        // one. So 9.9.9 against 1.0.0 is new but not forced.
        Versions("9.9.9", "1.0.0");
        Assert.True(AutoUpdateHelper.IsNewUpDate());
        Assert.False(AutoUpdateHelper.IsForceUpDate());
        Versions("1.0.0", "9.9.9");
        Assert.True(AutoUpdateHelper.IsForceUpDate());
        // With the server's version file gone, no update is found, and CheckAndUpdate returns
        // false.
        File.Delete(Dir + "crm/version.txt");
        Assert.False(AutoUpdateHelper.IsNewUpDate());
        Assert.False(AutoUpdateHelper.CheckAndUpdate());
        // The equal versions are restored so later tests start without an update.
        Versions("1.0.0", "1.0.0");
    }

    [Fact]
    public void GetIP_ResolvesAnAreaWithSchemeAndPortOrGivesNull()
    {
        Assert.Equal("127.0.0.1", Computer.GetIP("http://localhost:8090/"));
        // A host that cannot be resolved gives null rather than throwing.
        Assert.Null(Computer.GetIP("no-such-host.invalid:8090"));
    }
}
