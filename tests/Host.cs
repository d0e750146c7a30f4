using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenlaFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's forms as Program does, beside the CRM stand-in on App.config's port 8090.
/// A fake default browser (xdg-open) and a fake chosen browser write what they open to opened.txt.
/// </summary>
public static class Host
{
    public static readonly string Dir;
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static Host()
    {
        // The test host's base directory lacks the program's trailing slash.
        var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", Any).GetValue(AppDomain.CurrentDomain);
        setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        Dir = AppDomain.CurrentDomain.BaseDirectory;
        Directory.CreateDirectory(Dir + "fake");
        foreach (string name in new[] { "xdg-open", "browser" })
        {
            File.WriteAllText(Dir + "fake/" + name, "#!/bin/sh\necho \"" + name + " $*\" >> " + Dir + "opened.txt\n");
            Process.Start("chmod", "+x " + Dir + "fake/" + name).WaitForExit();
        }
        Path(true);
        CrmServer.Program.Start(8090);
    }

    /// <summary>PATH with the fakes, and with stubs/ (wmic) when asked.</summary>
    public static void Path(bool wmic)
    {
        Environment.SetEnvironmentVariable("PATH", Dir + "fake:" + (wmic ? System.IO.Path.GetFullPath(Dir + "../../../../stubs") + ":" : "") + "/usr/bin:/bin");
    }

    /// <summary>crm/version.txt of the stand-in: the newest version, then the lowest allowed.</summary>
    public static void Versions(string newest, string lowest)
    {
        File.WriteAllText(Dir + "crm/version.txt", newest + "\n" + lowest + "\n");
    }

    /// <summary>What the browsers were asked to open since the last call.</summary>
    public static string[] Opened()
    {
        Thread.Sleep(500);
        string[] lines = File.Exists(Dir + "opened.txt") ? File.ReadAllLines(Dir + "opened.txt") : new string[0];
        File.Delete(Dir + "opened.txt");
        return lines;
    }

    /// <summary>A shown main window whose hardware info has loaded; area.txt is removed first unless kept.</summary>
    public static Form1 Form(bool keepSaved = false)
    {
        if (!keepSaved) File.Delete(Dir + "area.txt");
        var form = new Form1();
        form.Show();
        Pump(() => Get<TextBox>(form, "txtcpu").Text != "");
        return form;
    }

    public static void Pump(Func<bool> until)
    {
        for (DateTime end = DateTime.Now.AddSeconds(10); !until() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    public static void Call(object target, string handler)
    {
        target.GetType().GetMethod(handler, Any).Invoke(target, new object[] { target, EventArgs.Empty });
    }

    /// <summary>Runs action while handle looks at each open form (by default: reads and closes message boxes); returns what it said.</summary>
    public static List<string> Dialogs(Action action, Func<Form, string> handle = null)
    {
        var said = new List<string>();
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                string text = (handle ?? CloseMessageBox)(form);
                if (text != null && !said.Contains(text)) said.Add(text);
            }
        };
        timer.Start();
        try { action(); } finally { timer.Dispose(); }
        return said;
    }

    static string CloseMessageBox(Form form)
    {
        if (form.GetType().Name != "MessageBoxForm" || !form.Visible) return null;
        form.Close();
        return Get<string>(form, "msgbox_text");
    }

    /// <summary>Fills the areas (CRM index in the list, user, password) and clicks 开始登录CRM; returns the summary dialog.</summary>
    public static string Login(Form1 form, params object[] areas)
    {
        for (int i = 0; i < areas.Length / 3; i++)
        {
            if (i >= form.practicalareanum) Call(form, "btnaddarea_Click");
            form.areas[i].SelectedIndex = (int)areas[3 * i];
            form.usernames[i].Text = (string)areas[3 * i + 1];
            form.passwords[i].Text = (string)areas[3 * i + 2];
        }
        return string.Join("\n", Dialogs(() => Call(form, "button1_Click")));
    }
}
