using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Rentadex.BelriTia.Revit
{
	public static class MetaReader
	{
		/// <summary>
		/// If CreateMetaReader throws, the 56-byte allocation is freed in finally; after success
		/// impl owns it.
		/// </summary>
		static unsafe MetaReader()
		{
			metaReaderC* ptr = (metaReaderC*)Module1.@new(56UL);
			bool constructed = false;
			try
			{
				if (ptr != null)
				{
					MetaReader.impl = Module1.CreateMetaReader(ptr);
					constructed = true;
				}
				else
				{
					MetaReader.impl = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr, 56UL);
				}
			}
		}

		private static unsafe metaReaderC* impl;
	}
}
