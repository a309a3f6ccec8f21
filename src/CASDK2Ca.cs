/*
 * Forwards settings and commands for a native object, held as a raw pointer in m_pImpl, to Module1
 * entry points, and hands back each entry point's int result unchanged. A caller first attaches
 * the pointer with setImpl. While it is null, every forwarding method returns 410 without calling
 * native code, and this test comes before any argument test. String arguments are copied into
 * AllocHGlobal blocks (ANSI for the display probe, ID and Ethernet settings, zero-terminated UTF-8
 * for file names), passed as sbyte pointers and freed once the native call returns; a null string
 * gives 417 instead. The class also holds callback delegate types, their unmanaged pointer slots
 * and stored event/user data pairs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CASDK2
{
    /// <summary>
    /// Dispose() routes to the virtual Dispose(bool) and then suppresses finalization, so
    /// subclasses put their cleanup in the override. Instances take no lock, and the forwarding
    /// methods add no synchronization around m_pImpl.
    /// </summary>
    public class CASDK2Ca : IDisposable
    {
        /// <summary>
        /// Cleared to null in the constructor together with m_pImpl. Being a pointer field, it can
        /// only be assigned inside an unsafe context.
        /// </summary>
        unsafe private int* pCallBackVarZero;
        /// <summary>
        /// Boxed event and user data, one pair per callback kind. The constructor resets the
        /// CalZero, TrgrMeasRecevd, TrgrMeasReply and LogSave pairs to null. The
        /// get...CallbackResult helpers read the CalZero, TrgrMeasRecevd and LogSave pairs and copy
        /// them to their ref parameters.
        /// </summary>
        private ValueType CalZeropEvtData;
        private ValueType CalZeropUsrData;
        private ValueType TrgrMeasRecevdpEvtData;
        private ValueType TrgrMeasRecevdpUsrData;
        private ValueType TrgrMeasReplypEvtData;
        private ValueType TrgrMeasReplypUsrData;
        private ValueType LogSavepEvtData;
        private ValueType LogSavepUsrData;
        /// <summary>
        /// Managed handler slots. The constructor sets all but DeviceDisconnectFunc to null
        /// explicitly; that one keeps the default null of a reference field.
        /// TrgrMeasReplyResultFunc is the only slot that maps string to string rather than int to
        /// int.
        /// </summary>
        private Func<int, int> CalZeroFunc;
        private Func<int, int> TrgrMeasReplyFunc;
        private Func<string, string> TrgrMeasReplyResultFunc;
        private Func<int, int> TrgrMeasRecevdFunc;
        private Func<int, int> TrgrMeasRecevdResultFunc;
        private Func<int, int> LogSaveFunc;
        private Func<int, int> LogSaveResultFunc;
        private Func<int, int> DeviceDisconnectFunc;
        /// <summary>
        /// Cdecl tells the marshaler that native code calls through the resulting pointer with the
        /// C calling convention, where the caller cleans the stack. A mismatch with the native
        /// declaration corrupts the stack on return. All five callback delegate types here share
        /// the same two untyped pointer parameters and a void result.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe private delegate void dCalZeroCallback(
            void* pEventData,
            void* pUserData);
        /// <summary>
        /// A function pointer made from a delegate stays valid only while the delegate itself is
        /// reachable. Each delegate field therefore pairs with the IntPtr field below it. Letting
        /// the delegate reference go while native code still holds the pointer lets the garbage
        /// collector reclaim the target.
        /// </summary>
        private dCalZeroCallback dCalZero;
        private IntPtr unmanagedCalZeroDelegatePtr;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe private delegate void dTrgrMeasRecevdCallback(
            void* pEventData,
            void* pUserData);
        private dTrgrMeasRecevdCallback dTrgrMeasRecevd;
        private IntPtr unmanagedTrgrMeasRecevdDelegatePtr;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe private delegate void dTrgrMeasReplyCallback(
            void* pEventData,
            void* pUserData);
        private dTrgrMeasReplyCallback dTrgrMeasReply;
        private IntPtr unmanagedTrgrMeasReplyDelegatePtr;
        /// <summary>
        /// Raw pointer to the native object that every forwarding method acts on; null means
        /// detached. Nothing here allocates or frees it. setImpl and getImpl only store and return
        /// the address, so its lifetime rests with whoever supplies it.
        /// </summary>
        unsafe private global::CASDK2Ca* m_pImpl;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe private delegate void dLogSaveCallback(
            void* pEventData,
            void* pUserData);
        /// <summary>
        /// Same delegate-and-pointer pairing as the CalZero callback, for the LogSave kind. The
        /// constructor resets the delegate to null.
        /// </summary>
        private dLogSaveCallback dLogSave;
        private IntPtr unmanagedLogSaveDelegatePtr;
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe private delegate void dDeviceDisconnectCallback(
            void* pEventData,
            void* pUserData);
        /// <summary>
        /// The DeviceDisconnect delegate and its pointer are not touched by the constructor, so
        /// they start at null and IntPtr.Zero by default.
        /// </summary>
        private dDeviceDisconnectCallback dDeviceDisconnect;
        private IntPtr unmanagedDeviceDisconnectDelegatePtr;
        // NETFW : Converts a C# string into a unmanaged byte[] UTF8 string
        private IntPtr NativeUtf8FromString(
            string managedString)
        {
            // The buffer is sized by byte count, not string length, because UTF-8 can need several
            // bytes per char. For example, "é" has Length 1 but 2 bytes, giving len 2 and a 3-byte
            // buffer. The extra byte stays 0 since new arrays are zero-filled, and it is the
            // terminator native code scans for. An empty string yields a 1-byte block holding only
            // that zero. A null argument throws here; every caller checks for null first and
            // returns 417 instead.
            int len = Encoding.UTF8.GetByteCount(managedString);
            byte[] buffer = new byte[len + 1];
            // Encodes all managedString.Length chars into the first len bytes, leaving buffer[len]
            // as the terminator.
            Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);
            // AllocHGlobal memory lies outside the garbage collector's heap, so its address stays
            // fixed while native code reads it. The caller owns the block and must release it with
            // Marshal.FreeHGlobal, which every caller here does right after its native call.
            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);
            return nativeUtf8;
        }

        /// <summary>
        /// Returns 1 and writes both stored CalZero values to the ref parameters only when
        /// CalZeropEvtData and CalZeropUsrData are both null. Any other combination returns 0 and
        /// leaves the parameters as they were.
        /// </summary>
        private int getCalZeroCallbackResult(ref ValueType pEventData, ref ValueType pUserData)
        {
            int iRtnVal = 0;
            ValueType eventData;
            eventData = CalZeropEvtData;
            // ValueType is a reference type, so == here compares references rather than boxed
            // contents. The inner null test then narrows the match to the both-null case.
            if (eventData == CalZeropUsrData)
            {
                if (eventData == null)
                {
                    pEventData = eventData;
                    pUserData = CalZeropUsrData;
                    iRtnVal = 1;
                }
            }
            return (iRtnVal);
        }

        /// <summary>
        /// Same test as getCalZeroCallbackResult, applied to the TrgrMeasRecevd pair. It returns 1
        /// with both outputs set only when both fields are null, and otherwise returns 0 with the
        /// outputs untouched.
        /// </summary>
        private int getTrgrMeasRecevdCallbackResult(ref ValueType pEventData, ref ValueType pUserData)
        {
            int iRtnVal = 0;
            ValueType eventData;
            eventData = TrgrMeasRecevdpEvtData;
            if (eventData == TrgrMeasRecevdpUsrData)
            {
                if (eventData == null)
                {
                    pEventData = eventData;
                    pUserData = TrgrMeasRecevdpUsrData;
                    iRtnVal = 1;
                }
            }
            return (iRtnVal);
        }
        /// <summary>
        /// Same both-null test, over the LogSave pair.
        /// </summary>
        private int getLogSaveCallbackResult(ref ValueType pEventData, ref ValueType pUserData)
        {
            int iRtnVal = 0;
            ValueType eventData;
            eventData = LogSavepEvtData;
            if (eventData == LogSavepUsrData)
            {
                if (eventData == null)
                {
                    pEventData = eventData;
                    pUserData = LogSavepUsrData;
                    iRtnVal = 1;
                }
            }
            return (iRtnVal);
        }

        /// <summary>
        /// Leaves the wrapper detached. With m_pImpl null, every forwarding method answers 410
        /// until setImpl supplies a pointer.
        /// </summary>
        public CASDK2Ca()
        {
            // Pointer fields can be assigned only inside an unsafe context, so the two pointer
            // resets sit in this block and the managed fields follow outside it.
            unsafe
            {
                m_pImpl = null;
                pCallBackVarZero = null;
            }
            // Fields not listed below, such as the DeviceDisconnect delegate and the unmanaged
            // delegate IntPtr fields, keep their default values of null and IntPtr.Zero.
            CalZeropEvtData = null;
            CalZeropUsrData = null;
            TrgrMeasRecevdpEvtData = null;
            TrgrMeasRecevdpUsrData = null;
            TrgrMeasReplypEvtData = null;
            TrgrMeasReplypUsrData = null;
            CalZeroFunc = null;
            TrgrMeasRecevdFunc = null;
            TrgrMeasRecevdResultFunc = null;
            TrgrMeasReplyFunc = null;
            TrgrMeasReplyResultFunc = null;
            dTrgrMeasRecevd = null;
            dTrgrMeasReply = null;
            dCalZero = null;
            LogSavepEvtData = null;
            LogSavepUsrData = null;
            LogSaveFunc = null;
            LogSaveResultFunc = null;
            dLogSave = null;
        }



        private void Release()
        {
            return;
        }
        /// <summary>
        /// Returns the pointer exactly as stored, or null when detached. Taking it hands over no
        /// ownership.
        /// </summary>
        unsafe public global::CASDK2Ca* getImpl()
        {
            return m_pImpl;
        }

        /// <summary>
        /// Stores the address without any check or copy. Passing null detaches the wrapper, so
        /// later calls return 410. Any earlier pointer is overwritten, not released.
        /// </summary>
        unsafe public void setImpl(global::CASDK2Ca* ptr)
        {
            m_pImpl = ptr;
        }
        unsafe public int put_DisplayProbe(
            string newVal)
        {
            int iRtnVal;
            // The native pointer is checked before the string, so with no pointer a null newVal
            // still yields 410, not 417.
            if (m_pImpl != null)
            {
                if (newVal != null)
                {
                    sbyte* lpVal;
                    IntPtr tmpnewVal;
                    // StringToHGlobalAnsi makes a zero-terminated copy in the system ANSI code
                    // page, unlike the UTF-8 copies made for file names. The block is freed right
                    // after aci returns, so the native side must not keep lpVal.
                    tmpnewVal = Marshal.StringToHGlobalAnsi(newVal);
                    lpVal = (sbyte*)tmpnewVal.ToPointer();
                    iRtnVal = Module1.aci(m_pImpl, lpVal);
                    Marshal.FreeHGlobal(tmpnewVal);
                }
                else
                {
                    // A null string never reaches native code. No block is allocated on this path,
                    // so there is nothing to free.
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// The two put_SyncMode overloads forward to acl with either an int and a double, or the
        /// double alone. Which acl overload runs is fixed at compile time by the argument types.
        /// </summary>
        unsafe public int put_SyncMode(int newVal1, double newVal2)
        {
            int iRtnVal;
            // Reading m_pImpl once into a local makes the null test and the call use the same
            // value. The string methods read the field directly at both points.
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.acl(pImpl, newVal1, newVal2);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_SyncMode(double newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.acl(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_DisplayMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // No range check happens on this side. newVal reaches acn as given, and acn's
                // status comes back unchanged; the int setters that follow work the same way.
                iRtnVal = Module1.acn(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_DisplayDigits(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.acp(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_AveragingMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.acr(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_BrightnessUnit(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.act(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_ID(
            string newVal)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (newVal != null)
                {
                    sbyte* lpVal;
                    IntPtr tmpnewVal;
                    // Same copy, call and free sequence as put_DisplayProbe, with acz as the
                    // target.
                    tmpnewVal = Marshal.StringToHGlobalAnsi(newVal);
                    lpVal = (sbyte*)tmpnewVal.ToPointer();
                    iRtnVal = Module1.acz(m_pImpl, lpVal);
                    Marshal.FreeHGlobal(tmpnewVal);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_RemoteMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adb(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_CalStandard(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ade(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// U1 marks the bool as a one-byte value for marshaling. The flag itself goes straight to
        /// adf.
        /// </summary>
        unsafe public int CalZero([MarshalAs(UnmanagedType.U1)] bool bNoShutterControl)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adf(pImpl, bNoShutterControl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// The parameterless form calls the adf overload that takes only the pointer; no shutter
        /// flag is passed from this side.
        /// </summary>
        unsafe public int CalZero()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adf(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int Measure(int samplingNumber)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // samplingNumber goes to adg unchecked. The overload below calls adg with the
                // pointer alone.
                iRtnVal = Module1.adg(pImpl, samplingNumber);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int Measure()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adg(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }

        unsafe public int SetAnalogRange(double Range1, double Range2)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Both ranges pass positionally, so Range1 and Range2 must stay in the order adh
                // expects.
                iRtnVal = Module1.adh(pImpl, Range1, Range2);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetFMAAnalogRange(double Range)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adj(pImpl, Range);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetPWROnStatus()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adl(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetDisplayProbe(int lDisplayProbe)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adm(pImpl, lDisplayProbe);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// Forwards with nothing beyond the pointer. The managed object records no flag for this
        /// mode, so it keeps no state between SetAnalyzerCalMode and ResetAnalyzerCalMode.
        /// </summary>
        unsafe public int SetAnalyzerCalMode()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adn(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int ResetAnalyzerCalMode()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ado(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetAnalyzerCalData(int lClr)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adp(pImpl, lClr);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int Enter()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adq(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLvxyCalMode(
            [MarshalAs(UnmanagedType.U1)] bool bDisableND)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // As with CalZero, the one-byte flag passes straight through. The overload below
                // omits it and calls adr with the pointer only.
                iRtnVal = Module1.adr(pImpl, bDisableND);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLvxyCalMode()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adr(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// As with the analyzer mode, nothing here tracks whether SetLvxyCalMode was called before
        /// this reset.
        /// </summary>
        unsafe public int ResetLvxyCalMode()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ads(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLvxyCalData(int lClr, double fVal1, double fVal2, double fVal3)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // lClr and the three doubles pass positionally to adt, so their order here must
                // match adt's parameter order.
                iRtnVal = Module1.adt(pImpl, lClr, fVal1, fVal2, fVal3);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int EnableExtlTrgrMeas(
            [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.adw(pImpl, bEnable);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int put_ExtlTrgrMeasDelay(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The delay value is forwarded as given. Nothing on this side ties it to whether
                // EnableExtlTrgrMeas was called.
                iRtnVal = Module1.aea(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// Three overloads share aed: (int, double), (double, int) and (double). The first two
        /// differ only in parameter order, so literals bind by position. SetJEITAFlickerParams(0,
        /// 60.0) picks the (int, double) form and SetJEITAFlickerParams(60.0, 0) picks (double,
        /// int). Two int literals, as in (0, 0), fit both forms equally and fail to compile as
        /// ambiguous.
        /// </summary>
        unsafe public int SetJEITAFlickerParams(int lMeasurementMode, double fFrequency)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aed(pImpl, lMeasurementMode, fFrequency);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetJEITAFlickerParams(double fFrequency, int lSampleCountIndex)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aed(pImpl, fFrequency, lSampleCountIndex);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetJEITAFlickerParams(double fFrequency)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The single-argument form calls the aed overload that takes the pointer and the
                // frequency only.
                iRtnVal = Module1.aed(pImpl, fFrequency);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int GetDeviceStatus()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // aep's value is returned directly, so a detached wrapper's 410 arrives in the
                // same int as the native answer.
                iRtnVal = Module1.aep(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetIntervalMeasMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aes(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetIntervalMeasParams(
            int lMeasInterval,
            int lNumMeas,
            int lChangeWarning,
            double lThreshold)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The four values pass positionally to aeu. The last one is a double and passes as
                // one.
                iRtnVal = Module1.aeu(pImpl, lMeasInterval, lNumMeas, lChangeWarning, lThreshold);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int DeleteIntervalData()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aex(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SaveIntervalDataToCsv(
            int lLogNo,
            string strFileName,
            int dateFormat)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    // File names go through NativeUtf8FromString rather than the ANSI converter,
                    // so non-ANSI characters in a path arrive as UTF-8. The block is released once
                    // aey returns.
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.aey(m_pImpl, lLogNo, lpVal, dateFormat);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// Identical to the overload above except that dateFormat is not passed, so the
        /// three-argument aey overload runs.
        /// </summary>
        unsafe public int SaveIntervalDataToCsv(
            int lLogNo,
            string strFileName)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.aey(m_pImpl, lLogNo, lpVal);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int PackageMeasure(int lNumber)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afa(pImpl, lNumber);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetAveragingMeasMode(int lColorNum, int lFlickerNum)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The two counts pass to afc in this order, with no check on this side.
                iRtnVal = Module1.afc(pImpl, lColorNum, lFlickerNum);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetAutoStoreMeasData(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afe(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int DeleteMeasurementData(int lChannelNo)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afg(pImpl, lChannelNo);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SaveMeasurementDataToCsv(
            int lNumber,
            int lNumType,
            string strFileName,
            int dateFormat)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    // Same UTF-8 copy, call and free sequence as SaveIntervalDataToCsv, with afh
                    // taking both numbers ahead of the path.
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.afh(m_pImpl, lNumber, lNumType, lpVal, dateFormat);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        /// <summary>
        /// Identical to the overload above without dateFormat, so the afh overload taking four
        /// arguments runs.
        /// </summary>
        unsafe public int SaveMeasurementDataToCsv(
            int lNumber,
            int lNumType,
            string strFileName)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.afh(m_pImpl, lNumber, lNumType, lpVal);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetAutoZeroCal(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afj(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int OpenShutterForProbes(int lProbeNo)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Open and close take the same probe number and are separate native calls. Nothing
                // on this side pairs them or remembers which probes were opened.
                iRtnVal = Module1.afk(pImpl, lProbeNo);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int CloseShutterForProbes(int lProbeNo)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afl(pImpl, lProbeNo);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetBodyDate(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afn(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLCDBrightness(int lOnOff, int lBrightness)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Both values go to afp positionally; neither is range-checked here.
                iRtnVal = Module1.afp(pImpl, lOnOff, lBrightness);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLanguage(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afr(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetBuzzerMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aft(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetAutoPowerSavingMode(int lMode, int lTime)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // lMode and lTime are forwarded together in one afv call, so they always reach
                // native code as a pair.
                iRtnVal = Module1.afv(pImpl, lMode, lTime);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetBaudRate(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.afz(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetEthConnParams(
            int lDhcpVal,
            string strIpAddress,
            string strSubnetMask,
            string strGateway)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                // All three strings are tested before any allocation. A single null, say
                // strGateway, returns 417 with nothing allocated. lDhcpVal is not checked and
                // reaches agc as given.
                if ((strIpAddress != null) && (strSubnetMask != null) && (strGateway != null))
                {
                    IntPtr tmpstrGateway;
                    IntPtr tmpstrSubnetMask;
                    sbyte* lpGateway;
                    sbyte* lpIpAddress;
                    sbyte* lpSubnetMask;
                    IntPtr tmpstrIpAddress;
                    // Each string gets its own ANSI block.
                    tmpstrIpAddress = Marshal.StringToHGlobalAnsi(strIpAddress);
                    lpIpAddress = (sbyte*)tmpstrIpAddress.ToPointer();
                    tmpstrSubnetMask = Marshal.StringToHGlobalAnsi(strSubnetMask);
                    lpSubnetMask = (sbyte*)tmpstrSubnetMask.ToPointer();
                    tmpstrGateway = Marshal.StringToHGlobalAnsi(strGateway);
                    lpGateway = (sbyte*)tmpstrGateway.ToPointer();
                    iRtnVal = Module1.agc(m_pImpl, lDhcpVal, lpIpAddress, lpSubnetMask, lpGateway);
                    // The three blocks are independent, so freeing them in a different order from
                    // allocation is harmless. All three stay valid until agc has returned.
                    Marshal.FreeHGlobal(tmpstrSubnetMask);
                    Marshal.FreeHGlobal(tmpstrGateway);
                    Marshal.FreeHGlobal(tmpstrIpAddress);
                }
                else
                {
                    iRtnVal = 417;
                }
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetBluetoothConnMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.age(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetLEDDspMode(int lMode)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agf(pImpl, lMode);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetColorFlickerMeas(int lNewVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agh(pImpl, lNewVal);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int CalibMeasure(int lClr)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agj(pImpl, lClr);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int InitSettings()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agk(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetCurrentFlickerSensitivityFactorProfile(int profile)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // profile is forwarded as an int, and the methods below take the same kind of
                // profile value as their first argument.
                iRtnVal = Module1.ago(pImpl, profile);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SetFlickerSensitivityFactorAttribs(
            int profile,
            double startFrequency,
            double endFrequency,
            double frequencyPitch,
            uint dataCount)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The frequencies and dataCount pass through unchecked. A start of 1.0, an end of
                // 100.0 and a pitch of 1.0 reach agq exactly as given, with no check here that
                // dataCount agrees with that range.
                iRtnVal = Module1.agq(pImpl, profile, startFrequency, endFrequency, frequencyPitch, dataCount);
            }
            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int SaveFlickerSensitivityFactorToFile(
            int profile,
            string strFileName)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    // Same UTF-8 path handling as the CSV methods; agt receives a zero-terminated
                    // buffer freed after it returns.
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.agt(m_pImpl, profile, lpVal);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }

            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int LoadFlickerSensitivityFactorFromFile(
            int profile,
            string strFileName)
        {
            int iRtnVal;
            if (m_pImpl != null)
            {
                if (strFileName != null)
                {
                    IntPtr tmpstrFileName;
                    sbyte* lpVal;
                    // Mirrors SaveFlickerSensitivityFactorToFile with agu as the target. The path
                    // block is released before the result is returned.
                    tmpstrFileName = NativeUtf8FromString(strFileName);
                    lpVal = (sbyte*)tmpstrFileName.ToPointer();
                    iRtnVal = Module1.agu(m_pImpl, profile, lpVal);
                    Marshal.FreeHGlobal(tmpstrFileName);
                }
                else
                {
                    iRtnVal = 417;
                }
            }

            else
            {
                iRtnVal = 410;
            }
            return (iRtnVal);
        }
        unsafe public int CancelSaveIntervalDataToCsv()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Takes no file name or log number, only the native pointer.
                iRtnVal = Module1.aez(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int put_NegativeValue(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agv(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetMesSwitch(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.agx(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int IsWaveformSupported()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // As with GetDeviceStatus, the detached status 410 and aef's answer share one
                // return value.
                iRtnVal = Module1.aef(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int IsExpandedSamplingNumberSupported()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Same single-int return channel as IsWaveformSupported.
                iRtnVal = Module1.aeg(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetWaveformParams(
            int lSamplingNumberMode,
            int lSampleCountIndex,
            double fFrequency,
            int lXYZSensor,
            int lSync)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The two SetWaveformParams overloads differ in argument count, so overload choice
                // is never ambiguous. In the three-int form, the second argument is
                // lSamplingInterval where the five-argument form has lSampleCountIndex second and
                // a frequency third.
                iRtnVal = Module1.aeh(pImpl, lSamplingNumberMode, lSampleCountIndex, fFrequency, lXYZSensor, lSync);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetWaveformParams(
            int lSampleCountIndex,
            int lSamplingInterval,
            int lXYZSensor)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aeh(pImpl, lSampleCountIndex, lSamplingInterval, lXYZSensor);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetWaveformConditionSwitch(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aej(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetWaveformFilterType(int lFilter)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ael(pImpl, lFilter);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetLPFCutoffFrequency(int lLowPassParam)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aen(pImpl, lLowPassParam);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int DetectEmissionFrequency()
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // Takes only the pointer; aha below is the variant that receives a double.
                iRtnVal = Module1.agz(pImpl);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int DetectVSync(double newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aha(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int put_IntegrationMode(int newVal1, int newVal2)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The two-int overload passes both values; the one-int overload below calls the
                // ahb form with a single value.
                iRtnVal = Module1.ahb(pImpl, newVal1, newVal2);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int put_IntegrationMode(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ahb(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int put_ExternalSignalVoltage(int newVal)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ahd(pImpl, newVal);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetLHMode(int lHMod)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ahf(pImpl, lHMod);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetVRRFlickerParams(
            int lCircuit,
            double fFrequency,
            int lSampleNumber)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                // The circuit, frequency and sample number pass to ahh in this order, unchecked
                // here.
                iRtnVal = Module1.ahh(pImpl, lCircuit, fFrequency, lSampleNumber);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetVRRFlickerTrendInterval(double lInterval)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.ahj(pImpl, lInterval);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }
        unsafe public int SetCutoffFrequencyMode(int lMode, int lCutoffFrequency)
        {
            int iRtnVal;
            global::CASDK2Ca* pImpl = m_pImpl;
            if (pImpl != null)
            {
                iRtnVal = Module1.aho(pImpl, lMode, lCutoffFrequency);
            }
            else
            {
                iRtnVal = 410;
            }

            return (iRtnVal);
        }

        /// <summary>
        /// Receives true from Dispose(); a derived class can override it to release its own
        /// resources. The pointer in m_pImpl and the callback fields are left as they are.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            // Dispose(true) runs before SuppressFinalize, so if the cleanup throws, finalization
            // is still not suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
