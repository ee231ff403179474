namespace NORMEDEX
{
    /// <summary>
    /// Offsets are kept per performance mode; no unit or range is enforced here.
    /// </summary>
    public struct ClockSetting
    {
        public int Clock_OC;   //OC mode frequency offset 
        public int Clock_Gaming; //Gaming mode frequency offset
        public int Clock_Silent; //Silent mode frequency offset
    }

}
