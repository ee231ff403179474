using System.Runtime.InteropServices;
using System;

namespace NORMEDEX
{
    /// <summary>
    /// Handles come from EnumerateGSkillDramControl and must each be released with
    /// ReleaseGSkillDramControl.
    /// </summary>
    static class GSKILL_DRAM
    {
        internal const string DLL_FileName = "GskillSDK.dll";

        /*
            * @brief Enumerate all G.Skill dram controller and return the array of handle.
            * @param handles [out] The array used to store handle.
            * @param size [in] The size of array.
            * @return The number of G.Skill dram controller.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EnumerateGSkillDramControl(IntPtr[] handles, int size);
        /*
            * @brief Set the light mode for G.Skill dram.
            * @param Handle [in] The handle of s dram controller.
            * @param mode [in] G.Skill dram light mode to be set.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetGSkillDramLightMode(IntPtr handle, int mode);
        /*
            * @brief Set the light color for G.Skill dram.
            * @param handle [in] The handle of s dram controller.
            * @param color [in] The color list to be set. The length of this list must equal with the value returned by GetGSkillDramLightCount.
            * @param size [in] The size of color list.
            * @return  >0: the length of colors being set, <0: error code.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetGSkillDramLightColor(IntPtr handle, byte[] color, int size);

        /**
            * @brief Get the light color for G.Skill dram.
            * @param handle [in] The handle of s dram controller.
            * @param color [out] The color list used to store color.
            * @param size [in] The size of color list.
            * @return  >0: the length of colors being get, <0: error code.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetGSkillDramLightColor(IntPtr handle, byte[] color, int size);
        /*
            * @brief Get the count of light in G.Skill dram.
            * @param handle [in] The handle of s dram controller.
            * @return The count of light. -1 means error.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetGSkillDramLightCount(IntPtr handle);
        /*
            * @brief Release a G.Skill dram controller.
            * @return -1 means failed.
            */
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReleaseGSkillDramControl(IntPtr handle);
    }

    /// <summary>
    /// No explicit values are given, so members are numbered 0 to 10 in declaration order;
    /// reordering changes what each one maps to.
    /// </summary>
    enum GSKDDRStyle
    {
        GSKDDR_Sync,
        GSKDDR_Static,
        GSKDDR_Breathing,
        GSKDDR_Flashing,
        GSKDDR_ColorCycle,
        /// <summary>
        /// Each Init entry is paired with the Loop entry after it.
        /// </summary>
        GSKDDR_MeteorInit,
        GSKDDR_MeteorLoop,
        GSKDDR_RainbowInit,
        GSKDDR_RainbowLoop,
        GSKDDR_MarqueeInit,
        GSKDDR_MarqueeLoop
    }

    /// <summary>
    /// Explicit values keep these indices fixed even if members are reordered.
    /// </summary>
    public enum GSKILL_EFF_INDEX
    {
        NoAnimation = 0,   //No animation //無動畫
        Breathing = 1,    //Breathing//呼吸
        ColorCycle = 2,   //Color cycle//循環變換
        Ripple = 3,       //Ripple//波濤
        Wave = 4,          //Wave //水波
    }
}
