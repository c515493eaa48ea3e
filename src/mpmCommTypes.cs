/// <summary>
/// Two eight-byte values, a string and a variant, that copy and release through their matching
/// Module1 routines: CopyString and ReleaseString, and CopyVariant and ReleaseVariant.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct mzComStringC {
	/// <summary>
	/// The only field is a private long, so the contents are reached only through the Module1 calls
	/// below.
	/// </summary>
	private long __VtbPtr;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(mzComStringC* destination, mzComStringC* source) {
		Module1.CopyString(destination, source);
	}

	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(mzComStringC* target) {
		Module1.ReleaseString(target);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct mzComVariantC {
	private long __VtbPtr;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(mzComVariantC* destination, mzComVariantC* source) {
		Module1.CopyVariant(destination, source);
	}

	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(mzComVariantC* target) {
		Module1.ReleaseVariant(target);
	}
}
