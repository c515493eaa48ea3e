using Autodesk.Revit.UI;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Process-wide singleton; create it with InitInstance and release it with Teardown.
	/// </summary>
	public class DialogPromptManager : IDisposable
	{
		/// <summary>
		/// Only the first call creates the instance; later calls return it and ignore their
		/// arguments.
		/// </summary>
		public static DialogPromptManager InitInstance(UIControlledApplication app, Guid guid, string title)
		{
			if (DialogPromptManager.instance == null)
			{
				DialogPromptManager.instance = new DialogPromptManager(app, guid, title);
			}
			return DialogPromptManager.instance;
		}

		public static DialogPromptManager Instance()
		{
			return DialogPromptManager.instance;
		}

		/// <summary>
		/// The static field is cleared before Dispose, so Instance returns null from then on even
		/// if Dispose throws.
		/// </summary>
		public static void Teardown()
		{
			if (DialogPromptManager.instance != null)
			{
				DialogPromptManager dialogPromptManager = DialogPromptManager.instance;
				DialogPromptManager.instance = null;
				if (dialogPromptManager != null)
				{
					dialogPromptManager.Dispose();
				}
			}
		}

		private DialogPromptManager(UIControlledApplication _app, Guid _guid, string _title)
		{
			this.app = _app;
			this.guid = _guid;
			this.title = _title;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		private static DialogPromptManager instance = null;
		private UIControlledApplication app;
		private Guid guid;
		private string title;
	}
}
