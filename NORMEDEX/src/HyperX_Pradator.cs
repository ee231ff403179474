/*
 * Sets a lighting mode by writing byte values into registers of one bus device at address 0x4e,
 * with a 10 ms pause between most writes. Both public methods open by writing 1 to register 0xe1
 * and close by writing 2 and then 3 there. SetCustomMode also writes mode-specific registers and
 * the colour bytes to 0xec, 0xed and 0xee. Each write goes through SetSMBusControl, which picks
 * one of two MB calls by App.bX299. The class keeps no state of its own.
 */
namespace NORMEDEX
{
    using System.Threading;

    public class HyperX_Pradator
    {
        public HyperX_Pradator()
        {
        }

        /// <summary>
        /// The mode goes to 0xe4. Modes 2, 3, 6, 7, 8 and 9 add their own register writes, and any
        /// other value adds none. The thread blocks on every pause: mode 3 makes 15 writes with 14
        /// sleeps, about 140 ms, while an unlisted mode such as 1 makes 7 writes with 7 sleeps,
        /// about 70 ms.
        /// </summary>
        public void SetCustomMode(int mode, byte r, byte g, byte b)
        {
            this.SetSMBusControl(0x4e, 0xe1, 1);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xe4, mode);
            Thread.Sleep(10);
            switch (mode)
            {
                case 2:
                    this.SetSMBusControl(0x4e, 0xd1, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 210, 0x60);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdd, 100);
                    break;

                case 3:
                    this.SetSMBusControl(0x4e, 0xd7, 5);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xd8, 220);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xd9, 5);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xda, 220);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdb, 5);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 220, 220);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xde, 100);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdf, 0);
                    break;

                case 6:
                    this.SetSMBusControl(0x4e, 0xd3, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xd4, 80);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdb, 3);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 220, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdd, 100);
                    break;

                case 7:
                    this.SetSMBusControl(0x4e, 0xd3, 1);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xd4, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdb, 1);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 220, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xea, 5);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xeb, 220);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdd, 100);
                    Thread.Sleep(10);
                    break;

                case 8:
                    this.SetSMBusControl(0x4e, 0xd1, 0);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 210, 0x60);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdd, 100);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xde, 0x23);
                    Thread.Sleep(10);
                    this.SetSMBusControl(0x4e, 0xdf, 0);
                    break;

                case 9:
                    this.SetSMBusControl(0x4e, 0xdd, 100);
                    Thread.Sleep(10);
                    break;
            }
            // Case 7 ends with its own sleep, so after that mode this adds a second 10 ms pause
            // before the colour writes.
            Thread.Sleep(10);
            // r, g and b widen from byte to int, so the data written here stays within 0 to 255.
            this.SetSMBusControl(0x4e, 0xec, r);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xed, g);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xee, b);
            Thread.Sleep(10);
            // The 2 and 3 writes to 0xe1 come after every setting write, in the same closing order
            // that SetDefaultMode uses.
            this.SetSMBusControl(0x4e, 0xe1, 2);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xe1, 3);
        }

        /// <summary>
        /// Uses the same opening and closing writes as SetCustomMode, but puts the mode in 0xe2
        /// instead of 0xe4 and writes no colour or mode-specific registers. That is four writes and
        /// three 10 ms sleeps, about 30 ms.
        /// </summary>
        public void SetDefaultMode(int mode)
        {
            this.SetSMBusControl(0x4e, 0xe1, 1);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xe2, mode);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xe1, 2);
            Thread.Sleep(10);
            this.SetSMBusControl(0x4e, 0xe1, 3);
        }

        /// <summary>
        /// App.bX299 is read on every write, so changing it while a sequence runs switches the path
        /// partway through. The X299 branch passes only offset and data; only the other branch uses
        /// addr.
        /// </summary>
        private void SetSMBusControl(int addr, int offset, int data)
        {
            if (App.bX299)
            {
                MB.ControlKingStonDRAMLED_X299(offset, data);
            }
            else
            {
                MB.SMBusControl(addr, offset, data);
            }
        }
    }
}
