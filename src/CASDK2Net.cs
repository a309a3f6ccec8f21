/*
 * Wraps native objects exported by CASDK2.dll in three managed classes, each holding a raw pointer
 * to a global-namespace type of the same name. The constructor leaves the pointer null, and
 * setImpl installs it. Every public method checks that pointer (and any string argument); if a
 * check fails it returns 410 without calling the DLL, otherwise it forwards the arguments to one
 * exported function and returns that int unchanged. setImpl must therefore run before any call can
 * reach the native side. Nothing here allocates or frees the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace CASDK2
{

	/// <summary>
	/// Per-probe settings wrapper; every public method follows the same guard-then-forward shape.
	/// </summary>
	public class CASDK2Probe : IDisposable {

		/// <summary>
		/// Native object pointer; it stays null until setImpl is called, and no method here clears
		/// or frees it.
		/// </summary>
		unsafe global::CASDK2Probe* m_pImpl;

		public unsafe CASDK2Probe()
		{
			m_pImpl = null;
		}

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetMeasurementRange")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetMeasurementRange(
			global::CASDK2Probe* pObj, int lMeasurementType, int lRangeMode, int lRangeNum);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_DisplayMode_set")]
		unsafe extern static int dll_cdecl_CASDK2Probe_DisplayMode_set(
			global::CASDK2Probe* pObj, int newVal);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SyncMode_set")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SyncMode_set(
			global::CASDK2Probe* pObj, int newVal1, double newVal2);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_AveragingMode_set")]
		unsafe extern static int dll_cdecl_CASDK2Probe_AveragingMode_set(
			global::CASDK2Probe* pObj, int newVal);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_InitSettings")]
		unsafe extern static int dll_cdecl_CASDK2Probe_InitSettings(
			global::CASDK2Probe* pObj);

		/// <summary>
		/// The entry-point suffixes do not follow argument counts: the (int, double) overload uses
		/// _3, (double, int) uses the unsuffixed name, and (double) uses _2.
		/// </summary>
		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_3")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_3(
			global::CASDK2Probe* pObj, int lMeasurementMode, double fFrequency);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams(
			global::CASDK2Probe* pObj, double fFrequency, int lSampleCountIndex);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_2")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_2(
			global::CASDK2Probe* pObj, double fFrequency);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_IsWaveformSupported")]
		unsafe extern static int dll_cdecl_CASDK2Probe_IsWaveformSupported(
			global::CASDK2Probe* pObj);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_IsExpandedSamplingNumberSupported")]
		unsafe extern static int dll_cdecl_CASDK2Probe_IsExpandedSamplingNumberSupported(
			global::CASDK2Probe* pObj);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetWaveformParams_5")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetWaveformParams_5(
			global::CASDK2Probe* pObj, int lSamplingNumberMode, int lSampleCountIndex, double fFrequency, int lXYZSensor, int lSync);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetWaveformParams")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetWaveformParams(
			global::CASDK2Probe* pObj, int lSampleCountIndex, int lSamplingInterval, int lXYZSensor);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_SetWaveformConditionSwitch")]
		unsafe extern static int dll_cdecl_CASDK2Probe_SetWaveformConditionSwitch(
			global::CASDK2Probe* pObj, int newVal);



		private void _dispose() {
		}

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probe_ID_set")]
		unsafe extern static int dll_cdecl_CASDK2Probe_ID_set(
			global::CASDK2Probe* pObj, byte* newVal);


		public unsafe global::CASDK2Probe* getImpl() {
			return m_pImpl;
		}

		/// <summary>
		/// Stores the pointer as given, with no null check or ownership transfer; passing null
		/// makes every later call return 410.
		/// </summary>
		public unsafe void setImpl(global::CASDK2Probe* ptr) {
			m_pImpl = ptr;
		}

		/// <summary>
		/// Converts newVal to a null-terminated ANSI copy in unmanaged memory, because the import
		/// takes a byte pointer rather than a managed string.
		/// </summary>
		public unsafe Int32 put_ID(string newVal) 
		{ 
			byte* sp_pArray_newVal = null;
 
 			// Checked before allocating, so an early return leaves no unmanaged buffer to free.
 			if (m_pImpl == null || newVal == null) {
 				return 410;
 			}
 
			sp_pArray_newVal = 
				(byte*) Marshal.StringToHGlobalAnsi(
					newVal).ToPointer();

			// The buffer is freed right after this returns, so the pointer is only valid for the
			// duration of the call.
			Int32 lRet = dll_cdecl_CASDK2Probe_ID_set(
				m_pImpl, sp_pArray_newVal);

			Marshal.FreeHGlobal((IntPtr)sp_pArray_newVal);

			return lRet;

		}

		/// <summary>
		/// Range arguments go through unvalidated; any range check happens in the DLL.
		/// </summary>
		public unsafe Int32 SetMeasurementRange(Int32 lMeasurementType, Int32 lRangeMode, Int32 lRangeNum) 
		{ 
 
			// Reads the field once, so the null check and the call use the same pointer value.
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetMeasurementRange(
				ptrImpl, lMeasurementType, lRangeMode, lRangeNum);

		}

		public unsafe Int32 put_DisplayMode(Int32 newVal) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_DisplayMode_set(
				ptrImpl, newVal);

		}

		/// <summary>
		/// newVal1 and newVal2 go to the native setter together as one (int, double) pair in a
		/// single call.
		/// </summary>
		public unsafe Int32 put_SyncMode(Int32 newVal1, Double newVal2) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SyncMode_set(
				ptrImpl, newVal1, newVal2);

		}

		public unsafe Int32 put_AveragingMode(Int32 newVal) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_AveragingMode_set(
				ptrImpl, newVal);

		}

		public unsafe Int32 InitSettings() 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_InitSettings(
				ptrImpl);

		}

		/// <summary>
		/// Distinguished from the (double, int) overload only by argument types:
		/// SetJEITAFlickerParams(1, 60.0) binds here and calls the _3 entry. A call with two int
		/// literals such as (60, 3) fits both overloads equally and does not compile; write 60.0 to
		/// select one.
		/// </summary>
		public unsafe Int32 SetJEITAFlickerParams(Int32 lMeasurementMode, double fFrequency) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_3(
				ptrImpl, lMeasurementMode, fFrequency);

		}

		/// <summary>
		/// SetJEITAFlickerParams(60.0, 3) binds here and calls the unsuffixed entry with (ptr,
		/// 60.0, 3).
		/// </summary>
		public unsafe Int32 SetJEITAFlickerParams(double fFrequency, Int32 lSampleCountIndex) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetJEITAFlickerParams(
				ptrImpl, fFrequency, lSampleCountIndex);

		}

		public unsafe Int32 SetJEITAFlickerParams(double fFrequency) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetJEITAFlickerParams_2(
				ptrImpl, fFrequency);

		}

		/// <summary>
		/// Returns the DLL's int as is, or 410 when no pointer is set.
		/// </summary>
		public unsafe Int32 IsWaveformSupported() 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_IsWaveformSupported(
				ptrImpl);

		}

		public unsafe Int32 IsExpandedSamplingNumberSupported() 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_IsExpandedSamplingNumberSupported(
				ptrImpl);

		}

		/// <summary>
		/// Five-argument form that forwards to the _5 entry, with the argument order unchanged.
		/// </summary>
		public unsafe Int32 SetWaveformParams(Int32 lSamplingNumberMode, Int32 lSampleCountIndex, double fFrequency, Int32 lXYZSensor, Int32 lSync) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetWaveformParams_5(
				ptrImpl, lSamplingNumberMode, lSampleCountIndex, fFrequency, lXYZSensor, lSync);

		}

		/// <summary>
		/// Three-argument form for the unsuffixed entry; its second int is a sampling interval, not
		/// a frequency as in the five-argument form.
		/// </summary>
		public unsafe Int32 SetWaveformParams(Int32 lSampleCountIndex, Int32 lSamplingInterval, Int32 lXYZSensor) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetWaveformParams(
				ptrImpl, lSampleCountIndex, lSamplingInterval, lXYZSensor);

		}

		public unsafe Int32 SetWaveformConditionSwitch(Int32 newVal) 
		{ 
 
			global::CASDK2Probe* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2Probe_SetWaveformConditionSwitch(
				ptrImpl, newVal);

		}


		/// <summary>
		/// Standard dispose pattern: only the disposing path calls _dispose, and m_pImpl is left
		/// unchanged.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {

			if (disposing) {
				_dispose();
			}

		}

		/// <summary>
		/// Calls Dispose(true), then tells the GC that finalization is not needed.
		/// </summary>
		public void Dispose() {

			Dispose(true);
			GC.SuppressFinalize(this);

		}

	}

	/// <summary>
	/// Wraps a native probe-collection object whose only exposed operation assigns an ID by number.
	/// </summary>
	public class CASDK2Probes : IDisposable {

		/// <summary>
		/// Set only through setImpl; while it is null, SetProbeID returns 410.
		/// </summary>
		unsafe global::CASDK2Probes* m_pImpl;

		public unsafe CASDK2Probes()
		{
			m_pImpl = null;
		}



		private void _dispose() {
		}

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2Probes_SetProbeID_2")]
		unsafe extern static int dll_cdecl_CASDK2Probes_SetProbeID_2(
			global::CASDK2Probes* pObj, int lNumber, byte* strID);


		public unsafe global::CASDK2Probes* getImpl() {
			return m_pImpl;
		}

		public unsafe void setImpl(global::CASDK2Probes* ptr) {
			m_pImpl = ptr;
		}

		/// <summary>
		/// Same marshalling as CASDK2Probe.put_ID, with lNumber forwarded untouched to select the
		/// target in the DLL.
		/// </summary>
		public unsafe Int32 SetProbeID(Int32 lNumber, string strID) 
		{ 
			byte* sp_pArray_strID = null;
 
 			// A null strID returns 410 before any unmanaged allocation.
 			if (m_pImpl == null || strID == null) {
 				return 410;
 			}
 
			sp_pArray_strID = 
				(byte*) Marshal.StringToHGlobalAnsi(
					strID).ToPointer();

			Int32 lRet = dll_cdecl_CASDK2Probes_SetProbeID_2(
				m_pImpl, lNumber, sp_pArray_strID);

			// Freed after the native call returns, so the DLL must copy strID if it needs it
			// later.
			Marshal.FreeHGlobal((IntPtr)sp_pArray_strID);

			return lRet;

		}


		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {

			if (disposing) {
				_dispose();
			}

		}

		public void Dispose() {

			Dispose(true);
			GC.SuppressFinalize(this);

		}

	}

	/// <summary>
	/// Wraps a native output-probe set that can add or remove every entry in one call.
	/// </summary>
	public class CASDK2OutputProbes : IDisposable {

		unsafe global::CASDK2OutputProbes* m_pImpl;

		public unsafe CASDK2OutputProbes()
		{
			m_pImpl = null;
		}

		/// <summary>
		/// Both imports take only the object pointer; which probes count as "all" is decided
		/// natively.
		/// </summary>
		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2OutputProbes_AddAll")]
		unsafe extern static int dll_cdecl_CASDK2OutputProbes_AddAll(
			global::CASDK2OutputProbes* pObj);

		[DllImport("CASDK2.dll", EntryPoint = "dll_cdecl_CASDK2OutputProbes_RemoveAll")]
		unsafe extern static int dll_cdecl_CASDK2OutputProbes_RemoveAll(
			global::CASDK2OutputProbes* pObj);



		private void _dispose() {
		}


		public unsafe global::CASDK2OutputProbes* getImpl() {
			return m_pImpl;
		}

		public unsafe void setImpl(global::CASDK2OutputProbes* ptr) {
			m_pImpl = ptr;
		}

		/// <summary>
		/// Returns 410 without a native call when no pointer is set, otherwise the DLL result.
		/// </summary>
		public unsafe Int32 AddAll() 
		{ 
 
			global::CASDK2OutputProbes* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2OutputProbes_AddAll(
				ptrImpl);

		}

		/// <summary>
		/// Same guard as AddAll; calling it on an already empty set is passed through to the DLL as
		/// is.
		/// </summary>
		public unsafe Int32 RemoveAll() 
		{ 
 
			global::CASDK2OutputProbes* ptrImpl = m_pImpl;
			if (ptrImpl == null) {
				return 410;
			}
 
			return dll_cdecl_CASDK2OutputProbes_RemoveAll(
				ptrImpl);

		}


		/// <summary>
		/// Mirrors the probe wrapper: the disposing path only calls _dispose.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {

			if (disposing) {
				_dispose();
			}

		}

		/// <summary>
		/// Same two-step order as the other wrappers, Dispose(true) followed by
		/// GC.SuppressFinalize.
		/// </summary>
		public void Dispose() {

			Dispose(true);
			GC.SuppressFinalize(this);

		}

	}

}
