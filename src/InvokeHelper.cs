using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Runs a named method of a ContextObject on the host's API thread through an external event,
	/// while the calling thread waits for the result.
	/// </summary>
	public class InvokeHelper : IExternalEventHandler
	{
		public string PluginName
		{
			get
			{
				return ApplicationContext.PluginName;
			}
		}

		public UIControlledApplication RevitUIControlledApplication
		{
			get
			{
				return this.uiControlledApplication;
			}
			set
			{
				this.uiControlledApplication = value;
			}
		}

		public ControlledApplication RevitControlledApplication
		{
			get
			{
				return this.uiControlledApplication.ControlledApplication;
			}
		}

		public UIApplication RevitUIApplication
		{
			get
			{
				return ApplicationContext.UIContext;
			}
			set
			{
				ApplicationContext.BindContext(value);
			}
		}

		public Autodesk.Revit.ApplicationServices.Application RevitDBApplication
		{
			get
			{
				return ApplicationContext.UIContext.Application;
			}
		}

		public bool InvokeRequired
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Context is only bound while Execute runs, so a null context means the caller is
				// outside a host callback and must go through Invoke.
				return ApplicationContext.UIContext == null;
			}
		}

		public bool HasError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_error != null;
			}
		}

		public Exception Error
		{
			get
			{
				Exception error = this.m_error;
				this.m_error = null;
				return error;
			}
			set
			{
				this.m_error = value;
			}
		}

		public InvokeHelper()
		{
			// ExternalEvent.Create must be called from a valid host API context, so construct this
			// helper during add-in start-up.
			this.m_event = ExternalEvent.Create(this);
			this.m_methodName = string.Empty;
		}

		/// <summary>
		/// Not reentrant: all calls share one set of target, argument and result fields, so only
		/// one Invoke may be in flight at a time.
		/// </summary>
		public unsafe TRet Invoke<TRet, TArg1, TArg2, TArg3, TArg4, TArg5>(ContextObject target, string methodName, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_arguments = new object[]
			{
				arg1,
				arg2,
				arg3,
				arg4,
				arg5
			};
			this.m_result = null;
			this.m_executing = true;
			// Raise only queues the request; the host calls Execute later on its own thread, which
			// clears m_executing when done.
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			// Message 6 with wParam 1 activates the main window; this nudges the host so the
			// queued event is handled while this thread waits.
			Module1.SendMessageW((HWND__*)ptr, 6U, 1UL, 0L);
			if (this.m_executing)
			{
				// Polls about every 8 ms until Execute clears m_executing or an error is stored;
				// there is no timeout, so an event that never runs blocks here.
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				// The stored error is cleared before rethrowing so the next call does not see it.
				throw error;
			}
			// A method returning void leaves m_result null, and casting null to a value type TRet
			// throws.
			return (TRet)this.m_result;
		}

		public unsafe TRet Invoke<TRet, TArg1, TArg2, TArg3, TArg4>(ContextObject target, string methodName, TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_arguments = new object[]
			{
				arg1,
				arg2,
				arg3,
				arg4
			};
			this.m_result = null;
			this.m_executing = true;
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			Module1.SendMessageW((HWND__*)ptr, 6U, 1UL, 0L);
			if (this.m_executing)
			{
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				throw error;
			}
			return (TRet)this.m_result;
		}

		public unsafe TRet Invoke<TRet, TArg1, TArg2, TArg3>(ContextObject target, string methodName, TArg1 arg1, TArg2 arg2, TArg3 arg3)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_arguments = new object[]
			{
				arg1,
				arg2,
				arg3
			};
			this.m_result = null;
			this.m_executing = true;
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			Module1.SendMessageW((HWND__*)ptr, 6U, 1UL, 0L);
			if (this.m_executing)
			{
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				throw error;
			}
			return (TRet)this.m_result;
		}

		public unsafe TRet Invoke<TRet, TArg1, TArg2>(ContextObject target, string methodName, TArg1 arg1, TArg2 arg2)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_error = null;
			this.m_arguments = new object[]
			{
				arg1,
				arg2
			};
			this.m_result = null;
			this.m_executing = true;
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			Module1.SendMessageW((HWND__*)ptr, 6U, 1UL, 0L);
			if (this.m_executing)
			{
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				throw error;
			}
			return (TRet)this.m_result;
		}

		public unsafe TRet Invoke<TRet, TArg1>(ContextObject target, string methodName, TArg1 arg1)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_error = null;
			this.m_arguments = new object[]
			{
				arg1
			};
			this.m_result = null;
			this.m_executing = true;
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			Module1.SendMessageW((HWND__*)ptr, 6U, 1ul, 0L);
			if (this.m_executing)
			{
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				throw error;
			}
			return (TRet)this.m_result;
		}

		public unsafe TRet Invoke<TRet>(ContextObject target, string methodName)
		{
			this.m_target = target;
			this.m_methodName = methodName;
			this.m_arguments = null;
			this.m_error = null;
			this.m_result = null;
			this.m_executing = true;
			this.m_event.Raise();
			void* ptr = Process.GetCurrentProcess().MainWindowHandle.ToPointer();
			Module1.SendMessageW((HWND__*)ptr, 6U, 1UL, 0L);
			// Message 15 is posted in addition here, asking the main window to repaint.
			Module1.PostMessageW((HWND__*)ptr, 15U, 0UL, 0L);
			if (this.m_executing)
			{
				for (;;)
				{
					if (this.m_error != null)
					{
						break;
					}
					Module1.mzComSleep(8U, 0, 0L);
					Thread.Sleep(8);
					if (!this.m_executing)
					{
						break;
					}
				}
			}
			Exception error = this.m_error;
			if (error != null)
			{
				this.m_error = null;
				throw error;
			}
			return (TRet)this.m_result;
		}

		public virtual string GetName()
		{
			return base.GetType().Name;
		}

		public virtual void Execute(UIApplication uiApp)
		{
			try
			{
				// Binds the host context first, so the invoked method sees InvokeRequired as false
				// and runs directly instead of re-queuing.
				this.RevitUIApplication = uiApp;
				// The method is looked up by name on the runtime type; an overloaded name makes
				// GetMethod throw, and a missing one leaves method null.
				MethodInfo method = this.m_target.GetType().GetMethod(this.m_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				this.m_result = method.Invoke(this.m_target, this.m_arguments);
			}
			catch (Exception ex)
			{
				// Stored for the waiting Invoke, which rethrows it; an exception of the method
				// itself is unwrapped from its TargetInvocationException.
				this.m_error = (ex as TargetInvocationException)?.InnerException ?? ex;
			}
			finally
			{
				ApplicationContext.BindContext(null);
				this.m_executing = false;
			}
		}

		private UIControlledApplication uiControlledApplication;

		private ContextObject m_target;

		private ExternalEvent m_event;

		private string m_methodName;

		private object[] m_arguments;

		private object m_result;

		private Exception m_error;

		private volatile bool m_executing;
	}
}
