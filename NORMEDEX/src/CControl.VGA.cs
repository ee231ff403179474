/*
 * TimerControlVGA loops while IsRunning holds. On each pass it walks the CLEDParser.List_PartItem
 * entries whose ItemType contains "V" or "S" and sends each entry's lighting setting through
 * Class_NDA or Class_ADL calls, chosen by the entry's first Chipest value.
 * Array_DeviceEffectCounts schedules the work for each entry: 0 means send now, a positive value
 * counts down one per pass, and a negative value leaves the entry idle until something sets it
 * back to 0. A send takes one of three paths: a reset when LEDEffect is false, a music path for a
 * selected MusicStyle, or a path keyed by the selected EnumStyle.
 */
using SupportData;
using SupportModule;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Threading;

namespace NORMEDEX
{
    partial class CControl
    {
        /// <summary>
        /// Runs until IsRunning is false or the outer handler catches an exception, so the call
        /// does not return while lighting is active. Per-entry state lives in the fields
        /// Array_DeviceEffectCounts, Array_DeviceColorCounts and Array_DeviceRainbowCounts, all
        /// indexed by the entry's position in CLEDParser.List_PartItem. The shared flag
        /// bITE1_SetOtherPart links neighbouring I2C_IT5566 entries. Nothing is returned: every
        /// effect is a device write, a thread interrupt or start, or an update to one of those
        /// fields.
        /// </summary>
        private void TimerControlVGA()
        {
            // Exceptions outside the inner handler end the loop without any report. Outside that
            // handler only the IsRunning read and Thread.Sleep(Interval) run. Thread.Sleep throws
            // ThreadInterruptedException if this thread is interrupted while sleeping, and
            // ArgumentOutOfRangeException for a negative Interval other than -1, so either of
            // those stops the method.
            try
            {
                // IsRunning is tested once per pass, before the entries are walked. Clearing it
                // mid-pass lets the current pass and its trailing sleep finish before the method
                // returns, so the stop can lag by one full pass plus Interval milliseconds.
                while (IsRunning)
                {
                    // Wraps the whole walk, not a single entry. When any entry throws, the
                    // remaining entries of this pass are skipped and picked up on the next pass,
                    // while counters already changed for the failing entry keep their new values.
                    // For example, an entry whose reset path set its counter to -1 before a device
                    // call threw stays idle instead of being retried.
                    try
                    {
                        // List_PartItem.Count is re-read on every iteration, and the same index
                        // addresses Array_DeviceEffectCounts, Array_DeviceColorCounts and
                        // Array_DeviceRainbowCounts. Those arrays therefore need at least as many
                        // slots as the list has entries; a shorter array throws
                        // IndexOutOfRangeException, which the inner handler turns into an
                        // abandoned pass.
                        for (int NV_Chipset_Index = 0; NV_Chipset_Index < CLEDParser.List_PartItem.Count; NV_Chipset_Index++)
                        {
                            // Only entries whose ItemType contains the letter V or S are driven
                            // here. For example "V" and "S" pass, while a type with neither letter
                            // is skipped without touching its counter. Later NVIDIA branches use
                            // the presence of V to choose between the NV1/NV2 thread fields and
                            // Thread_TimerNVSLI_LED. A null ItemType throws on IndexOf and
                            // abandons the pass.
                            if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") < 0 && CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("S") < 0)
                                continue;

                            // Drives the schedule. A counter of 0 triggers a send, a positive
                            // counter is decremented by the else-if at the bottom of this loop
                            // body, and a negative counter falls through both tests, so the entry
                            // stays untouched. Worked example: a counter set to 3 on pass t
                            // becomes 2, 1 and 0 on passes t+1 to t+3, and the send repeats on
                            // pass t+4, so a value N repeats every N+1 passes.
                            if (Array_DeviceEffectCounts[NV_Chipset_Index] == 0)
                            {
                                // RGB_Type is recomputed from DeviceName for each send. It keeps 0
                                // when a single DeviceName is none of the parts handled by the
                                // switches below, and that 0 is then passed to the device calls
                                // that take it.
                                int RGB_Type = 0;
                                // Reset path, taken when the entry's LEDEffect is false. It marks
                                // the entry idle and sends one reset sequence chosen by Chipest.
                                // Execution then still reaches the music test below, because that
                                // test is not in an else, so a selected MusicStyle can replace the
                                // idle mark with a countdown during the same visit.
                                if (!CLEDParser.List_PartItem[NV_Chipset_Index].LEDEffect)
                                {
                                    // The idle mark is written before any device call. The reset
                                    // sequence therefore runs at most once each time the counter
                                    // is brought back to 0, and an exception from a call below
                                    // leaves the entry idle rather than retrying it on later
                                    // passes.
                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                    // Only the first element of Chipest is consulted, and an empty
                                    // Chipest throws on the indexer and abandons the pass. Chipest
                                    // values without a case here get no reset writes, but they
                                    // still carry the idle mark set above.
                                    switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                    {
                                        case EnumChipest.NVIDIA:
                                            // An ItemType containing V uses one of the two
                                            // per-index thread fields, chosen by
                                            // ExtendParameter1[0]. Otherwise the entry passed the
                                            // filter by containing S only, and the SLI thread
                                            // field and the fixed indices 0 and 1 are used.
                                            if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                            {
                                                // ExtendParameter1[0] chooses the thread field: 0
                                                // maps to Thread_TimerNV1_LED and every other value
                                                // to Thread_TimerNV2_LED. ExtendParameter1[1], cast
                                                // to int, is the first argument handed to most
                                                // device calls in this method.
                                                if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                {
                                                    if (Thread_TimerNV1_LED != null)
                                                    {
                                                        // Thread.Interrupt raises ThreadInterruptedException
                                                        // inside the target thread once it is blocked in
                                                        // Sleep, Join or Wait, or the next time it blocks; a
                                                        // thread that has already finished is unaffected.
                                                        // The field keeps pointing at the same Thread
                                                        // object, and no new thread is started on this path.
                                                        Thread_TimerNV1_LED.Interrupt();
                                                    }
                                                }
                                                else
                                                {
                                                    if (Thread_TimerNV2_LED != null)
                                                    {
                                                        Thread_TimerNV2_LED.Interrupt();
                                                    }
                                                }
                                                // Joining the current thread with a timeout cannot
                                                // finish early, because the thread cannot end while
                                                // it waits on itself. This is therefore a 20 ms
                                                // pause that separates the interrupt above from the
                                                // parameter write below.
                                                Thread.CurrentThread.Join(20);
                                                // Sends the reset values 0 and 0 for this entry's
                                                // ExtendParameter1[1] index. The VGA1_SLOW and
                                                // VISIBLE branch later sends the same call with 100
                                                // as the third argument instead of 0.
                                                Class_NDA.NDA_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0, 0);
                                            }
                                            else
                                            {
                                                // S-only entries use Thread_TimerNVSLI_LED instead
                                                // of the NV1/NV2 fields. The interrupt is skipped
                                                // while that field is still null.
                                                if (Thread_TimerNVSLI_LED != null)
                                                {
                                                    Thread_TimerNVSLI_LED.Interrupt();
                                                }
                                                // Same 20 ms self-join pause as in the per-index
                                                // branch, placed between the interrupt and the two
                                                // writes.
                                                Thread.CurrentThread.Join(20);
                                                // The S-only reset writes to the fixed indices 0 and
                                                // 1, with 1 as the second argument, instead of using
                                                // ExtendParameter1[1]. For example, an entry whose
                                                // ExtendParameter1[1] is 3 still produces calls for
                                                // 0 and 1 only.
                                                for (int l = 0; l < 2; l++)
                                                    Class_NDA.NDA_SetIlluminationParm(l, 1, 0);
                                            }
                                            break;
                                        case EnumChipest.AMD:
                                            // A single ADL reset call with 19 as its second
                                            // argument. Unlike the NVIDIA branch, there is no
                                            // thread to interrupt and no pause before or after the
                                            // call.
                                            Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 19, 1, 0, 0, 0, 4, 0, 0, false);
                                            break;
                                        case EnumChipest.NVMusic:
                                            // The NVMusic reset runs only when
                                            // MusicStyle.SelectIndex is exactly 0. With a positive
                                            // index the music branch below may take the entry
                                            // instead, and with a negative index no reset write is
                                            // sent at all.
                                            if (CLEDParser.List_PartItem[NV_Chipset_Index].MusicStyle.SelectIndex == 0)
                                            {
                                                RGB_Type = 0;
                                                // RGB_Type comes from DeviceName: a single LEDPart1
                                                // gives 2, LEDPart2 gives 1 and LEDPart3 gives 4,
                                                // which are separate bits. With zero or several
                                                // names the value is read from iGTXLEDSelect at
                                                // ExtendParameter1[0], so an entry listing two parts
                                                // uses whatever combination the table holds for that
                                                // index. An index outside the table throws.
                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                {
                                                    switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                    {
                                                        case EnumDeviceName.LEDPart1:
                                                            RGB_Type = 2;
                                                            break;
                                                        case EnumDeviceName.LEDPart2:
                                                            RGB_Type = 1;
                                                            break;
                                                        case EnumDeviceName.LEDPart3:
                                                            RGB_Type = 4;
                                                            break;
                                                    }
                                                }
                                                else
                                                    RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                // The 30 ms sleeps on both sides keep this write
                                                // apart from the writes for neighbouring entries in
                                                // the same pass.
                                                Thread.Sleep(30);
                                                // Unlike the style branches, this reset passes the
                                                // constant 32 for all three colour arguments instead
                                                // of the entry's CurrentR, CurrentG and CurrentB. It
                                                // uses 24 as the second argument and true as the
                                                // last one.
                                                Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, RGB_Type, 0, 0, 0, 4, 0, 0, 32, 32, 32, true);
                                                Thread.Sleep(30);
                                            }
                                            break;
                                        case EnumChipest.AMDMusic:
                                            // The AMDMusic reset does not check
                                            // MusicStyle.SelectIndex, so it runs on every reset of
                                            // such an entry. It derives RGB_Type the same way as
                                            // the NVMusic case above.
                                            RGB_Type = 0;
                                            if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                            {
                                                switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                {
                                                    case EnumDeviceName.LEDPart1:
                                                        RGB_Type = 2;
                                                        break;
                                                    case EnumDeviceName.LEDPart2:
                                                        RGB_Type = 1;
                                                        break;
                                                    case EnumDeviceName.LEDPart3:
                                                        RGB_Type = 4;
                                                        break;
                                                }
                                            }
                                            else
                                                RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                            // Same 30 ms spacing as the NVMusic reset, placed
                                            // around the ADL call.
                                            Thread.Sleep(30);
                                            // Same argument layout as the NVMusic reset, but sent
                                            // through Class_ADL with false as the last argument.
                                            Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, RGB_Type, 0, 0, 0, 4, 0, 0, 32, 32, 32, false);
                                            Thread.Sleep(30);
                                            break;
                                        case EnumChipest.ITE8518:
                                            // Sends two writes, with 24 and then 19, for each
                                            // ledindex from 1 to 7, with a 5 ms pause before,
                                            // between and after them. The loop therefore blocks
                                            // for at least 7 × 15 = 105 ms plus the time spent in
                                            // the 14 calls.
                                            for (int ledindex = 1; ledindex <= 7; ledindex++)
                                            {
                                                Thread.CurrentThread.Join(5);
                                                Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, ledindex, 0, 0, 0, 4, 0, 0, false);
                                                Thread.CurrentThread.Join(5);
                                                Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 19, ledindex, 0, 0, 0, 4, 0, 0, false);
                                                Thread.CurrentThread.Join(5);
                                            }
                                            break;
                                        case EnumChipest.I2C_IT5566:
                                            // The write of 0 with 0x21 is sent only while
                                            // bITE1_SetOtherPart is false, so when two paired
                                            // I2C_IT5566 entries are handled back to back, only
                                            // the first sends it. Every NDA_SetI2C call in this
                                            // method passes 0xd0 as its second argument and is
                                            // followed by a 20 ms sleep.
                                            if (!bITE1_SetOtherPart)
                                            {
                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                Thread.Sleep(20);
                                            }
                                            // A single DeviceName selects the target: LEDPart1
                                            // sends (0x24, 20), LEDPart2 sends (0x23, 20), and
                                            // LEDPart3 sends nothing. Any other count of names,
                                            // including zero, takes the else branch.
                                            if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                            {
                                                switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                {
                                                    case EnumDeviceName.LEDPart1:
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 20);
                                                        Thread.Sleep(20);
                                                        // Pairs this LEDPart1 entry with the entry right
                                                        // after it. Trace with LEDPart1 at index 4, LEDPart2
                                                        // at 5 and the flag false: index 4 sends the
                                                        // preamble and its own value, sets counter 5 to 0
                                                        // and sets the flag to true. The same pass then
                                                        // reaches 5 with counter 0, skips the preamble
                                                        // because the flag is true, sends its value and
                                                        // clears the flag. An LEDPart1 entry in the last
                                                        // list slot makes index + 1 throw before the flag
                                                        // changes.
                                                        if (!bITE1_SetOtherPart)
                                                        {
                                                            // Setting the neighbour's counter to 0 overrides
                                                            // whatever countdown or idle mark it had, so the
                                                            // neighbour is sent with its own selected style
                                                            // later in this same pass.
                                                            Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                            bITE1_SetOtherPart = true;
                                                        }
                                                        else
                                                            bITE1_SetOtherPart = false;
                                                        break;
                                                    case EnumDeviceName.LEDPart2:
                                                        // LEDPart2 sends 20 with 0x23, where LEDPart1 uses
                                                        // 0x24.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 20);
                                                        Thread.Sleep(20);
                                                        // Mirror of the LEDPart1 pairing, aimed at the entry
                                                        // right before this one. Because index - 1 has
                                                        // already been visited in this pass, the partner is
                                                        // sent on the next pass. The flag is still true
                                                        // then, so the partner skips the preamble and clears
                                                        // the flag. An LEDPart2 entry at index 0 makes index
                                                        // - 1 throw and abandons the pass before the flag
                                                        // changes.
                                                        if (!bITE1_SetOtherPart)
                                                        {
                                                            Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                            bITE1_SetOtherPart = true;
                                                        }
                                                        else
                                                            bITE1_SetOtherPart = false;
                                                        break;
                                                    // LEDPart3 sends nothing and leaves
                                                    // bITE1_SetOtherPart as it is, so a pairing started
                                                    // by another entry is not completed by this one.
                                                    case EnumDeviceName.LEDPart3:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Zero or several names send (0x22, 20) and leave
                                                // bITE1_SetOtherPart unchanged. The preamble above
                                                // was still sent if the flag was false.
                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 20);
                                                Thread.Sleep(20);
                                            }
                                            break;
                                        case EnumChipest.I2C_MSIST01G:
                                            // I2C_MSIST01G has no preamble and no pairing flag. A
                                            // single LEDPart1 sends (0x23, 20), LEDPart3 sends
                                            // (0x25, 0x01) and LEDPart4 sends (0x26, 0x01). A
                                            // single LEDPart2 or any other single name sends
                                            // nothing.
                                            if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                            {
                                                switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                {
                                                    case EnumDeviceName.LEDPart1:
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 20);
                                                        Thread.Sleep(20);
                                                        break;
                                                    case EnumDeviceName.LEDPart3:
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x01);
                                                        Thread.Sleep(20);
                                                        break;
                                                    case EnumDeviceName.LEDPart4:
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x01);
                                                        Thread.Sleep(20);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Zero or several names send all three writes in the
                                                // order 0x23, 0x25, 0x26, taking at least 60 ms.
                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 20);
                                                Thread.Sleep(20);
                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x01);
                                                Thread.Sleep(20);
                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x01);
                                                Thread.Sleep(20);
                                            }
                                            break;
                                    }
                                }
                                // The music branch needs a non-empty MusicStyle.Style list and a
                                // selection above index 0, so index 0 never enters it. It runs for
                                // both LEDEffect values and for every Chipest, because it calls
                                // Class_NDA without checking Chipest. When it is not taken and
                                // LEDEffect is false, the counter keeps the -1 set by the reset
                                // path.
                                if (CLEDParser.List_PartItem[NV_Chipset_Index].MusicStyle.Style.Count > 0 && CLEDParser.List_PartItem[NV_Chipset_Index].MusicStyle.SelectIndex > 0)
                                {
                                    // The countdown comes from the EnumStyleCycle member whose
                                    // name equals the selected MusicStyle entry's string form.
                                    // Enum.Parse is case-sensitive here and throws
                                    // ArgumentException when no member matches, abandoning the
                                    // pass; Convert.ToInt16 throws OverflowException for a value
                                    // outside the Int16 range. For example, a matching member with
                                    // value 5 makes the music write repeat every 6th pass.
                                    Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].MusicStyle.Style[CLEDParser.List_PartItem[NV_Chipset_Index].MusicStyle.SelectIndex])));

                                    // Copied into a local so the clamping below does not change
                                    // the iMusicVolume field.
                                    int iVolume = iMusicVolume;

                                    // Clamps to 5..100, so 0 or a negative reading is treated as 5
                                    // and any value above 100 as 100.
                                    if (iVolume < 5)
                                        iVolume = 5;
                                    if (iVolume > 100)
                                        iVolume = 100;
                                    // Integer division inverts and compresses the range: 5 gives
                                    // 95 / 3 = 31, 50 gives 50 / 3 = 16, and 100 gives 0. The
                                    // device therefore receives 0..31, with larger numbers for
                                    // quieter settings.
                                    iVolume = (100 - iVolume) / 3;

                                    // Same DeviceName-to-RGB_Type rule as in the reset path,
                                    // without the iGTXLEDSelect bit test that the style branches
                                    // apply, so music writes are sent even for parts whose bit is
                                    // set in that table.
                                    RGB_Type = 0;
                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                    {
                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                        {
                                            case EnumDeviceName.LEDPart1:
                                                RGB_Type = 2;
                                                break;
                                            case EnumDeviceName.LEDPart2:
                                                RGB_Type = 1;
                                                break;
                                            case EnumDeviceName.LEDPart3:
                                                RGB_Type = 4;
                                                break;
                                        }
                                    }
                                    else
                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];

                                    // ColorRGBStatus true draws the colour from colorListR,
                                    // colorListG and colorListB at the entry's rotating index;
                                    // false uses the entry's CurrentR, CurrentG and CurrentB. In
                                    // both cases each component is divided by 8 and raised by 1,
                                    // so with integer components 255 becomes 31 + 1 = 32 and 0
                                    // becomes 1.
                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                    {
                                        Class_NDA.NDA_SetIlluminationParmColor_Music((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1],
                                                                                        RGB_Type,
                                                                                        iVolume,
                                                                                        (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                        (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                        (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1);

                                        // Array_DeviceRainbowCounts delays the colour step. The
                                        // index advances only when this counter is 0, which then
                                        // reloads it from iMusicChangeCount. With
                                        // iMusicChangeCount = 2: the first write advances the
                                        // index and sets 2, the next two writes count 2 → 1 → 0
                                        // with the same colour, and the fourth write advances
                                        // again. Each colour therefore lasts iMusicChangeCount + 1
                                        // writes.
                                        if (Array_DeviceRainbowCounts[NV_Chipset_Index] == 0)
                                        {
                                            Array_DeviceColorCounts[NV_Chipset_Index]++;
                                            Array_DeviceRainbowCounts[NV_Chipset_Index] = iMusicChangeCount;
                                        }
                                        else
                                        {
                                            Array_DeviceRainbowCounts[NV_Chipset_Index]--;
                                        }

                                        // The index wraps after the increment, so it takes the
                                        // values 0 to 6 and the colour lists are read at seven
                                        // positions. When the index reaches 7 it is reset to 0
                                        // before the next read.
                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                    }
                                    else
                                        Class_NDA.NDA_SetIlluminationParmColor_Music((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1],
                                                                                        RGB_Type,
                                                                                        iVolume,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1);
                                }
                                else if (CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex >= 0 && CLEDParser.List_PartItem[NV_Chipset_Index].LEDEffect)
                                {
                                    // Style branch, reached when the music branch was not taken,
                                    // LEDEffect is true and Style.SelectIndex is 0 or more. When
                                    // none of the outer branches applies, or the selected style
                                    // has no case below, the counter stays 0 and the entry is
                                    // re-examined on every pass. These timing locals are filled
                                    // only by Breath_Slow_3times, and iDuty stays 0 in every call
                                    // that uses it.
                                    int iCmd = 0;
                                    int iOnTime = 0;
                                    int iOffTime = 0;
                                    int iChgTime = 0;
                                    int iDarkTime = 0;
                                    int iDuty = 0;

                                    // NV_Style is a field written with the selected style before
                                    // any branch runs. Breath_Slow_3times overwrites it with its
                                    // randomly chosen style for NVIDIA entries just before
                                    // starting the timer thread, so NV_Style holds that value when
                                    // the thread is started.
                                    NV_Style = CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex];
                                    // Dispatches on the selected EnumStyle, and an out-of-range
                                    // SelectIndex throws and abandons the pass. Styles that set
                                    // the counter from EnumStyleCycle repeat periodically, while
                                    // styles that set it to -1 are sent once until the counter is
                                    // reset elsewhere. Several repeating styles still switch
                                    // individual Chipest values to -1 after their writes.
                                    switch (CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])
                                    {
                                        // VGA1_SLOW and VISIBLE share one body. Each needs a
                                        // same-named member in EnumStyleCycle, because the counter
                                        // is parsed from the style's name. None of the Chipest
                                        // cases below sets -1 afterwards, so the writes repeat
                                        // every time the countdown expires, unless an NVMusic or
                                        // AMDMusic entry is skipped by its bit test.
                                        case EnumStyle.VGA1_SLOW:
                                        case EnumStyle.VISIBLE:
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])));
                                            // Only the first Chipest value is used. Chipest values
                                            // without a case here still get the countdown set
                                            // above and send nothing on each expiry.
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.NVIDIA:
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                                    {
                                                        // Interrupts the per-index thread chosen by
                                                        // ExtendParameter1[0] without starting a
                                                        // replacement. Unlike the reset path, no pause
                                                        // separates the interrupt from the write.
                                                        if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                        {
                                                            if (Thread_TimerNV1_LED != null)
                                                            {
                                                                Thread_TimerNV1_LED.Interrupt();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Thread_TimerNV2_LED != null)
                                                            {
                                                                Thread_TimerNV2_LED.Interrupt();
                                                            }
                                                        }
                                                        // Sends 0 and 100 for the entry's index, where the
                                                        // reset path sends 0 and 0.
                                                        Class_NDA.NDA_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0, 100);
                                                    }
                                                    else
                                                    {
                                                        // S-only entries interrupt Thread_TimerNVSLI_LED and
                                                        // then send 1 and 100 to the fixed indices 0 and 1.
                                                        if (Thread_TimerNVSLI_LED != null)
                                                        {
                                                            Thread_TimerNVSLI_LED.Interrupt();
                                                        }
                                                        // Two calls, for indices 0 and 1, with no pause
                                                        // between them.
                                                        for (int l = 0; l < 2; l++)
                                                            Class_NDA.NDA_SetIlluminationParm(l, 1, 100);
                                                    }
                                                    break;
                                                case EnumChipest.AMD:
                                                    // One ADL call with 21 as the second argument; the
                                                    // AMD reset uses 19 in the same position.
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 21, 1, 0, 0, 0, 4, 0, 0, false);
                                                    break;
                                                case EnumChipest.NVMusic:
                                                    // Before sending, each single LEDPart is tested
                                                    // against its bit in iGTXLEDSelect at
                                                    // ExtendParameter1[0]: LEDPart1 against 2, LEDPart2
                                                    // against 1 and LEDPart3 against 4. A set bit idles
                                                    // the entry and skips its write. Worked example: a
                                                    // table value of 3 idles LEDPart1 and LEDPart2
                                                    // entries, while LEDPart3 still sends with RGB_Type
                                                    // 4, and a multi-part entry uses 3 itself as
                                                    // RGB_Type.
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    // continue inside these nested switch statements
                                                                    // applies to the enclosing for loop. The rest of
                                                                    // this entry's work, including the write below, is
                                                                    // skipped and the walk moves to the next entry.
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    // Same skip for LEDPart2. The -1 replaces the
                                                                    // countdown set at the top of this style, so the
                                                                    // entry stays idle until its counter is reset.
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                // LEDPart3 sends with RGB_Type 4 when bit 4 is
                                                                // clear. A single DeviceName outside the three cases
                                                                // leaves RGB_Type 0 and still sends.
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // Sends 21 with the entry's CurrentR, CurrentG and
                                                    // CurrentB scaled by / 8 + 1, and true as the last
                                                    // argument. ColorRGBStatus is not consulted in this
                                                    // style.
                                                    Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 21,
                                                                                                RGB_Type, 0, 0, 0, 4, 0, 0,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, true);
                                                    break;
                                                case EnumChipest.AMDMusic:
                                                    // Same bit test and RGB_Type rule as NVMusic, but
                                                    // the write goes through Class_ADL with false as the
                                                    // last argument.
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // 20 ms self-join pauses bracket the ADL write,
                                                    // giving each AMDMusic send at least 40 ms.
                                                    Thread.CurrentThread.Join(20);
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 21,
                                                                                                RGB_Type, 0, 0, 0, 4, 0, 0,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, false);
                                                    Thread.CurrentThread.Join(20);
                                                    break;
                                                case EnumChipest.ITE8518:
                                                    // Sends 19 and then 21 with
                                                    // colorList[GridViewSelectIndex], with 5 ms pauses
                                                    // around them. GridViewSelectIndex is used directly
                                                    // as the index here, with none of the special
                                                    // handling of 7 that later styles have, so it has to
                                                    // address an existing colorList element.
                                                    Thread.CurrentThread.Join(5);
                                                    Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 19, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                    Thread.CurrentThread.Join(5);
                                                    // The second write repeats the colour with 21, after
                                                    // a 5 ms gap following the 19 write.
                                                    Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 21, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                    Thread.CurrentThread.Join(5);
                                                    break;
                                                case EnumChipest.I2C_IT5566:
                                                    // While the flag is false, the first entry of a pair
                                                    // sends (0x21, 0) and then (0x36, 100). A partner
                                                    // entry reached while the flag is true skips both.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes the unscaled CurrentR, CurrentG
                                                                // and CurrentB with 0x33, 0x34 and 0x35, then (0x39,
                                                                // 0x02) and finally (0x24, 0x13). With a 20 ms sleep
                                                                // after each write, this case blocks for at least
                                                                // 100 ms, or 140 ms including the preamble.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                // (0x39, 0x02) comes after the colour writes and
                                                                // before the mode value with 0x24; the LEDPart2 case
                                                                // uses 0x38 in this slot.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x13);
                                                                Thread.Sleep(20);
                                                                // After its writes, the first entry of a pair sets
                                                                // the next entry's counter to 0 and raises the flag,
                                                                // so that entry is sent later in this pass without
                                                                // the preamble.
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 uses the parallel set 0x30, 0x31 and 0x32
                                                                // for its colours, then (0x38, 0x02) and (0x23,
                                                                // 0x13).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x13);
                                                                Thread.Sleep(20);
                                                                // The pairing step for LEDPart2 targets the entry
                                                                // one slot earlier, which this pass has already
                                                                // visited, so it is sent on the next pass.
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // With zero or several device names, the colours go
                                                        // to 0x30 to 0x32 with (0x38, 0x02), and the mode
                                                        // value goes with 0x22 instead of 0x23 or 0x24.
                                                        // bITE1_SetOtherPart is left unchanged.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        // 0x22 receives 0x13 here, the same value the
                                                        // single-part cases send with 0x24 or 0x23 in this
                                                        // style.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x13);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    // I2C_MSIST01G sends (0x36, 100) and (0x38, 0x02)
                                                    // for every device-name combination before the
                                                    // per-part writes.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    // A single LEDPart2 or any other unlisted name gets
                                                    // only the two common writes above.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // A single LEDPart1 writes its colours to 0x30 to
                                                                // 0x32 and then (0x23, 0x13), six writes in all with
                                                                // the common pair, taking at least 120 ms.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x13);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                // LEDPart3 and LEDPart4 skip the colour writes and
                                                                // send only 0x13 with 0x25 or 0x26.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x13);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart4:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x13);
                                                                Thread.Sleep(20);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write the colours once and
                                                        // then 0x13 with 0x23, 0x25 and 0x26. That is eight
                                                        // writes including the common two, which at 20 ms
                                                        // each holds this thread for at least 160 ms.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x13);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x13);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x13);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        // DFCLounge sets the countdown from its EnumStyleCycle
                                        // name, but the AMDMusic, I2C_IT5566 and I2C_MSIST01G
                                        // cases below overwrite it with -1, so for those Chipest
                                        // values the style is sent once. NVIDIA, AMD, NVMusic and
                                        // ITE8518 entries repeat when the countdown expires.
                                        case EnumStyle.DFCLounge:
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])));
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.NVIDIA:
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                                    {
                                                        // Each repeat interrupts the current per-index
                                                        // thread and replaces the field with a new Thread
                                                        // running ThreadStart_TimerNV1_LED or
                                                        // ThreadStart_TimerNV2_LED. The old thread is not
                                                        // waited for, so the old and new Thread objects can
                                                        // run at the same time until the old one ends.
                                                        if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                        {
                                                            if (Thread_TimerNV1_LED != null)
                                                            {
                                                                Thread_TimerNV1_LED.Interrupt();
                                                            }
                                                            // A new Thread object is created on every expiry of
                                                            // the countdown, and the field keeps only the latest
                                                            // one.
                                                            Thread_TimerNV1_LED = new Thread(ThreadStart_TimerNV1_LED);
                                                            Thread_TimerNV1_LED.Start();
                                                        }
                                                        else
                                                        {
                                                            if (Thread_TimerNV2_LED != null)
                                                            {
                                                                Thread_TimerNV2_LED.Interrupt();
                                                            }
                                                            // The second per-index slot is restarted the same
                                                            // way, using ThreadStart_TimerNV2_LED.
                                                            Thread_TimerNV2_LED = new Thread(ThreadStart_TimerNV2_LED);
                                                            Thread_TimerNV2_LED.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // S-only entries restart Thread_TimerNVSLI_LED the
                                                        // same way, with ThreadStart_TimerNVSLI_LED as the
                                                        // new body.
                                                        if (Thread_TimerNVSLI_LED != null)
                                                        {
                                                            Thread_TimerNVSLI_LED.Interrupt();
                                                        }
                                                        Thread_TimerNVSLI_LED = new Thread(ThreadStart_TimerNVSLI_LED);
                                                        Thread_TimerNVSLI_LED.Start();
                                                    }
                                                    break;
                                                case EnumChipest.AMD:
                                                    // Two ADL writes 30 ms apart. The first, with 24,
                                                    // matches the AMD reset call except for its second
                                                    // argument; the second sends 27 with 6 in the
                                                    // seventh position and true as the last argument.
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, 1, 0, 0, 0, 4, 0, 0, false);
                                                    Thread.Sleep(30);
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27, 1, 0, 0, 0, 6, 0, 0, true);
                                                    break;
                                                case EnumChipest.NVMusic:
                                                    // NVMusic applies the same bit test as VGA1_SLOW. A
                                                    // set bit idles the entry even though this style
                                                    // otherwise repeats.
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // With ColorRGBStatus, the colour index advances on
                                                    // every DFCLounge write with no
                                                    // Array_DeviceRainbowCounts delay, so consecutive
                                                    // repeats step through the seven list positions one
                                                    // at a time. Otherwise the entry's current colour is
                                                    // sent on each repeat.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        // Sends 27 with 7 in the iChgTime position, the same
                                                        // layout Breath_Slow_3times builds from its locals
                                                        // for its first random pick.
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27,
                                                                                                        RGB_Type, 0, 0, 0, 7, 0, 0,
                                                                                                        (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1, true);
                                                        // Advancing after the write means the first
                                                        // DFCLounge send uses whatever index the entry last
                                                        // held, for example 0 on a fresh field.
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27,
                                                                                                        RGB_Type, 0, 0, 0, 7, 0, 0,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, true);
                                                    break;
                                                case EnumChipest.AMDMusic:
                                                    // AMDMusic first sends 24 with all timing and colour
                                                    // arguments 0, then 27 with 7 and the current
                                                    // colour, 20 ms apart. It then idles the entry, so
                                                    // the two writes happen once per selection rather
                                                    // than on each countdown.
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // Three 20 ms self-join pauses frame the two ADL
                                                    // writes, so this case blocks for at least 60 ms.
                                                    Thread.CurrentThread.Join(20);
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24,
                                                                                                RGB_Type, 0, 0, 0, 0, 0, 0, 0, 0, 0, false);
                                                    Thread.CurrentThread.Join(20);
                                                    // The second write carries the colour and 7 in the
                                                    // seventh position, matching the NVMusic DFCLounge
                                                    // layout.
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27,
                                                                                                RGB_Type, 0, 0, 0, 7, 0, 0,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, false);
                                                    Thread.CurrentThread.Join(20);
                                                    // The idle mark overrides the DFCLounge countdown
                                                    // for AMDMusic entries.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    break;
                                                case EnumChipest.ITE8518:
                                                    // ITE8518 treats GridViewSelectIndex 7 as rotation:
                                                    // it sends colorList at the entry's rotating index
                                                    // and advances it, wrapping after 6. Any other value
                                                    // is used as a fixed colorList index. Both variants
                                                    // send 24 first and then 27 with true, 20 ms apart.
                                                    Thread.CurrentThread.Join(5);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex == 7)
                                                    {
                                                        // The rotating index is shared with the NVMusic
                                                        // rotation code through Array_DeviceColorCounts, but
                                                        // each entry has its own slot.
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 0, 0, 4, 0, 0, true);
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                    {
                                                        // A fixed selection sends the same colour with 24
                                                        // and 27 and leaves Array_DeviceColorCounts
                                                        // untouched.
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, true);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_IT5566:
                                                    // I2C_IT5566 under DFCLounge idles the entry before
                                                    // its writes, so it is sent once. The writes match
                                                    // the VGA1_SLOW ones except that the mode value is
                                                    // 0x04 instead of 0x13.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        // The preamble pair is sent only by the first entry
                                                        // of a pair, as in the other styles.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35,
                                                                // then (0x39, 0x02) and (0x24, 0x04).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x04);
                                                                Thread.Sleep(20);
                                                                // The neighbour reset still happens even though this
                                                                // entry idled itself, so the partner is sent with
                                                                // its own style.
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 mirrors LEDPart1 with 0x30 to 0x32,
                                                                // (0x38, 0x02) and (0x23, 0x04).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x04);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names send the colours, (0x38,
                                                        // 0x02) and (0x22, 0x04).
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x04);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    // I2C_MSIST01G is also sent once here, with the same
                                                    // sequence as under VGA1_SLOW but with 0x04 as the
                                                    // mode value written with 0x23, 0x25 and 0x26.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    // A single LEDPart2 again receives only the two
                                                    // common writes.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                // LEDPart1 ends with (0x23, 0x04) after its colour
                                                                // writes.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x04);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x04);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart4:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x04);
                                                                Thread.Sleep(20);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write colours and then 0x04
                                                        // with all three of 0x23, 0x25 and 0x26, at least
                                                        // 160 ms with the common pair.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x04);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x04);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x04);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Breath:
                                            // Breath repeats on its EnumStyleCycle countdown. Only
                                            // AMDMusic idles itself afterwards. I2C_MSIST01G keeps
                                            // the countdown and is re-sent, and there is no
                                            // I2C_IT5566 case, so such entries get a countdown but
                                            // no writes under this style.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])));
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.NVIDIA:
                                                    // Restarts the NVIDIA timer threads exactly as
                                                    // DFCLounge does; NV_Style, set before the switch,
                                                    // holds Breath at that moment.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                                    {
                                                        if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                        {
                                                            if (Thread_TimerNV1_LED != null)
                                                            {
                                                                Thread_TimerNV1_LED.Interrupt();
                                                            }
                                                            // The field is replaced on each expiry, so only the
                                                            // thread started last stays reachable through
                                                            // Thread_TimerNV1_LED.
                                                            Thread_TimerNV1_LED = new Thread(ThreadStart_TimerNV1_LED);
                                                            Thread_TimerNV1_LED.Start();
                                                        }
                                                        else
                                                        {
                                                            if (Thread_TimerNV2_LED != null)
                                                            {
                                                                Thread_TimerNV2_LED.Interrupt();
                                                            }
                                                            Thread_TimerNV2_LED = new Thread(ThreadStart_TimerNV2_LED);
                                                            Thread_TimerNV2_LED.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Thread_TimerNVSLI_LED != null)
                                                        {
                                                            Thread_TimerNVSLI_LED.Interrupt();
                                                        }
                                                        Thread_TimerNVSLI_LED = new Thread(ThreadStart_TimerNVSLI_LED);
                                                        Thread_TimerNVSLI_LED.Start();
                                                    }
                                                    break;
                                                case EnumChipest.AMD:
                                                    // AMD sends 24 and then 28, 30 ms apart. The 28 call
                                                    // carries 21 and 21 in the fifth and sixth positions
                                                    // and 0 in the seventh.
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, 1, 0, 0, 0, 4, 0, 0, false);
                                                    Thread.Sleep(30);
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28, 1, 0, 21, 21, 0, 0, 0, true);
                                                    break;
                                                case EnumChipest.NVMusic:
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // Same bit test as the other NVMusic style cases: a
                                                                // set bit turns the Breath countdown into an idle
                                                                // mark and skips the write.
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // NVMusic sends 28 with 5 and 137 in the iOnTime and
                                                    // iOffTime positions. With ColorRGBStatus, the
                                                    // rotating colour index advances by one per write
                                                    // and wraps after 6.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28,
                                                                                                        RGB_Type, 0, 5, 137, 0, 0, 0,
                                                                                                        (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1, true);
                                                        // Advances once per Breath expiry; with a cycle
                                                        // value N, the colour changes every N+1 passes.
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28,
                                                                                                        RGB_Type, 0, 5, 137, 0, 0, 0,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, true);
                                                    break;
                                                case EnumChipest.AMDMusic:
                                                    RGB_Type = 0;
                                                    // AMDMusic repeats the bit test before its writes.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    Thread.CurrentThread.Join(20);
                                                    // AMDMusic clears with a 24 call whose timing and
                                                    // colour arguments are 0, then sends 28 with the 5
                                                    // and 137 timing values and the current colour.
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24,
                                                                                                RGB_Type, 0, 0, 0, 0, 0, 0, 0, 0, 0, false);
                                                    Thread.CurrentThread.Join(20);
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28,
                                                                                                RGB_Type, 0, 5, 137, 0, 0, 0,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, false);
                                                    Thread.CurrentThread.Join(20);
                                                    // The idle mark replaces the Breath countdown, so
                                                    // AMDMusic entries get the pair of writes once per
                                                    // selection.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    break;
                                                case EnumChipest.ITE8518:
                                                    Thread.CurrentThread.Join(5);
                                                    // ITE8518 follows the DFCLounge pattern, with 28 in
                                                    // place of 27 and 42, 42 and 100 in the iOnTime,
                                                    // iOffTime and iChgTime positions.
                                                    // GridViewSelectIndex 7 again selects the rotating
                                                    // colour.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex == 7)
                                                    {
                                                        // The clearing write with 24 uses the same rotating
                                                        // colour as the second write, and the index advances
                                                        // only after both.
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 42, 42, 100, 0, 0, true);
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                    {
                                                        // With a fixed selection, both writes use colorList
                                                        // at GridViewSelectIndex.
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 42, 42, 100, 0, 0, true);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    // I2C_MSIST01G writes the common (0x36, 100) and
                                                    // (0x38, 0x02), then the colours and 0x02 as the
                                                    // mode value. It is not idled, so it is re-sent
                                                    // every time the Breath countdown expires.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                // LEDPart1 ends with (0x23, 0x02); LEDPart3 and
                                                                // LEDPart4 send 0x02 with 0x25 or 0x26 only.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart4:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names send colours and then 0x02
                                                        // with 0x23, 0x25 and 0x26, eight writes in all with
                                                        // the common pair.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x02);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Breathing:
                                            // Breathing idles the entry first and has cases only
                                            // for I2C_IT5566 and I2C_MSIST01G. Other Chipest
                                            // values send nothing and then stay idle until their
                                            // counter is reset.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    // Same I2C_IT5566 sequence and pairing as the other
                                                    // styles, with 0x02 as the mode value written with
                                                    // 0x24, 0x23 or 0x22.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35 and
                                                                // then (0x39, 0x02) and (0x24, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x02);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32 and
                                                                // then (0x38, 0x02) and (0x23, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x02);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with (0x22, 0x02), with
                                                        // no pairing change.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x02);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    // I2C_MSIST01G writes 0x02 as the mode value, the
                                                    // same value Breath uses, but it is sent once
                                                    // because the entry was idled above.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                // LEDPart1 sends (0x23, 0x02) after its colours.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart4:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x02);
                                                                Thread.Sleep(20);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write 0x02 with 0x23, 0x25
                                                        // and 0x26 after the colours.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x02);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Breath_Slow:
                                            // Breath_Slow repeats on its countdown for NVIDIA,
                                            // AMD, NVMusic and ITE8518. AMDMusic, I2C_IT5566 and
                                            // I2C_MSIST01G idle themselves and are sent once.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])));
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.NVIDIA:
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                                    {
                                                        // NVIDIA restarts the per-index or SLI timer thread
                                                        // as in DFCLounge and Breath, with NV_Style holding
                                                        // Breath_Slow.
                                                        if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                        {
                                                            if (Thread_TimerNV1_LED != null)
                                                            {
                                                                Thread_TimerNV1_LED.Interrupt();
                                                            }
                                                            Thread_TimerNV1_LED = new Thread(ThreadStart_TimerNV1_LED);
                                                            Thread_TimerNV1_LED.Start();
                                                        }
                                                        else
                                                        {
                                                            if (Thread_TimerNV2_LED != null)
                                                            {
                                                                Thread_TimerNV2_LED.Interrupt();
                                                            }
                                                            Thread_TimerNV2_LED = new Thread(ThreadStart_TimerNV2_LED);
                                                            Thread_TimerNV2_LED.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Thread_TimerNVSLI_LED != null)
                                                        {
                                                            Thread_TimerNVSLI_LED.Interrupt();
                                                        }
                                                        Thread_TimerNVSLI_LED = new Thread(ThreadStart_TimerNVSLI_LED);
                                                        Thread_TimerNVSLI_LED.Start();
                                                    }
                                                    break;
                                                case EnumChipest.AMD:
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, 1, 0, 0, 0, 4, 0, 0, false);
                                                    Thread.Sleep(30);
                                                    // AMD sends 24, waits 30 ms, then sends 30 with 21
                                                    // and 21 in the fifth and sixth positions and 160 in
                                                    // the eighth.
                                                    Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30, 1, 0, 21, 21, 0, 160, 0, true);
                                                    break;
                                                case EnumChipest.NVMusic:
                                                    RGB_Type = 0;
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // The NVMusic bit test idles a single part whose bit
                                                                // is set, overriding the Breath_Slow countdown.
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // NVMusic sends 30 with 5, 5, 0 and 100 in the
                                                    // iOnTime, iOffTime, iChgTime and iDarkTime
                                                    // positions; the colour rule matches the Breath
                                                    // case.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30,
                                                                                                        RGB_Type, 0, 5, 5, 0, 100, 0,
                                                                                                        (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                        (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1, true);
                                                        // The rotating index advances once per repeat and
                                                        // wraps from 7 back to 0.
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                        Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30,
                                                                                                        RGB_Type, 0, 5, 5, 0, 100, 0,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, true);
                                                    break;
                                                case EnumChipest.AMDMusic:
                                                    RGB_Type = 0;
                                                    // AMDMusic runs the same bit test before its writes.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                    continue;
                                                                }
                                                                else
                                                                    RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    Thread.CurrentThread.Join(20);
                                                    // AMDMusic uses the same clear-then-send pattern,
                                                    // with 30 and the Breath_Slow timing values.
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24,
                                                                                                RGB_Type, 0, 0, 0, 0, 0, 0, 0, 0, 0, false);
                                                    Thread.CurrentThread.Join(20);
                                                    Class_ADL.ADL_SetIlluminationParm_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30,
                                                                                                RGB_Type, 0, 5, 5, 0, 100, 0,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, false);
                                                    Thread.CurrentThread.Join(20);
                                                    // Idles the AMDMusic entry after its two writes.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    break;
                                                case EnumChipest.ITE8518:
                                                    Thread.CurrentThread.Join(5);
                                                    // ITE8518 sends 24 and then 30, with 5, 5, 0 and 100
                                                    // as timing values. GridViewSelectIndex 7 rotates
                                                    // through colorList.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex == 7)
                                                    {
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 5, 5, 0, 100, 0, true);
                                                        Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                    {
                                                        // Fixed selection: both writes use colorList at
                                                        // GridViewSelectIndex, 20 ms apart.
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                        Thread.CurrentThread.Join(20);
                                                        Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 5, 5, 0, 100, 0, true);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_IT5566:
                                                    // I2C_IT5566 is idled and sent once, with 0x03 as
                                                    // the mode value.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35,
                                                                // then (0x39, 0x02) and (0x24, 0x03).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x03);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32,
                                                                // then (0x38, 0x02) and (0x23, 0x03).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x03);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with (0x22, 0x03),
                                                        // leaving the pairing flag alone.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x03);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    // I2C_MSIST01G is idled and sent once, with 0x03
                                                    // written with 0x23, 0x25 and 0x26 as the device
                                                    // names allow.
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                // LEDPart1 ends with (0x23, 0x03); LEDPart3 and
                                                                // LEDPart4 send only 0x03 with 0x25 or 0x26.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x03);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x03);
                                                                Thread.Sleep(20);
                                                                break;
                                                            case EnumDeviceName.LEDPart4:
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x03);
                                                                Thread.Sleep(20);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write colours and then 0x03
                                                        // with all three targets.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x03);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, 0x03);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, 0x03);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Breath_Slow_3times:
                                            {
                                                // Random.Next(1, 4) excludes its upper bound, so the
                                                // pick is 1, 2 or 3, drawn each time this style's
                                                // counter reaches 0. Pick 1 reuses the DFCLounge
                                                // arguments, pick 2 the Breath arguments and pick 3
                                                // the Breath_Slow arguments. The countdown comes
                                                // from a fixed EnumStyleCycle member for each pick
                                                // rather than from the style's name, so the next
                                                // expiry draws a new pick.
                                                int randomSlow3timesNum = crandom.Next(1, 4);
                                                // Only NVIDIA, AMD, NVMusic, ITE8518 and
                                                // I2C_MSIST01G have cases. For other Chipest values
                                                // nothing is sent and the counter remains 0, so the
                                                // entry re-enters this branch and draws a random
                                                // number on every pass.
                                                switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                                {
                                                    case EnumChipest.NVIDIA:
                                                        // For NVIDIA, the pick changes NV_Style to
                                                        // DFCLounge, Breath or Breath_Slow before the thread
                                                        // is restarted, replacing the Breath_Slow_3times
                                                        // value written before the switch.
                                                        switch (randomSlow3timesNum)
                                                        {
                                                            case 1:
                                                                NV_Style = EnumStyle.DFCLounge;
                                                                // The countdown member is chosen with the pick, so
                                                                // the three picks can repeat at different periods.
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.DFC_Lounge_DC_1;
                                                                break;
                                                            case 2:
                                                                NV_Style = EnumStyle.Breath;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow_1;
                                                                break;
                                                            case 3:
                                                                NV_Style = EnumStyle.Breath_Slow;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow3times_1;
                                                                break;
                                                        }
                                                        // The thread restart matches DFCLounge, Breath and
                                                        // Breath_Slow. It happens after NV_Style and the
                                                        // countdown have been set from the pick.
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ItemType.IndexOf("V") >= 0)
                                                        {
                                                            if ((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0] == 0)
                                                            {
                                                                if (Thread_TimerNV1_LED != null)
                                                                {
                                                                    Thread_TimerNV1_LED.Interrupt();
                                                                }
                                                                Thread_TimerNV1_LED = new Thread(ThreadStart_TimerNV1_LED);
                                                                Thread_TimerNV1_LED.Start();
                                                            }
                                                            else
                                                            {
                                                                if (Thread_TimerNV2_LED != null)
                                                                {
                                                                    Thread_TimerNV2_LED.Interrupt();
                                                                }
                                                                Thread_TimerNV2_LED = new Thread(ThreadStart_TimerNV2_LED);
                                                                Thread_TimerNV2_LED.Start();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Thread_TimerNVSLI_LED != null)
                                                            {
                                                                Thread_TimerNVSLI_LED.Interrupt();
                                                            }
                                                            Thread_TimerNVSLI_LED = new Thread(ThreadStart_TimerNVSLI_LED);
                                                            Thread_TimerNVSLI_LED.Start();
                                                        }
                                                        break;
                                                    case EnumChipest.AMD:
                                                        // AMD clears with 24 first and waits 30 ms. It then
                                                        // sends the second call of the picked style with
                                                        // that style's own arguments: 27 with 6, 28 with 21
                                                        // and 21, or 30 with 21, 21 and 160.
                                                        Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, 1, 0, 0, 0, 4, 0, 0, false);
                                                        Thread.Sleep(30);
                                                        switch (randomSlow3timesNum)
                                                        {
                                                            case 1:
                                                                Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 27, 1, 0, 0, 0, 6, 0, 0, true);
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.DFC_Lounge_DC_1;
                                                                break;
                                                            case 2:
                                                                Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 28, 1, 0, 21, 21, 0, 0, 0, true);
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow_1;
                                                                break;
                                                            case 3:
                                                                Class_ADL.ADL_SetIlluminationParm((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 30, 1, 0, 21, 21, 0, 160, 0, true);
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow3times_1;
                                                                break;
                                                        }
                                                        break;
                                                    case EnumChipest.NVMusic:
                                                        // The timing locals are set to 0 and then filled for
                                                        // the pick. Pick 1 gives iCmd 27 and iChgTime 7;
                                                        // pick 2 gives 28 with iOnTime 5 and iOffTime 137;
                                                        // pick 3 gives 30 with 5, 5 and iDarkTime 100. These
                                                        // match the fixed arguments of the DFCLounge, Breath
                                                        // and Breath_Slow NVMusic calls.
                                                        iCmd = 0;
                                                        iOnTime = 0;
                                                        iOffTime = 0;
                                                        iChgTime = 0;
                                                        iDarkTime = 0;
                                                        iDuty = 0;
                                                        switch (randomSlow3timesNum)
                                                        {
                                                            case 1:
                                                                iCmd = 27;
                                                                iChgTime = 7;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.DFC_Lounge_DC_1;
                                                                break;
                                                            case 2:
                                                                iCmd = 28;
                                                                iOnTime = 5;
                                                                iOffTime = 137;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow_1;
                                                                break;
                                                            case 3:
                                                                iCmd = 30;
                                                                iOnTime = 5;
                                                                iOffTime = 5;
                                                                iDarkTime = 100;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow3times_1;
                                                                break;
                                                        }
                                                        RGB_Type = 0;

                                                        // The bit test runs after the countdown was set from
                                                        // the pick, so a skipped single-part entry ends up
                                                        // idle, overriding the pick's countdown.
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                        {
                                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                            {
                                                                case EnumDeviceName.LEDPart1:
                                                                    if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 2) > 0)
                                                                    {
                                                                        Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                        continue;
                                                                    }
                                                                    else
                                                                        RGB_Type = 2;
                                                                    break;
                                                                case EnumDeviceName.LEDPart2:
                                                                    if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 1) > 0)
                                                                    {
                                                                        Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                        continue;
                                                                    }
                                                                    else
                                                                        RGB_Type = 1;
                                                                    break;
                                                                case EnumDeviceName.LEDPart3:
                                                                    if ((iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]] & 4) > 0)
                                                                    {
                                                                        Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                                        continue;
                                                                    }
                                                                    else
                                                                        RGB_Type = 4;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                            RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                        // The call passes the pick's locals in the iCmd,
                                                        // iOnTime, iOffTime, iChgTime, iDarkTime and iDuty
                                                        // positions. ColorRGBStatus chooses between the
                                                        // rotating list colour and the entry's current
                                                        // colour, as in the other NVMusic branches.
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], iCmd,
                                                                                                    RGB_Type, 0, iOnTime, iOffTime, iChgTime, iDarkTime, iDuty, (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                    (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                                    (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1, true);
                                                            // The rotation advances once per pick, whichever
                                                            // style was drawn.
                                                            Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                            if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                                Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                        }
                                                        else
                                                            Class_NDA.NDA_SetIlluminationParmColor_RGB((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], iCmd,
                                                                                                    RGB_Type, 0, iOnTime, iOffTime, iChgTime, iDarkTime, iDuty,
                                                                                                    (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                                    (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                                    (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1, true);
                                                        break;
                                                    case EnumChipest.ITE8518:
                                                        Thread.CurrentThread.Join(5);
                                                        // ITE8518 fills the same locals with its own pick
                                                        // values: 27 with iChgTime 4; 28 with 42, 42 and
                                                        // 100; or 30 with 5, 5 and iDarkTime 100. These
                                                        // match the ITE8518 calls of DFCLounge, Breath and
                                                        // Breath_Slow.
                                                        iCmd = 0;
                                                        iOnTime = 0;
                                                        iOffTime = 0;
                                                        iChgTime = 0;
                                                        iDarkTime = 0;
                                                        iDuty = 0;
                                                        switch (randomSlow3timesNum)
                                                        {
                                                            case 1:
                                                                iCmd = 27;
                                                                iChgTime = 4;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.DFC_Lounge_DC_1;
                                                                break;
                                                            case 2:
                                                                iCmd = 28;
                                                                iOnTime = 42;
                                                                iOffTime = 42;
                                                                iChgTime = 100;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow_1;
                                                                break;
                                                            case 3:
                                                                iCmd = 30;
                                                                iOnTime = 5;
                                                                iOffTime = 5;
                                                                iDarkTime = 100;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow3times_1;
                                                                break;
                                                        }
                                                        // Sends 24 and then the picked command, 20 ms apart.
                                                        // GridViewSelectIndex 7 rotates the colour as in the
                                                        // other ITE8518 branches.
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex == 7)
                                                        {
                                                            Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, 0, 0, 4, 0, 0, false);
                                                            Thread.CurrentThread.Join(20);
                                                            Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], iCmd, colorList[Array_DeviceColorCounts[NV_Chipset_Index]], 0, iOnTime, iOffTime, iChgTime, iDarkTime, iDuty, true);

                                                            Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                            if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                                Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                        }
                                                        else
                                                        {
                                                            // A fixed selection sends colorList at
                                                            // GridViewSelectIndex with both commands.
                                                            Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 24, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, 0, 0, 4, 0, 0, false);
                                                            Thread.CurrentThread.Join(20);
                                                            Class_NDA.NDA_SetIlluminationParmColor((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], iCmd, colorList[CLEDParser.List_PartItem[NV_Chipset_Index].GridViewSelectIndex], 0, iOnTime, iOffTime, iChgTime, iDarkTime, iDuty, true);
                                                        }
                                                        break;
                                                    case EnumChipest.I2C_MSIST01G:
                                                        // I2C_MSIST01G maps the pick to the mode value of
                                                        // the matching style: 0x04 for DFCLounge, 0x02 for
                                                        // Breath and 0x03 for Breath_Slow. Unlike those
                                                        // styles, no colour writes and no 0x23 write are
                                                        // sent here.
                                                        int iI2CMode = 0;
                                                        switch (randomSlow3timesNum)
                                                        {
                                                            case 1:
                                                                iI2CMode = 0x04;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.DFC_Lounge_DC_1;
                                                                break;
                                                            case 2:
                                                                iI2CMode = 0x02;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow_1;
                                                                break;
                                                            case 3:
                                                                iI2CMode = 0x03;
                                                                Array_DeviceEffectCounts[NV_Chipset_Index] = (int)EnumStyleCycle.Breath_Slow3times_1;
                                                                break;
                                                        }
                                                        // The common (0x36, 100) and (0x38, 0x02) pair is
                                                        // sent for every device-name combination.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        // Only LEDPart3 and LEDPart4 have cases here, so a
                                                        // single LEDPart1 or LEDPart2 entry gets just the
                                                        // two common writes.
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                        {
                                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                            {
                                                                case EnumDeviceName.LEDPart3:
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, iI2CMode);
                                                                    Thread.Sleep(20);
                                                                    break;
                                                                case EnumDeviceName.LEDPart4:
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, iI2CMode);
                                                                    Thread.Sleep(20);
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Zero or several names write the mode value with
                                                            // 0x25 and 0x26 only.
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x25, iI2CMode);
                                                            Thread.Sleep(20);
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x26, iI2CMode);
                                                            Thread.Sleep(20);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        case EnumStyle.Breath_3times:
                                            // Breath_3times sets its countdown from its
                                            // EnumStyleCycle name and has a case only for NVMusic,
                                            // which sends a music write driven by the style list
                                            // instead of MusicStyle. Other Chipest values only get
                                            // the countdown.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = Convert.ToInt16(Enum.Parse(typeof(EnumStyleCycle), Convert.ToString(CLEDParser.List_PartItem[NV_Chipset_Index].Style.Style[CLEDParser.List_PartItem[NV_Chipset_Index].Style.SelectIndex])));
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.NVMusic:
                                                    // The volume mapping matches the music branch:
                                                    // iMusicVolume is clamped to 5..100, then (100 - v)
                                                    // / 3 is taken, so for example 70 gives 10.
                                                    int iVolume = iMusicVolume;
                                                    if (iVolume < 5)
                                                        iVolume = 5;
                                                    if (iVolume > 100)
                                                        iVolume = 100;
                                                    iVolume = (100 - iVolume) / 3;

                                                    RGB_Type = 0;
                                                    // RGB_Type follows the same unconditional DeviceName
                                                    // rule as the music branch, without the
                                                    // iGTXLEDSelect bit test used by the other NVMusic
                                                    // style cases.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                RGB_Type = 2;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                RGB_Type = 1;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                RGB_Type = 4;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                        RGB_Type = iGTXLEDSelect[(int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[0]];
                                                    // The colour rotation uses Array_DeviceRainbowCounts
                                                    // as the music branch does, so a colour holds for
                                                    // iMusicChangeCount + 1 writes before the index
                                                    // advances. Without ColorRGBStatus, the current
                                                    // colour is sent.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetIlluminationParmColor_Music((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1],
                                                                                        RGB_Type,
                                                                                        iVolume,
                                                                                        (colorListR[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                        (colorListG[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1,
                                                                                        (colorListB[Array_DeviceColorCounts[NV_Chipset_Index]] / 8) + 1);

                                                        if (Array_DeviceRainbowCounts[NV_Chipset_Index] == 0)
                                                        {
                                                            Array_DeviceColorCounts[NV_Chipset_Index]++;
                                                            Array_DeviceRainbowCounts[NV_Chipset_Index] = iMusicChangeCount;
                                                        }
                                                        else
                                                        {
                                                            Array_DeviceRainbowCounts[NV_Chipset_Index]--;
                                                        }

                                                        // Wraps the rotating index from 7 back to 0 after
                                                        // the step.
                                                        if (Array_DeviceColorCounts[NV_Chipset_Index] > 6)
                                                            Array_DeviceColorCounts[NV_Chipset_Index] = 0;
                                                    }
                                                    else
                                                        Class_NDA.NDA_SetIlluminationParmColor_Music((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1],
                                                                                        RGB_Type,
                                                                                        iVolume,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR / 8) + 1,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG / 8) + 1,
                                                                                        (CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB / 8) + 1);
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Off:
                                            // Off idles the entry and acts only on I2C_IT5566 and
                                            // I2C_MSIST01G; other Chipest values send nothing.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_IT5566 uses the full colour sequence with 0x05
                                                    // as the mode value. Pairing with the neighbouring
                                                    // entry works as in the other styles, so setting one
                                                    // part to Off also makes its partner be re-sent with
                                                    // the partner's own style.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35,
                                                                // then (0x39, 0x02) and (0x24, 0x05).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x05);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32,
                                                                // then (0x38, 0x02) and (0x23, 0x05).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x05);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with (0x22, 0x05) and
                                                        // leave the pairing flag unchanged.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x05);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G writes the common pair, the colours
                                                    // to 0x30 to 0x32, and 0x05 with 0x23 only. Unlike
                                                    // the breathing styles, DeviceName is not consulted
                                                    // here, and 0x25 and 0x26 are not written.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    // Six writes in all for this case, so at least 120
                                                    // ms.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x05);
                                                    Thread.Sleep(20);
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Wave:
                                            // Wave sends no colour values. It idles the entry and
                                            // writes only a 0x39 or 0x38 pair and the mode value
                                            // 0x06.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // The preamble rule is unchanged: only the first
                                                    // entry of a pair sends (0x21, 0) and (0x36, 100).
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes (0x39, 0x02) and (0x24, 0x06),
                                                                // then runs the pairing step.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x06);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes (0x38, 0x02) and (0x23, 0x06),
                                                                // then runs the pairing step towards the previous
                                                                // entry.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x06);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write (0x38, 0x02) and
                                                        // (0x22, 0x06).
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x06);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G writes the common (0x36, 100) and
                                                    // (0x38, 0x02), then (0x23, 0x06), whatever the
                                                    // DeviceName.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x06);
                                                    Thread.Sleep(20);
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Bounce:
                                            // Bounce mirrors Wave, with 0x07 as the mode value for
                                            // both Chipest cases and no colour writes.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // The first entry of a pair sends the (0x21, 0) and
                                                    // (0x36, 100) preamble.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // I2C_IT5566 LEDPart1 writes (0x39, 0x02) and then
                                                                // (0x24, 0x07).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x07);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes (0x38, 0x02) and then (0x23,
                                                                // 0x07).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x07);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names send (0x22, 0x07) after
                                                        // (0x38, 0x02).
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x07);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Bounce ends with (0x23, 0x07), taking
                                                    // at least 60 ms for its three writes.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x07);
                                                    Thread.Sleep(20);
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Marquee:
                                            // Marquee mirrors Wave and Bounce, with 0x08 as the
                                            // mode value.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // The preamble and pairing are unchanged; only the
                                                    // final mode value differs from Wave.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes (0x39, 0x02) and (0x24, 0x08).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x08);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes (0x38, 0x02) and (0x23, 0x08).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x08);
                                                                Thread.Sleep(20);
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write (0x38, 0x02) and
                                                        // (0x22, 0x08).
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x08);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Marquee sends the same three writes
                                                    // as Wave, with 0x08 as the last value.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x08);
                                                    Thread.Sleep(20);
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.BounceBg:
                                            // BounceBg sends colours and picks its mode value from
                                            // ColorRGBStatus: 0x0a when true, 0x09 when false. The
                                            // later styles follow the same pattern with their own
                                            // pairs of values.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // Only the first entry of a pair sends the preamble,
                                                    // as before.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes CurrentR, CurrentG and CurrentB
                                                                // with 0x33 to 0x35 and then (0x39, 0x02), even when
                                                                // ColorRGBStatus selects the other mode value.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                // ColorRGBStatus switches only the final value; the
                                                                // colour writes before it are the same in both
                                                                // cases.
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0a);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x09);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32 and
                                                                // (0x38, 0x02) before its mode value with 0x23.
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0a);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x09);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write colours, (0x38, 0x02),
                                                        // then 0x0a or 0x09 with 0x22.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0a);
                                                            Thread.Sleep(20);
                                                        }
                                                        else
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x09);
                                                            Thread.Sleep(20);
                                                        }
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G here writes the colours directly
                                                    // after (0x36, 100) and places (0x38, 0x02) after
                                                    // them, the reverse of the order used by the
                                                    // breathing styles.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    // The mode value goes with 0x23 only; 0x25 and 0x26
                                                    // are not written in this style.
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0a);
                                                        Thread.Sleep(20);
                                                    }
                                                    else
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x09);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Flash:
                                            // Flash follows the BounceBg layout, with 0x0c when
                                            // ColorRGBStatus is true and 0x0b when false.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_IT5566 Flash keeps the preamble, colour writes
                                                    // and pairing of BounceBg; LEDPart3 sends nothing
                                                    // and leaves the flag alone.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 colours go with 0x33 to 0x35, followed by
                                                                // (0x39, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                // The ColorRGBStatus choice decides between 0x0c and
                                                                // 0x0b with 0x24.
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0c);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0b);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 colours go with 0x30 to 0x32, followed by
                                                                // (0x38, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0c);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0b);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names write colours and then 0x0c
                                                        // or 0x0b with 0x22.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0c);
                                                            Thread.Sleep(20);
                                                        }
                                                        else
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0b);
                                                            Thread.Sleep(20);
                                                        }
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Flash sends (0x36, 100), the colours,
                                                    // (0x38, 0x02), then 0x0c or 0x0b with 0x23: six
                                                    // writes in all, at least 120 ms.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0c);
                                                        Thread.Sleep(20);
                                                    }
                                                    else
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0b);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Meteor:
                                            // Meteor follows the BounceBg layout, with 0x0e when
                                            // ColorRGBStatus is true and 0x0d when false.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // For I2C_IT5566, the first entry of a pair sends
                                                    // (0x21, 0) and (0x36, 100); each part then writes
                                                    // its own colour slots and mode value, and the
                                                    // pairing flag toggles as in the other styles.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35 and
                                                                // then (0x39, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                // 0x0e or 0x0d goes with 0x24 for LEDPart1.
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0e);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0d);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32 and
                                                                // then (0x38, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0e);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0d);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with 0x0e or 0x0d sent
                                                        // with 0x22.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0e);
                                                            Thread.Sleep(20);
                                                        }
                                                        else
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0d);
                                                            Thread.Sleep(20);
                                                        }
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Meteor sends six writes, ending with
                                                    // 0x0e or 0x0d sent with 0x23.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0e);
                                                        Thread.Sleep(20);
                                                    }
                                                    else
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0d);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Rainbow:
                                            // Rainbow follows the BounceBg layout, with 0x10 when
                                            // ColorRGBStatus is true and 0x0f when false; the
                                            // colour values are written in both cases.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        // The first entry of a pair sends (0x21, 0) and
                                                        // (0x36, 100).
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35 and
                                                                // (0x39, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                // 0x10 or 0x0f goes with 0x24.
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x10);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x0f);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32 and
                                                                // (0x38, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x10);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0f);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with 0x10 or 0x0f sent
                                                        // with 0x22, without changing the pairing flag.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x10);
                                                            Thread.Sleep(20);
                                                        }
                                                        else
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x0f);
                                                            Thread.Sleep(20);
                                                        }
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Rainbow uses the BounceBg order and
                                                    // ends with 0x10 or 0x0f sent with 0x23.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x10);
                                                        Thread.Sleep(20);
                                                    }
                                                    else
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x0f);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case EnumStyle.Stack:
                                            // Stack is the last style case, with 0x12 when
                                            // ColorRGBStatus is true and 0x11 when false. Like the
                                            // other one-shot styles, it idles the entry and is not
                                            // re-sent until its counter is set back to 0.
                                            Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                            switch (CLEDParser.List_PartItem[NV_Chipset_Index].Chipest[0])
                                            {
                                                case EnumChipest.I2C_IT5566:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // The preamble is again limited to the first entry
                                                    // of a pair.
                                                    if (!bITE1_SetOtherPart)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x21, 0);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                        Thread.Sleep(20);
                                                    }
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName.Count == 1)
                                                    {
                                                        switch (CLEDParser.List_PartItem[NV_Chipset_Index].DeviceName[0])
                                                        {
                                                            case EnumDeviceName.LEDPart1:
                                                                // LEDPart1 writes its colours with 0x33 to 0x35 and
                                                                // (0x39, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x33, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x34, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x35, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x39, 0x02);
                                                                Thread.Sleep(20);
                                                                // 0x12 or 0x11 goes with 0x24.
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x12);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x24, 0x11);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index + 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart2:
                                                                // LEDPart2 writes its colours with 0x30 to 0x32 and
                                                                // (0x38, 0x02).
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                                Thread.Sleep(20);
                                                                Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                                Thread.Sleep(20);
                                                                if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x12);
                                                                    Thread.Sleep(20);
                                                                }
                                                                else
                                                                {
                                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x11);
                                                                    Thread.Sleep(20);
                                                                }
                                                                if (!bITE1_SetOtherPart)
                                                                {
                                                                    Array_DeviceEffectCounts[NV_Chipset_Index - 1] = 0;
                                                                    bITE1_SetOtherPart = true;
                                                                }
                                                                else
                                                                    bITE1_SetOtherPart = false;
                                                                break;
                                                            case EnumDeviceName.LEDPart3:
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Zero or several names end with 0x12 or 0x11 sent
                                                        // with 0x22.
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                        Thread.Sleep(20);
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                        Thread.Sleep(20);
                                                        if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x12);
                                                            Thread.Sleep(20);
                                                        }
                                                        else
                                                        {
                                                            Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x22, 0x11);
                                                            Thread.Sleep(20);
                                                        }
                                                    }
                                                    break;
                                                case EnumChipest.I2C_MSIST01G:
                                                    Array_DeviceEffectCounts[NV_Chipset_Index] = -1;
                                                    // I2C_MSIST01G Stack sends (0x36, 100), the colours,
                                                    // (0x38, 0x02), and 0x12 or 0x11 with 0x23.
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x36, 100);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x30, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentR);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x31, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentG);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x32, (int)CLEDParser.List_PartItem[NV_Chipset_Index].CurrentB);
                                                    Thread.Sleep(20);
                                                    Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x38, 0x02);
                                                    Thread.Sleep(20);
                                                    if (CLEDParser.List_PartItem[NV_Chipset_Index].ColorRGBStatus)
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x12);
                                                        Thread.Sleep(20);
                                                    }
                                                    else
                                                    {
                                                        Class_NDA.NDA_SetI2C((int)CLEDParser.List_PartItem[NV_Chipset_Index].ExtendParameter1[1], 0xd0, 0x23, 0x11);
                                                        Thread.Sleep(20);
                                                    }
                                                    break;
                                            }
                                            break;
                                    }
                                }
                            }
                            else if (Array_DeviceEffectCounts[NV_Chipset_Index] > 0)
                                Array_DeviceEffectCounts[NV_Chipset_Index]--;
                        }
                    }
                    catch
                    {

                    }
                    // The sleep sits outside the inner handler, so it runs after every pass,
                    // including one abandoned by an exception. Interval is in milliseconds: 0 only
                    // yields the rest of the time slice, -1 sleeps indefinitely, and other
                    // negative values throw into the outer handler and end the method.
                    Thread.Sleep(Interval);
                }
            }
            catch
            {
            }
        }
    }
}
