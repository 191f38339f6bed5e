using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace LorriNor.Library.Helpers
{
    public static class NetworkHelper
    {
        /// <summary>The hardware address of the first network interface that has one, as a number; 0 when none has.</summary>
        public static long MacAddr
        {
            get
            {
                foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] bytes = item.GetPhysicalAddress().GetAddressBytes();
                    if (bytes.Length == 0 || item.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    long value = 0;
                    foreach (byte b in bytes)
                        value = (value << 8) | b;
                    if (value != 0)
                        return value;
                }
                return 0;
            }
        }

        /// <summary>A stable identifier of this machine: a hash of its name and hardware address.</summary>
        public static string MachineId
        {
            get
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + MacAddr.ToString("X")));
                    return BitConverter.ToString(hash).Replace("-", string.Empty);
                }
            }
        }
    }
}
