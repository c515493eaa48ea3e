// Stand-in for the native CAD core's structs that the add-in names: opaque blocks of the sizes the add-in
// allocates. The CAD command is a plain holder of named string values.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 72)] public struct GuiZalroRioCadCommAdapter { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 72)] public struct GuiAdapter { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct AppProxy { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct AppProxyCallbackImpl { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct MetaComAdapter { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 56)] public struct metaReaderC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct HWND__ { private int unused; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct mDocumentC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m2dDocumentC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m3dParamPartC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m3dParamModelC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m3dParamModelInstanceC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m3dParamPartInstanceC { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct Assembly3d { private long _Data; }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct m3dPartC { private long _Data; }

namespace Rentadex.BelriTia.Revit
{
	[StructLayout(LayoutKind.Sequential, Size = 8)] public struct ProgressAdapter { private long __VtbPtr; }
}

namespace ZalroRioCadProxies
{
	/// <summary>A CAD command: named string values, kept in a managed dictionary the block points at.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public unsafe struct cadCommandC
	{
		private IntPtr values;

		public static cadCommandC* Create(IDictionary<string, string> values)
		{
			cadCommandC* command = (cadCommandC*)Module1.@new(8UL);
			command->values = GCHandle.ToIntPtr(GCHandle.Alloc(new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase)));
			return command;
		}

		/// <summary>The named value, or null when the command does not carry it.</summary>
		public static string GetValue(cadCommandC* command, string name)
		{
			var values = (Dictionary<string, string>)GCHandle.FromIntPtr(command->values).Target;
			return values.TryGetValue(name, out string value) ? value : null;
		}

		public static void Delete(cadCommandC* command)
		{
			GCHandle.FromIntPtr(command->values).Free();
			Module1.delete(command, 8UL);
		}
	}
}
