using System;
using Xunit;
using static CASDK2.Tests.Recorded;

namespace CASDK2.Tests
{
    public unsafe class RuleTests
    {
        [Fact]
        public void NothingAttachedOrDetachedAnswers410BeforeAnyNullString()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            object[] wrappers = { caWrapper, memoryWrapper, new CASDK2Probe(), new CASDK2Probes(), new CASDK2OutputProbes() };
            foreach (object wrapper in wrappers)
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    Assert.Equal(410, call.Invoke(wrapper, Args(call, position => null)));
                }
            }
            caWrapper.setImpl(&ca); caWrapper.setImpl(null); memoryWrapper.setImpl(&memory); memoryWrapper.setImpl(null);
            foreach (object wrapper in new object[] { caWrapper, memoryWrapper })
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    Assert.Equal(410, call.Invoke(wrapper, Args(call, position => "x")));
                }
            }
            Assert.Equal("", Text(ca.lastCall) + Text(memory.lastCall));
        }

        [Fact]
        public void NullStringsAnswerTheirCodeAndReachNothing()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory);
            int checkedStrings = 0;
            foreach (object wrapper in new object[] { caWrapper, memoryWrapper })
            {
                foreach (var call in Calls(wrapper.GetType()))
                {
                    int expected = wrapper is CASDK2Ca ? 417 : call.Name == "put_ChannelID" ? 419 : call.Name == "CopyFromFile" ? 402 : 410;
                    foreach (var parameter in call.GetParameters())
                    {
                        if (parameter.ParameterType == typeof(string))
                        {
                            Assert.Equal(expected, call.Invoke(wrapper, Args(call, position => position == parameter.Position ? null : "x")));
                            checkedStrings++;
                        }
                    }
                }
            }
            Assert.Equal(18, checkedStrings);
            Assert.Equal("", Text(ca.lastCall) + Text(memory.lastCall));
        }

        [Fact]
        public void FileNamesArriveWholeAsUtf8()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory);
            Reached(caWrapper.SaveMeasurementDataToCsv(1, 10, "データ-é.csv"), ca.lastCall, "afh(1, 10, データ-é.csv)");
            Reached(memoryWrapper.CopyFromFile(2, "データ-é.csv"), memory.lastCall, "aks(2, データ-é.csv)");
        }

        [Fact]
        public void OverloadsReachTheirOwnEntryWithArgumentsInOrder()
        {
            var ca = new global::CASDK2Ca(); var memory = new global::CASDK2Memory();
            var caWrapper = new CASDK2Ca(); var memoryWrapper = new CASDK2Memory();
            caWrapper.setImpl(&ca); memoryWrapper.setImpl(&memory);
            Reached(caWrapper.put_SyncMode(59.94), ca.lastCall, "acl(59.94)");
            Reached(caWrapper.put_IntegrationMode(2, 3), ca.lastCall, "ahb(2, 3)");
            Reached(caWrapper.put_IntegrationMode(2), ca.lastCall, "ahb(2)");
            Reached(caWrapper.CalZero(), ca.lastCall, "adf()");
            Reached(caWrapper.Measure(), ca.lastCall, "adg()");
            Reached(caWrapper.SetLvxyCalMode(true), ca.lastCall, "adr(True)");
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
        }
    }
}
