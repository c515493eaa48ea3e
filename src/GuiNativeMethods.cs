/*
 * Exposes user32 window functions to managed code so native windows can be reparented, moved,
 * resized, restyled, repainted, messaged or destroyed by handle. Each import sets the last error,
 * which Marshal.GetLastWin32Error can read after a failed call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
namespace Rentadex.BelriTia.Revit;

public static class GuiNativeMethods
{
	[DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll", EntryPoint = "GetDesktopWindow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr GetDesktopWindow();

	/// <summary>
	/// Returns the previous parent handle, or zero if the call fails.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr SetParent(IntPtr hwndChild, IntPtr hwndNewParent);

	[DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

	/// <summary>
	/// The insert-after slot is a plain int, so Win32 sentinel values such as -1 for topmost pass
	/// directly.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr SetWindowPos(IntPtr hwnd, int hwndInsertAfter, int x, int y, int cx, int cy, int flags);

	/// <summary>
	/// Only a 32-bit value fits here, and the previous value is returned.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetWindowLong", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr SetWindowLong(IntPtr hwnd, int nIndex, int value);

	/// <summary>
	/// A zero rect pointer marks the whole client area for repainting.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "InvalidateRect", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern IntPtr InvalidateRect(IntPtr hwnd, IntPtr rect, bool erase);

	[DllImport("user32.dll", EntryPoint = "DestroyWindow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.ForwardRef)]
	public static extern bool DestroyWindow(IntPtr hwnd);
}
