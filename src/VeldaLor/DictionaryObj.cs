/*
 * Wraps an eight-byte dispatch value and reuses Module1's mzIDispatchC routines for copying and
 * release by casting its own pointers to that type.
 */
namespace VeldaLor {
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
	[System.Runtime.CompilerServices.NativeCppClass()]
	public unsafe struct DictionaryObj {
		private long __VtbPtr;

		[System.Runtime.CompilerServices.SpecialName()]
		public static void CopyConstruct(DictionaryObj* destination, DictionaryObj* source) {
			Module1.CopyDispatch((mzIDispatchC*)destination, (mzIDispatchC*)source);
		}

		[System.Runtime.CompilerServices.SpecialName()]
		public static void Destruct(DictionaryObj* target) {
			Module1.ReleaseDispatch((mzIDispatchC*)target);
		}
	}
}
