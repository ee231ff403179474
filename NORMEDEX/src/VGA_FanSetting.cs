namespace NORMEDEX
{
    /// <summary>
    /// One point of a card's fan curve: at Temperature (℃) the fan runs at Fan's percentage.
    /// </summary>
    public class VGA_FanSetting
    {
        public int Temperature;
        public FanSetting Fan;

        public int RPM_Percent
        {
            get { return Fan.RPM_Percent; }
            set { Fan.RPM_Percent = value; }
        }
    }
}
