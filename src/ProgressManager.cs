using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rentadex.BelriTia.Revit
{
	public static class ProgressManager
	{
		public static bool BatchMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return ProgressManager.batchMode;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ProgressManager.batchMode = value;
			}
		}

		/// <summary>
		/// Mode is read when each item is created, so changing BatchMode does not affect items
		/// already made.
		/// </summary>
		public static ProgressItem CreateProgressItem()
		{
			ProgressItem result;
			if (ProgressManager.batchMode)
			{
				result = new BatchProgressItem();
			}
			else
			{
				result = new InteractiveProgressItem();
			}
			return result;
		}

		static ProgressManager()
		{
			ProgressManager.batchMode = false;
		}

		private static bool batchMode;
	}
}
