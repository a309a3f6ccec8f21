/*
 * Runs the CASDK2 wrappers through a short sequence and prints one line per call. The first
 * Measure is made before any native object is attached. Then five native structs are created as
 * locals, and each wrapper gets a pointer to its struct through setImpl. Each later call is
 * printed with its status and the request text it left in its struct. The pointers refer to Main's
 * own locals, so they stay valid only while Main runs.
 */
using System;
using System.Runtime.InteropServices;

namespace CASDK2.Example
{
    /// <summary>
    /// Drives the wrapper classes against the stand-in native objects from stubs/ and prints, for
    /// each call, its status and the request that the stand-in instrument recorded.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints the label padded to 48 columns and the status right-aligned in 3. It reads the
        /// request as UTF-8 up to its terminating zero, and a null pointer stands for a call made
        /// with nothing attached.
        /// </summary>
        static unsafe void Show(string call, int status, sbyte* lastCall)
        {
            string request = lastCall == null ? "(nothing attached)" : Marshal.PtrToStringUTF8((IntPtr)lastCall);
            Console.WriteLine($"{call,-48} status {status,3}   last request {request}");
        }

        public static unsafe void Main(string[] args)
        {
            // The file name only travels into the request text. The default is used when no
            // command-line argument is given.
            string strFileName = args.Length > 0 ? args[0] : "measurement.csv";

            CASDK2Ca ca = new CASDK2Ca();
            // Made before setImpl, so no request can be recorded and null is passed. The status
            // printed is what the wrapper answers with no object attached, which the tests expect
            // to be 410.
            Show("CASDK2Ca.Measure()", ca.Measure(), null);

            // global:: selects the native structs, which share their names with the wrapper
            // classes. Without it, the unqualified names would resolve to the wrappers.
            global::CASDK2Ca nativeCa = new global::CASDK2Ca();
            global::CASDK2Memory nativeMemory = new global::CASDK2Memory();
            global::CASDK2Probe nativeProbe = new global::CASDK2Probe();
            global::CASDK2Probes nativeProbes = new global::CASDK2Probes();
            global::CASDK2OutputProbes nativeOutputProbes = new global::CASDK2OutputProbes();
            CASDK2Memory memory = new CASDK2Memory();
            CASDK2Probe probe = new CASDK2Probe();
            CASDK2Probes probes = new CASDK2Probes();
            CASDK2OutputProbes outputProbes = new CASDK2OutputProbes();
            // The structs are stack locals, so their addresses are taken without fixed. The
            // wrapper keeps the raw pointer, and getImpl later returns the same address.
            ca.setImpl(&nativeCa);
            memory.setImpl(&nativeMemory);
            probe.setImpl(&nativeProbe);
            probes.setImpl(&nativeProbes);
            outputProbes.setImpl(&nativeOutputProbes);

            // Each call overwrites its struct's lastCall, so reading the buffer right after a call
            // shows that call alone.
            Show("CASDK2Ca.put_SyncMode(1, 59.94)", ca.put_SyncMode(1, 59.94), nativeCa.lastCall);
            Show("CASDK2Ca.CalZero()", ca.CalZero(), nativeCa.lastCall);
            Show("CASDK2Ca.Measure()", ca.Measure(), nativeCa.lastCall);
            Show($"CASDK2Ca.SaveMeasurementDataToCsv(1, 1, {strFileName})", ca.SaveMeasurementDataToCsv(1, 1, strFileName), nativeCa.lastCall);
            Show("CASDK2Memory.put_ChannelID(1, CH-01)", memory.put_ChannelID(1, "CH-01"), nativeMemory.lastCall);
            Show("CASDK2Probe.put_DisplayMode(1)", probe.put_DisplayMode(1), nativeProbe.lastCall);
            Show("CASDK2Probes.SetProbeID(1, P1)", probes.SetProbeID(1, "P1"), nativeProbes.lastCall);
            Show("CASDK2OutputProbes.AddAll()", outputProbes.AddAll(), nativeOutputProbes.lastCall);
            // With a null ID, the tests expect the Ca wrapper to answer 417 and reach nothing. The
            // request printed is therefore still the one left by SaveMeasurementDataToCsv.
            Show("CASDK2Ca.put_ID(null)", ca.put_ID(null), nativeCa.lastCall);
        }
    }
}
