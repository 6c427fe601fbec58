using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace DotaPubStats
{
    public class Sniffer
    {
        /// <summary>
        /// The IPv4 addresses of this machine, as text.
        /// </summary>
        public static string[] GetAvailableIPs()
        {
            List<string> ips = new List<string>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in ni.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        ips.Add(address.Address.ToString());
                }
            }
            return ips.ToArray();
        }
    }
}
