using System.Collections;
using System.Collections.Generic;

namespace SupportData
{
    /// <summary>
    /// LED controller chip of a lighting zone. Only the first entry of a zone's Chipest list picks
    /// the write path.
    /// </summary>
    public enum EnumChipest
    {
        NCT6795D,
        NCT6687D,
        NCT6683D,
        ENE_6K77,
        ENE_6K79,
        ENE_5K48,
        ENE_6K88,
        NVIDIA,
        AMD,
        NVMusic,
        AMDMusic,
        ITE8518,
        I2C_IT5566,
        I2C_MSIST01G
    }

    /// <summary>
    /// LED part that a zone drives. On the graphics chips LEDPart1 to LEDPart3 map to the RGB_Type
    /// bits 2, 1 and 4.
    /// </summary>
    public enum EnumDeviceName
    {
        SMBUS1,
        MIC_HDA_EAPD,
        LEDPart1,
        LEDPart2,
        LEDPart3,
        LEDPart4
    }

    /// <summary>
    /// Lighting styles a zone can offer in its Style, MusicStyle and ExtendStyle lists.
    /// </summary>
    public enum EnumStyle
    {
        // Motherboard styles
        Static,
        StaticColor,
        TimeCycle,
        Flashing,
        DualBluk,
        Random,
        Yuan_OFF,
        MarqueeMode,
        RainbowCircle,
        RainbowNormal,
        RainbowMode,
        MeteorMode,
        LightningMode,
        TemperatureMode,
        ColorMode,
        TempColor,

        // Music styles
        MUSIC_CLASSIC,
        MUSIC_STREAM,
        MUSIC_ENVELOPE,
        MUSIC_ADVANCED,
        MUSIC_IMPACT,

        // Graphics card styles
        VGA1_SLOW,
        VISIBLE,
        DFCLounge,
        Breath,
        Breath_Slow,
        Breath_Slow_3times,
        Breath_3times,
        Breathing,
        Off,
        Wave,
        Bounce,
        Marquee,
        BounceBg,
        Flash,
        Meteor,
        Rainbow,
        Stack
    }

    /// <summary>
    /// Repeat count of a style in passes of the lighting loops: a zone written with a style waits
    /// this many passes before it is written again, so it comes back every count + 1 passes
    /// (a pass is Interval ms, 100 by default). CControl looks a style's count up by the style's
    /// name, so each counted style has a member of the same name.
    /// </summary>
    public enum EnumStyleCycle
    {
        // Styles that follow the sound levels are refreshed on every pass or every other pass.
        ColorMode = 0,
        MUSIC_CLASSIC = 1,
        MUSIC_STREAM = 1,
        MUSIC_ENVELOPE = 1,
        MUSIC_ADVANCED = 1,
        MUSIC_IMPACT = 1,
        Breath_3times = 1,

        // Temperature colours read the sensor about once a second.
        TempColor = 10,
        TemperatureMode = 10,

        // Effects that the chip runs by itself are re-sent now and then.
        Flashing = 20,
        DualBluk = 20,
        LightningMode = 20,
        TimeCycle = 30,
        Breathing = 30,
        Static = 50,
        StaticColor = 50,
        Yuan_OFF = 50,
        MarqueeMode = 50,
        RainbowCircle = 50,
        RainbowNormal = 50,
        RainbowMode = 50,
        MeteorMode = 50,
        VGA1_SLOW = 50,
        VISIBLE = 50,

        // Styles run by an NVIDIA timer thread, which is restarted when the count runs out.
        DFCLounge = 50,
        Breath = 50,
        Breath_Slow = 50,

        // Breath_Slow_3times holds each preset it draws (DFCLounge, Breath, Breath_Slow) for
        // about three runs of that preset's cycle.
        DFC_Lounge_DC_1 = 30,
        Breath_Slow_1 = 30,
        Breath_Slow3times_1 = 60
    }

    /// <summary>
    /// A list of styles and the index of the chosen one.
    /// </summary>
    public class CStyleList
    {
        public List<EnumStyle> Style = new List<EnumStyle>();

        /// <summary>
        /// Index into Style; -1 chooses none. In MusicStyle and ExtendStyle index 0 also means none.
        /// </summary>
        public int SelectIndex = 0;
    }

    /// <summary>
    /// One lighting zone of the LED settings.
    /// </summary>
    public class CPartItem
    {
        /// <summary>
        /// "M" motherboard zone, "V" one graphics card, "S" the linked (SLI) pair.
        /// </summary>
        public string ItemType = "";

        /// <summary>
        /// False turns the zone's lighting off.
        /// </summary>
        public bool LEDEffect = false;

        public List<EnumChipest> Chipest = new List<EnumChipest>();
        public List<EnumDeviceName> DeviceName = new List<EnumDeviceName>();

        public CStyleList Style = new CStyleList();
        public CStyleList MusicStyle = new CStyleList();
        public CStyleList ExtendStyle = new CStyleList();

        /// <summary>
        /// Either a List&lt;int&gt; (graphics zones: [0] the card's timer thread and mask index,
        /// [1] the card index) or a List&lt;List&lt;int&gt;&gt; of ENE address rows (row 0 the mono
        /// part's two values, row 1 the mystic part's three).
        /// </summary>
        public IList ExtendParameter1 = new List<int>();

        public byte CurrentR = 0;
        public byte CurrentG = 0;
        public byte CurrentB = 0;

        /// <summary>
        /// True cycles the graphics zone through the preset colours instead of CurrentR/G/B.
        /// </summary>
        public bool ColorRGBStatus = false;

        /// <summary>
        /// Board name; picks how many leading zones share the ENE combined address.
        /// </summary>
        public string MainDevice = "";

        /// <summary>
        /// Colour chosen in the grid: 0 R, 1 R+G, 2 G, 3 G+B, 4 B, 5 R+B, 6 all three, 7 cycling
        /// (ITE8518); 8 sends the bare effect code on NCT6795D.
        /// </summary>
        public int GridViewSelectIndex = 0;
    }
}
