using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Rentadex.BelriTia.Revit
{
	public static class MetaReader
	{
		/// <summary>
		/// If the second step throws, the 56-byte allocation is freed in finally; after success
		/// impl owns it.
		/// </summary>
		static unsafe MetaReader()
		{
			metaReaderC* ptr = (metaReaderC*)Module1.@new(56UL);
			bool flag2 = false;
			try
			{
				bool flag = ptr != null;
				if (flag)
				{
					metaReaderC* ptr2 = Module1.thu(ptr);
					flag2 = true;
					MetaReader.impl = ptr2;
				}
				else
				{
					metaReaderC* ptr2 = null;
					flag2 = true;
					MetaReader.impl = ptr2;
				}
			}
			finally
			{
				if (!flag2)
				{
					Module1.delete((void*)ptr, 56UL);
				}
			}
		}

		private static unsafe metaReaderC* impl;
	}
}
