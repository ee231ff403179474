// Stand-in for the motherboard access library (SMBus and LED controller), not device code: it logs
// each call through DeviceLog. This file holds the static calls HyperX_Pradator makes.
using DeviceStubs;

namespace NORMEDEX
{
    public partial class MB
    {
        /// <summary>
        /// Writes data to register offset of the SMBus device at addr.
        /// </summary>
        public static void SMBusControl(int addr, int offset, int data)
        {
            DeviceLog.Write("SMBusControl", addr, offset, data);
        }

        /// <summary>
        /// Writes data to register offset of the DRAM lighting controller of an X299 board.
        /// </summary>
        public static void ControlKingStonDRAMLED_X299(int offset, int data)
        {
            DeviceLog.Write("ControlKingStonDRAMLED_X299", offset, data);
        }
    }
}
