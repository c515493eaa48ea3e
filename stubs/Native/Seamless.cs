// Stand-in for the native CAD core's seamless part: the seamless process (the CAD core's own user interface
// running beside Revit) and the top-level window that shows it. No process or window is made here: the
// adapters keep their state, count what runs and is shown, and write showing and hiding to the console.
using System.Runtime.InteropServices;

namespace ZalroRioCadProxies
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public unsafe struct SeamlessProcessAdapter
	{
		private long running;

		/// <summary>Seamless processes started less shutdowns.</summary>
		internal static int Running;

		internal static SeamlessProcessAdapter* @new(ulong size) => (SeamlessProcessAdapter*)Module1.@new(size);

		internal static SeamlessProcessAdapter* Construct(SeamlessProcessAdapter* memory)
		{
			memory->running = 1;
			++Running;
			return memory;
		}

		/// <summary>Each call stops the process once more, so a second shutdown of one process shows in Running.</summary>
		internal static void Shutdown(SeamlessProcessAdapter* process)
		{
			--Running;
			process->running = 0;
		}

		internal static void Destruct(SeamlessProcessAdapter* process)
		{
		}

		internal static void delete(SeamlessProcessAdapter* process, ulong size) => Module1.delete(process, size);
	}
}

/// <summary>The top-level window showing a seamless process.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public unsafe struct TopLevelSeamlessPaneAdapter
{
	private ZalroRioCadProxies.SeamlessProcessAdapter* process;
	private long shown;

	/// <summary>Top-level panes shown now.</summary>
	internal static int Shown;

	internal static TopLevelSeamlessPaneAdapter* New(ZalroRioCadProxies.SeamlessProcessAdapter* process)
	{
		TopLevelSeamlessPaneAdapter* adapter = (TopLevelSeamlessPaneAdapter*)Module1.@new(16UL);
		adapter->process = process;
		return adapter;
	}

	internal void Show(string title)
	{
		if (shown == 0) ++Shown;
		shown = 1;
		System.Console.WriteLine("[TopLevelSeamlessPane] " + title + " shown");
	}

	internal void Hide()
	{
		if (shown != 0) { --Shown; System.Console.WriteLine("[TopLevelSeamlessPane] hidden"); }
		shown = 0;
	}

	internal void Destroy()
	{
		Hide();
		process = null;
	}

	internal static void Delete(TopLevelSeamlessPaneAdapter* adapter) => Module1.delete(adapter, 16UL);
}
