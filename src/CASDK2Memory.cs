/*
 * Wraps a native CASDK2Memory object behind a pointer and forwards channel, memory-channel and
 * file operations to Module1 functions, returning their integer result codes. The pointer starts
 * null and must be supplied through setImpl before any call does work. Until then every forwarding
 * method returns 410 without reaching native code. String arguments are copied into unmanaged
 * memory for the length of one native call and freed right after it returns: channel IDs and
 * comments as ANSI text, file names as UTF-8. Dispose only runs ReleaseResources and leaves the
 * stored pointer as it is.
 */
using System;
using System.Runtime.InteropServices;

namespace CASDK2
{
    public class CASDK2Memory : IDisposable
    {
        /// <summary>
        /// Native object passed as the first argument to each Module1 call; this class only stores
        /// what setImpl gives it and neither allocates nor frees it.
        /// </summary>
        private unsafe global::CASDK2Memory* m_pImpl;

        // Returns a \0-terminated array of the UTF8 encoded version of managedString.
        // You need to free it after use with Marshal::FreeHGlobal, since it was allocated with
        // Marshal::AllocHGlobal
        unsafe IntPtr NativeUtf8FromString(string managedString)
        {
            // GetByteCount counts UTF-8 bytes, not chars, so "aé" gives 3 (é takes two bytes) and
            // buffer gets 4 elements; GetBytes writes only those 3, so the last element keeps its
            // initial 0 and becomes the terminator.
            int len = System.Text.Encoding.UTF8.GetByteCount(managedString);
            byte[] buffer = new byte[len + 1];
            System.Text.Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);
            // The whole buffer, trailing zero included, is copied, so the native side receives a
            // terminated string.
            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);
            return nativeUtf8;
        }

        public unsafe CASDK2Memory()
        {
            // With a null pointer every wrapper returns 410 until setImpl is called.
            m_pImpl = null;
        }

        void ReleaseResources()
        {
        }
        public unsafe global::CASDK2Memory* getImpl()
        {
            return m_pImpl;
        }
        /// <summary>
        /// Replaces the pointer without releasing the previous one; passing null puts the wrapper
        /// back in the state where calls return 410.
        /// </summary>
        public unsafe void setImpl(global::CASDK2Memory* ptr)
        {
            this.m_pImpl = ptr;
        }

        public unsafe int put_ChannelNO(int lProbeNo, int newVal)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            // The two put_ChannelNO overloads differ only in whether the probe number is passed on
            // to akj.
            return Module1.akj(_this, lProbeNo, newVal);
        }

        public unsafe int put_ChannelNO(int newVal)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.akj(_this, newVal);
        }

        public unsafe int put_ChannelID(int lProbeNo, string newVal)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            // Null text is rejected with 419 here, while SetChannelID and SetChannelCmt return 410
            // for a null string and CopyFromFile returns 402.
            if (null == newVal)
            {
                return 419;
            }
            sbyte* p1;
            // The string is marshalled as ANSI text in the system code page, unlike file names,
            // which go through NativeUtf8FromString.
            IntPtr ptr1 = Marshal.StringToHGlobalAnsi(newVal);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.akl(m_pImpl, lProbeNo, p1);
            // Freed as soon as akl returns, so p1 is valid only for the duration of that call.
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int put_ChannelID(string newVal)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            if (null == newVal)
            {
                return 419;
            }
            sbyte* p1;
            IntPtr ptr1 = Marshal.StringToHGlobalAnsi(newVal);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.akl(m_pImpl, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int SetChannelID(int lProbeNo, int lCHNo, string strID)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            // A null ID returns the same 410 as a missing native object, so the result code alone
            // does not tell the two cases apart.
            if (null == strID)
            {
                return 410;
            }
            sbyte* p1;
            IntPtr ptr1 = Marshal.StringToHGlobalAnsi(strID);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.akn(m_pImpl, lProbeNo, lCHNo, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int SetChannelID(string strID)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            if (null == strID)
            {
                return 410;
            }
            sbyte* p1;
            IntPtr ptr1 = Marshal.StringToHGlobalAnsi(strID);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.akn(m_pImpl, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int CopyToFile(int lNumber, string strFileName)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            if (null == strFileName)
            {
                return 410;
            }
            int vRtn;
            sbyte* p1;
            // UTF-8 buffer from NativeUtf8FromString, released by the same FreeHGlobal used for
            // the ANSI strings.
            IntPtr ptr1 = NativeUtf8FromString(strFileName);
            p1 = (sbyte*)ptr1.ToPointer();
            vRtn = Module1.akr(m_pImpl, lNumber, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int CopyFromFile(int lNumber, string strFileName)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            if (null == strFileName)
            {
                // CopyFromFile returns 402 for a null file name, whereas CopyToFile returns 410
                // for the same input.
                return 402;
            }
            sbyte* p1;
            IntPtr ptr1 = NativeUtf8FromString(strFileName);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.aks(m_pImpl, lNumber, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        public unsafe int SetChannelCmt(int lProbeNo, int lCHNo, string newVal)
        {
            if (null == m_pImpl)
            {
                return 410;
            }
            if (null == newVal)
            {
                return 410;
            }
            sbyte* p1;
            IntPtr ptr1 = Marshal.StringToHGlobalAnsi(newVal);
            p1 = (sbyte*)ptr1.ToPointer();
            int vRtn = Module1.aku(m_pImpl, lProbeNo, lCHNo, p1);
            Marshal.FreeHGlobal(ptr1);
            return vRtn;
        }

        /// <summary>
        /// No range check is made here; both numbers go to akw exactly as given.
        /// </summary>
        public unsafe int InitMemChannelData(int lNumber, int lProbe)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.akw(_this, lNumber, lProbe);
        }

        public unsafe int InitColorRefData(int lNumber, int lProbe)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.akx(_this, lNumber, lProbe);
        }

        /// <summary>
        /// The two GetMemoryStatusOfAllCH overloads differ only in whether an end channel number is
        /// passed to akz.
        /// </summary>
        public unsafe int GetMemoryStatusOfAllCH(int lProbeNo, int lEndCHNo)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.akz(_this, lProbeNo, lEndCHNo);
        }

        public unsafe int GetMemoryStatusOfAllCH(int lProbeNo)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.akz(_this, lProbeNo);
        }

        /// <summary>
        /// The ND variants take memory numbers only, with no probe argument.
        /// </summary>
        public unsafe int InitMemChannelDataND(int lNumber)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.ala(_this, lNumber);
        }

        public unsafe int CopyMemChannelDataND(int lSrcNumber, int lDstNumber)
        {
            global::CASDK2Memory* _this = m_pImpl;
            if (null == _this)
            {
                return 410;
            }
            return Module1.alb(_this, lSrcNumber, lDstNumber);
        }

        /// <summary>
        /// Only the disposing true path does any work; with false nothing runs. MarshalAs U1 marks
        /// the bool as a single byte.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the runtime from finalizing this object after it has been disposed explicitly.
            GC.SuppressFinalize(this);
        }

    }
}
