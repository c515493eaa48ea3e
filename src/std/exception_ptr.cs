/*
 * Sixteen-byte value in the std namespace that passes its copying and destruction to Module1's
 * exception-pointer copy and destroy routines through untyped pointers.
 */
namespace std {
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
	[System.Runtime.CompilerServices.NativeCppClass()]
	internal unsafe struct exception_ptr {
		private long _Mylist;

		[System.Runtime.CompilerServices.SpecialName()]
		public static void CopyConstruct(exception_ptr* destination, exception_ptr* source) {
			Module1.__ExceptionPtrCopy((void*)destination, (void*)source);
		}

		[System.Runtime.CompilerServices.SpecialName()]
		public static void Destruct(exception_ptr* target) {
			Module1.__ExceptionPtrDestroy((void*)target);
		}
	}
}
