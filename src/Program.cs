/*
 * Starts the Windows Forms client as a single instance: a named mutex detects another running
 * copy, then one of three forms runs depending on a forced-update check and whether hardware IDs
 * were read. Any exception thrown during startup, or escaping a running form, is appended to
 * SoftLog.txt in the application's base directory rather than rethrown.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace FenlaFen
{
    public class Key
    {
        public const string PHONE_KEY = "CHANGEME";
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool isInstance = false;
            string softLogPath = AppDomain.CurrentDomain.BaseDirectory + "SoftLog.txt";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Mutex mutex = new Mutex(true, "CRM认证客户端");
                // WaitOne with a zero timeout returns at once; false means another process holds
                // the named mutex, so this copy shows a notice and exits.
                if (!mutex.WaitOne(0, false))
                {
                    isInstance = true;
                }
                if (!isInstance)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    if (FendaTecCommon.AutoUpdateHelper.IsForceUpDate())
                    {
                        Application.Run(new ForceUpDateForm());
                    }
                    else
                    {
                        // If either ID equals the literal "unknow", the error form runs instead of
                        // Form1.
                        if (Computer.CpuID=="unknow" || Computer.DiskID == "unknow" )
                        {
                            ErrorInFoForm m = new ErrorInFoForm();
                            m.ErrorInFoMsg = "无法获取电脑硬件信息，请联系技术部运维同事！";
                            Application.Run(m);
                        }
                        else
                        {
                            Application.Run(new Form1());
                        }
                     }
                }
                else
                {
                    MessageBox.Show("此程序已经在运行，请在屏幕右下角找到图标打开！", "信息提示");
                    return;
                }
                mutex.ReleaseMutex();
            }
            catch (System.Exception ex)
            {
                FileHelper.AppendFile("\r\n ---------------------------------------- \r\n " + ex.ToString(), softLogPath);
            }
        }
    }
}
