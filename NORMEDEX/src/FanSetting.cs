namespace NORMEDEX
{
    public struct FanSetting
    {
        /// <summary>
        /// Range 0 to 100 is by convention only; nothing in the struct clamps it.
        /// </summary>
        public int RPM_Percent;   //Set RPM speed percentage (0~100)
    }

}
