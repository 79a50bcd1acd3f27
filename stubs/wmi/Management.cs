// Stand-in for the few System.Management (WMI) members that Form1.GetSerialPorts calls. It is
// compiled into the program only when it is not built on Windows (see src/OblaRio.csproj); Windows
// keeps the real System.Management. Under Mono the real ManagementObjectSearcher.Get() throws.
//
// It knows one query, "SELECT * FROM WIN32_SerialPort", and answers it with the machine's USB
// serial ports found in /sys/class/tty, each with the properties
//     DeviceID     the /dev path, e.g. /dev/ttyACM0
//     PNPDeviceID  "USB\VID_xxxx&PID_yyyy\<serial>", as Windows gives it
//     Caption      "USB Serial Device (<DeviceID>)"
// plus, when the environment setting OBLARIO_DECODER_PORT is set and that path exists, that port
// with the PNP device ID in OBLARIO_DECODER_PNP: the decoder stand-in (stubs/decoder) prints both
// settings.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string mQuery;

        public ManagementObjectSearcher(string queryString)
        {
            mQuery = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (mQuery.IndexOf("WIN32_SerialPort", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new NotSupportedException("The WMI stand-in only answers Win32_SerialPort: " + mQuery);
            }
            List<ManagementBaseObject> ports = new List<ManagementBaseObject>();
            foreach (string tty in Directory.GetFileSystemEntries("/sys/class/tty"))
            {
                // The tty's own folder under /sys/devices lies below the USB device that holds
                // idVendor, idProduct and serial.
                StringBuilder real = new StringBuilder(4096);
                if (realpath(tty, real) == IntPtr.Zero)
                {
                    continue;
                }
                string usb = Path.GetDirectoryName(real.ToString());
                while (usb != null && usb.StartsWith("/sys/devices/") && File.Exists(Path.Combine(usb, "idVendor")) == false)
                {
                    usb = Path.GetDirectoryName(usb);
                }
                if (usb == null || usb.StartsWith("/sys/devices/") == false)
                {
                    continue;
                }
                string serialFile = Path.Combine(usb, "serial");
                string serial = File.Exists(serialFile) ? File.ReadAllText(serialFile).Trim() : Path.GetFileName(usb);
                string deviceId = "/dev/" + Path.GetFileName(tty);
                ports.Add(new ManagementBaseObject(deviceId,
                    "USB\\VID_" + File.ReadAllText(Path.Combine(usb, "idVendor")).Trim().ToUpperInvariant()
                    + "&PID_" + File.ReadAllText(Path.Combine(usb, "idProduct")).Trim().ToUpperInvariant()
                    + "\\" + serial,
                    "USB Serial Device (" + deviceId + ")"));
            }

            string decoderPort = Environment.GetEnvironmentVariable("OBLARIO_DECODER_PORT");
            // Like an unplugged USB port, the stand-in's port is listed only while its path exists.
            if (string.IsNullOrEmpty(decoderPort) == false && File.Exists(decoderPort))
            {
                ports.Add(new ManagementBaseObject(decoderPort,
                    Environment.GetEnvironmentVariable("OBLARIO_DECODER_PNP") ?? "",
                    "Decoder stand-in (" + decoderPort + ")"));
            }
            return new ManagementObjectCollection(ports);
        }

        public void Dispose()
        {
        }

        [DllImport("libc")]
        private static extern IntPtr realpath(string path, StringBuilder resolvedPath);
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> mItems;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            mItems = items;
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> mProperties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string deviceId, string pnpDeviceId, string caption)
        {
            mProperties["DeviceID"] = deviceId;
            mProperties["PNPDeviceID"] = pnpDeviceId;
            mProperties["Caption"] = caption;
        }

        public object GetPropertyValue(string propertyName)
        {
            return mProperties[propertyName];
        }
    }
}
