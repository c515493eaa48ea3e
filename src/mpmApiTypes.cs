/// <summary>
/// Fixed-size value types for native data. Each declares a StructLayout size and passes copy
/// construction, and in some cases destruction, to a Module1 routine. mzComVariantArrayC and
/// mzIDispatchC also release through Module1 in Destruct, while the creation-options, feature and
/// 3D document structs define only CopyConstruct. metaTreePtrT differs from the rest: it copies its
/// raw value itself and releases nothing.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal unsafe struct mzComVariantArrayC {
	private long _Values;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(mzComVariantArrayC* destination, mzComVariantArrayC* source) {
		Module1.CopyVariantArray(destination, source);
	}

	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(mzComVariantArrayC* target) {
		Module1.ReleaseVariantArray(target);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct metaTreePtrT {
	private long ptr;

	/// <summary>
	/// Copies the eight bytes as a plain value, so both structs then hold the same pointer. The
	/// empty Destruct means no copy ever releases it.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(metaTreePtrT* destination, metaTreePtrT* source) {
		*(long*)destination = *(long*)source;
	}

	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(metaTreePtrT* target) {
	}
}

/// <summary>
/// Here and in the feature and 3D document structs below, Size makes the struct longer than its
/// single 8-byte field (32, 40 and 48 bytes), so the attribute, not the field, sets its length.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal unsafe struct mDocumentCreationOptionsC {
	private long _Options;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(mDocumentCreationOptionsC* destination, mDocumentCreationOptionsC* source) {
		Module1.CopyCreationOptions(destination, source, 1);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct m3dFeatRotateC {
	private long _Data;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(m3dFeatRotateC* destination, m3dFeatRotateC* source) {
		Module1.CopyFeatureRotate(destination, source, 1);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct m3dFeatExtrudeC {
	private long _Data;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(m3dFeatExtrudeC* destination, m3dFeatExtrudeC* source) {
		Module1.CopyFeatureExtrude(destination, source, 1);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=48)]
[System.Runtime.CompilerServices.NativeCppClass()]
public unsafe struct m3dDocumentC {
	private long _Data;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(m3dDocumentC* destination, m3dDocumentC* source) {
		Module1.CopyDocument3d(destination, source, 1);
	}
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal unsafe struct mzIDispatchC {
	private long _pDisp;

	[System.Runtime.CompilerServices.SpecialName()]
	public static void CopyConstruct(mzIDispatchC* destination, mzIDispatchC* source) {
		Module1.CopyDispatch(destination, source);
	}

	/// <summary>
	/// Destruct hands the pointer to Module1.ReleaseDispatch, the same routine DictionaryObj
	/// reaches through a pointer cast.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName()]
	public static void Destruct(mzIDispatchC* target) {
		Module1.ReleaseDispatch(target);
	}
}
