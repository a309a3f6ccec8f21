/*
 * Checks the wrappers' rules for a missing native object and for null strings by reflection. Every
 * public method of a wrapper that returns int is invoked with default numbers and chosen strings.
 * The status and the native lastCall buffers are then compared with the expected values. Two
 * further tests check that file names arrive whole as UTF-8, and that each overload reaches its
 * own entry point with its arguments in order.
 */
using System;
using Xunit;
using static CASDK2.Tests.Recorded;

namespace CASDK2.Tests
{
    /// <summary>
    /// unsafe because each test takes the addresses of local native structs and reads their fixed
    /// buffers.
    /// </summary>
    public unsafe class RuleTests
    {
        [Fact]
        public void NothingAttachedOrDetachedAnswers410BeforeAnyNullString()
        {
            // New structs start zeroed, so each lastCall reads as empty text until some request is
            // written into it.
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory(); var probe = new global::CASDK2Probe();
            var probes = new global::CASDK2Probes(); var outputProbes = new global::CASDK2OutputProbes();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory(); var probeWrapper = new CASDK2Probe();
            var probesWrapper = new CASDK2Probes(); var outputProbesWrapper = new CASDK2OutputProbes();
            object[] wrappers = { caWrapper, memoryWrapper, probeWrapper, probesWrapper, outputProbesWrapper };
            foreach (object wrapper in wrappers)
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    // Before any setImpl, every call must answer 410 even with all strings null.
                    // This shows the missing-object check comes before any null-string check; for
                    // Ca, 417 must not appear.
                    Assert.Equal(410, call.Invoke(wrapper, Args(call, position => null)));
                }
            }
            // Attaching and then detaching with null must leave every wrapper as if it had never
            // been attached.
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory); probeWrapper.setImpl(&probe);
            probesWrapper.setImpl(&probes); outputProbesWrapper.setImpl(&outputProbes);
            caWrapper.setImpl(null); memoryWrapper.setImpl(null); probeWrapper.setImpl(null);
            probesWrapper.setImpl(null); outputProbesWrapper.setImpl(null);
            foreach (object wrapper in wrappers)
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    // Non-null strings here, so the only possible reason for 410 is the detached
                    // object.
                    Assert.Equal(410, call.Invoke(wrapper, Args(call, position => "x")));
                }
            }
            // The five buffers joined must be empty text, which proves that no call in either
            // sweep reached a native object.
            Assert.Equal("", Text(ca.lastCall) + Text(memory.lastCall) + Text(probe.lastCall) + Text(probes.lastCall) + Text(outputProbes.lastCall));
        }

        [Fact]
        public void NullStringsAnswerTheirCodeAndReachNothing()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var probe = new global::CASDK2Probe(); var probes = new global::CASDK2Probes();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            var probeWrapper = new CASDK2Probe(); var probesWrapper = new CASDK2Probes();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory); probeWrapper.setImpl(&probe); probesWrapper.setImpl(&probes);
            // Counts the string parameters exercised. Adding or removing a string argument on
            // these four wrappers breaks the total checked below.
            int checkedStrings = 0;
            foreach (object wrapper in new object[] { caWrapper, memoryWrapper, probeWrapper, probesWrapper })
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    // Every Ca call expects 417, Memory.put_ChannelID expects 419,
                    // Memory.CopyFromFile expects 402, and everything else expects 410. For
                    // example, CopyToFile with a null name expects 410.
                    int expected = wrapper is CASDK2Ca ? 417 : wrapper is CASDK2Memory && call.Name == "put_ChannelID" ? 419
                        : wrapper is CASDK2Memory && call.Name == "CopyFromFile" ? 402 : 410;
                    foreach (var parameter in call.GetParameters())
                    {
                        if (parameter.ParameterType == typeof(string))
                        {
                            // Only one string is null per call and the others are "x", so each
                            // string parameter is checked on its own. SetEthConnParams, with three
                            // strings, is invoked three times.
                            Assert.Equal(expected, call.Invoke(wrapper, Args(call, position => position == parameter.Position ? null : "x")));
                            checkedStrings++;
                        }
                    }
                }
            }
            // 20 is the total number of string parameters over all public int-returning methods of
            // the four wrappers, overloads included.
            Assert.Equal(20, checkedStrings);
            // With objects attached, a call with a null string must still write nothing into any
            // native buffer.
            Assert.Equal("", Text(ca.lastCall) + Text(memory.lastCall) + Text(probe.lastCall) + Text(probes.lastCall));
        }

        [Fact]
        public void FileNamesArriveWholeAsUtf8()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory);
            // The non-ASCII characters must survive the trip unchanged. This means the name is
            // handed over as whole, zero-terminated UTF-8.
            Reached(caWrapper.SaveMeasurementDataToCsv(1, 10, "データ-é.csv"), ca.lastCall, "afh(1, 10, データ-é.csv)");
            Reached(memoryWrapper.CopyFromFile(2, "データ-é.csv"), memory.lastCall, "aks(2, データ-é.csv)");
        }

        [Fact]
        public void OverloadsReachTheirOwnEntryWithArgumentsInOrder()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory);
            // Each overload is identified by the entry name and argument count it records. Doubles
            // print in invariant culture without trailing zeros, so 60.0 appears as 60.
            Reached(caWrapper.put_SyncMode(59.94), ca.lastCall, "acl(59.94)");
            Reached(caWrapper.put_IntegrationMode(2, 3), ca.lastCall, "ahb(2, 3)");
            Reached(caWrapper.put_IntegrationMode(2), ca.lastCall, "ahb(2)");
            Reached(caWrapper.CalZero(), ca.lastCall, "adf()");
            Reached(caWrapper.Measure(), ca.lastCall, "adg()");
            // A bool is recorded through Convert.ToString, so true appears as True.
            Reached(caWrapper.SetLvxyCalMode(true), ca.lastCall, "adr(True)");
            // The order is double then int, giving aed(60, 4). The (int, double) overload instead
            // records aed(1, 60).
            Reached(caWrapper.SetJEITAFlickerParams(60.0, 4), ca.lastCall, "aed(60, 4)");
            Reached(caWrapper.SetJEITAFlickerParams(50.5), ca.lastCall, "aed(50.5)");
            Reached(caWrapper.SetWaveformParams(4, 5, 6), ca.lastCall, "aeh(4, 5, 6)");
            Reached(caWrapper.SaveIntervalDataToCsv(1, "log.csv"), ca.lastCall, "aey(1, log.csv)");
            Reached(memoryWrapper.put_ChannelNO(5), memory.lastCall, "akj(5)");
            Reached(memoryWrapper.put_ChannelID("CH-5"), memory.lastCall, "akl(CH-5)");
            Reached(memoryWrapper.SetChannelID(1, 5, "CH-5"), memory.lastCall, "akn(1, 5, CH-5)");
            Reached(memoryWrapper.SetChannelID("CH-6"), memory.lastCall, "akn(CH-6)");
            Reached(memoryWrapper.GetMemoryStatusOfAllCH(1, 99), memory.lastCall, "akz(1, 99)");
            Reached(memoryWrapper.GetMemoryStatusOfAllCH(1), memory.lastCall, "akz(1)");

            var probe = new global::CASDK2Probe(); var probeWrapper = new CASDK2Probe(); probeWrapper.setImpl(&probe);
            // Probe requests carry long entry names, with suffixes that separate overloads. (int,
            // double) goes to _3, (double, int) to the unsuffixed entry, and (double) to _2.
            Reached(probeWrapper.SetJEITAFlickerParams(1, 60.0), probe.lastCall, "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_3(1, 60)");
            Reached(probeWrapper.SetJEITAFlickerParams(50.5, 4), probe.lastCall, "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams(50.5, 4)");
            Reached(probeWrapper.SetJEITAFlickerParams(59.94), probe.lastCall, "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_2(59.94)");
            // The five-argument SetWaveformParams reaches the _5 entry, while the three-int form
            // reaches the unsuffixed one.
            Reached(probeWrapper.SetWaveformParams(1, 2, 60.0, 7, 0), probe.lastCall, "dll_cdecl_CASDK2Probe_SetWaveformParams_5(1, 2, 60, 7, 0)");
            Reached(probeWrapper.SetWaveformParams(4, 5, 6), probe.lastCall, "dll_cdecl_CASDK2Probe_SetWaveformParams(4, 5, 6)");
        }
    }
}
