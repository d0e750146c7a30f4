/*
 * Reads identifiers of this machine and network. The CPU, disk and board serials come from running
 * wmic. The MAC comes from the first active interface that is not loopback. The public IP comes
 * from a page at the IpUrl app setting, and an area's IPv4 comes from DNS. Nothing is cached: each
 * property read starts a new process, enumeration or download. Failures give "unknow" for the wmic
 * values, "" for the public IP and null from GetIP.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace FenlaFen
{
    /// <summary>
    /// 电脑硬件信息
    /// </summary>
    public static class Computer
    {
        /// <summary>
        /// CPU序列号
        /// </summary>
        public static string CpuID
        {
            get { return Wmic("cpu get ProcessorId"); }
        }

        /// <summary>
        /// 硬盘序列号
        /// </summary>
        public static string DiskID
        {
            get { return Wmic("diskdrive get SerialNumber"); }
        }

        /// <summary>
        /// 主板序列号
        /// </summary>
        public static string Board
        {
            get { return Wmic("baseboard get SerialNumber"); }
        }

        /// <summary>
        /// 第一块可用网卡的MAC地址
        /// </summary>
        public static string MacAddress
        {
            get
            {
                // The order returned by GetAllNetworkInterfaces decides which interface wins.
                // PhysicalAddress.ToString gives uppercase hex without separators, such as
                // 001A2B3C4D5E, and no matching interface gives "".
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return nic == null ? "" : nic.GetPhysicalAddress().ToString();
            }
        }

        /// <summary>
        /// 本机公网IP，获取失败时为空
        /// </summary>
        public static string IpAddressInternet
        {
            get
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        // The first dotted quad of 1 to 3 digit groups anywhere in the page is
                        // returned, and a page without one gives "". A missing IpUrl setting or a
                        // network error ends in the catch.
                        return Regex.Match(client.DownloadString(ConfigurationManager.AppSettings.Get("IpUrl")), @"\d{1,3}(\.\d{1,3}){3}").Value;
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 区域地址解析出的IPv4地址，无法解析时为null
        /// </summary>
        public static string GetIP(string area)
        {
            try
            {
                string host = Regex.Replace(area, "^https?://", "").Split(':', '/')[0];
                // First throws when the host has no IPv4 address, so hosts with only IPv6
                // addresses also give null.
                return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Wmic(string query)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("wmic", query) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
                using (Process process = Process.Start(info))
                {
                    // wmic prints a header line and then the values. Skip(1) drops the header,
                    // Trim removes the trailing '\r' and padding, and only the first non-empty
                    // value is kept, so on a machine with several disks only the first serial is
                    // used.
                    string value = process.StandardOutput.ReadToEnd().Split('\n').Skip(1).Select(l => l.Trim()).FirstOrDefault(l => l != "");
                    // The output is read to the end before waiting, which keeps a full output pipe
                    // from blocking the child process while this thread waits.
                    process.WaitForExit();
                    return value ?? "unknow";
                }
            }
            catch (Exception)
            {
                return "unknow";
            }
        }
    }
}
