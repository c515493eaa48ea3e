// Stand-in for Revit's API (RevitAPIUI.dll): the add-in interfaces, external commands and events, and task
// dialogs. What Revit draws on screen is written to the console instead.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
	public enum TransactionMode { Automatic, Manual, ReadOnly }

	[AttributeUsage(AttributeTargets.Class)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode) { Mode = mode; }
		public TransactionMode Mode { get; }
	}
}

namespace Autodesk.Revit.UI
{
	public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }
	public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }
	[Flags] public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }
	public enum TaskDialogIcon { TaskDialogIconNone, TaskDialogIconWarning, TaskDialogIconError, TaskDialogIconInformation, TaskDialogIconShield }

	public interface IExternalApplication
	{
		Result OnStartup(UIControlledApplication application);
		Result OnShutdown(UIControlledApplication application);
	}

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}

	public interface IExternalCommandAvailability
	{
		bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
	}

	public class ExternalCommandData
	{
		public ExternalCommandData(UIApplication application) { Application = application; }
		public UIApplication Application { get; }
	}

	public interface IExternalEventHandler
	{
		void Execute(UIApplication app);
		string GetName();
	}

	public enum ExternalEventRequest { Accepted, Pending, Denied, TimedOut }

	/// <summary>Raised events wait in a queue that the host serves on its main loop (ServePending).</summary>
	public class ExternalEvent : IDisposable
	{
		private static readonly Queue<ExternalEvent> raised = new Queue<ExternalEvent>();
		private readonly IExternalEventHandler handler;
		private bool pending;
		private ExternalEvent(IExternalEventHandler h) { handler = h; }

		/// <summary>As in Revit, only allowed in an API context (start-up or a served call).</summary>
		public static ExternalEvent Create(IExternalEventHandler handler)
		{
			if (!UIApplication.InApiContext) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Attempting to create an ExternalEvent outside of a standard API execution");
			return new ExternalEvent(handler);
		}

		public ExternalEventRequest Raise()
		{
			lock (raised)
			{
				if (pending) return ExternalEventRequest.Pending;
				pending = true;
				raised.Enqueue(this);
				return ExternalEventRequest.Accepted;
			}
		}

		public bool IsPending { get { lock (raised) return pending; } }

		/// <summary>Runs every raised event's handler on the calling thread; returns how many ran.</summary>
		public static int ServePending(UIApplication application)
		{
			int count = 0;
			for (;;)
			{
				ExternalEvent next;
				lock (raised)
				{
					if (raised.Count == 0) return count;
					next = raised.Dequeue();
					next.pending = false;
				}
				using (UIApplication.EnterApiContext()) next.handler.Execute(application);
				++count;
			}
		}

		public void Dispose() { }
	}

	public class TaskDialog
	{
		/// <summary>What the dialogs showed, newest last (the console shows them too).</summary>
		public static readonly List<string> Shown = new List<string>();
		public TaskDialog(string title) { Title = title; }
		public string Title { get; set; }
		public string TitleAutoPrefix { get; set; }
		public string MainInstruction { get; set; }
		public string MainContent { get; set; }
		public string ExpandedContent { get; set; }
		public string FooterText { get; set; }
		public TaskDialogIcon MainIcon { get; set; }
		public TaskDialogCommonButtons CommonButtons { get; set; }
		public TaskDialogResult DefaultButton { get; set; }
		public bool AllowCancellation { get; set; }

		public TaskDialogResult Show()
		{
			string text = string.Join(" | ", new[] { MainInstruction, MainContent, ExpandedContent }.Where(s => !string.IsNullOrEmpty(s)));
			lock (Shown) Shown.Add(text);
			Console.WriteLine("[TaskDialog] " + Title + ": " + text);
			// No one is asked here. The result is Ok when the buttons include Ok or none are set,
			// and Close otherwise, so DefaultButton and a chosen Yes, No or Cancel never come
			// back. In Revit the result is the button the user clicks.
			return CommonButtons.HasFlag(TaskDialogCommonButtons.Ok) || CommonButtons == TaskDialogCommonButtons.None ? TaskDialogResult.Ok : TaskDialogResult.Close;
		}

		public static TaskDialogResult Show(string title, string mainInstruction) => new TaskDialog(title) { MainInstruction = mainInstruction }.Show();
		public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) => new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();
	}
}
