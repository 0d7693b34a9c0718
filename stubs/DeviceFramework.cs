// Stand-in for the maker's device framework (its device layer), which can't be had. The USB bus is
// a folder named by the environment variable UDFU_USB_DEVICES; a device is a file in it named
// VVVV_PPPP_SERIAL (vendor and product id in hex, then the serial number), holding its flash memory.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace VELRORA.DEVICE_FRAMEWORK
{
    public enum RESULT
    {
        E_SUCCESS,
        E_INVALID_FORMAT,
        E_END_OF_DATA,
        E_DEVICE_ERROR
    }

    public interface IFrameworkDevice
    {
        string SerialNumber { get; }
    }

    /// <summary>
    /// A device file on the stand-in USB bus.
    /// </summary>
    public class CUSBDevice : IFrameworkDevice
    {
        public UInt16 VendorId { get; private set; }
        public UInt16 ProductId { get; private set; }
        public string SerialNumber { get; private set; }
        public string Path { get; private set; }

        public CUSBDevice(UInt16 p_VendorId, UInt16 p_ProductId, string p_SerialNumber, string p_Path)
        {
            VendorId = p_VendorId;
            ProductId = p_ProductId;
            SerialNumber = p_SerialNumber;
            Path = p_Path;
        }
    }

    public class CTimeoutMonitor
    {
        private Stopwatch m_Stopwatch = new Stopwatch();
        private int m_Timeout;

        public void Start(int p_Milliseconds)
        {
            m_Timeout = p_Milliseconds;
            m_Stopwatch.Restart();
        }

        /// <summary>
        /// The milliseconds left; 0 or less once the timeout has run out.
        /// </summary>
        public int GetTimeLeft()
        {
            return m_Timeout - (int)m_Stopwatch.ElapsedMilliseconds;
        }
    }

    public class CUSBInterfaceManagerEx
    {
        private string m_BusFolder;
        private List<KeyValuePair<UInt16, UInt16>> m_UsbIds = new List<KeyValuePair<UInt16, UInt16>>();

        /// <summary>
        /// Opens the bus: the folder that UDFU_USB_DEVICES names.
        /// </summary>
        public void Create()
        {
            string l_Folder = Environment.GetEnvironmentVariable("UDFU_USB_DEVICES");
            if (string.IsNullOrEmpty(l_Folder))
                throw new InvalidOperationException("The USB bus can't be opened: UDFU_USB_DEVICES is not set.");
            if (!Directory.Exists(l_Folder))
                throw new DirectoryNotFoundException("The USB bus can't be opened: the folder " + l_Folder + " does not exist.");
            m_BusFolder = l_Folder;
        }

        public void InsertUsbId(UInt16 p_VendorId, UInt16 p_ProductId)
        {
            m_UsbIds.Add(new KeyValuePair<UInt16, UInt16>(p_VendorId, p_ProductId));
        }

        public void Stop()
        {
            m_BusFolder = null;
        }

        /// <summary>
        /// The devices plugged in now whose ids were inserted.
        /// </summary>
        internal List<IFrameworkDevice> GetDevices()
        {
            List<IFrameworkDevice> l_Devices = new List<IFrameworkDevice>();
            if (m_BusFolder == null)
                return l_Devices;

            foreach (string l_Path in Directory.GetFiles(m_BusFolder))
            {
                string[] l_Parts = System.IO.Path.GetFileName(l_Path).Split(new char[] { '_' }, 3);
                UInt16 l_VendorId, l_ProductId;
                if (l_Parts.Length == 3 &&
                    UInt16.TryParse(l_Parts[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out l_VendorId) &&
                    UInt16.TryParse(l_Parts[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out l_ProductId) &&
                    m_UsbIds.Contains(new KeyValuePair<UInt16, UInt16>(l_VendorId, l_ProductId)))
                {
                    l_Devices.Add(new CUSBDevice(l_VendorId, l_ProductId, l_Parts[2], l_Path));
                }
            }
            return l_Devices;
        }
    }

    public class CDeviceManager
    {
        private List<CUSBInterfaceManagerEx> m_InterfaceManagers = new List<CUSBInterfaceManagerEx>();

        public void AddInterfaceManager(CUSBInterfaceManagerEx p_InterfaceManager)
        {
            m_InterfaceManagers.Add(p_InterfaceManager);
        }

        /// <summary>
        /// The devices of all managers that are plugged in now, read anew on each call.
        /// </summary>
        public List<IFrameworkDevice> Devices
        {
            get
            {
                List<IFrameworkDevice> l_Devices = new List<IFrameworkDevice>();
                foreach (CUSBInterfaceManagerEx l_Manager in m_InterfaceManagers)
                {
                    l_Devices.AddRange(l_Manager.GetDevices());
                }
                return l_Devices;
            }
        }
    }

    public class CLogMessage
    {
        private DateTime m_Time = DateTime.Now;
        private string m_Message;

        public CLogMessage(string p_Message)
        {
            m_Message = p_Message;
        }

        public override string ToString()
        {
            return m_Time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + m_Message;
        }
    }

    public class CMessageLogger
    {
        private List<CLogMessage> m_Logs = new List<CLogMessage>();

        public IEnumerable<CLogMessage> Logs
        {
            get { return m_Logs; }
        }

        public void Log(string p_Message)
        {
            m_Logs.Add(new CLogMessage(p_Message));
        }
    }
}
