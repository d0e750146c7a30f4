/*
 * Checks the update server's version list against Application.ProductVersion. IsNewUpDate compares
 * the first line and IsForceUpDate the second. CheckAndUpdate opens the download archive in the
 * default browser only when a newer version exists. Every check downloads version.txt again.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace FendaTecCommon
{
    /// <summary>
    /// 自动升级帮助类：读取升级服务器上的 crm/version.txt（第一行最新版本，第二行最低可用版本）
    /// </summary>
    public static class AutoUpdateHelper
    {
        /// <summary>
        /// 是否有新版本
        /// </summary>
        public static bool IsNewUpDate()
        {
            return IsAbove(0);
        }

        /// <summary>
        /// 是否必须升级
        /// </summary>
        public static bool IsForceUpDate()
        {
            return IsAbove(1);
        }

        /// <summary>
        /// 有新版本时打开下载地址
        /// </summary>
        public static bool CheckAndUpdate()
        {
            if (!IsNewUpDate())
            {
                return false;
            }
            string FrameWork = ConfigurationManager.AppSettings.Get("FrameWork");
            // The URL is plain concatenation, so ServerUrl must end with '/'; for example,
            // FrameWork "40" gives ServerUrl + "crm/gecrmall40.rar". A missing FrameWork setting
            // concatenates as empty.
            FenlaFen.BrowserHelper.OpenDefaultBrowserUrl(ServerUrl + "crm/gecrmall" + FrameWork + ".rar");
            return true;
        }

        private static string ServerUrl
        {
            get { return ConfigurationManager.AppSettings.Get("ServerUrl"); }
        }

        private static bool IsAbove(int line)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // RemoveEmptyEntries drops the empty pieces left by "\r\n" and blank lines, so
                    // index 0 and index 1 stay the first two non-blank lines.
                    string[] lines = client.DownloadString(ServerUrl + "crm/version.txt").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    // Strictly greater only. With lines "2.1.0" and "1.5.0" and product 1.8.0,
                    // there is a new version but no forced update. A network error, a missing line
                    // or an unparsable version gives false, so an unreachable server never forces
                    // an update.
                    return new Version(lines[line].Trim()) > new Version(Application.ProductVersion);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
