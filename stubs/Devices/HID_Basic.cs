// Stand-in for the HID access library (MsiHid), not device code: it logs each call through
// DeviceLog and hands out one handle per opened device.
using System;
using System.Collections.Generic;
using DeviceStubs;

namespace MsiHid
{
    public static class HID_Basic
    {
        private static readonly List<string> OpenedDevices = new List<string>();

        /// <summary>
        /// Handle of the device with these ids, the same handle each time the device is opened.
        /// </summary>
        public static IntPtr openMyDevice(int iVendorId, int iProductId, int iUsagePage, int iUsage, int iInterface)
        {
            DeviceLog.Write("openMyDevice", iVendorId, iProductId, iUsagePage, iUsage, iInterface);
            string sDevice = string.Join(",", iVendorId, iProductId, iUsagePage, iUsage, iInterface);
            lock (OpenedDevices)
            {
                if (!OpenedDevices.Contains(sDevice))
                    OpenedDevices.Add(sDevice);
                return new IntPtr(OpenedDevices.IndexOf(sDevice) + 1);
            }
        }

        /// <summary>
        /// Sends the first iLength bytes of Buffer as a feature report.
        /// </summary>
        public static bool SetFeature(IntPtr Handle, byte[] Buffer, ulong iLength)
        {
            DeviceLog.Write("SetFeature", Handle, Buffer, iLength);
            return true;
        }

        /// <summary>
        /// Sends the first iLength bytes of Buffer as an output report.
        /// </summary>
        public static bool WriteDeviceOutput(IntPtr Handle, byte[] Buffer, ulong iLength)
        {
            DeviceLog.Write("WriteDeviceOutput", Handle, Buffer, iLength);
            return true;
        }
    }
}
