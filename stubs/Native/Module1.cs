// Stand-in for the native CAD core's half of Module1, which is not part of this repository: unmanaged memory,
// the copy and release routines of the native structs, the window messages (no window here: they do
// nothing), the creation options of a meta document (none are set) and the licence service, which always
// refuses.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void* @new(ulong size)
	{
		void* memory = (void*)Marshal.AllocHGlobal(new IntPtr((long)size));
		for (ulong i = 0; i < size; ++i) ((byte*)memory)[i] = 0;
		return memory;
	}

	internal static unsafe void delete(void* memory, ulong size)
	{
		if (memory != null) Marshal.FreeHGlobal(new IntPtr(memory));
	}

	internal static void mzComSleep(uint milliseconds, int flags, long reserved)
	{
	}

	internal static unsafe int SendMessageW(HWND__* window, uint message, ulong wParam, long lParam) => 0;

	internal static unsafe int PostMessageW(HWND__* window, uint message, ulong wParam, long lParam) => 0;

	internal static unsafe metaReaderC* CreateMetaReader(metaReaderC* reader) => reader;

	internal static unsafe GuiZalroRioCadCommAdapter* CreateCommAdapter(GuiZalroRioCadCommAdapter* adapter) => adapter;

	/// <summary>The stand-in's meta documents carry no creation options: every key is missing.</summary>
	internal static unsafe string GetCreationOption(void* metaObject, string key) => null;

	/// <summary>The licence service of the stand-in holds no licence and refuses every request.</summary>
	internal static bool CheckMasterLicense(out string reason)
	{
		reason = "Keine gültige Lizenz gefunden.";
		return false;
	}

	private static unsafe void Copy(void* destination, void* source, int size) => Buffer.MemoryCopy(source, destination, size, size);

	internal static unsafe void CopyVariantArray(mzComVariantArrayC* destination, mzComVariantArrayC* source) => Copy(destination, source, 8);
	internal static unsafe void ReleaseVariantArray(mzComVariantArrayC* target) => *(long*)target = 0;
	internal static unsafe void CopyCreationOptions(mDocumentCreationOptionsC* destination, mDocumentCreationOptionsC* source, int flags) => Copy(destination, source, 32);
	internal static unsafe void CopyFeatureRotate(m3dFeatRotateC* destination, m3dFeatRotateC* source, int flags) => Copy(destination, source, 40);
	internal static unsafe void CopyFeatureExtrude(m3dFeatExtrudeC* destination, m3dFeatExtrudeC* source, int flags) => Copy(destination, source, 40);
	internal static unsafe void CopyDocument3d(m3dDocumentC* destination, m3dDocumentC* source, int flags) => Copy(destination, source, 48);
	internal static unsafe void CopyDispatch(mzIDispatchC* destination, mzIDispatchC* source) => Copy(destination, source, 8);
	internal static unsafe void ReleaseDispatch(mzIDispatchC* target) => *(long*)target = 0;
	internal static unsafe void CopyString(mzComStringC* destination, mzComStringC* source) => Copy(destination, source, 8);
	internal static unsafe void ReleaseString(mzComStringC* target) => *(long*)target = 0;
	internal static unsafe void CopyVariant(mzComVariantC* destination, mzComVariantC* source) => Copy(destination, source, 8);
	internal static unsafe void ReleaseVariant(mzComVariantC* target) => *(long*)target = 0;
	internal static unsafe void CopyHandle(NativeHandleRef* destination, NativeHandleRef* source) => Copy(destination, source, 8);
	internal static unsafe void FreeHandle(NativeHandleRef* target) => *(long*)target = 0;
	internal static unsafe void CopyUChar(UChar* destination, UChar* source) => Copy(destination, source, 2);
	internal static unsafe void __ExceptionPtrCopy(void* destination, void* source) => Copy(destination, source, 16);
	internal static unsafe void __ExceptionPtrDestroy(void* target) { ((long*)target)[0] = 0; ((long*)target)[1] = 0; }
}
