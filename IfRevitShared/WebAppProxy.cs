using System;

namespace IfRevitShared
{
	/// <summary>
	/// Served by the helper for the add-in; every call goes on to the helper's
	/// Services.WebApplication.
	/// </summary>
	public class WebAppProxy : MarshalByRefObject, IWebApplication
	{
		public bool Navigate(string url)
		{
			return Services.WebApplication.Navigate(url);
		}

		public IntPtr CreateWebView()
		{
			return Services.WebApplication.CreateWebView();
		}

		public void Terminate()
		{
			Services.WebApplication.Terminate();
		}
	}
}
