// Stand-in for Windows.Devices.WiFi, the Windows Wi-Fi adapter API, a device this machine lacks.
// Its adapter reports the networks named, one SSID a line, in the file that the environment
// variable WIFI_NETWORKS_FILE names; the file is read at each scan. Where that names no network
// there is no adapter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Windows.Devices.WiFi
{
    public class WiFiAdapter
    {
        private WiFiAdapter()
        {
            NetworkReport = new WiFiNetworkReport(new List<WiFiAvailableNetwork>());
        }

        public WiFiNetworkReport NetworkReport { get; private set; }

        public static Task<IReadOnlyList<WiFiAdapter>> FindAllAdaptersAsync()
        {
            List<WiFiAdapter> adapters = new List<WiFiAdapter>();
            if (ReadNetworks().Count > 0)
                adapters.Add(new WiFiAdapter());
            return Task.FromResult<IReadOnlyList<WiFiAdapter>>(adapters);
        }

        public Task ScanAsync()
        {
            NetworkReport = new WiFiNetworkReport(ReadNetworks().Select(s => new WiFiAvailableNetwork(s)).ToList());
            return Task.FromResult(0);
        }

        private static List<string> ReadNetworks()
        {
            string sFile = Environment.GetEnvironmentVariable("WIFI_NETWORKS_FILE");
            if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile))
                return new List<string>();
            return File.ReadAllLines(sFile).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }
    }

    public class WiFiNetworkReport
    {
        internal WiFiNetworkReport(IReadOnlyList<WiFiAvailableNetwork> networks)
        {
            AvailableNetworks = networks;
        }

        public IReadOnlyList<WiFiAvailableNetwork> AvailableNetworks { get; private set; }
    }

    public class WiFiAvailableNetwork
    {
        internal WiFiAvailableNetwork(string ssid)
        {
            Ssid = ssid;
        }

        public string Ssid { get; private set; }
    }
}
