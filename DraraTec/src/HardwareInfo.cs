/*
 * Reads machine identifiers: the DNS host name and, through WMI queries, a processor ID, a
 * physical disk serial number and a network adapter MAC address. Each WMI method takes the first
 * instance the query returns and turns any exception into an empty string. On a machine with
 * several disks or adapters, the one chosen depends on the order WMI returns them.
 */
using System;
using System.Net;
using System.Management;

namespace DraraTec
{
    /// <summary>
    /// 获取硬件信息功能
    /// </summary>
    public class HardwareInfo
    {
        /// <summary>
        /// 获取电脑名
        /// </summary>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取CUP序列号
        /// </summary>
        /// <returns>string</returns>
        public static string GetCpuID()
        {
            try
            {
                //获取CPU序列号代码 
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                // If no processor instance comes back, strCpuID stays null and null is returned,
                // not the empty string used for exceptions.
                string strCpuID = null;
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return strCpuID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns>string</returns>
        public static string GetHardDiskID()
        {
            try
            {
                //获取硬盘ID 
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                string strHardDiskID = null;
                foreach (ManagementObject mo in searcher.Get())
                {
                    // A first disk whose SerialNumber is null makes ToString throw, so the method
                    // returns "" even when later disks have serials.
                    strHardDiskID = mo["SerialNumber"].ToString().Trim();
                    break;
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }

        //mac的方法
        public static string GetMacAddress()
        {
            string MacAddress = null;

            // Only adapters with a MAC address are considered, and root-enumerated devices are
            // excluded. Any failure gives an empty string, as in the methods above.
            try
            {
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE (MACAddress IS NOT NULL)  AND (NOT (PNPDeviceID LIKE 'ROOT%'))");
            ManagementObjectCollection moc = mos.Get(); foreach (ManagementObject mo in moc)
            {
                // The null check lets the loop pass over an adapter without an address; the first
                // adapter that has one is used.
                if (mo["MacAddress"] != null)
                {
                    MacAddress = mo["MacAddress"].ToString();
                    break;
                }
            }
            // Colons are stripped, so the hex digits come back without separators. If no adapter
            // matched, MacAddress is null, Replace throws, and the catch returns "".
            return MacAddress.Replace(":", "");
            }
            catch
            {
                return "";
            }
        }
    }
}
