/*
 * Reads identifiers of the local machine: the host name, the processor ID, the first disk serial,
 * a MAC address (by two different routes), the baseboard serial and the BIOS serial. Each static
 * reader works on its own and shares no state with the others. The processor, disk, adapter,
 * baseboard and BIOS readers query WMI through System.Management. The second MAC reader uses
 * NetworkInterface instead. A caught exception goes to ErrorLog.Add and is replaced by a fixed
 * marker string, so the caller gets a string back, or null where WMI returns no instance.
 */
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace SysPub
{
    /// <summary>
    /// 获取机器硬件信息,生成唯一ID号,用于从作为软件许可证的生成和验证
    /// </summary>
    class HardwareInfo
    {
        /// <summary>
        /// 机器名,以IPV6的方式获取,获取的是自动默认分配的名称,没有设置过的话需要通过控制面板手动设置
        /// </summary>
        /// <returns></returns>
        internal static string GetHostName()
        {
            try
            {
                // Only a SocketException is caught here; it is logged and the marker below is
                // returned.
                return Dns.GetHostName();
            }
            catch (SocketException se)
            {
                ErrorLog.Add(se);
                return "HostNameNotGet";
            }
        }

        /// <summary>
        /// cpu号,每台机器都不一样
        /// </summary>
        /// <returns></returns>
        internal static string GetCpuID()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                // Takes the ProcessorId of the first Win32_Processor instance only. No instances
                // gives null from FirstOrDefault, and a null ProcessorId makes ToString throw,
                // which the catch turns into the marker.
                return mc.GetInstances()
                    .Cast<System.Management.ManagementObject>()
                    .Select(mo => mo.Properties["ProcessorId"].Value.ToString())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                return "CpuIDNotGet";
            }
        }


        /// <summary>
        /// 硬盘ID，每台机器都不一样
        /// </summary>
        /// <returns></returns>
        internal static string GetHardDiskID()
        {
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                // Takes the SerialNumber of the first Win32_PhysicalMedia row, with surrounding
                // spaces trimmed. A null SerialNumber throws in ToString and ends in the catch,
                // and no rows gives null.
                return mos.Get()
                    .Cast<System.Management.ManagementObject>()
                    .Select(mo => mo["SerialNumber"].ToString().Trim())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                return "HardDiskIDNotGet";
            }
        }

        /// <summary>
        /// MAC地址,网卡唯一,每台机器都不一样
        /// </summary>
        /// <returns></returns>
        internal static string GetMacAddress()
        {

            try
            {
                // The WMI filter keeps only adapters that have a MAC address and whose PNPDeviceID
                // does not start with ROOT, so devices listed under the ROOT tree are left out.
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE (MACAddress IS NOT NULL) " + " AND (NOT (PNPDeviceID LIKE 'ROOT%'))");

                string mac = mos.Get()
                    .Cast<System.Management.ManagementObject>()
                    .Where(mo => mo["MacAddress"] != null)
                    .Select(mo => mo["MacAddress"].ToString())
                    .FirstOrDefault();
                // No matching adapter returns an empty string, not the marker. Otherwise colons
                // are removed, e.g. 00:1A:2B:3C:4D:5E becomes 001A2B3C4D5E.
                if (mac == null)
                    return "";
                return mac.Replace(":", "");
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                return "MacAddressNotGet";
            }
        }

        /// <summary>
        /// MAC地址，网卡唯一，每台机器都不一样,直接从系统类库NetworkInterface中获取网卡MAC地址
        /// </summary>
        /// <returns></returns>
        internal static string GetMacAddressByNetworkInformation()
        {
            //mac地址
            string macAddress = "";
            try
            {
                // Walks adapters in the order GetAllNetworkInterfaces returns them and stops at
                // the first with a non-empty physical address. If none has one, the empty initial
                // value is returned.
                foreach (System.Net.NetworkInformation.NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    //判断在本机的所有网络接口中是否存在网络物理地址中ID不为空的
                    if (!string.IsNullOrEmpty(adapter.GetPhysicalAddress().ToString()))
                    {
                        //返回网络接口的媒体访问控制地址，MAC值
                        macAddress = adapter.GetPhysicalAddress().ToString();
                        //解析MAC地址为每两个字符中间加一个“:”的形式
                        for (int i = 1; i < 6; i++)
                        {
                            // PhysicalAddress.ToString gives bare hex, and inserting at 2, 5, 8,
                            // 11 and 14 puts a colon after each byte as the string grows, e.g.
                            // 001A2B3C4D5E becomes 00:1A:2B:3C:4D:5E. So this method returns the
                            // colon form, while GetMacAddress returns the bare form.
                            macAddress = macAddress.Insert(3 * i - 1, ":");
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                macAddress = "MacAddressByNetworkInformationNotGet";
            }
            return macAddress;
        }

        /// <summary>
        /// 获取主板id
        /// </summary>
        /// <returns></returns>
        internal static string MainCardId()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection mo = mc.GetInstances();
                string strID = null;
                // Only the first Win32_BaseBoard instance is read. With no instances, strID stays
                // null and null is returned.
                foreach (ManagementObject mo1 in mo)
                {

                    strID = mo1.Properties["SerialNumber"].Value.ToString();
                    break;

                }
                return strID;
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                return "MainCardId_NotGet";
            }
        }

        /// <summary>
        /// 获取Bios的序列号
        /// </summary>
        /// <returns></returns>
        internal static string BIOSId()
        {
            try
            {
                // Same pattern for Win32_BIOS: the first instance's SerialNumber, or null if there
                // is no instance. A null SerialNumber throws in ToString and returns the marker.
                ManagementClass mc = new ManagementClass("Win32_BIOS");
                ManagementObjectCollection moc = mc.GetInstances();
                string strID = null;
                foreach (ManagementObject mo in moc)
                {
                    strID = mo.Properties["SerialNumber"].Value.ToString();
                    break;
                }
                return strID;
            }
            catch (Exception ex)
            {
                ErrorLog.Add(ex);
                return "BIOSIdNotGet";
            }
        }
    }
}
