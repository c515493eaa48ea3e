using System;

namespace IfRevitShared
{
	/// <summary>
	/// What the add-in calls on the helper.
	/// </summary>
	public interface IWebApplication
	{
		bool Navigate(string url);
		IntPtr CreateWebView();
		void Terminate();
	}
}
