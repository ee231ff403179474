/*
 * Declares entry points into MSIEneHal.dll for memory-module lighting; every import uses the
 * default platform calling convention and returns a BOOL-marshaled success flag, while mode,
 * colour, speed and direction travel as single bytes (0 to 255).
 */
using System.Runtime.InteropServices;

namespace NORMEDEX
{
    static class DRAMEneLed
    {
        internal const string DLL_FileName = "MSIEneHal.dll";

        [DllImport(DLL_FileName, CharSet = CharSet.Unicode)]
        public static extern bool DRAM_Init();

        [DllImport(DLL_FileName)]
        public static extern bool DRAM_Release();

        [DllImport(DLL_FileName)]
        public static extern bool DRAM_SetColor(byte mode, byte red, byte green, byte blue);

        [DllImport(DLL_FileName)]
        public static extern bool DRAM_GlobalSetColor(byte mode);

        [DllImport(DLL_FileName)]
        public static extern bool DRAM_SetColorOptSpeed(byte mode, byte red, byte green, byte blue, byte speed, byte direction);
    }

}
