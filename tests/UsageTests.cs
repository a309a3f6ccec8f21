/*
 * Walks typical workflows, grouped by topic, through the wrappers. Each test attaches a fresh
 * native struct to a fresh wrapper and checks that every call answers 0 and leaves the expected
 * request text. AttachAndDetach also checks that getImpl returns the attached pointer and null
 * after detaching. The last test works only on CASDK2MemoryStatus and checks its two reset methods
 * by reflection over its public fields.
 */
using System;
using Xunit;
using static CASDK2.Tests.Recorded;

namespace CASDK2.Tests
{
    /// <summary>
    /// unsafe because the tests take the addresses of local native structs and read their fixed
    /// lastCall buffers.
    /// </summary>
    public unsafe class UsageTests
    {
        [Fact]
        public void AttachAndDetach()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory(); var probe = new global::CASDK2Probe();
            var probes = new global::CASDK2Probes(); var outputProbes = new global::CASDK2OutputProbes();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory(); var probeWrapper = new CASDK2Probe();
            var probesWrapper = new CASDK2Probes(); var outputProbesWrapper = new CASDK2OutputProbes();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory); probeWrapper.setImpl(&probe);
            probesWrapper.setImpl(&probes); outputProbesWrapper.setImpl(&outputProbes);
            // getImpl must return exactly the pointer passed to setImpl, compared by address for
            // all five wrappers.
            Assert.True(caWrapper.getImpl() == &ca && memoryWrapper.getImpl() == &memory && probeWrapper.getImpl() == &probe
                && probesWrapper.getImpl() == &probes && outputProbesWrapper.getImpl() == &outputProbes);
            // Measure with an argument records adg(1), while Measure() records adg() with no
            // arguments.
            Reached(caWrapper.Measure(1), ca.lastCall, "adg(1)");
            // Detaching with null must make getImpl return null again; the struct keeps its last
            // request.
            caWrapper.setImpl(null); memoryWrapper.setImpl(null); probeWrapper.setImpl(null);
            probesWrapper.setImpl(null); outputProbesWrapper.setImpl(null);
            Assert.True(caWrapper.getImpl() == null && memoryWrapper.getImpl() == null && probeWrapper.getImpl() == null
                && probesWrapper.getImpl() == null && outputProbesWrapper.getImpl() == null);
        }

        [Fact]
        public void MeasurementConditions()
        {
            // The native struct is a local, so the pointer handed to setImpl stays valid only
            // inside this test method.
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            // The (int, double) overload of put_SyncMode records both values. The one-double
            // overload records acl(59.94) instead.
            Reached(ca.put_SyncMode(1, 59.94), native.lastCall, "acl(1, 59.94)");
            Reached(ca.SetAnalogRange(2.5, 10), native.lastCall, "adh(2.5, 10)");
            Reached(ca.InitSettings(), native.lastCall, "agk()");
        }

        [Fact]
        public void DisplayedProbeIDAndRemoteMode()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            // String arguments appear in the request as their plain text, with no quotes.
            Reached(ca.put_DisplayProbe("P1"), native.lastCall, "aci(P1)");
            Reached(ca.SetDisplayProbe(2), native.lastCall, "adm(2)");
            Reached(ca.put_ID("LINE-A"), native.lastCall, "acz(LINE-A)");
        }

        [Fact]
        public void ZeroCalibrationAndShutters()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            // CalZero(true) reaches adf with its bool, printed as True; CalZero() records adf().
            Reached(ca.CalZero(true), native.lastCall, "adf(True)");
            Reached(ca.SetAutoZeroCal(1), native.lastCall, "afj(1)");
            Reached(ca.OpenShutterForProbes(3), native.lastCall, "afk(3)");
        }

        [Fact]
        public void Measure()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.Measure(5), native.lastCall, "adg(5)");
            Reached(ca.PackageMeasure(2), native.lastCall, "afa(2)");
        }

        [Fact]
        public void UserCalibration()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.SetLvxyCalMode(), native.lastCall, "adr()");
            // Doubles are written with a dot and no extra digits whatever the machine's culture,
            // so 0.3127 stays 0.3127.
            Reached(ca.SetLvxyCalData(0, 0.3127, 0.329, 100), native.lastCall, "adt(0, 0.3127, 0.329, 100)");
            Reached(ca.Enter(), native.lastCall, "adq()");
        }

        [Fact]
        public void ExternalTriggerMeasurement()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.EnableExtlTrgrMeas(true), native.lastCall, "adw(True)");
            Reached(ca.put_ExtlTrgrMeasDelay(250), native.lastCall, "aea(250)");
        }

        [Fact]
        public void FlickerMeasurement()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            // The int comes first here, so the (int, double) entry is used, and 60.0 is recorded
            // as 60.
            Reached(ca.SetJEITAFlickerParams(1, 60.0), native.lastCall, "aed(1, 60)");
            Reached(ca.SetVRRFlickerParams(1, 120.5, 256), native.lastCall, "ahh(1, 120.5, 256)");
            Reached(ca.DetectVSync(0.5), native.lastCall, "aha(0.5)");
        }

        [Fact]
        public void FlickerSensitivityFactorProfiles()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            // 200u is a uint for the last parameter, and it is recorded without a suffix as 200.
            Reached(ca.SetFlickerSensitivityFactorAttribs(1, 0.5, 100, 0.5, 200u), native.lastCall, "agq(1, 0.5, 100, 0.5, 200)");
            Reached(ca.SaveFlickerSensitivityFactorToFile(1, "profile.csv"), native.lastCall, "agt(1, profile.csv)");
            Reached(ca.LoadFlickerSensitivityFactorFromFile(2, "profile.csv"), native.lastCall, "agu(2, profile.csv)");
        }

        [Fact]
        public void WaveformMeasurement()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.IsWaveformSupported(), native.lastCall, "aef()");
            // 60.0 is recorded as 60, and the trailing 0 still appears, so all five arguments are
            // listed in order.
            Reached(ca.SetWaveformParams(1, 2, 60.0, 7, 0), native.lastCall, "aeh(1, 2, 60, 7, 0)");
            Reached(ca.SetLPFCutoffFrequency(3), native.lastCall, "aen(3)");
        }

        [Fact]
        public void IntervalMeasurementAndItsCsv()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.SetIntervalMeasParams(1, 100, 0, 2.5), native.lastCall, "aeu(1, 100, 0, 2.5)");
            // The three-argument overload records the trailing 2. The two-argument form stops
            // after the file name.
            Reached(ca.SaveIntervalDataToCsv(1, "log.csv", 2), native.lastCall, "aey(1, log.csv, 2)");
            Reached(ca.CancelSaveIntervalDataToCsv(), native.lastCall, "aez()");
        }

        [Fact]
        public void StoredMeasurementDataAndItsCsv()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.SetAutoStoreMeasData(1), native.lastCall, "afe(1)");
            // The trailing 0 selects the four-argument afh entry rather than the three-argument
            // one.
            Reached(ca.SaveMeasurementDataToCsv(1, 10, "meas.csv", 0), native.lastCall, "afh(1, 10, meas.csv, 0)");
            Reached(ca.DeleteMeasurementData(1), native.lastCall, "afg(1)");
        }

        [Fact]
        public void BodySettingsAndStatus()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.SetBodyDate(20261214), native.lastCall, "afn(20261214)");
            Reached(ca.SetLCDBrightness(1, 3), native.lastCall, "afp(1, 3)");
            Reached(ca.GetDeviceStatus(), native.lastCall, "aep()");
        }

        [Fact]
        public void CommunicationSettings()
        {
            var native = new global::CASDK2Ca(); var ca = new CASDK2Ca(); ca.setImpl(&native);
            Reached(ca.SetBaudRate(38400), native.lastCall, "afz(38400)");
            // The three strings must appear in the request in the order they were given.
            Reached(ca.SetEthConnParams(0, "127.0.0.2", "255.255.255.0", "127.0.0.1"), native.lastCall, "agc(0, 127.0.0.2, 255.255.255.0, 127.0.0.1)");
            Reached(ca.SetBluetoothConnMode(1), native.lastCall, "age(1)");
        }

        [Fact]
        public void MemoryChannels()
        {
            var native = new global::CASDK2Memory(); var memory = new CASDK2Memory(); memory.setImpl(&native);
            // Memory calls write into the CASDK2Memory struct's own buffer, not into a Ca struct.
            Reached(memory.put_ChannelNO(1, 5), native.lastCall, "akj(1, 5)");
            Reached(memory.put_ChannelID(1, "CH-5"), native.lastCall, "akl(1, CH-5)");
            Reached(memory.SetChannelCmt(1, 5, "white"), native.lastCall, "aku(1, 5, white)");
        }

        [Fact]
        public void MemoryChannelFiles()
        {
            var native = new global::CASDK2Memory(); var memory = new CASDK2Memory(); memory.setImpl(&native);
            Reached(memory.CopyToFile(3, "mem.dat"), native.lastCall, "akr(3, mem.dat)");
            // The file name is passed through unchanged for both the copy-to and copy-from calls.
            Reached(memory.CopyFromFile(4, "mem.dat"), native.lastCall, "aks(4, mem.dat)");
        }

        [Fact]
        public void PerProbeSettings()
        {
            var native = new global::CASDK2Probe(); var probe = new CASDK2Probe(); probe.setImpl(&native);
            // Probe requests are recorded under long entry names rather than short ones.
            Reached(probe.put_ID("PROBE-1"), native.lastCall, "dll_cdecl_CASDK2Probe_ID_set(PROBE-1)");
            Reached(probe.SetMeasurementRange(1, 2, 3), native.lastCall, "dll_cdecl_CASDK2Probe_SetMeasurementRange(1, 2, 3)");
            Reached(probe.put_SyncMode(1, 59.94), native.lastCall, "dll_cdecl_CASDK2Probe_SyncMode_set(1, 59.94)");
        }

        [Fact]
        public void ProbeIDsAndOutputProbes()
        {
            var probesNative = new global::CASDK2Probes(); var probes = new CASDK2Probes(); probes.setImpl(&probesNative);
            var outputNative = new global::CASDK2OutputProbes(); var output = new CASDK2OutputProbes(); output.setImpl(&outputNative);
            // The (int, string) overload of SetProbeID reaches the _2 entry.
            Reached(probes.SetProbeID(2, "P2"), probesNative.lastCall, "dll_cdecl_CASDK2Probes_SetProbeID_2(2, P2)");
            Reached(output.AddAll(), outputNative.lastCall, "dll_cdecl_CASDK2OutputProbes_AddAll()");
            // RemoveAll overwrites the text AddAll left, so only the latest request can be
            // checked.
            Reached(output.RemoveAll(), outputNative.lastCall, "dll_cdecl_CASDK2OutputProbes_RemoveAll()");
        }

        [Fact]
        public void MemoryStatusResetKeepsText()
        {
            // No native struct is involved; CASDK2MemoryStatus is used as a plain object with
            // public fields.
            var status = new CASDK2MemoryStatus();
            foreach (var field in typeof(CASDK2MemoryStatus).GetFields())
            {
                // Every string field is set to "kept", and every other field to 7 converted to its
                // type, so a double field holds 7.0.
                field.SetValue(status, field.FieldType == typeof(string) ? "kept" : Convert.ChangeType(7, field.FieldType));
            }
            // resetColorRefData is expected to set only the double fields to -1, leaving the ints
            // at 7 and the text as it was.
            status.resetColorRefData();
            Check(status, 7);
            // reset is expected to set the int fields to -1 as well, still leaving the strings
            // untouched.
            status.reset();
            Check(status, -1);
        }

        // Reference values at -1, the other numbers at ints, the text as it was.
        static void Check(CASDK2MemoryStatus status, int ints)
        {
            foreach (var field in typeof(CASDK2MemoryStatus).GetFields())
            {
                // Any field that is neither a string nor an int is expected to equal the double
                // -1.0. A field of another numeric type would therefore never compare equal.
                object expected = field.FieldType == typeof(string) ? "kept" : field.FieldType == typeof(int) ? (object)ints : -1.0;
                Assert.Equal(expected, field.GetValue(status));
            }
        }
    }
}
