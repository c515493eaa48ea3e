/// <summary>
/// Two-byte value that hands its copying to Module1.CopyUChar and declares no destruction step.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=2)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal unsafe struct UChar {
	private short tmp;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(UChar* destination, UChar* source) {
		Module1.CopyUChar(destination, source);
	}
}
