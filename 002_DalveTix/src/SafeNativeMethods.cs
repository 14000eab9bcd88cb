/*
 * Declares the native entry points the app calls in PenService.dll, plus one user32 function for
 * window DPI. Most imports take one of three shapes: Register… methods that hand a CallBackFunc
 * delegate to the DLL, CommandSend… methods that take nothing or one int, and Get… methods that
 * fill a caller-sized StringBuilder. Apart from the two bool queries, every PenService import
 * returns void, so results reach managed code through callbacks, filled buffers or those bools.
 * The class keeps no state of its own.
 */
namespace DalveTix
{
	using System;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Windows.Forms;

	/// <summary>
	/// The runtime skips the security stack walk it would otherwise do on each call into unmanaged
	/// code, so callers of these members get no such check.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]		// https://msdn.microsoft.com/en-us/library/system.security.suppressunmanagedcodesecurityattribute.aspx
	internal static class SafeNativeMethods
	{
		/// <summary>
		/// These pipe and loop functions take and return nothing, so whether they block and what
		/// order they need is decided inside the DLL. Cdecl must match the native export, since on
		/// x86 a mismatch leaves the stack unbalanced.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void GetInterruptPipeMsg();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void ProcPipeMsg();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void StopProcPipeMsg();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void StopLoop();

		/// <summary>
		/// The DLL keeps only a function pointer made from the delegate, so the caller must hold a
		/// reference to the delegate while the DLL may still call it; otherwise the garbage
		/// collector can reclaim it and a later callback runs into freed code.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBack(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenModule(CallBackFunc func);

		/// <summary>
		/// The StringBuilder is marshalled as an ANSI char buffer sized by its Capacity, so it must
		/// be allocated large enough first; sbLength is passed by reference so the native side can
		/// read and change it. A character in the builder with no ANSI equivalent throws when the
		/// call is made, instead of being swapped for a look-alike.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern void GetPenModule([MarshalAs(UnmanagedType.LPStr)] StringBuilder sb, ref int sbLength);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenModule();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenSerialNo(CallBackFunc func);

		/// <summary>
		/// The same buffer rules as GetPenModule apply here and to the hardware and firmware
		/// version getters below.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern void GetPenSerialNo([MarshalAs(UnmanagedType.LPStr)] StringBuilder sb, ref int sbLength);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenSerialNo();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenHardwareVersion(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern void GetPenHardwareVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder sb, ref int sbLength);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenHardwareVersion();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenFirmwareVersion(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl, BestFitMapping = false, ThrowOnUnmappableChar = true)]
		internal static extern void GetPenFirmwareVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder sb, ref int sbLength);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenFirmwareVersion();

		/// <summary>
		/// Battery volume has a register and a request function but no string getter, so its value
		/// can only arrive through the registered callback.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdateBatteryVolume(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenBattery();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenChargingStatus(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenChargingStatus();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenConnectStatus(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenConnectStatus();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackNewPenConnectRequest(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackNewPenConnectResult(CallBackFunc func);

		/// <summary>
		/// Int arguments to the CommandSend… functions go through as 32-bit values with no range
		/// check on the managed side.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendNewConnectRespond(int arg);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendTransferPenMode(int arg);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackTransferPenMode(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenKeySupport();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenKeySupport(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenKeyFuncGet(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendGetPenKeyFunc();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallBackUpdatePenKeyFuncSet(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendSetPenKeyFunc(int arg);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackPenOskPrevensionMode(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendOskPrevensionMode(int arg);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackPenTopBatteryWindow(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackPenCloseConnectWindow(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackPenDeviationReminder(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackPenFirstBatAfterConn(CallBackFunc func);

		/// <summary>
		/// With no CallingConvention given, the platform default is used, which matches user32. The
		/// result is the window's dots per inch, where 96 means 100% scaling. For example, a window
		/// reporting 144 gives a scale factor of 144 / 96 = 1.5.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern int GetDpiForWindow(IntPtr hWnd);

		/// <summary>
		/// A bool return without MarshalAs is read as a 4-byte Win32 BOOL, so any nonzero value
		/// becomes true.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool IsTabTipKeyboardVisble();

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackTpRotateAngle(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendTpRotateAngle(int arg);

		/// <summary>
		/// The same BOOL marshalling as IsTabTipKeyboardVisble applies to this query.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool  IsShopDisplayVersion();

		/// <summary>
		/// Like the rotate-angle pair, the language pair is a callback registration plus an int
		/// command that returns nothing.
		/// </summary>
		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void RegisterCallbackSysLang(CallBackFunc func);

		[DllImport("PenService.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern void CommandSendSysLang(int arg);
	}
}
