/*
 * Opens a URL in the default browser: on Unix platforms it runs xdg-open with the URL, and
 * elsewhere it passes the URL to Process.Start for shell execution.
 */
using System;
using System.Diagnostics;

namespace FenlaFen
{
    /// <summary>
    /// 浏览器帮助类
    /// </summary>
    public static class BrowserHelper
    {
        /// <summary>
        /// 用系统默认浏览器打开地址（Mono下由xdg-open打开）
        /// </summary>
        public static void OpenDefaultBrowserUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
