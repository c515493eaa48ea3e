/// <summary>
/// Opaque eight-byte handle value that hands its copying to Module1.CopyHandle and its destruction
/// to Module1.FreeHandle.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal unsafe struct NativeHandleRef {
	private long _Handle;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(NativeHandleRef* destination, NativeHandleRef* source) {
		Module1.CopyHandle(destination, source);
	}

	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(NativeHandleRef* target) {
		Module1.FreeHandle(target);
	}
}
