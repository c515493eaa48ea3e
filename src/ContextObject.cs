using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Base for objects whose methods may be marshalled to the host thread through their
	/// InvokeHelper.
	/// </summary>
	public class ContextObject
	{
		public string PluginName
		{
			get
			{
				return ApplicationContext.PluginName;
			}
		}

		public virtual UIControlledApplication RevitUIControlledApplication
		{
			get
			{
				return this.invokeHelper.RevitUIControlledApplication;
			}
			set
			{
				this.invokeHelper.RevitUIControlledApplication = value;
			}
		}

		public virtual ControlledApplication RevitControlledApplication
		{
			get
			{
				return this.invokeHelper.RevitControlledApplication;
			}
		}

		public virtual UIApplication RevitUIApplication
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

		public virtual Autodesk.Revit.ApplicationServices.Application RevitDBApplication
		{
			get
			{
				return this.invokeHelper.RevitDBApplication;
			}
		}

		public InvokeHelper Helper
		{
			get
			{
				return this.invokeHelper;
			}
		}

		public ContextObject(InvokeHelper helper)
		{
			this.invokeHelper = helper;
		}

		/// <summary>
		/// This constructor creates its own helper, so it must run where ExternalEvent.Create is
		/// allowed.
		/// </summary>
		public ContextObject(UIControlledApplication uiApplication)
		{
			this.invokeHelper = new InvokeHelper();
			this.RevitUIControlledApplication = uiApplication;
		}

		private InvokeHelper invokeHelper;
	}
}
