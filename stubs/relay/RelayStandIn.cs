// Stand-in for the membrane-bag relay (equipment 131, or 132 for its IoT model), a device this
// machine lacks. It makes the USB serial port the program opens: a pseudo-terminal pair made by
// socat, whose program end is linked at the port name its settings give, listed under
// HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM with a USBSER value name, as the USB serial
// driver lists it on Windows (the value is removed again when the stand-in stops). It answers the
// program's frames (200, command, N, N bytes, CRC, 128) from a settings file that holds its
// identity, password, parameters and latched status registers, and keeps there what the program
// writes. The file is read again for every request, so it can be edited while the stand-in runs.
// Mono's SerialPort needs ptyshim.so (built beside this program) loaded with LD_PRELOAD to open
// the pseudo-terminal.
//
// Usage: mono RelayStandIn.exe <settings file>    (missing settings take their defaults)
// Stop it with Ctrl+C or SIGTERM.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace pelveRel.Stubs.Relay
{
    public static class RelayStandIn
    {
        private const string sSerialComm = @"HARDWARE\DEVICEMAP\SERIALCOMM";

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono RelayStandIn.exe <settings file>");
                return 2;
            }
            // The file is written back whole, so it shows every setting there is to edit.
            RelaySettings settings = RelaySettings.Load(args[0]);
            settings.Save();
            string sPort = settings["port"];
            string sRelaySide = Path.Combine(Path.GetTempPath(), "relay-" + Path.GetFileName(sPort));
            string sValueName = @"\Device\USBSER" + new string(sPort.Where(char.IsDigit).ToArray()).PadLeft(3, '0');

            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + sPort + " pty,raw,echo=0,link=" + sRelaySide) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(sPort) && File.Exists(sRelaySide)); i++)
                Thread.Sleep(100);
            if (socat.HasExited || !File.Exists(sPort))
            {
                Console.Error.WriteLine("socat could not make the port " + sPort);
                return 1;
            }

            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(sSerialComm))
                rk.SetValue(sValueName, sPort);
            Console.WriteLine("Relay " + settings["equipment"] + " on " + sPort + " (" + sValueName + "), settings in " + args[0]);

            Thread reader = new Thread(() => Serve(sRelaySide, args[0])) { IsBackground = true };
            reader.Start();

            UnixSignal[] signals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            while (!socat.HasExited && UnixSignal.WaitAny(signals, 500) == 500)
            {
            }

            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(sSerialComm))
                rk.DeleteValue(sValueName, false);
            if (!socat.HasExited)
            {
                Syscall.kill(socat.Id, Signum.SIGTERM);
                socat.WaitForExit(2000);
            }
            Console.WriteLine("Relay stopped");
            return 0;
        }

        private static void Serve(string sRelaySide, string sSettings)
        {
            try
            {
                ServeFrames(sRelaySide, sSettings);
            }
            catch (IOException)
            {
                // The pseudo-terminal closes when socat ends as the stand-in stops.
            }
        }

        private static void ServeFrames(string sRelaySide, string sSettings)
        {
            using (FileStream input = new FileStream(sRelaySide, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream output = new FileStream(sRelaySide, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                List<byte> frame = new List<byte>();
                byte[] buffer = new byte[256];
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        // A frame starts with 200; bytes before one (the zeros some requests
                        // trail) are dropped.
                        if (frame.Count == 0 && buffer[i] != 200)
                            continue;
                        frame.Add(buffer[i]);
                        if (frame.Count < 3 || frame.Count < frame[2] + 5)
                            continue;
                        byte[] request = frame.ToArray();
                        frame.Clear();
                        byte[] reply = RelayProtocol.Answer(request, RelaySettings.Load(sSettings));
                        Console.WriteLine("request " + string.Join(" ", request) + (reply == null ? "  (no answer)" : "  answer " + string.Join(" ", reply)));
                        if (reply != null)
                        {
                            output.Write(reply, 0, reply.Length);
                            output.Flush();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The relay's answers. Each answer is a frame 210, command, N, N bytes, CRC, 128; a request
    /// with a wrong CRC or terminator, or an unknown command, gets none.
    /// </summary>
    public static class RelayProtocol
    {
        public static byte[] Answer(byte[] request, RelaySettings s)
        {
            int n = request[2];
            if (request[n + 4] != 128 || Crc(request, n + 3) != request[n + 3])
                return null;
            byte[] data = request.Skip(3).Take(n).ToArray();
            byte equipment = s.Byte("equipment");
            int[] hardware = s.Version("hardware"), firmware = s.Version("firmware"), software = s.Version("software");
            double dSoftware = software[0] + software[1] / 100.0;
            int password = s.Int("password");
            byte[] answer;
            switch (request[1])
            {
                case 0:
                    int serial = s.Int("serial");
                    DateTime calibration = DateTime.ParseExact(s["calibration"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    byte[] product = s.Bytes("product", 4), options = s.Bytes("options", 3);
                    answer = new byte[] { equipment, (byte)(serial >> 16), (byte)(serial >> 8), (byte)serial,
                        (byte)calibration.Day, (byte)calibration.Month, (byte)(calibration.Year - 2000), s.Byte("transmission"),
                        (byte)hardware[1], (byte)hardware[0], (byte)firmware[1], (byte)firmware[0],
                        product[0], 0, product[1], 0, product[2], 0, product[3], options[0], options[1], options[2],
                        (byte)password, (byte)(password >> 8), (byte)software[1], (byte)software[0] };
                    break;
                case 2:
                    List<byte> parameters = new List<byte> { s.Byte("relays"), s.Byte("address"), s.Byte("protocol"), s.Byte("parity"),
                        s.Byte("speed"), s.Byte("protection"), (byte)(password >> 8), (byte)password };
                    if (dSoftware >= 3.0)
                        parameters.Add(s.Byte("fault"));
                    answer = parameters.ToArray();
                    break;
                case 1:
                    string[] keys = { "relays", "address", "protocol", "parity", "speed", "protection" };
                    for (int i = 0; i < keys.Length; i++)
                        s[keys[i]] = data[i].ToString();
                    s["password"] = (data[6] + data[7] * 256).ToString();
                    if (data.Length > 8)
                        s["fault"] = data[8].ToString();
                    s.Save();
                    answer = new[] { equipment };
                    break;
                case 104:
                    answer = dSoftware < 4.0
                        ? new[] { equipment, (byte)firmware[0], (byte)firmware[1], s.Byte("liquid"), s.Byte("sensorfault") }
                        : new[] { equipment, (byte)firmware[1], (byte)firmware[0], s.Byte("liquid"), s.Byte("sensorfault") };
                    break;
                case 106:
                    s["liquid"] = "0";
                    s["sensorfault"] = "0";
                    s.Save();
                    answer = new[] { equipment };
                    break;
                case 107:
                    s["password"] = (dSoftware < 3.0 ? data[1] * 256 + data[2] : data[2] * 256 + data[1]).ToString();
                    s.Save();
                    answer = data;
                    break;
                default:
                    return null;
            }
            return Frame(request[1], answer);
        }

        private static byte[] Frame(byte command, byte[] data)
        {
            List<byte> frame = new List<byte> { 210, command, (byte)data.Length };
            frame.AddRange(data);
            frame.Add(Crc(frame.ToArray(), frame.Count));
            frame.Add(128);
            return frame.ToArray();
        }

        /// <summary>Reflected CRC-8, polynomial 0x8C, starting at 0, over the first count bytes.</summary>
        private static byte Crc(byte[] bytes, int count)
        {
            int crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8C : crc >> 1;
            }
            return (byte)crc;
        }
    }

    /// <summary>
    /// The relay's settings file: one key=value a line. Versions are major.minor with a two-digit
    /// minor ("3.50"), the calibration date is yyyy-MM-dd, product (four parts) and options (three
    /// bytes) are comma-separated, relays holds bit 0 (liquid-detection relay inverse) and bit 1
    /// (fault relay inverse), and liquid and sensorfault are the latched status registers.
    /// </summary>
    public class RelaySettings
    {
        private static readonly string[,] asDefaults =
        {
            { "port", "/dev/ttyUSB0" }, { "equipment", "131" }, { "serial", "123456" }, { "calibration", "2024-03-15" },
            { "transmission", "0" }, { "hardware", "1.00" }, { "firmware", "2.05" }, { "software", "3.00" },
            { "product", "1,2,3,4" }, { "options", "0,0,0" }, { "password", "1234" }, { "relays", "0" },
            { "address", "1" }, { "protocol", "1" }, { "parity", "0" }, { "speed", "0" }, { "protection", "0" },
            { "fault", "1" }, { "liquid", "1" }, { "sensorfault", "0" }
        };

        private readonly string sFile;
        private readonly Dictionary<string, string> dicValues = new Dictionary<string, string>();

        private RelaySettings(string file)
        {
            sFile = file;
        }

        public string this[string key]
        {
            get { return dicValues[key]; }
            set { dicValues[key] = value; }
        }

        public static RelaySettings Load(string file)
        {
            RelaySettings s = new RelaySettings(file);
            for (int i = 0; i < asDefaults.GetLength(0); i++)
                s.dicValues[asDefaults[i, 0]] = asDefaults[i, 1];
            if (!File.Exists(file))
                return s;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.TrimStart().StartsWith("#"))
                    s.dicValues[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return s;
        }

        public void Save()
        {
            File.WriteAllLines(sFile, dicValues.Select(kv => kv.Key + "=" + kv.Value));
        }

        public int Int(string key)
        {
            return int.Parse(dicValues[key], CultureInfo.InvariantCulture);
        }

        public byte Byte(string key)
        {
            return (byte)Int(key);
        }

        public byte[] Bytes(string key, int count)
        {
            return dicValues[key].Split(',').Select(p => byte.Parse(p.Trim(), CultureInfo.InvariantCulture)).Concat(new byte[count]).Take(count).ToArray();
        }

        public int[] Version(string key)
        {
            string[] parts = dicValues[key].Split('.');
            return new[] { int.Parse(parts[0], CultureInfo.InvariantCulture), parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0 };
        }
    }
}
