/* Plain stand-in for the C entry points of the native CASDK2.dll, which can't be had here, and of
 * the instrument behind it. Each object only records the last request that reached it, with the
 * same layout as the C# structs in CASDK2Native.cs; each entry point writes "name(arg1, ...)"
 * there and answers 0, the status that means done. */
#include <stdarg.h>
#include <stdio.h>

typedef struct { char lastCall[1024]; } CASDK2Probe;
typedef struct { char lastCall[1024]; } CASDK2Probes;
typedef struct { char lastCall[1024]; } CASDK2OutputProbes;

/* Writes name(arguments) into lastCall, zero-terminated and cut to fit. */
static int record(char *lastCall, const char *name, const char *format, ...)
{
    char arguments[1024];
    va_list list;
    va_start(list, format);
    vsnprintf(arguments, sizeof arguments, format, list);
    va_end(list);
    snprintf(lastCall, 1024, "%s(%s)", name, arguments);
    return 0;
}

int dll_cdecl_CASDK2Probe_SetMeasurementRange(CASDK2Probe *pObj, int lMeasurementType, int lRangeMode, int lRangeNum)
{
    return record(pObj->lastCall, __func__, "%d, %d, %d", lMeasurementType, lRangeMode, lRangeNum);
}

int dll_cdecl_CASDK2Probe_DisplayMode_set(CASDK2Probe *pObj, int newVal)
{
    return record(pObj->lastCall, __func__, "%d", newVal);
}

int dll_cdecl_CASDK2Probe_SyncMode_set(CASDK2Probe *pObj, int newVal1, double newVal2)
{
    return record(pObj->lastCall, __func__, "%d, %g", newVal1, newVal2);
}

int dll_cdecl_CASDK2Probe_AveragingMode_set(CASDK2Probe *pObj, int newVal)
{
    return record(pObj->lastCall, __func__, "%d", newVal);
}

int dll_cdecl_CASDK2Probe_InitSettings(CASDK2Probe *pObj)
{
    return record(pObj->lastCall, __func__, "%s", "");
}

int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_3(CASDK2Probe *pObj, int lMeasurementMode, double fFrequency)
{
    return record(pObj->lastCall, __func__, "%d, %g", lMeasurementMode, fFrequency);
}

int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams(CASDK2Probe *pObj, double fFrequency, int lSampleCountIndex)
{
    return record(pObj->lastCall, __func__, "%g, %d", fFrequency, lSampleCountIndex);
}

int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_2(CASDK2Probe *pObj, double fFrequency)
{
    return record(pObj->lastCall, __func__, "%g", fFrequency);
}

int dll_cdecl_CASDK2Probe_IsWaveformSupported(CASDK2Probe *pObj)
{
    return record(pObj->lastCall, __func__, "%s", "");
}

int dll_cdecl_CASDK2Probe_IsExpandedSamplingNumberSupported(CASDK2Probe *pObj)
{
    return record(pObj->lastCall, __func__, "%s", "");
}

int dll_cdecl_CASDK2Probe_SetWaveformParams_5(CASDK2Probe *pObj, int lSamplingNumberMode, int lSampleCountIndex, double fFrequency, int lXYZSensor, int lSync)
{
    return record(pObj->lastCall, __func__, "%d, %d, %g, %d, %d", lSamplingNumberMode, lSampleCountIndex, fFrequency, lXYZSensor, lSync);
}

int dll_cdecl_CASDK2Probe_SetWaveformParams(CASDK2Probe *pObj, int lSampleCountIndex, int lSamplingInterval, int lXYZSensor)
{
    return record(pObj->lastCall, __func__, "%d, %d, %d", lSampleCountIndex, lSamplingInterval, lXYZSensor);
}

int dll_cdecl_CASDK2Probe_SetWaveformConditionSwitch(CASDK2Probe *pObj, int newVal)
{
    return record(pObj->lastCall, __func__, "%d", newVal);
}

int dll_cdecl_CASDK2Probe_ID_set(CASDK2Probe *pObj, const char *newVal)
{
    return record(pObj->lastCall, __func__, "%s", newVal);
}

int dll_cdecl_CASDK2Probes_SetProbeID_2(CASDK2Probes *pObj, int lNumber, const char *strID)
{
    return record(pObj->lastCall, __func__, "%d, %s", lNumber, strID);
}

int dll_cdecl_CASDK2OutputProbes_AddAll(CASDK2OutputProbes *pObj)
{
    return record(pObj->lastCall, __func__, "%s", "");
}

int dll_cdecl_CASDK2OutputProbes_RemoveAll(CASDK2OutputProbes *pObj)
{
    return record(pObj->lastCall, __func__, "%s", "");
}
