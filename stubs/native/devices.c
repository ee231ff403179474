/*
 * Stand-in for the device libraries that NORMEDEX binds with DllImport (MSIEneHal.dll,
 * Lib\SDKDLL.dll, MsiCueFX.dll, GskillSDK.dll, MsIo32.dll, IcGM28Dll.dll); not device code.
 * Every function appends "Name arg1 arg2 ..." to the file named by NORMEDEX_DEVICE_LOG, with the
 * arguments as the caller passed them (buffers as hex, bools as True/False, as
 * stubs/Devices/DeviceLog.cs writes them). What a set or write call stores is what the matching
 * get or read call hands back; values only the hardware knows come from the key=value file named by
 * NORMEDEX_DEVICE_STATE. Built by NORMEDEX/NORMEDEX.csproj into libnormedexdevices.so, which
 * NORMEDEX/App.config maps each DLL name to.
 */
#include <fcntl.h>
#include <inttypes.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int BOOL;            /* bool marshalled as the default 4-byte Win32 BOOL */
typedef unsigned char BOOL1; /* bool marshalled as one byte (UnmanagedType.I1) */
typedef unsigned char BYTE;

/*
 * Appends one line to the log. sTypes has one letter per argument: i int, u unsigned int,
 * b bool, p pointer (as a number), h buffer (pointer, byte count), s NUL-terminated text (its
 * bytes as hex). A null buffer or text is written as nothing, as the managed log writes null.
 */
static void Log(const char *sName, const char *sTypes, ...)
{
    const char *sPath = getenv("NORMEDEX_DEVICE_LOG");
    if (sPath == NULL || *sPath == 0)
        return;

    char *sLine = NULL;
    size_t nLine = 0;
    FILE *pLine = open_memstream(&sLine, &nLine);
    fputs(sName, pLine);
    va_list Args;
    va_start(Args, sTypes);
    for (const char *pType = sTypes; *pType != 0; pType++)
    {
        fputc(' ', pLine);
        if (*pType == 'i')
            fprintf(pLine, "%d", va_arg(Args, int));
        else if (*pType == 'u')
            fprintf(pLine, "%u", va_arg(Args, unsigned int));
        else if (*pType == 'b')
            fputs(va_arg(Args, int) ? "True" : "False", pLine);
        else if (*pType == 'p')
            fprintf(pLine, "%" PRIdPTR, (intptr_t)va_arg(Args, void *));
        else
        {
            const BYTE *pData = va_arg(Args, const BYTE *);
            int iBytes = (*pType == 'h') ? va_arg(Args, int) : (pData != NULL ? (int)strlen((const char *)pData) : 0);
            for (int i = 0; pData != NULL && i < iBytes; i++)
                fprintf(pLine, "%02X", pData[i]);
        }
    }
    va_end(Args);
    fputc('\n', pLine);
    fclose(pLine);

    /* One write in append mode, so lines of concurrent callers do not mix. */
    int iFile = open(sPath, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (iFile >= 0)
    {
        if (write(iFile, sLine, nLine) < 0)
            perror(sPath);
        close(iFile);
    }
    free(sLine);
}

/*
 * Copies the value of sKey in the NORMEDEX_DEVICE_STATE file to sValue (at most iSize - 1
 * characters, spaces trimmed); returns 0 when the file or the key is missing.
 */
static int State(const char *sKey, char *sValue, int iSize)
{
    const char *sPath = getenv("NORMEDEX_DEVICE_STATE");
    FILE *pFile = (sPath != NULL && *sPath != 0) ? fopen(sPath, "r") : NULL;
    char sLine[4096];
    int bFound = 0;
    while (pFile != NULL && !bFound && fgets(sLine, sizeof sLine, pFile) != NULL)
    {
        char *sEqual = strchr(sLine, '=');
        if (sEqual == NULL || sEqual == sLine)
            continue;
        char *sEnd = sEqual;
        while (sEnd > sLine && (sEnd[-1] == ' ' || sEnd[-1] == '\t'))
            sEnd--;
        char *sStart = sLine + strspn(sLine, " \t");
        if (sEnd - sStart != (long)strlen(sKey) || strncmp(sStart, sKey, sEnd - sStart) != 0)
            continue;
        char *sFrom = sEqual + 1 + strspn(sEqual + 1, " \t");
        size_t nValue = strcspn(sFrom, "\r\n");
        while (nValue > 0 && (sFrom[nValue - 1] == ' ' || sFrom[nValue - 1] == '\t'))
            nValue--;
        if (nValue >= (size_t)iSize)
            nValue = iSize - 1;
        memcpy(sValue, sFrom, nValue);
        sValue[nValue] = 0;
        bFound = 1;
    }
    if (pFile != NULL)
        fclose(pFile);
    return bFound;
}

/* Integer value of sKey in the state file, or iDefault when it is missing or not a number. */
static int StateInt(const char *sKey, int iDefault)
{
    char sValue[32];
    char *sEnd;
    if (!State(sKey, sValue, sizeof sValue) || sValue[0] == 0)
        return iDefault;
    long iValue = strtol(sValue, &sEnd, 10);
    return *sEnd == 0 ? (int)iValue : iDefault;
}

/* ---- MSIEneHal.dll: ENE DRAM lighting ---- */

BOOL DRAM_Init(void) { Log(__func__, ""); return 1; }
BOOL DRAM_Release(void) { Log(__func__, ""); return 1; }
BOOL DRAM_SetColor(BYTE mode, BYTE red, BYTE green, BYTE blue) { Log(__func__, "iiii", mode, red, green, blue); return 1; }
BOOL DRAM_GlobalSetColor(BYTE mode) { Log(__func__, "i", mode); return 1; }
BOOL DRAM_SetColorOptSpeed(BYTE mode, BYTE red, BYTE green, BYTE blue, BYTE speed, BYTE direction) { Log(__func__, "iiiiii", mode, red, green, blue, speed, direction); return 1; }

/* ---- Lib\SDKDLL.dll: Cooler Master keyboards and mice ---- */

void SetControlDevice(int devIndex) { Log(__func__, "i", devIndex); }
BOOL1 IsDevicePlug(void) { Log(__func__, ""); return 1; }
BOOL EnableLedControl(BOOL bEnable) { Log(__func__, "b", bEnable); return 1; }
BOOL SwitchLedEffect(int iEffectIndex) { Log(__func__, "i", iEffectIndex); return 1; }
BOOL RefreshLed(BOOL bAuto) { Log(__func__, "b", bAuto); return 1; }
BOOL SetFullLedColor(int r, int g, int b) { Log(__func__, "iii", r, g, b); return 1; }

/* ---- MsiCueFX.dll: Corsair lighting effects ---- */

BOOL MSIPerformProtocolHandshake(void) { Log(__func__, ""); return 1; }
BOOL MSIGetLedPositions(void) { Log(__func__, ""); return 1; }
void MSILFXCreateSpiralRainbowEffect(int Device, int Speeds, int CircularDirections) { Log(__func__, "iii", Device, Speeds, CircularDirections); }
void MSILFXCreateRainbowWaveEffect(int Device, int Speeds, int LinearDirections) { Log(__func__, "iii", Device, Speeds, LinearDirections); }
void MSILFXCreateVisorEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiiiii", Device, Speeds, ColorModes, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateRainEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiiiii", Device, Speeds, ColorModes, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateColorShiftEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiiiii", Device, Speeds, ColorModes, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateColorPulseEffect(int Device, int Speeds, int ColorModes, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiiiii", Device, Speeds, ColorModes, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateColorWaveEffect(int Device, int Speeds, int ColorModes, int LinearDirections, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiiiiii", Device, Speeds, ColorModes, LinearDirections, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateRippleEffect(int Device, int R1, int G1, int B1, int TailLength, int Speeds, int Durations) { Log(__func__, "iiiiiii", Device, R1, G1, B1, TailLength, Speeds, Durations); }
void MSILFXCreateWaveEffect(int Device, int R1, int G1, int B1, int TailLength, int Speeds, int Durations, int Angle, BOOL Sided) { Log(__func__, "iiiiiiiib", Device, R1, G1, B1, TailLength, Speeds, Durations, Angle, Sided); }
void MSILFXCreateSolidColorEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateRainbowPulseEffect(int Device, int Speeds) { Log(__func__, "ii", Device, Speeds); }
void MSILFXCreateSingleBlinkEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateDoubleBlinkEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateRapidBlinkEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateAlternatingRapidBlinkEffect(int Device, int R1, int G1, int B1, int R2, int G2, int B2) { Log(__func__, "iiiiiii", Device, R1, G1, B1, R2, G2, B2); }
void MSILFXCreateHeartbeatEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateOffBeatEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateBreatheEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateSlowBreatheEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXCreateSlowLongBreatheEffect(int Device, int R1, int G1, int B1) { Log(__func__, "iiii", Device, R1, G1, B1); }
void MSILFXPlayEffect(int Device) { Log(__func__, "i", Device); }
void MSILFXControlOnly(BOOL Control) { Log(__func__, "b", Control); }

/* ---- GskillSDK.dll: G.Skill DRAM; handles are 1 to the module count, each open until released ---- */

#define GSKILL_MAX_MODULES 8
#define GSKILL_MAX_COLOR 256

static int bGSkillOpen[GSKILL_MAX_MODULES];
static BYTE GSkillColor[GSKILL_MAX_MODULES][GSKILL_MAX_COLOR];

/* Modules on the board (GSkill.Modules in the state file, 2 when missing). */
static int GSkillModules(void)
{
    int iModules = StateInt("GSkill.Modules", 2);
    return iModules < 0 ? 0 : (iModules > GSKILL_MAX_MODULES ? GSKILL_MAX_MODULES : iModules);
}

/* Index of an enumerated, unreleased handle, else -1. */
static int GSkillIndex(void *handle)
{
    intptr_t iIndex = (intptr_t)handle - 1;
    return (iIndex >= 0 && iIndex < GSKILL_MAX_MODULES && bGSkillOpen[iIndex]) ? (int)iIndex : -1;
}

int EnumerateGSkillDramControl(void **handles, int size)
{
    Log(__func__, "hi", handles, handles != NULL && size > 0 ? size * (int)sizeof(void *) : 0, size);
    int iModules = GSkillModules();
    for (int i = 0; i < iModules; i++)
    {
        bGSkillOpen[i] = 1;
        if (handles != NULL && i < size)
            handles[i] = (void *)(intptr_t)(i + 1);
    }
    return iModules;
}

int SetGSkillDramLightMode(void *handle, int mode)
{
    Log(__func__, "pi", handle, mode);
    return GSkillIndex(handle) < 0 ? -1 : 0;
}

/* Stores (bSet) or hands back the colours of a module, at most GSKILL_MAX_COLOR bytes; a module
   never set is dark (all zero). */
static int GSkillColors(void *handle, BYTE *color, int size, int bSet)
{
    int iIndex = GSkillIndex(handle);
    if (iIndex < 0 || color == NULL || size <= 0)
        return -1;
    int iBytes = size < GSKILL_MAX_COLOR ? size : GSKILL_MAX_COLOR;
    memcpy(bSet ? GSkillColor[iIndex] : color, bSet ? color : GSkillColor[iIndex], iBytes);
    return iBytes;
}

int SetGSkillDramLightColor(void *handle, BYTE *color, int size) { Log(__func__, "phi", handle, color, color != NULL && size > 0 ? size : 0, size); return GSkillColors(handle, color, size, 1); }
int GetGSkillDramLightColor(void *handle, BYTE *color, int size) { Log(__func__, "phi", handle, color, color != NULL && size > 0 ? size : 0, size); return GSkillColors(handle, color, size, 0); }

/* Lights per module (GSkill.Lights in the state file, 5 when missing). */
int GetGSkillDramLightCount(void *handle)
{
    Log(__func__, "p", handle);
    return GSkillIndex(handle) < 0 ? -1 : StateInt("GSkill.Lights", 5);
}

int ReleaseGSkillDramControl(void *handle)
{
    Log(__func__, "p", handle);
    int iIndex = GSkillIndex(handle);
    if (iIndex < 0)
        return -1;
    bGSkillOpen[iIndex] = 0;
    return 0;
}

/* ---- MsIo32.dll: SMBus access for Patriot DRAM ---- */

BOOL InitializeSMB(void *handle) { Log(__func__, "p", handle); return 1; }
void ShutdownSMB(void) { Log(__func__, ""); }
void SetPattern(int style, int interval) { Log(__func__, "ii", style, interval); }
void SetRGB(int channel, BYTE valueR, BYTE valueG, BYTE valueB) { Log(__func__, "iiii", channel, valueR, valueG, valueB); }
BOOL RGBI2CMode(BYTE para1, BYTE para2, BYTE para3, BYTE para4) { Log(__func__, "iiii", para1, para2, para3, para4); return 1; }

/* ---- IcGM28Dll.dll: GM70 mouse ---- */

#define GM_PROFILES 5
#define GM_PROFILE_BYTES 256
#define GM_NAME_CHARS 64
#define GM_MACROS 16
#define GM_MACRO_BYTES 1024
#define GM_BUTTONS 16
#define GM_BUTTON_PARMS 5

/*
 * The mouse's settings: the value a set call stored, else GM70.<Key> of the state file (0 when
 * missing). Reset to default forgets what was set.
 */
enum { GM_ACCEL, GM_DECEL, GM_ANGLESNAP, GM_DOF, GM_DPI, GM_PROFILE, GM_RPS, GM_RFRPS, GM_SETTINGS };
static const char *GmKeys[GM_SETTINGS] = { "GM70.Acceleration", "GM70.Deceleration", "GM70.AngleSnap", "GM70.DoF", "GM70.DPI", "GM70.Profile", "GM70.RPS", "GM70.RfRPS" };
static int bGmSet[GM_SETTINGS];
static int GmValue[GM_SETTINGS];

static int GmGet(int iSetting) { return bGmSet[iSetting] ? GmValue[iSetting] : StateInt(GmKeys[iSetting], 0); }
static BOOL1 GmSet(int iSetting, int iValue) { bGmSet[iSetting] = 1; GmValue[iSetting] = iValue; return 1; }

/*
 * Profiles: what writeProfile stored, else the factory profile (GM70.DefaultProfile in the state
 * file, as hex; zeros where it is missing or short).
 */
static int bGmProfileStored[GM_PROFILES];
static BYTE GmProfile[GM_PROFILES][GM_PROFILE_BYTES];
static char GmProfileName[GM_PROFILES][GM_NAME_CHARS];

static BYTE *GmProfileData(int nProfile)
{
    if (!bGmProfileStored[nProfile])
    {
        char sHex[2 * GM_PROFILE_BYTES + 1];
        memset(GmProfile[nProfile], 0, GM_PROFILE_BYTES);
        GmProfileName[nProfile][0] = 0;
        if (State("GM70.DefaultProfile", sHex, sizeof sHex))
            for (int i = 0; sHex[2 * i] != 0 && sHex[2 * i + 1] != 0; i++)
                GmProfile[nProfile][i] = (BYTE)strtol((char[]){ sHex[2 * i], sHex[2 * i + 1], 0 }, NULL, 16);
    }
    return GmProfile[nProfile];
}

static BYTE GmMacro[GM_MACROS][GM_MACRO_BYTES];
static int iGmMacroBytes[GM_MACROS];
static char GmMacroName[GM_MACROS][GM_NAME_CHARS];

/* Buttons act as plain buttons (C_FUNC_BUTTON) until setButtonFunction changes them. */
static int bGmButtonSet[GM_BUTTONS];
static int GmButtonFunction[GM_BUTTONS];
static int GmButtonParms[GM_BUTTONS][GM_BUTTON_PARMS];

static BYTE GmMemory[0x10000];
static BYTE GmSensor[0x100];

/* Copies text of at most GM_NAME_CHARS - 1 characters; a null source gives an empty name. */
static void GmCopyName(char *sTo, const char *sFrom)
{
    snprintf(sTo, GM_NAME_CHARS, "%s", sFrom != NULL ? sFrom : "");
}

/* Reads or writes byte iIndex of a register bank; false when iIndex is outside it. */
static BOOL1 GmByte(BYTE *pBank, int iSize, int iIndex, int *pRead, int iWrite)
{
    if (iIndex < 0 || iIndex >= iSize)
        return 0;
    if (pRead != NULL)
        *pRead = pBank[iIndex];
    else
        pBank[iIndex] = (BYTE)iWrite;
    return 1;
}

BOOL1 activatingDevice(int nDevicePos) { Log(__func__, "i", nDevicePos); return 1; }
BOOL1 activatingGM60(void) { Log(__func__, ""); return 1; }
BOOL1 activatingGM70(void) { Log(__func__, ""); return 1; }
BOOL1 activatingGM70Wireless(void) { Log(__func__, ""); return 1; }
BOOL1 activatingNewFeatures(void) { Log(__func__, ""); return 1; }
BOOL1 adjustCPI(int nDpiLevel, int nCpiX, int nCpiY, BOOL writeBack) { Log(__func__, "iiib", nDpiLevel, nCpiX, nCpiY, writeBack); return 1; }
BOOL1 cleanLaunchpad(void) { Log(__func__, ""); return 1; }
BOOL1 enablingEnhancedPointer(BOOL bEnable) { Log(__func__, "b", bEnable); return 1; }
int getAcceleration(void) { Log(__func__, ""); return GmGet(GM_ACCEL); }
int getBatteryLife(void) { Log(__func__, ""); return StateInt("GM70.BatteryLife", 100); }

BOOL1 getButtonFunction(int nButton, int *nFunction, int *nParms, int nBytes)
{
    Log(__func__, "iihi", nButton, *nFunction, nParms, nParms != NULL && nBytes > 0 ? nBytes * 4 : 0, nBytes);
    if (nButton < 0 || nButton >= GM_BUTTONS)
        return 0;
    *nFunction = bGmButtonSet[nButton] ? GmButtonFunction[nButton] : 1;
    for (int i = 0; nParms != NULL && i < nBytes; i++)
        nParms[i] = (bGmButtonSet[nButton] && i < GM_BUTTON_PARMS) ? GmButtonParms[nButton][i] : 0;
    return 1;
}

int getCurrentAngleSnap(void) { Log(__func__, ""); return GmGet(GM_ANGLESNAP); }
int getCurrentDPI(void) { Log(__func__, ""); return GmGet(GM_DPI); }
int getCurrentDoF(void) { Log(__func__, ""); return GmGet(GM_DOF); }
int getCurrentProfile(void) { Log(__func__, ""); return GmGet(GM_PROFILE); }
int getCurrentRPS(BOOL bRfMode) { Log(__func__, "b", bRfMode); return GmGet(bRfMode ? GM_RFRPS : GM_RPS); }
int getDeceleration(void) { Log(__func__, ""); return GmGet(GM_DECEL); }
int getFirmwareVersion(void) { Log(__func__, ""); return StateInt("GM70.FirmwareVersion", 1); }
BOOL1 ledBatteryLedConfig(int nTimeBaseOn2Seconds, int nLeds, int *pLed, BOOL writeBack) { Log(__func__, "iihb", nTimeBaseOn2Seconds, nLeds, pLed, pLed != NULL && nLeds > 0 ? nLeds * 4 : 0, writeBack); return 1; }
BOOL1 ledBatteryLifeColoring(int nBatLowRaio, unsigned int color, BOOL writeBack) { Log(__func__, "iub", nBatLowRaio, color, writeBack); return 1; }
BOOL1 ledBrightness(int nLed, int nBrightness, BOOL writeBack) { Log(__func__, "iib", nLed, nBrightness, writeBack); return 1; }
BOOL1 ledColoring(int nLed, unsigned int color, BOOL writeBack) { Log(__func__, "iub", nLed, color, writeBack); return 1; }
BOOL1 ledControl(int nMethod, int *pLedList, int nLength, BOOL writeBack) { Log(__func__, "ihib", nMethod, pLedList, pLedList != NULL && nLength > 0 ? nLength * 4 : 0, nLength, writeBack); return 1; }
BOOL1 ledRainbowColoring(unsigned int *color, int nColors, BOOL writeBack) { Log(__func__, "hib", color, color != NULL && nColors > 0 ? nColors * 4 : 0, nColors, writeBack); return 1; }
BOOL1 ledSpeed(int nMethod, int nSpeed, BOOL writeBack) { Log(__func__, "iib", nMethod, nSpeed, writeBack); return 1; }
BOOL1 monitorDeviceConnectionStatus(void *hWnd, BOOL bEnable) { Log(__func__, "pb", hWnd, bEnable); return 1; }
BOOL1 monitorInfoReport(void *hWnd, BOOL bEnable) { Log(__func__, "pb", hWnd, bEnable); return 1; }
BOOL1 powerConfig(int nTimeBaseOnMinute, BOOL writeBack) { Log(__func__, "ib", nTimeBaseOnMinute, writeBack); return 1; }

/* No raw input comes from the stand-in, so there is never a report to hand back. */
void *processInfoReport(unsigned int nInputCode, void *hRawInput) { Log(__func__, "up", nInputCode, hRawInput); return NULL; }
BOOL1 processDeviceConnectionChanged(void *nEventType, unsigned int dwData) { Log(__func__, "pu", nEventType, dwData); return 1; }

int readMacro(int nMacro, BYTE *buffer, int nBytes, BYTE *szMacroName)
{
    Log(__func__, "ihis", nMacro, buffer, buffer != NULL && nBytes > 0 ? nBytes : 0, nBytes, szMacroName);
    if (nMacro < 0 || nMacro >= GM_MACROS)
        return 0;
    int iBytes = (buffer == NULL || nBytes <= 0) ? 0 : (nBytes < iGmMacroBytes[nMacro] ? nBytes : iGmMacroBytes[nMacro]);
    if (iBytes > 0)
        memcpy(buffer, GmMacro[nMacro], iBytes);
    if (szMacroName != NULL)
        GmCopyName((char *)szMacroName, GmMacroName[nMacro]);
    return iBytes;
}

BOOL1 readMemoryByte(int nAddress, int *nData) { Log(__func__, "ii", nAddress, *nData); return GmByte(GmMemory, sizeof GmMemory, nAddress, nData, 0); }

int readProfile(int nProfile, BYTE *buffer, int nBytes, char *szProfileName)
{
    Log(__func__, "ihis", nProfile, buffer, buffer != NULL && nBytes > 0 ? nBytes : 0, nBytes, szProfileName);
    if (nProfile < 0 || nProfile >= GM_PROFILES)
        return 0;
    int iBytes = (buffer == NULL || nBytes <= 0) ? 0 : (nBytes < GM_PROFILE_BYTES ? nBytes : GM_PROFILE_BYTES);
    BYTE *pData = GmProfileData(nProfile);
    if (iBytes > 0)
        memcpy(buffer, pData, iBytes);
    if (szProfileName != NULL)
        GmCopyName(szProfileName, GmProfileName[nProfile]);
    return iBytes;
}

BOOL1 readSensorByte(int nRegNo, int *nData) { Log(__func__, "ii", nRegNo, *nData); return GmByte(GmSensor, sizeof GmSensor, nRegNo, nData, 0); }
BOOL1 rebootingDevice(void) { Log(__func__, ""); return 1; }

/* Forgets the settings, buttons and profiles that were set; returns C_MSGID_RESULT_SUCCESS. */
int resetMouseToDefault(void)
{
    Log(__func__, "");
    memset(bGmSet, 0, sizeof bGmSet);
    memset(bGmButtonSet, 0, sizeof bGmButtonSet);
    memset(bGmProfileStored, 0, sizeof bGmProfileStored);
    return 1;
}

int resetProfileToDefault(int nProfile)
{
    Log(__func__, "i", nProfile);
    if (nProfile < 0 || nProfile >= GM_PROFILES)
        return 0;
    bGmProfileStored[nProfile] = 0;
    return 1;
}

void scaningConnectedDevices(void) { Log(__func__, ""); }
BOOL1 setAcceleration(int nAccl, BOOL writeBack) { Log(__func__, "ib", nAccl, writeBack); return GmSet(GM_ACCEL, nAccl); }

/* nParms carries as many entries as getButtonFunction hands back (its default nBytes, 5). */
BOOL1 setButtonFunction(int nButton, int nFunction, int *nParms, BOOL writeBack)
{
    Log(__func__, "iihb", nButton, nFunction, nParms, nParms != NULL ? GM_BUTTON_PARMS * 4 : 0, writeBack);
    if (nButton < 0 || nButton >= GM_BUTTONS)
        return 0;
    bGmButtonSet[nButton] = 1;
    GmButtonFunction[nButton] = nFunction;
    for (int i = 0; i < GM_BUTTON_PARMS; i++)
        GmButtonParms[nButton][i] = nParms != NULL ? nParms[i] : 0;
    return 1;
}

BOOL1 setCurrentAngleSnap(int nAngle, BOOL writeBack) { Log(__func__, "ib", nAngle, writeBack); return GmSet(GM_ANGLESNAP, nAngle); }
BOOL1 setCurrentDoF(int nDoF, BOOL writeBack) { Log(__func__, "ib", nDoF, writeBack); return GmSet(GM_DOF, nDoF); }
BOOL1 setCurrentDPI(int nDpi, BOOL writeBack) { Log(__func__, "ib", nDpi, writeBack); return GmSet(GM_DPI, nDpi); }
BOOL1 setCurrentProfile(int nProfile, BOOL writeBack) { Log(__func__, "ib", nProfile, writeBack); return GmSet(GM_PROFILE, nProfile); }
BOOL1 setCurrentRPS(int nRPS, BOOL bRfMode, BOOL writeBack) { Log(__func__, "ibb", nRPS, bRfMode, writeBack); return GmSet(bRfMode ? GM_RFRPS : GM_RPS, nRPS); }
BOOL1 setDeceleration(int nDecl, BOOL writeBack) { Log(__func__, "ib", nDecl, writeBack); return GmSet(GM_DECEL, nDecl); }
void setupLaunchpad(int nProfile, int nButton, char *szPath) { Log(__func__, "iis", nProfile, nButton, szPath); }
BOOL1 startSurfaceCalibration(void) { Log(__func__, ""); return 1; }
BOOL1 stopSurfaceCalibration(void) { Log(__func__, ""); return 1; }

/* Parses str (decimal, or hex after 0x); false, with nVal unchanged, when it is not a number. */
BOOL1 stringToInteger(int *nVal, char *str)
{
    Log(__func__, "is", *nVal, str);
    char *sEnd;
    if (str == NULL || *str == 0)
        return 0;
    long iValue = strtol(str, &sEnd, 0);
    if (*sEnd != 0)
        return 0;
    *nVal = (int)iValue;
    return 1;
}

int updateFirmware(void *hWnd, BYTE *buffer, int nCodeSize) { Log(__func__, "phi", hWnd, buffer, buffer != NULL && nCodeSize > 0 ? nCodeSize : 0, nCodeSize); return 1; }

BOOL1 writeMacro(int nMacro, BYTE *buffer, int nBytes, char *szMacroName)
{
    Log(__func__, "ihis", nMacro, buffer, buffer != NULL && nBytes > 0 ? nBytes : 0, nBytes, szMacroName);
    if (nMacro < 0 || nMacro >= GM_MACROS)
        return 0;
    iGmMacroBytes[nMacro] = (buffer == NULL || nBytes <= 0) ? 0 : (nBytes < GM_MACRO_BYTES ? nBytes : GM_MACRO_BYTES);
    if (iGmMacroBytes[nMacro] > 0)
        memcpy(GmMacro[nMacro], buffer, iGmMacroBytes[nMacro]);
    GmCopyName(GmMacroName[nMacro], szMacroName);
    return 1;
}

BOOL1 writeMemoryByte(int nAddress, int nData) { Log(__func__, "ii", nAddress, nData); return GmByte(GmMemory, sizeof GmMemory, nAddress, NULL, nData); }

/* Bytes beyond nBytes keep what the profile held before. */
BOOL1 writeProfile(int nProfile, BYTE *buffer, int nBytes, char *szProfileName)
{
    Log(__func__, "ihis", nProfile, buffer, buffer != NULL && nBytes > 0 ? nBytes : 0, nBytes, szProfileName);
    if (nProfile < 0 || nProfile >= GM_PROFILES)
        return 0;
    BYTE *pData = GmProfileData(nProfile);
    int iBytes = (buffer == NULL || nBytes <= 0) ? 0 : (nBytes < GM_PROFILE_BYTES ? nBytes : GM_PROFILE_BYTES);
    if (iBytes > 0)
        memcpy(pData, buffer, iBytes);
    if (szProfileName != NULL)
        GmCopyName(GmProfileName[nProfile], szProfileName);
    bGmProfileStored[nProfile] = 1;
    return 1;
}

BOOL1 writeSensorByte(int nRegNo, int nData) { Log(__func__, "ii", nRegNo, nData); return GmByte(GmSensor, sizeof GmSensor, nRegNo, NULL, nData); }
