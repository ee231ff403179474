/*
 * Runs a polling loop that, while IsRunning holds, walks every CLEDParser.List_PartItem entry
 * whose ItemType contains "M" and writes that entry's lighting setup through mb_control, and for
 * two extended styles through MB. The calls are chosen by the entry's first Chipest value and by
 * whichever of its extended, music or normal styles applies. Array_DeviceEffectCounts decides when
 * an entry is written: only when its count is 0. After a write the count becomes either -1, which
 * this loop never changes again, or a cycle length parsed from EnumStyleCycle; the count is then
 * lowered once per pass until it reaches 0 and the entry is written again. On ENE_6K79 and
 * ENE_5K48 the entries share bNoSingleType and bMusicSet, and the per-entry bTempEffect decides
 * whether some modes go to a summed address set. Each pass ends with Thread.Sleep(Interval), and
 * an exception inside a pass is dropped so the next pass still runs.
 */
using SupportData;
using SupportModule;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;

namespace NORMEDEX
{
    internal partial class CControl
    {
        /// <summary>
        /// Motherboard control thread
        /// </summary>
        private void TimerControlMB()
        {
            // The outer try wraps the whole loop, and its catch discards any exception that
            // escapes, which ends the thread's work without rethrowing. Only exceptions raised
            // outside the inner try can reach it, such as one from Thread.Sleep or from reading
            // IsRunning.
            try
            {
                // Declared once for the thread but reset to false for every motherboard entry at
                // the top of the loop. It only carries the ENE_5K48 synchronisation test from the
                // normal-style branch to the TimeCycle, Flashing and DualBluk cases of that same
                // entry.
                var bTempEffect = false;

                // IsRunning is tested only between passes. Clearing it stops the loop after the
                // current pass and its sleep have finished; a pass already in progress still
                // visits every entry.
                while (IsRunning)
                {
                    // One try covers one full pass, and its empty catch drops any exception.
                    // Examples are a failed "as" cast that leaves an address list null, an index
                    // past the end of a list, or an Enum.Parse that finds no matching
                    // EnumStyleCycle name. The remaining entries of that pass are then skipped
                    // until the next pass starts again from index 0.
                    try
                    {
                        // The same index ii is used for Array_DeviceEffectCounts and
                        // Array_CurrentTempColor, so both arrays need at least as many slots as
                        // List_PartItem. Count is read again on each iteration, so a list that
                        // grows during a pass is walked to its new end.
                        for (int ii = 0; ii < CLEDParser.List_PartItem.Count; ii++)
                        {
                            // Only entries whose ItemType contains an uppercase "M" are handled.
                            // Every other entry is skipped without its count being touched, so its
                            // count neither goes down nor triggers a write in this method.
                            if (CLEDParser.List_PartItem[ii].ItemType.IndexOf("M") < 0) { continue; }

                            // Reset for each entry so that a synchronisation result computed for
                            // an earlier entry never carries over to this one.
                            bTempEffect = false;

                            // A count of 0 means the entry is due to be written. The write leaves
                            // the count at -1, or at a cycle length N parsed from EnumStyleCycle
                            // that the else branch at the bottom lowers once per pass. Example
                            // with N = 3: pass 1 writes and stores 3, passes 2 to 4 lower it to 2,
                            // 1 and 0, and pass 5 writes again, so the entry is reapplied every N
                            // + 1 passes.
                            if (Array_DeviceEffectCounts[ii] == 0)
                            {
                                // LEDEffect false takes the switch-off path. The extended-style
                                // and music-style checks further down run whatever LEDEffect is,
                                // so a disabled entry with one of those styles selected is still
                                // programmed with it in the same pass, and its count is
                                // overwritten.
                                if (!CLEDParser.List_PartItem[ii].LEDEffect)
                                {
                                    // Stored before the chip switch so that -1 also holds for
                                    // chips with no case here. A later extended or music branch in
                                    // this same pass can still replace it.
                                    Array_DeviceEffectCounts[ii] = -1;
                                    // Only the first element of Chipest picks the path; this
                                    // method never reads any other chip value in the array.
                                    switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                    {
                                        case EnumChipest.NCT6795D:
                                            // The constant is passed as it stands. The other
                                            // NCT6795D paths below call ControlBTLED with bases
                                            // from 10000 up to 18951.
                                            mb_control.ControlBTLED(17000);
                                            break;
                                        case EnumChipest.ENE_6K77:
                                            // The ENE_6K77 zone is switched off only when the
                                            // music selection index is 0. With a music style
                                            // selected, nothing is written here and the music
                                            // branch below handles the zone instead.
                                            if (CLEDParser.List_PartItem[ii].MusicStyle.SelectIndex == 0)
                                            {
                                                // Join on the current thread with a timeout cannot
                                                // return early, because the thread cannot end while
                                                // it waits on itself, so it works as a 10 ms pause.
                                                // The same pause brackets most chip writes in this
                                                // method and spaces out consecutive commands.
                                                Thread.CurrentThread.Join(10);

                                                // An entry whose first DeviceName is MIC_HDA_EAPD is
                                                // driven through the audio calls; every other
                                                // ENE_6K77 entry uses the Mystic calls.
                                                if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                {
                                                    mb_control.LEDAudioControl(CON_StyleBK);
                                                }
                                                else
                                                {
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                }

                                                Thread.CurrentThread.Join(10);
                                            }

                                            break;

                                        // ENE_6K79 and ENE_5K48 share one path. Each entry keeps
                                        // its own addresses in ExtendParameter1 as a list of
                                        // lists: row 0 holds at least the two values the Mono
                                        // calls use, and row 1 at least the three values the
                                        // Mystic calls use.
                                        case EnumChipest.ENE_6K79:
                                        case EnumChipest.ENE_5K48:
                                            // As with ENE_6K77, nothing is written here while a
                                            // music style index other than 0 is selected.
                                            if (CLEDParser.List_PartItem[ii].MusicStyle.SelectIndex == 0)
                                            {
                                                // The "as" cast gives null when ExtendParameter1 is
                                                // not a List<List<int>>. The first index into it
                                                // then throws, and the inner catch ends the pass.
                                                var _Addrs = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                // bNoSingleType is raised by the branches that
                                                // program the summed, board-wide address set: music,
                                                // marquee, both rainbow styles and meteor. While it
                                                // is up, the first single-zone write rewrites that
                                                // summed set once and then lowers the flag, so this
                                                // block runs once each time the board comes back
                                                // from a board-wide effect.
                                                if (bNoSingleType)
                                                {
                                                    // defPoint is the number of leading List_PartItem
                                                    // entries whose addresses are summed. A MainDevice
                                                    // that is not listed leaves it at 0, so nothing is
                                                    // added and _Value stays exactly as GetDefList
                                                    // returned it.
                                                    var _defPoint = 0;
                                                    // _Value starts from GetDefList applied to this
                                                    // entry's address list and then collects the sum
                                                    // below. It must have at least as many rows and
                                                    // columns as every list that gets added to it.
                                                    var _Value = GetDefList(_Addrs);

                                                    // The board string sets how many entries form the
                                                    // summed set: 5, 3, 2 or 4. The same four groups of
                                                    // MainDevice strings recur in every summing block of
                                                    // this method.
                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            _defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            _defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            _defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            _defPoint = 4;
                                                            break;
                                                    }

                                                    // The loop reads entries 0 to defPoint - 1, not
                                                    // entry ii, so the sum is the same whichever zone
                                                    // set it off. Example with defPoint 2: if entry 0
                                                    // holds [[1,2],[3,4,5]] and entry 1 holds
                                                    // [[10,20],[30,40,50]], then _Value[1][2] ends as
                                                    // its starting value plus 5 plus 50.
                                                    for (int jj = 0; jj < _defPoint; jj++)
                                                    {
                                                        // Reassigning _Addrs here is why this entry's own
                                                        // list has to be fetched again once the block is
                                                        // done.
                                                        _Addrs = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                        // The loop bounds come from each summed entry's own
                                                        // list, so an entry with more rows or columns than
                                                        // _Value throws during the add.
                                                        for (int kk = 0; kk < _Addrs.Count; kk++)
                                                        {
                                                            for (int ll = 0; ll < _Addrs[kk].Count; ll++)
                                                            {
                                                                // Plain int addition in an unchecked context, so a
                                                                // sum past int.MaxValue wraps around silently.
                                                                _Value[kk][ll] = _Value[kk][ll] + _Addrs[kk][ll];
                                                            }
                                                        }
                                                    }

                                                    // The summed set is rewritten in a fixed order, with
                                                    // a 10 ms pause between each call: Mystic with 0 and
                                                    // CON_StyleBK, a fixed 255, 0, 0 triple, then Mono
                                                    // with CON_StyleBK followed by CON_StyleLD.
                                                    Thread.CurrentThread.Join(10);
                                                    // This Mystic call passes 0 as its fourth argument;
                                                    // every per-zone Mystic control call in this method
                                                    // passes 2.
                                                    mb_control.LEDMysticControlV2(_Value[1][0], _Value[1][1], _Value[1][2], 0, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticLEDColorV2(_Value[1][0], _Value[1][1], _Value[1][2], 255,0,0);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleLD);
                                                    Thread.CurrentThread.Join(10);

                                                    // Lowered only after every summed write has
                                                    // returned. If one of them throws, the flag stays
                                                    // up, and the block runs again at the next
                                                    // single-zone write.
                                                    bNoSingleType = false;
                                                }

                                                // Fetched again because the summing loop left _Addrs
                                                // pointing at the last summed entry's list.
                                                _Addrs = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                Thread.CurrentThread.Join(10);
                                                // This entry's own Mono pair and Mystic triple are
                                                // written with CON_StyleBK, Mono first.
                                                mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleBK);
                                                Thread.CurrentThread.Join(10);
                                                mb_control.LEDMysticControlV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 2, CON_StyleBK);
                                                Thread.CurrentThread.Join(10);
                                            }
                                            break;

                                        // For ENE_6K88, an entry whose first DeviceName is SMBUS1
                                        // goes through LEDBOTControl. Any other entry is handled
                                        // according to whether it has any normal styles.
                                        case EnumChipest.ENE_6K88:
                                            if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.SMBUS1)
                                            {
                                                // The SMBUS1 entry takes CON_StyleBK here; the
                                                // enabled path below sends CON_StyleLD to the same
                                                // call.
                                                mb_control.LEDBOTControl(CON_StyleBK);
                                            }
                                            else
                                            {
                                                // An entry with an empty Style list gets
                                                // ControlLANLED(0) instead of LEDControl. The
                                                // enabled path mirrors this with ControlLANLED(1).
                                                if (CLEDParser.List_PartItem[ii].Style.Style.Count == 0) { mb_control.ControlLANLED(0); }
                                                else { mb_control.LEDControl(CON_StyleBK); }
                                            }
                                            break;

                                        // NCT6687D and NCT6683D get the same three calls. Their
                                        // LAN and FAN controls take 0 here and 1 in the enabled
                                        // path.
                                        case EnumChipest.NCT6687D:
                                        case EnumChipest.NCT6683D:
                                            mb_control.LEDControl(CON_StyleBK);
                                            mb_control.ControlLANLED(0);
                                            mb_control.ControlFANLED(0);
                                            break;
                                    }
                                }
                                else
                                {
                                    // With LEDEffect true, only ENE_6K88 and the two NCT chips get
                                    // a preparatory write here; every other chip is left to the
                                    // style branches below.
                                    switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                    {
                                        case EnumChipest.ENE_6K88:
                                            // For ENE_6K88 the count is set to -1 here, but any
                                            // style branch below that parses a cycle length
                                            // overwrites it in the same pass.
                                            Array_DeviceEffectCounts[ii] = -1;

                                            if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.SMBUS1)
                                            {
                                                // The SMBUS1 entry takes CON_StyleLD here where the
                                                // switch-off path sent CON_StyleBK.
                                                mb_control.LEDBOTControl(CON_StyleLD);
                                            }
                                            else
                                            {
                                                // The same empty-Style test as in the switch-off
                                                // path decides between the LAN call and LEDControl,
                                                // with 1 and CON_StyleLD in place of 0 and
                                                // CON_StyleBK.
                                                if (CLEDParser.List_PartItem[ii].Style.Style.Count == 0) { mb_control.ControlLANLED(1); }
                                                else { mb_control.LEDControl(CON_StyleLD); }
                                            }

                                            break;

                                        // The NCT chips leave the count alone here. It stays 0
                                        // unless a style branch below sets it, and if none does,
                                        // the entry is written again on the very next pass.
                                        case EnumChipest.NCT6687D:
                                        case EnumChipest.NCT6683D:
                                            // Both calls pass 1 where the switch-off path passed
                                            // 0.
                                            mb_control.ControlLANLED(1);
                                            mb_control.ControlFANLED(1);
                                            break;
                                    }
                                }

                                // The extended style takes priority over the music and normal
                                // styles. It is used only when its list is non-empty and its
                                // selection index is above 0, and when it is used the music and
                                // normal branches are skipped for this entry in this pass.
                                if (CLEDParser.List_PartItem[ii].ExtendStyle.Style.Count > 0 && CLEDParser.List_PartItem[ii].ExtendStyle.SelectIndex > 0)
                                {
                                    // LEDControl with CON_StyleLD is sent before the extended
                                    // style is applied, whatever the chip is.
                                    mb_control.LEDControl(CON_StyleLD);
                                    // Only ColorMode and TempColor are handled. Any other extended
                                    // style leaves the count where the code above put it, 0 or -1,
                                    // and a count of 0 makes the same writes repeat on every pass.
                                    switch (CLEDParser.List_PartItem[ii].ExtendStyle.Style[CLEDParser.List_PartItem[ii].ExtendStyle.SelectIndex])
                                    {
                                        case EnumStyle.ColorMode:
                                            // The style's name is looked up in EnumStyleCycle and
                                            // converted to a short. A style with no member of the
                                            // same name in EnumStyleCycle makes Enum.Parse throw,
                                            // which ends the pass. Every style branch below sets
                                            // its count the same way.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].ExtendStyle.Style[CLEDParser.List_PartItem[ii].ExtendStyle.SelectIndex])));

                                            // Each channel ends up either 0 or the shared Value
                                            // field; no other levels are produced.
                                            int valueR = 0, valueG = 0, valueB = 0;

                                            // GridViewSelectIndex picks which channels get Value:
                                            // 0 red, 1 red and green, 2 green, 3 green and blue, 4
                                            // blue, 5 red and blue, 6 all three. Any other index
                                            // leaves all three at 0. Example: index 3 with Value
                                            // at 15 passes 0, 15, 15.
                                            switch (CLEDParser.List_PartItem[ii].GridViewSelectIndex)
                                            {
                                                case 0:
                                                    valueR = Value;
                                                    break;
                                                case 1:
                                                    valueR = Value;
                                                    valueG = Value;
                                                    break;
                                                case 2:
                                                    valueG = Value;
                                                    break;
                                                case 3:
                                                    valueG = Value;
                                                    valueB = Value;
                                                    break;
                                                case 4:
                                                    valueB = Value;
                                                    break;
                                                case 5:
                                                    valueR = Value;
                                                    valueB = Value;
                                                    break;
                                                case 6:
                                                    valueR = Value;
                                                    valueG = Value;
                                                    valueB = Value;
                                                    break;
                                            }

                                            // The three levels are passed in the order valueR,
                                            // valueG, valueB, the same slot order the TempColor
                                            // branch below uses for its fixed triples.
                                            MB.SetColorMode(valueR, valueG, valueB);

                                            break;

                                        case EnumStyle.TempColor:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].ExtendStyle.Style[CLEDParser.List_PartItem[ii].ExtendStyle.SelectIndex])));
                                            // GetTemperature is called before the comparison, and
                                            // the reading compared is
                                            // MotherBoard_Info.Temperature.
                                            mb_control.GetTemperature();

                                            // There are three bands: below 40, from 40 up to below
                                            // 60, and 60 or more. Example: a reading of 45 fails
                                            // the first test and passes the second, so the zone
                                            // goes to Blue.
                                            if (mb_control.MotherBoard_Info.Temperature < 40)
                                            {
                                                // Array_CurrentTempColor remembers the last band
                                                // written to each zone, so the chip is only written
                                                // when the zone's band changes.
                                                if (Array_CurrentTempColor[ii] != "Green")
                                                {
                                                    Array_CurrentTempColor[ii] = "Green";
                                                    // Only the middle slot gets a level, 15; the other
                                                    // two get 0.
                                                    MB.SetColorMode(0, 15, 0);
                                                }
                                            }
                                            else if (mb_control.MotherBoard_Info.Temperature < 60)
                                            {
                                                if (Array_CurrentTempColor[ii] != "Blue")
                                                {
                                                    Array_CurrentTempColor[ii] = "Blue";
                                                    // Only the last slot gets 15.
                                                    MB.SetColorMode(0, 0, 15);
                                                }
                                            }
                                            else if (mb_control.MotherBoard_Info.Temperature >= 60)
                                            {
                                                if (Array_CurrentTempColor[ii] != "Red")
                                                {
                                                    Array_CurrentTempColor[ii] = "Red";
                                                    // Only the first slot gets 15.
                                                    MB.SetColorMode(15, 0, 0);
                                                }
                                            }
                                            break;
                                    }
                                }
                                else if (CLEDParser.List_PartItem[ii].MusicStyle.Style.Count > 0 && CLEDParser.List_PartItem[ii].MusicStyle.SelectIndex > 0)
                                {
                                    // Parsed like the other counts. Several chip paths below
                                    // replace it with -1 once their writes are done.
                                    Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].MusicStyle.Style[CLEDParser.List_PartItem[ii].MusicStyle.SelectIndex])));

                                    // Each music style is handled per chip. ENE_6K77 writes one
                                    // mode to its own zone. ENE_6K79 and ENE_5K48 program a single
                                    // summed, board-wide set once, and after that only pass on
                                    // volume levels.
                                    switch (CLEDParser.List_PartItem[ii].MusicStyle.Style[CLEDParser.List_PartItem[ii].MusicStyle.SelectIndex])
                                    {
                                        case EnumStyle.MUSIC_CLASSIC:
                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                // The Mystic zone gets CON_StyleBK and then
                                                // CON_StyleLD before the music mode is set. Each
                                                // music style uses one mode number on both chip
                                                // paths: classic 3, stream 5, envelope 1, advanced
                                                // 2, impact 4.
                                                case EnumChipest.ENE_6K77:
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    mb_control.LEDMysticControl(CON_StyleLD);
                                                    mb_control.SetMusicLED(true, true, 3);
                                                    // Setting -1 stops further writes, so the music mode
                                                    // is sent only once.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // defPoint is how many leading entries form the
                                                    // summed set, using the same board groups as the
                                                    // other summing blocks; an unlisted board gives 0.
                                                    var defPoint = 0;
                                                    // This empty list is replaced by GetDefList before
                                                    // it is used, and only on the path that programs the
                                                    // board.
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // bMusicSet is shared by every entry and by all five
                                                    // music styles, and this method only ever sets it to
                                                    // true. The board-wide music setup is therefore
                                                    // written at most once for the life of the thread.
                                                    if (!bMusicSet)
                                                    {
                                                        // Before that setup has run, only the entry at
                                                        // CLEDParser.SelectIndex may perform it. Other
                                                        // entries leave the chip switch here with their
                                                        // parsed count in place, so they try again once that
                                                        // many passes have gone by.
                                                        if (ii != CLEDParser.SelectIndex) { break; }
                                                        else
                                                        {
                                                            // Raised before any chip call, so if a later write
                                                            // in this setup throws, this path does not retry it.
                                                            bMusicSet = true;

                                                            // The summed set starts from this entry's own list
                                                            // and then adds entries 0 to defPoint - 1, as in the
                                                            // other summing blocks.
                                                            _AddrsEff = GetDefList(_AddrsEffTmp);

                                                            for (int jj = 0; jj < defPoint; jj++)
                                                            {
                                                                _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                                for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                                {
                                                                    for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                                    {
                                                                        _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                                    }
                                                                }
                                                            }

                                                            // The board-wide set is written in this order:
                                                            // LEDAllControlV2 with the summed Mono pair and
                                                            // Mystic triple, then Mono and Mystic (with 2) each
                                                            // with CON_StyleBK, then the music mode. No 10 ms
                                                            // pauses separate these calls.
                                                            mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                            mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                            // Mode 3 matches the classic mode given to
                                                            // SetMusicLED on ENE_6K77 above.
                                                            mb_control.SetMusicLEDV2(3);

                                                            // Raised so that the next single-zone style applied
                                                            // on these chips first rewrites the summed set.
                                                            bNoSingleType = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Once the setup has run, an ENE_5K48 entry keeps
                                                        // its parsed count and passes ValueL and ValueR to
                                                        // MB.SetMusicVolumeV2 each time the count runs out.
                                                        // An ENE_6K79 entry is set to -1 and stops.
                                                        if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48) { MB.SetMusicVolumeV2(ValueL, ValueR); }
                                                        else { Array_DeviceEffectCounts[ii] = -1; }
                                                    }

                                                    break;
                                            }

                                            break;

                                        // Handled the same way as MUSIC_CLASSIC apart from the
                                        // mode number, which is 5 on both chip paths.
                                        case EnumStyle.MUSIC_STREAM:
                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    mb_control.LEDMysticControl(CON_StyleLD);
                                                    // Mode 5 here; the ENE_6K79 path below passes the
                                                    // same 5 to SetMusicLEDV2.
                                                    mb_control.SetMusicLED(true, true, 5);
                                                    // As in the classic case, -1 makes this a one-time
                                                    // write.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // Same defPoint table as the classic case: 5, 3, 2
                                                    // or 4 entries, or 0 for an unlisted board.
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The flag is shared with every other music style.
                                                    // If the board-wide setup already ran for another
                                                    // music style, this style never reprograms the board
                                                    // while the thread runs; only the volume hand-off
                                                    // below takes place.
                                                    if (!bMusicSet)
                                                    {
                                                        // Only the selected entry may run the setup. Other
                                                        // entries leave the chip switch and wait out their
                                                        // count.
                                                        if (ii != CLEDParser.SelectIndex) { break; }
                                                        else
                                                        {
                                                            bMusicSet = true;

                                                            // The sum starts from this entry's own list, and
                                                            // then entries 0 to defPoint - 1 are added element
                                                            // by element.
                                                            _AddrsEff = GetDefList(_AddrsEffTmp);

                                                            for (int jj = 0; jj < defPoint; jj++)
                                                            {
                                                                _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                                for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                                {
                                                                    for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                                    {
                                                                        _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                                    }
                                                                }
                                                            }

                                                            // Same write order as the classic setup, ending with
                                                            // mode 5.
                                                            mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                            mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                            mb_control.SetMusicLEDV2(5);

                                                            // Raised for the same reason as in the classic case:
                                                            // the next single-zone write must first rewrite the
                                                            // summed set.
                                                            bNoSingleType = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same split as the classic case: ENE_5K48 keeps
                                                        // passing on volume each time its count expires, and
                                                        // ENE_6K79 stops at -1.
                                                        if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48) { MB.SetMusicVolumeV2(ValueL, ValueR); }
                                                        else { Array_DeviceEffectCounts[ii] = -1; }
                                                    }

                                                    break;
                                            }

                                            break;

                                        // Envelope differs from the other music styles in two
                                        // ways: the ENE_6K77 audio entry gets a call of its own,
                                        // and both chip paths also write the entry's current color
                                        // after the mode.
                                        case EnumStyle.MUSIC_ENVELOPE:
                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    // A MIC_HDA_EAPD entry gets only SetMusicLED with
                                                    // false, true, 0 and no Mystic writes.
                                                    if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                    {
                                                        mb_control.SetMusicLED(false, true, 0);
                                                    }
                                                    else
                                                    {
                                                        // Other ENE_6K77 entries get the Mystic BK and LD
                                                        // pair, mode 1, and then the entry's CurrentR,
                                                        // CurrentG and CurrentB.
                                                        mb_control.LEDMysticControl(CON_StyleBK);
                                                        mb_control.LEDMysticControl(CON_StyleLD);
                                                        mb_control.SetMusicLED(true, true, 1);
                                                        mb_control.SetMysticLEDColor(CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);

                                                        // Also sets the count of the entry just before this
                                                        // one in List_PartItem to -1, so this loop does not
                                                        // write that entry again.
                                                        Array_DeviceEffectCounts[ii - 1] = -1;
                                                    }

                                                    // Both the audio and the Mystic variants end with
                                                    // this entry at -1.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // Same defPoint table as the other music styles.
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The shared bMusicSet means the board-wide setup
                                                    // runs only for whichever music style reaches it
                                                    // first.
                                                    if (!bMusicSet)
                                                    {
                                                        // Entries that are not selected leave the chip
                                                        // switch and try again once their parsed count has
                                                        // run down.
                                                        if (ii != CLEDParser.SelectIndex) { break; }
                                                        else
                                                        {
                                                            bMusicSet = true;

                                                            // The sum starts from this entry's list, and entries
                                                            // 0 to defPoint - 1 are added to it.
                                                            _AddrsEff = GetDefList(_AddrsEffTmp);

                                                            for (int jj = 0; jj < defPoint; jj++)
                                                            {
                                                                _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                                for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                                {
                                                                    for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                                    {
                                                                        _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                                    }
                                                                }
                                                            }

                                                            // Same order as the other music setups, with mode 1.
                                                            mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                            mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                            mb_control.SetMusicLEDV2(1);

                                                            // Unlike classic, stream and advanced, envelope also
                                                            // sets the summed Mystic addresses to this entry's
                                                            // current color once the mode is in place.
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);

                                                            // Raised so the next single-zone write rewrites the
                                                            // summed set first.
                                                            bNoSingleType = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // After setup, ENE_5K48 goes on passing volume at
                                                        // each count expiry, while ENE_6K79 is stopped with
                                                        // -1.
                                                        if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48) { MB.SetMusicVolumeV2(ValueL, ValueR); }
                                                        else { Array_DeviceEffectCounts[ii] = -1; }
                                                    }

                                                    break;
                                            }

                                            break;

                                        // Same structure as MUSIC_CLASSIC, with mode 2 and no
                                        // color write.
                                        case EnumStyle.MUSIC_ADVANCED:
                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    mb_control.LEDMysticControl(CON_StyleLD);
                                                    // Mode 2, matching SetMusicLEDV2(2) on the other
                                                    // chip path.
                                                    mb_control.SetMusicLED(true, true, 2);
                                                    // One-time write, as with the other ENE_6K77 music
                                                    // modes.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // The summed set size comes from the shared board
                                                    // table.
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The once-only setup is gated by the same bMusicSet
                                                    // as the other music styles.
                                                    if (!bMusicSet)
                                                    {
                                                        // Only the entry at CLEDParser.SelectIndex performs
                                                        // the setup.
                                                        if (ii != CLEDParser.SelectIndex) { break; }
                                                        else
                                                        {
                                                            bMusicSet = true;

                                                            // The sum is built from this entry's list plus
                                                            // entries 0 to defPoint - 1.
                                                            _AddrsEff = GetDefList(_AddrsEffTmp);

                                                            for (int jj = 0; jj < defPoint; jj++)
                                                            {
                                                                _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                                for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                                {
                                                                    for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                                    {
                                                                        _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                                    }
                                                                }
                                                            }

                                                            // Same write order as the other music setups, ending
                                                            // with mode 2.
                                                            mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                            mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                            mb_control.SetMusicLEDV2(2);

                                                            // Raised so the next single-zone style rewrites the
                                                            // summed set first.
                                                            bNoSingleType = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Volume hand-off for ENE_5K48; ENE_6K79 stops at
                                                        // -1.
                                                        if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48) { MB.SetMusicVolumeV2(ValueL, ValueR); }
                                                        else { Array_DeviceEffectCounts[ii] = -1; }
                                                    }

                                                    break;
                                            }

                                            break;

                                        // Impact uses mode 4 and, like envelope, writes the
                                        // entry's current color after the mode on both chip paths.
                                        case EnumStyle.MUSIC_IMPACT:
                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    mb_control.LEDMysticControl(CON_StyleLD);
                                                    // Mode 4, the same number passed to SetMusicLEDV2
                                                    // below.
                                                    mb_control.SetMusicLED(true, true, 4);
                                                    // The color comes from CurrentR, CurrentG and
                                                    // CurrentB and is written after the mode.
                                                    mb_control.SetMysticLEDColor(CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);

                                                    // One-time write.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // Same shared board table for the summed set size.
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // Shares the once-only gate with every other music
                                                    // style.
                                                    if (!bMusicSet)
                                                    {
                                                        // Only the selected entry may program the board.
                                                        if (ii != CLEDParser.SelectIndex) { break; }
                                                        else
                                                        {
                                                            bMusicSet = true;

                                                            // The sum starts from this entry's list, and entries
                                                            // 0 to defPoint - 1 are added to it.
                                                            _AddrsEff = GetDefList(_AddrsEffTmp);

                                                            for (int jj = 0; jj < defPoint; jj++)
                                                            {
                                                                _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                                for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                                {
                                                                    for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                                    {
                                                                        _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                                    }
                                                                }
                                                            }

                                                            // Same write order as the other music setups, ending
                                                            // with mode 4.
                                                            mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                            mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                            mb_control.SetMusicLEDV2(4);

                                                            // As with envelope, the summed Mystic addresses get
                                                            // this entry's current color after the mode.
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);

                                                            // Raised so the next single-zone write rewrites the
                                                            // summed set.
                                                            bNoSingleType = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // ENE_5K48 keeps passing on volume; ENE_6K79 stops
                                                        // at -1.
                                                        if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48) { MB.SetMusicVolumeV2(ValueL, ValueR); }
                                                        else { Array_DeviceEffectCounts[ii] = -1; }
                                                    }

                                                    break;
                                            }

                                            break;
                                    }

                                }
                                else if (CLEDParser.List_PartItem[ii].Style.SelectIndex >= 0 && CLEDParser.List_PartItem[ii].LEDEffect)
                                {
                                    // For ENE_5K48, bTempEffect is worked out before the style
                                    // switch. The board it checks is that of the entry at
                                    // CLEDParser.SelectIndex, not that of entry ii.
                                    if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_5K48)
                                    {
                                        // Only these four MainDevice strings can raise
                                        // bTempEffect; any other board leaves it false.
                                        switch (CLEDParser.List_PartItem[CLEDParser.SelectIndex].MainDevice)
                                        {
                                            case "Z270 GAMING PRO CARBON":
                                            case "X370 GAMING PRO CARBON":
                                            case "X370 GAMING PRO CARBON AC":
                                                // Raised when entries 0 to 4 all share one
                                                // Style.SelectIndex and entry 0's style at that
                                                // index is TimeCycle, Flashing or DualBluk. Example:
                                                // all five at index 2 with Flashing there gives
                                                // true; entry 3 at index 1 gives false.
                                                if (CLEDParser.List_PartItem[0].Style.SelectIndex == CLEDParser.List_PartItem[1].Style.SelectIndex &&
                                                    CLEDParser.List_PartItem[0].Style.SelectIndex == CLEDParser.List_PartItem[2].Style.SelectIndex &&
                                                    CLEDParser.List_PartItem[0].Style.SelectIndex == CLEDParser.List_PartItem[3].Style.SelectIndex &&
                                                    CLEDParser.List_PartItem[0].Style.SelectIndex == CLEDParser.List_PartItem[4].Style.SelectIndex &&
                                                    (CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.TimeCycle ||
                                                     CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.Flashing ||
                                                     CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.DualBluk)) { bTempEffect = true; }
                                                break;

                                            case "Z270I GAMING PRO CARBON AC":
                                                // The same test, but over entries 0 and 1 only.
                                                if (CLEDParser.List_PartItem[0].Style.SelectIndex == CLEDParser.List_PartItem[1].Style.SelectIndex &&
                                                    (CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.TimeCycle ||
                                                     CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.Flashing ||
                                                     CLEDParser.List_PartItem[0].Style.Style[CLEDParser.List_PartItem[0].Style.SelectIndex] == EnumStyle.DualBluk)) { bTempEffect = true; }
                                                break;
                                        }
                                    }

                                    // The style at the entry's selected index decides the writes.
                                    // An index past the end of Style throws and ends the pass.
                                    switch (CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])
                                    {
                                        case EnumStyle.Static:
                                        case EnumStyle.StaticColor:
                                            // No chip below replaces this count, so a static color
                                            // is rewritten every N + 1 passes.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // GridViewSelectIndex 8 sends the base 14000 by
                                                    // itself; any other index is remapped and added to
                                                    // the base.
                                                    if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 8) { mb_control.ControlBTLED(14000); }
                                                    else
                                                    {
                                                        int tempvalue = 0;

                                                        // Indices 4 and 5 swap places, and every index is
                                                        // then shifted up by one. Example: 0 gives 14001, 4
                                                        // gives 14006, 5 gives 14005, 7 gives 14008.
                                                        if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 4) { tempvalue = 5; }
                                                        else if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 5) { tempvalue = 4; }
                                                        else { tempvalue = CLEDParser.List_PartItem[ii].GridViewSelectIndex; }

                                                        mb_control.ControlBTLED(14000 + tempvalue + 1);
                                                    }

                                                    break;

                                                // For ENE_6K77 the zone gets CON_StyleBK and then
                                                // CON_StyleLD, with 10 ms pauses around and between
                                                // them.
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);

                                                    // The audio and Mystic variants send the same pair
                                                    // of values; they differ only in which call receives
                                                    // them.
                                                    if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                    {
                                                        mb_control.LEDAudioControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDAudioControl(CON_StyleLD);
                                                    }
                                                    else
                                                    {
                                                        mb_control.LEDMysticControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControl(CON_StyleLD);
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // On ENE_6K79 and ENE_5K48, the entry's own Mono and
                                                // Mystic are first written with CON_StyleBK. The
                                                // summed set is then rewritten if a board-wide
                                                // effect ran earlier. Last, the Mono pair gets
                                                // CON_StyleLD and the Mystic triple gets the entry's
                                                // current color.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // The entry's own address rows: row 0 for Mono, row
                                                    // 1 for Mystic.
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // The same once-only rewrite of the summed set as in
                                                    // the switch-off path above.
                                                    if (bNoSingleType)
                                                    {
                                                        var defPoint = 0;
                                                        // The sum starts from GetDefList of this entry's own
                                                        // list, which is still held in _AddrsEff at this
                                                        // point.
                                                        var _Value = GetDefList(_AddrsEff);

                                                        // Board table for how many leading entries are
                                                        // summed.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // Adds entries 0 to defPoint - 1 element by element;
                                                        // _AddrsEff is reassigned on each step.
                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Value[kk][ll] = _Value[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Fixed rewrite order: Mystic with 0, a 255, 0, 0
                                                        // triple, then Mono with CON_StyleBK and
                                                        // CON_StyleLD.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Value[1][0], _Value[1][1], _Value[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Value[1][0], _Value[1][1], _Value[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered only after the whole rewrite has returned.
                                                        bNoSingleType = false;
                                                    }

                                                    // Fetched again because the summing loop overwrote
                                                    // _AddrsEff.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    // The own Mono pair gets CON_StyleLD after its
                                                    // earlier CON_StyleBK.
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleLD);
                                                    Thread.CurrentThread.Join(10);
                                                    // The own Mystic triple takes the entry's current
                                                    // color.
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);

                                                    break;

                                                // ENE_6K88 and the NCT chips both get LEDControl
                                                // with CON_StyleBK and then CON_StyleLD, with no
                                                // pause between them.
                                                case EnumChipest.ENE_6K88:
                                                    mb_control.LEDControl(CON_StyleBK);
                                                    mb_control.LEDControl(CON_StyleLD);
                                                    break;

                                                case EnumChipest.NCT6687D:
                                                case EnumChipest.NCT6683D:
                                                    mb_control.LEDControl(CON_StyleBK);
                                                    mb_control.LEDControl(CON_StyleLD);
                                                    break;
                                            }

                                            break;

                                        // Every chip handled under TimeCycle ends with a count of
                                        // -1, so the mode is set once and left running; only a
                                        // chip with no case here keeps the parsed count.
                                        case EnumStyle.TimeCycle:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // Base 10000. Index 8 sends 10000 by itself; other
                                                    // indices follow the same remap as Static, so 4
                                                    // gives 10006 and 0 gives 10001.
                                                    if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 8) { mb_control.ControlBTLED(10000); }
                                                    else
                                                    {
                                                        int tempvalue = 0;

                                                        if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 4) { tempvalue = 5; }
                                                        else if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 5) { tempvalue = 4; }
                                                        else { tempvalue = CLEDParser.List_PartItem[ii].GridViewSelectIndex; }

                                                        mb_control.ControlBTLED(10000 + tempvalue + 1);
                                                    }

                                                    // Set after the write, so the breathing code is sent
                                                    // once.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                // ENE_6K77: the zone gets CON_StyleBK first and then
                                                // the breathing mode, through the audio or the
                                                // Mystic call depending on DeviceName.
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                    {
                                                        mb_control.LEDAudioControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);

                                                        mb_control.SetAudioBreathingMode();
                                                    }
                                                    else
                                                    {
                                                        mb_control.LEDMysticControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);

                                                        mb_control.SetMysticBreathingMode();
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    // One-time write.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                // On ENE_6K79 and ENE_5K48 the own zone is reset
                                                // first, the summed set is rewritten if needed, and
                                                // then breathing is set on Mono and on either the
                                                // summed or the own Mystic addresses.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // _Addrs stays this empty list unless one of the
                                                    // summing blocks below fills it.
                                                    var _Addrs = new List<List<int>>();
                                                    // defPoint keeps its value from the rewrite block
                                                    // into the bTempEffect block, where only four boards
                                                    // set it again.
                                                    var defPoint = 0;

                                                    if (bNoSingleType)
                                                    {
                                                        // Board table for the once-only rewrite of the
                                                        // summed set.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // GetDefList is given this entry's own list here,
                                                        // since _AddrsEff has not been reassigned yet in
                                                        // this branch.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            // Reassigning _AddrsEff with each summed entry's
                                                            // list is why the entry's own list is fetched again
                                                            // below.
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Fixed rewrite order of the summed set, with 10 ms
                                                        // pauses between calls.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered once the summed set has been rewritten.
                                                        bNoSingleType = false;
                                                    }

                                                    // Reload the entry's own addresses after the summing
                                                    // loop.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    // The Mono pair gets breathing with 2 and 13; the
                                                    // Mystic breathing calls below pass the same two
                                                    // values.
                                                    mb_control.SetMonoBreathingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 13);
                                                    Thread.CurrentThread.Join(10);
                                                    // The Mystic color is set before the Mystic
                                                    // breathing mode.
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);

                                                    // With bTempEffect up, the Mystic breathing mode
                                                    // goes to the summed address set so that all
                                                    // synchronised zones share it; otherwise it goes to
                                                    // this entry's own Mystic triple only.
                                                    if (bTempEffect)
                                                    {
                                                        // Empties whatever list the rewrite block left in
                                                        // _Addrs before the variable is reassigned below.
                                                        _Addrs.Clear();
                                                        // Only the boards that can raise bTempEffect are
                                                        // listed. For any other MainDevice, defPoint keeps
                                                        // the value it was given above, or 0.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;
                                                        }

                                                        // Starts from this entry's own list again, since
                                                        // _AddrsEff was reloaded just above.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        // Adds entries 0 to defPoint - 1 into the new
                                                        // accumulator.
                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        Thread.CurrentThread.Join(10);
                                                        // Breathing is applied to the summed Mystic
                                                        // addresses with the same 2 and 13.
                                                        mb_control.SetMysticBreathingModeV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 2, 13);
                                                    }
                                                    else
                                                    {
                                                        Thread.CurrentThread.Join(10);
                                                        // Without synchronisation, only this entry's own
                                                        // Mystic triple gets breathing.
                                                        mb_control.SetMysticBreathingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 13);
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    // Set after every write. If a write throws before
                                                    // this point, the count keeps its parsed value and
                                                    // the whole branch runs again after N + 1 passes.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K88:
                                                    // SetBreathingMode takes no addresses; ENE_6K88 and
                                                    // the NCT chips make the same call.
                                                    mb_control.SetBreathingMode();
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.NCT6687D:
                                                case EnumChipest.NCT6683D:
                                                    mb_control.SetBreathingMode();
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;
                                            }
                                            break;

                                        // Unlike TimeCycle, ENE_6K77, ENE_6K88 and the NCT chips
                                        // keep the parsed count under Flashing, so their flashing
                                        // mode is sent again every N + 1 passes. NCT6795D,
                                        // ENE_6K79 and ENE_5K48 end at -1.
                                        case EnumStyle.Flashing:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // Base 12000 with the same index remap: 2 gives
                                                    // 12003, 5 gives 12005, and 8 gives 12000.
                                                    if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 8) { mb_control.ControlBTLED(12000); }
                                                    else
                                                    {
                                                        int tempvalue = 0;

                                                        if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 4) { tempvalue = 5; }
                                                        else if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 5) { tempvalue = 4; }
                                                        else { tempvalue = CLEDParser.List_PartItem[ii].GridViewSelectIndex; }

                                                        mb_control.ControlBTLED(12000 + tempvalue + 1);
                                                    }

                                                    // One-time write for NCT6795D.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                // ENE_6K77: CON_StyleBK and then the flashing mode,
                                                // through the audio or the Mystic call.
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);

                                                    if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                    {
                                                        mb_control.LEDAudioControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetAudioFlashingMode();
                                                    }
                                                    else
                                                    {
                                                        mb_control.LEDMysticControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticFlashingMode();
                                                    }

                                                    // The count is not changed after this pause, so the
                                                    // parsed cycle stays and flashing is sent again when
                                                    // it runs out.
                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // Same three stages as TimeCycle: reset the own
                                                // zone, rewrite the summed set if needed, then set
                                                // flashing on Mono and on either the summed or the
                                                // own Mystic addresses.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // Writes the entry's five address values to the
                                                    // console on every flashing write for these chips.
                                                    Console.WriteLine(string.Format("value : {0} {1} {2} {3} {4}", _AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2]));

                                                    // Stays empty unless a summing block below fills it.
                                                    var _Addrs = new List<List<int>>();
                                                    // Carries its value into the bTempEffect block
                                                    // unless that block's switch sets it again.
                                                    var defPoint = 0;

                                                    // Once-only rewrite of the summed set after a
                                                    // board-wide effect.
                                                    if (bNoSingleType)
                                                    {
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // Starts from GetDefList of this entry's own list,
                                                        // still held in _AddrsEff.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            // Each summed entry's list replaces _AddrsEff in
                                                            // turn.
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Same fixed rewrite order of the summed set as in
                                                        // the other single-zone styles.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered once the summed rewrite has returned.
                                                        bNoSingleType = false;
                                                    }

                                                    // Own list fetched again after the summing loop.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    // The Mono pair gets flashing with 2, 50 and 100,
                                                    // the same values passed to the Mystic flashing
                                                    // calls below.
                                                    mb_control.SetMonoFlashingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 50, 100);
                                                    Thread.CurrentThread.Join(10);
                                                    // Color first, mode after, as in TimeCycle.
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);

                                                    // bTempEffect picks between the summed and the own
                                                    // Mystic addresses for the flashing mode.
                                                    if (bTempEffect)
                                                    {
                                                        // Empties the list left by the rewrite block before
                                                        // _Addrs is reassigned.
                                                        _Addrs.Clear();
                                                        // Only the boards that can raise bTempEffect are
                                                        // listed here.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;
                                                        }

                                                        // Sum starts from this entry's own list, reloaded
                                                        // above.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        // Adds entries 0 to defPoint - 1 into the
                                                        // accumulator.
                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        Thread.CurrentThread.Join(10);
                                                        // Flashing on the summed Mystic addresses.
                                                        mb_control.SetMysticFlashingModeV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 2, 50, 100);
                                                    }
                                                    else
                                                    {
                                                        Thread.CurrentThread.Join(10);
                                                        // Flashing on this entry's own Mystic addresses
                                                        // only.
                                                        mb_control.SetMysticFlashingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 50, 100);
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    // Set only after every write has returned.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K88:
                                                    // No count change for ENE_6K88, so the parsed cycle
                                                    // stays and flashing is resent when it expires.
                                                    mb_control.SetFlashingMode();
                                                    break;

                                                case EnumChipest.NCT6687D:
                                                case EnumChipest.NCT6683D:
                                                    // Same call and same kept count for the NCT chips.
                                                    mb_control.SetFlashingMode();
                                                    break;
                                            }

                                            break;

                                        // Marquee always sums the board's entries and raises
                                        // bNoSingleType, with no bNoSingleType check first.
                                        // Neither chip path stores -1, so the marquee is rewritten
                                        // every N + 1 passes.
                                        case EnumStyle.MarqueeMode:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    // ENE_6K77: CON_StyleBK to the Mystic zone, then the
                                                    // marquee mode, then the color.
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticMarqueeMode();
                                                    Thread.CurrentThread.Join(10);

                                                    // Only a "7A12" board uses the entry's current
                                                    // color; every other board gets the fixed 255, 0, 0.
                                                    if (CLEDParser.List_PartItem[ii].MainDevice == "7A12") { mb_control.SetMysticLEDColor(CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB); }
                                                    else { mb_control.SetMysticLEDColor(255, 0, 0); }

                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // Board table for the summed set size.
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The sum starts from this entry's list and is
                                                    // always built here, whether bNoSingleType is up or
                                                    // not.
                                                    _AddrsEff = GetDefList(_AddrsEffTmp);

                                                    // Adds entries 0 to defPoint - 1 element by element.
                                                    for (int jj = 0; jj < defPoint; jj++)
                                                    {
                                                        _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                        for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                        {
                                                            for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                            {
                                                                _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                            }
                                                        }
                                                    }

                                                    // Order: summed Mono with CON_StyleBK, then
                                                    // LEDAllControlV2 over the summed pair and triple,
                                                    // then the entry's current color, then the marquee
                                                    // mode.
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);
                                                    // The marquee mode call takes no addresses; it
                                                    // follows the LEDAllControlV2 and color writes made
                                                    // to the summed set.
                                                    mb_control.SetMysticMarqueeModeV2();

                                                    // Raised so the next single-zone style rewrites the
                                                    // summed set first.
                                                    bNoSingleType = true;
                                                    break;
                                            }

                                            break;

                                        // DualBluk follows Flashing: ENE_6K77, ENE_6K88 and the
                                        // NCT chips keep the parsed count, while ENE_6K79 and
                                        // ENE_5K48 end at -1. There is no NCT6795D case, so that
                                        // chip only gets the count.
                                        case EnumStyle.DualBluk:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                // ENE_6K77: CON_StyleBK and then the dual-blinking
                                                // mode, through the audio or the Mystic call.
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                    {
                                                        mb_control.LEDAudioControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetAudioDualBlinkingMode();
                                                    }
                                                    else
                                                    {
                                                        mb_control.LEDMysticControl(CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticDualBlinkingMode();
                                                    }
                                                    // The count stays at its parsed value after this
                                                    // pause, so the mode is resent at each expiry.
                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // Reset the own zone, rewrite the summed set if
                                                // needed, then set dual blinking on Mono and on
                                                // either the summed or the own Mystic addresses.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // Stays empty unless a summing block fills it.
                                                    var _Addrs = new List<List<int>>();
                                                    // Carries its value into the bTempEffect block.
                                                    var defPoint = 0;

                                                    // Once-only rewrite of the summed set after a
                                                    // board-wide effect.
                                                    if (bNoSingleType)
                                                    {
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // Starts from GetDefList of this entry's own list.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            // Each summed entry's list replaces _AddrsEff in
                                                            // turn.
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Same fixed rewrite order of the summed set.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered after the rewrite has returned.
                                                        bNoSingleType = false;
                                                    }

                                                    // Own list fetched again after the summing loop.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    // The Mono pair gets dual blinking with 2, 50, 25
                                                    // and 100, the same values passed to the Mystic
                                                    // dual-blinking calls below.
                                                    mb_control.SetMonoDualBlinkingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 50, 25, 100);
                                                    Thread.CurrentThread.Join(10);
                                                    // Color before mode, as in the other blinking
                                                    // styles.
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);

                                                    // bTempEffect picks between the summed and the own
                                                    // Mystic addresses.
                                                    if (bTempEffect)
                                                    {
                                                        // Empties the earlier list before _Addrs is
                                                        // reassigned.
                                                        _Addrs.Clear();
                                                        // Only the boards that can raise bTempEffect are
                                                        // listed.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;
                                                        }

                                                        // Sum starts from this entry's reloaded list.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        // Adds entries 0 to defPoint - 1 into the
                                                        // accumulator.
                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        Thread.CurrentThread.Join(10);
                                                        // Dual blinking on the summed Mystic addresses.
                                                        mb_control.SetMysticDualBlinkingModeV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 2, 50, 25, 100);
                                                    }
                                                    else
                                                    {
                                                        Thread.CurrentThread.Join(10);
                                                        // Dual blinking on this entry's own Mystic
                                                        // addresses.
                                                        mb_control.SetMysticDualBlinkingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 50, 25, 100);
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    // Set only after every write has returned.
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K88:
                                                    // No count change for ENE_6K88, so the mode is
                                                    // resent at each expiry.
                                                    mb_control.SetDualBlinkingMode();
                                                    break;

                                                case EnumChipest.NCT6687D:
                                                case EnumChipest.NCT6683D:
                                                    // Same for the NCT chips.
                                                    mb_control.SetDualBlinkingMode();
                                                    break;
                                            }

                                            break;

                                        // Random does not parse its count from the style name.
                                        // Each chip path stores the cycle of the mode it actually
                                        // picked, so a new pick is drawn once that mode's cycle
                                        // has run down.
                                        case EnumStyle.Random:
                                            // Drawn once per write of this entry. The switches
                                            // below handle intSel values 1, 2 and 3, picking
                                            // breathing, flashing or dual blinking.
                                            var intSel = crandom.Next(1,4);

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // NCT6795D ignores intSel: it always sends 15000 and
                                                    // stops at -1.
                                                    mb_control.ControlBTLED(15000);
                                                    Array_DeviceEffectCounts[ii] = -1;
                                                    break;

                                                case EnumChipest.ENE_6K77:
                                                    // ENE_6K77: each pick sends CON_StyleBK to the audio
                                                    // or Mystic call and then that pick's mode.
                                                    Thread.CurrentThread.Join(10);

                                                    switch (intSel)
                                                    {
                                                        case 1:
                                                            if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                            {
                                                                mb_control.LEDAudioControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetAudioBreathingMode();
                                                            }
                                                            else
                                                            {
                                                                mb_control.LEDMysticControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetMysticBreathingMode();
                                                            }

                                                            // Storing the Breathing cycle makes the next pick
                                                            // happen after that many passes.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Breathing;
                                                            break;

                                                        case 2:
                                                            if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                            {
                                                                mb_control.LEDAudioControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetAudioFlashingMode();
                                                            }
                                                            else
                                                            {
                                                                mb_control.LEDMysticControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetMysticFlashingMode();
                                                            }

                                                            // Next pick after the Flashing cycle.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Flashing;
                                                            break;

                                                        case 3:
                                                            if (CLEDParser.List_PartItem[ii].DeviceName[0] == EnumDeviceName.MIC_HDA_EAPD)
                                                            {
                                                                mb_control.LEDAudioControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetAudioDualBlinkingMode();
                                                            }
                                                            else
                                                            {
                                                                mb_control.LEDMysticControl(CON_StyleBK);
                                                                Thread.CurrentThread.Join(10);
                                                                mb_control.SetMysticDualBlinkingMode();
                                                            }

                                                            // Next pick after the DualBluk cycle.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.DualBluk;
                                                            break;
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // Reset the own zone, rewrite the summed set if
                                                // needed, then apply the picked mode to this entry's
                                                // own addresses only; bTempEffect is not consulted
                                                // here.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // Board table size for the once-only rewrite.
                                                    var defPoint = 0;
                                                    // Filled only by the rewrite block below.
                                                    var _Addrs = new List<List<int>>();

                                                    // Once-only rewrite of the summed set after a
                                                    // board-wide effect.
                                                    if (bNoSingleType)
                                                    {
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // Starts from GetDefList of this entry's own list.
                                                        _Addrs = GetDefList(_AddrsEff);

                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            // Each summed entry's list replaces _AddrsEff in
                                                            // turn.
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Addrs[kk][ll] = _Addrs[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Same fixed rewrite order of the summed set.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Addrs[1][0], _Addrs[1][1], _Addrs[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Addrs[0][0], _Addrs[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered after the rewrite has returned.
                                                        bNoSingleType = false;
                                                    }

                                                    // Own list fetched again before the picked mode is
                                                    // applied.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (intSel)
                                                    {
                                                        case 1:
                                                            Thread.CurrentThread.Join(10);
                                                            // Breathing pick: the same 2 and 13 as the TimeCycle
                                                            // branch, on Mono, then the color, then Mystic
                                                            // breathing.
                                                            mb_control.SetMonoBreathingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 13);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticBreathingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 13);

                                                            // The stored count is the Breathing cycle, not
                                                            // Random's own.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Breathing;
                                                            break;

                                                        case 2:
                                                            Thread.CurrentThread.Join(10);
                                                            // Flashing pick with the same 2, 50 and 100 as the
                                                            // Flashing branch.
                                                            mb_control.SetMonoFlashingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 50, 100);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticFlashingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 50, 100);

                                                            // Next pick after the Flashing cycle.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Flashing;
                                                            break;

                                                        case 3:
                                                            Thread.CurrentThread.Join(10);
                                                            // Dual-blinking pick with the same 2, 50, 25 and 100
                                                            // as the DualBluk branch.
                                                            mb_control.SetMonoDualBlinkingModeV2(_AddrsEff[0][0], _AddrsEff[0][1], 2, 50, 25, 100);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                            Thread.CurrentThread.Join(10);
                                                            mb_control.SetMysticDualBlinkingModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, 50, 25, 100);

                                                            // Next pick after the DualBluk cycle.
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.DualBluk;
                                                            break;
                                                    }

                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // ENE_6K88 applies the picked mode without
                                                // addresses, and its count becomes that mode's
                                                // cycle.
                                                case EnumChipest.ENE_6K88:
                                                    switch (intSel)
                                                    {
                                                        case 1:
                                                            mb_control.SetBreathingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Breathing;
                                                            break;

                                                        case 2:
                                                            mb_control.SetFlashingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Flashing;
                                                            break;

                                                        case 3:
                                                            mb_control.SetDualBlinkingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.DualBluk;
                                                            break;
                                                    }

                                                    break;

                                                case EnumChipest.NCT6687D:
                                                case EnumChipest.NCT6683D:
                                                    // The NCT chips make the same three choices and
                                                    // store counts the same way as ENE_6K88.
                                                    switch(intSel)
                                                    {
                                                        case 1:
                                                            mb_control.SetBreathingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Breathing;
                                                            break;

                                                        case 2:
                                                            mb_control.SetFlashingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.Flashing;
                                                            break;

                                                        case 3:
                                                            mb_control.SetDualBlinkingMode();
                                                            Array_DeviceEffectCounts[ii] = (int)EnumStyleCycle.DualBluk;
                                                            break;
                                                    }

                                                    break;
                                            }

                                            break;

                                        // Yuan_OFF sends ControlBTLED(18951) whatever the chip is,
                                        // and keeps the parsed count, so the value is sent again
                                        // every N + 1 passes.
                                        case EnumStyle.Yuan_OFF:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            mb_control.ControlBTLED(18951);
                                            break;

                                        case EnumStyle.RainbowCircle:
                                            // The parsed count is kept for both chip paths, so the
                                            // effect is rewritten at each expiry.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // Base 16000 with the same index remap: 1 gives
                                                    // 16002, 4 gives 16006, and 8 gives 16000.
                                                    if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 8) { mb_control.ControlBTLED(16000); }
                                                    else
                                                    {
                                                        int tempvalue = 0;

                                                        if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 4) { tempvalue = 5; }
                                                        else if (CLEDParser.List_PartItem[ii].GridViewSelectIndex == 5) { tempvalue = 4; }
                                                        else { tempvalue = CLEDParser.List_PartItem[ii].GridViewSelectIndex; }

                                                        mb_control.ControlBTLED(16000 + tempvalue + 1);
                                                    }

                                                    break;

                                                // Like Marquee, this always builds the summed set
                                                // and raises bNoSingleType, but it ends with
                                                // SetMysticStackV2 instead of a marquee mode.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The sum starts from this entry's list, then
                                                    // entries 0 to defPoint - 1 are added.
                                                    _AddrsEff = GetDefList(_AddrsEffTmp);

                                                    // Element-by-element add over each summed entry's
                                                    // rows and columns.
                                                    for (int jj = 0; jj < defPoint; jj++)
                                                    {
                                                        _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                        for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                        {
                                                            for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                            {
                                                                _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                            }
                                                        }
                                                    }

                                                    // Order: summed Mono with CON_StyleBK, then
                                                    // LEDAllControlV2, then the current color, then
                                                    // SetMysticStackV2.
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticStackV2();
                                                    Thread.CurrentThread.Join(10);

                                                    // Raised so the next single-zone style rewrites the
                                                    // summed set first.
                                                    bNoSingleType = true;
                                                    break;
                                            }

                                            break;

                                        // Only NCT6795D gets a write, a fixed 11000. Other chips
                                        // only get the parsed count, so nothing is written when it
                                        // runs down either.
                                        case EnumStyle.RainbowNormal:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.NCT6795D) { mb_control.ControlBTLED(11000); }

                                            break;

                                        case EnumStyle.RainbowMode:
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.NCT6795D:
                                                    // A fixed 13000 with no index remap.
                                                    mb_control.ControlBTLED(13000);
                                                    break;

                                                // ENE_6K77: CON_StyleBK to the Mystic zone, then the
                                                // rainbow mode, with no color write.
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticRainbowMode();
                                                    Thread.CurrentThread.Join(10);
                                                    break;

                                                // Always builds the summed set and raises
                                                // bNoSingleType, like the other board-wide effects.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The sum starts from this entry's list, then
                                                    // entries 0 to defPoint - 1 are added.
                                                    _AddrsEff = GetDefList(_AddrsEffTmp);

                                                    for (int jj = 0; jj < defPoint; jj++)
                                                    {
                                                        _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                        for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                        {
                                                            for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                            {
                                                                _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                            }
                                                        }
                                                    }

                                                    // Summed Mono with CON_StyleBK, then LEDAllControlV2
                                                    // over the summed pair and triple.
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);

                                                    // For 7A21, 7A16 and 7A54GAMING, the summed Mono
                                                    // pair also gets CON_StyleLD, followed by a 30 ms
                                                    // pause instead of the usual 10; every other board
                                                    // skips this write.
                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A21":
                                                        case "7A16":
                                                        case "7A54GAMING":
                                                            mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleLD);
                                                            Thread.CurrentThread.Join(30);
                                                            break;
                                                    }

                                                    // The rainbow mode takes no addresses and no color
                                                    // write precedes it.
                                                    mb_control.SetMysticRainbowModeV2();
                                                    Thread.CurrentThread.Join(10);

                                                    // Raised so the next single-zone style rewrites the
                                                    // summed set first.
                                                    bNoSingleType = true;
                                                    break;
                                            }

                                            break;

                                        case EnumStyle.MeteorMode:
                                            // Meteor keeps the parsed count on both chip paths, so
                                            // the mode is rewritten at each expiry.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    // On ENE_6K77 the mode is set first and the fixed
                                                    // 255, 0, 0 color after it; the V2 path below sets
                                                    // the color before the mode.
                                                    mb_control.SetMysticMeteorMode();
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticLEDColor(255, 0, 0);
                                                    break;

                                                // Always builds the summed set and raises
                                                // bNoSingleType.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var defPoint = 0;
                                                    var _AddrsEff = new List<List<int>>();
                                                    var _AddrsEffTmp = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                    {
                                                        case "7A20":
                                                        case "Z270 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON":
                                                        case "X370 GAMING PRO CARBON AC":
                                                            defPoint = 5;
                                                            break;

                                                        case "7A21":
                                                        case "7A16":
                                                        case "7992":
                                                            defPoint = 3;
                                                            break;

                                                        case "7A54GAMING":
                                                        case "Z270I GAMING PRO CARBON AC":
                                                            defPoint = 2;
                                                            break;

                                                        case "X370 GAMING M7 ACK":
                                                            defPoint = 4;
                                                            break;
                                                    }

                                                    // The sum starts from this entry's list, then
                                                    // entries 0 to defPoint - 1 are added.
                                                    _AddrsEff = GetDefList(_AddrsEffTmp);

                                                    for (int jj = 0; jj < defPoint; jj++)
                                                    {
                                                        _AddrsEffTmp = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                        for (int kk = 0; kk < _AddrsEffTmp.Count; kk++)
                                                        {
                                                            for (int ll = 0; ll < _AddrsEffTmp[kk].Count; ll++)
                                                            {
                                                                _AddrsEff[kk][ll] = _AddrsEff[kk][ll] + _AddrsEffTmp[kk][ll];
                                                            }
                                                        }
                                                    }

                                                    // Summed Mono with CON_StyleBK, then LEDAllControlV2
                                                    // over the summed pair and triple.
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMonoControlV2(_AddrsEff[0][0], _AddrsEff[0][1], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDAllControlV2(_AddrsEff[0][0], _AddrsEff[0][1], _AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    // ENE_6K79 always gets the fixed 255, 0, 0 triple;
                                                    // ENE_5K48 gets the entry's current color.
                                                    if (CLEDParser.List_PartItem[ii].Chipest[0] == EnumChipest.ENE_6K79) { mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 255, 0, 0); }
                                                    else { mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], CLEDParser.List_PartItem[ii].CurrentR, CLEDParser.List_PartItem[ii].CurrentG, CLEDParser.List_PartItem[ii].CurrentB); }

                                                    Thread.CurrentThread.Join(10);
                                                    // Meteor mode goes in after the color.
                                                    mb_control.SetMysticMeteorModeV2();
                                                    Thread.CurrentThread.Join(10);

                                                    // Raised so the next single-zone style rewrites the
                                                    // summed set first.
                                                    bNoSingleType = true;
                                                    break;
                                            }

                                            break;

                                        case EnumStyle.LightningMode:
                                            // Lightning keeps the parsed count on both chip paths.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                case EnumChipest.ENE_6K77:
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.LEDMysticControl(CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    // ENE_6K77 sets the mode first and then the fixed
                                                    // 63, 0, 0 triple.
                                                    mb_control.SetMysticLightningMode();
                                                    Thread.CurrentThread.Join(10);
                                                    mb_control.SetMysticLEDColor(63, 0, 0);
                                                    break;

                                                // Unlike the other effects on these chips, Lightning
                                                // neither builds a new summed set nor raises
                                                // bNoSingleType. It runs the once-only rewrite when
                                                // the flag is up and then writes only this entry's
                                                // Mystic triple.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    // Once-only rewrite of the summed set after a
                                                    // board-wide effect.
                                                    if (bNoSingleType)
                                                    {
                                                        var defPoint = 0;
                                                        // Starts from GetDefList of this entry's own list.
                                                        var _Value = GetDefList(_AddrsEff);

                                                        // Board table for the number of summed entries.
                                                        switch (CLEDParser.List_PartItem[ii].MainDevice)
                                                        {
                                                            case "7A20":
                                                            case "Z270 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON":
                                                            case "X370 GAMING PRO CARBON AC":
                                                                defPoint = 5;
                                                                break;

                                                            case "7A21":
                                                            case "7A16":
                                                            case "7992":
                                                                defPoint = 3;
                                                                break;

                                                            case "7A54GAMING":
                                                            case "Z270I GAMING PRO CARBON AC":
                                                                defPoint = 2;
                                                                break;

                                                            case "X370 GAMING M7 ACK":
                                                                defPoint = 4;
                                                                break;
                                                        }

                                                        // Each summed entry's list replaces _AddrsEff in
                                                        // turn.
                                                        for (int jj = 0; jj < defPoint; jj++)
                                                        {
                                                            _AddrsEff = CLEDParser.List_PartItem[jj].ExtendParameter1 as List<List<int>>;

                                                            for (int kk = 0; kk < _AddrsEff.Count; kk++)
                                                            {
                                                                for (int ll = 0; ll < _AddrsEff[kk].Count; ll++)
                                                                {
                                                                    _Value[kk][ll] = _Value[kk][ll] + _AddrsEff[kk][ll];
                                                                }
                                                            }
                                                        }

                                                        // Same fixed rewrite order of the summed set.
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMysticControlV2(_Value[1][0], _Value[1][1], _Value[1][2], 0, CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.SetMysticLEDColorV2(_Value[1][0], _Value[1][1], _Value[1][2], 255, 0, 0);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleBK);
                                                        Thread.CurrentThread.Join(10);
                                                        mb_control.LEDMonoControlV2(_Value[0][0], _Value[0][1], CON_StyleLD);
                                                        Thread.CurrentThread.Join(10);

                                                        // Lowered after the rewrite has returned.
                                                        bNoSingleType = false;
                                                    }

                                                    // Own list fetched again after the summing loop.
                                                    _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    Thread.CurrentThread.Join(10);
                                                    // Only the own Mystic triple is written, with 2 and
                                                    // CON_StyleBK; the Mono pair is left as it is.
                                                    mb_control.LEDMysticControlV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2, CON_StyleBK);
                                                    Thread.CurrentThread.Join(10);
                                                    // The lightning mode passes 2, as the per-zone
                                                    // Mystic control calls do.
                                                    mb_control.SetMysticLightningModeV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 2);
                                                    Thread.CurrentThread.Join(10);

                                                    break;
                                            }
                                            break;

                                        case EnumStyle.TemperatureMode:
                                            // The parsed count is kept, so the temperature is read
                                            // again and compared every N + 1 passes; a write
                                            // happens only when the band has changed.
                                            Array_DeviceEffectCounts[ii] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[ii].Style.Style[CLEDParser.List_PartItem[ii].Style.SelectIndex])));
                                            // The reading is refreshed once per application and
                                            // shared by both chip paths below.
                                            mb_control.GetTemperature();

                                            switch (CLEDParser.List_PartItem[ii].Chipest[0])
                                            {
                                                // On ENE_6K77 a band change sends the Mystic BK and
                                                // LD pair and then a fixed triple: 0, 255, 0 for
                                                // Green, 0, 0, 255 for Blue, 255, 0, 0 for Red.
                                                case EnumChipest.ENE_6K77:
                                                    // Same three bands as the TempColor extended style:
                                                    // below 40, below 60, and 60 or more.
                                                    if (mb_control.MotherBoard_Info.Temperature < 40)
                                                    {
                                                        // Array_CurrentTempColor is shared with TempColor,
                                                        // so an entry already recorded in a band by that
                                                        // style is not rewritten here until the band
                                                        // changes.
                                                        if (Array_CurrentTempColor[ii] != "Green")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Green";
                                                            mb_control.LEDMysticControl(CON_StyleBK);
                                                            mb_control.LEDMysticControl(CON_StyleLD);
                                                            mb_control.SetMysticLEDColor(0, 255, 0);
                                                        }
                                                    }
                                                    else if (mb_control.MotherBoard_Info.Temperature < 60)
                                                    {
                                                        if (Array_CurrentTempColor[ii] != "Blue")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Blue";
                                                            mb_control.LEDMysticControl(CON_StyleBK);
                                                            mb_control.LEDMysticControl(CON_StyleLD);
                                                            mb_control.SetMysticLEDColor(0, 0, 255);
                                                        }
                                                    }
                                                    else if (mb_control.MotherBoard_Info.Temperature >= 60)
                                                    {
                                                        if (Array_CurrentTempColor[ii] != "Red")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Red";
                                                            mb_control.LEDMysticControl(CON_StyleBK);
                                                            mb_control.LEDMysticControl(CON_StyleLD);
                                                            mb_control.SetMysticLEDColor(255, 0, 0);
                                                        }
                                                    }
                                                    break;

                                                // On these chips a band change only changes the
                                                // color of the entry's own Mystic triple; no control
                                                // or mode calls are made.
                                                case EnumChipest.ENE_6K79:
                                                case EnumChipest.ENE_5K48:
                                                    // The entry's own Mystic row supplies the three
                                                    // addresses.
                                                    var _AddrsEff = CLEDParser.List_PartItem[ii].ExtendParameter1 as List<List<int>>;

                                                    // Example: a reading of 62 fails both lower tests
                                                    // and lands in Red, so the triple becomes 255, 0, 0
                                                    // unless Red is already recorded.
                                                    if (mb_control.MotherBoard_Info.Temperature < 40)
                                                    {
                                                        if (Array_CurrentTempColor[ii] != "Green")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Green";
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 0, 255, 0);
                                                        }
                                                    }
                                                    else if (mb_control.MotherBoard_Info.Temperature < 60)
                                                    {
                                                        if (Array_CurrentTempColor[ii] != "Blue")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Blue";
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 0, 0, 255);
                                                        }
                                                    }
                                                    else if (mb_control.MotherBoard_Info.Temperature >= 60)
                                                    {
                                                        if (Array_CurrentTempColor[ii] != "Red")
                                                        {
                                                            Array_CurrentTempColor[ii] = "Red";
                                                            mb_control.SetMysticLEDColorV2(_AddrsEff[1][0], _AddrsEff[1][1], _AddrsEff[1][2], 255, 0, 0);
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;

                                        // A music style reached through the normal Style list
                                        // writes nothing and leaves the count unchanged. Unless
                                        // the ENE_6K88 pre-write above stored -1, the entry is
                                        // visited again on the very next pass.
                                        case EnumStyle.MUSIC_CLASSIC:
                                            break;

                                        // Same as MUSIC_CLASSIC: no write and no count change.
                                        case EnumStyle.MUSIC_STREAM:
                                            break;

                                        // Same as MUSIC_CLASSIC: no write and no count change.
                                        case EnumStyle.MUSIC_ENVELOPE:
                                            break;

                                        // Same as MUSIC_CLASSIC: no write and no count change.
                                        case EnumStyle.MUSIC_ADVANCED:
                                            break;

                                        // Same as MUSIC_CLASSIC: no write and no count change.
                                        case EnumStyle.MUSIC_IMPACT:
                                            break;
                                    }
                                }
                            }
                            else if(Array_DeviceEffectCounts[ii] > 0) { Array_DeviceEffectCounts[ii]--; }
                        }
                    }
                    catch
                    {
                    }

                    // Sleeps Interval milliseconds between passes. It sits after the inner catch,
                    // so it also runs after a failed pass. Counts are measured in passes, so the
                    // real time between rewrites is about N + 1 times the length of one pass,
                    // which includes this sleep and every 10 ms pause.
                    Thread.Sleep(Interval);
                }
            }
            catch (Exception ex) { }
        }
    }
}
